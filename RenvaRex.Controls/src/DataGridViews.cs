/*
 * Provides a DataGridView column whose cells edit a permission value with a PermissionControl, and
 * a MonthCalendar that raises its own double-click event on dates. When editing starts, the cell
 * fills the editor's schedule list in a fixed order: Granted (255), Denied (0), then the user's
 * schedules sorted by ComboBoxString. Pressing Delete sets the cell to 255 without opening the
 * editor. The calendar compares Environment.TickCount against the last recorded press to detect a
 * second click within the system double-click time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RenvaRex.Controls
{
    #region Datagridview permissions column

    /// <summary>
    /// Its value type is forced to string, while the editor works with byte schedule numbers.
    /// </summary>
    public class DataGridViewPermissionCell : DataGridViewTextBoxCell
    {
        #region Constructor

        public DataGridViewPermissionCell() { }
        
        #endregion

        #region Properties

        /// <summary>
        /// Static, so every permission cell makes the grid create a PermissionControl as its
        /// editor.
        /// </summary>
        private static Type defaultEditType = typeof(PermissionControl);
        private static Type defaultValueType = typeof(string);

        public override Type EditType
        {
            get { return defaultEditType; }
        }

        public override Type ValueType
        {
            get
            {
                // Resets the value type to string on every read, so a type assigned elsewhere does
                // not survive the next read.
                if (base.ValueType != defaultValueType)
                    base.ValueType = defaultValueType;

                return base.ValueType;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The class declares no instance fields, so the base copy already carries all per-cell
        /// state.
        /// </summary>
        public override object Clone()
        {
            return base.Clone() as DataGridViewPermissionCell;
        }

        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            return base.KeyEntersEditMode(e);
        }

        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            // Delete is marked handled and sets 255, the number the editor lists as Granted;
            // base.OnKeyDown is not called for any key.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                this.Value = 255;
            }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's text box cell puts its own TextBox in place of the EditType control, so it is skipped there.
            if (Type.GetType("Mono.Runtime") == null)
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // The 'as' cast yields null if the grid's editing control is not a PermissionControl.
            var control = this.DataGridView.EditingControl as PermissionControl;
            
            // Order matters: Granted (255) comes first, Denied (0) second, then the user's
            // schedules alphabetically by ComboBoxString.
            List<Classes.Schedule> scedules = new List<Classes.Schedule>();
            scedules.Add(new Classes.Schedule(RALLARIO.Winform.Translations.DiaText.rsGranted, (byte)255));
            scedules.Add(new Classes.Schedule(RALLARIO.Winform.Translations.DiaText.rsDenied, (byte)0));
            scedules.AddRange(Classes.User.Schedules.OrderBy(item => item.ComboBoxString).ToArray());
            control.Schedules = scedules;
            
            if (control != null)
            {
                string text = initialFormattedValue as string;

                // An empty or null formatted value sets the editor text to "0", the Denied number,
                // and returns before the grid or formatted value is handed over.
                if (text == null || String.IsNullOrEmpty(text))
                {
                    control.Text = 0.ToString();
                    return;
                }

                // Mono hands the grid to the editing control only after this method.
                control.EditingControlDataGridView = this.DataGridView;
                control.EditingControlFormattedValue = text;
            }
        }

        public override void DetachEditingControl()
        {
            base.DetachEditingControl();
        }

        /// <summary>
        /// The editor's value is the schedule number (a byte), kept as it is; Mono parses it before
        /// CellValidating and rejects a value that is not a string.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            // A byte is returned unchanged; any other value, such as a string, goes through the
            // base parse with the converters given.
            return formattedValue is byte ? formattedValue : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
        #endregion
    }

    public class DataGridViewPermissionColumn : DataGridViewTextBoxColumn
    {
        #region Properties

        public override DataGridViewCell CellTemplate
        {
            get
            {
                // Any template that is not a permission cell is swapped for a new one on read,
                // including one just assigned through the setter.
                if (base.CellTemplate.GetType() != typeof(DataGridViewPermissionCell))
                    base.CellTemplate = new DataGridViewPermissionCell();

                return base.CellTemplate;
            }
            set
            {
                base.CellTemplate = value;
            }
        }
        #endregion

        #region Private methods

        private void DataGridViewPermissionColumn_SelectedScheduleIndexChanged(object sender, byte selectedIndex)
        {
        }

        #endregion
    }
    #endregion

    #region ExtendedCalendarControl
    
    public class ExtendedCalendarControl : MonthCalendar
    {
        #region Constructor

        public ExtendedCalendarControl()
        {
            // Places the last press one full double-click interval back, so the first press only
            // passes the <= test if it comes in the same tick.
            _lastClickTick = Environment.TickCount - SystemInformation.DoubleClickTime;
        }

        #endregion

        #region Private fields

        int _lastClickTick;

        #endregion

        #region Events

        [Category("Mouse")]
        public event EventHandler DoubleClickEx;

        #endregion

        #region Public methods

        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitArea hitArea = HitTest(e.Location).HitArea;
            int currentTick = Environment.TickCount;

            // Example with 500 ms: presses at ticks 10000 and 10300 differ by 300, so
            // DoubleClickEx fires; the int subtraction stays correct across a TickCount wrap in
            // unchecked context.
            if (hitArea == HitArea.Date && currentTick - _lastClickTick <= SystemInformation.DoubleClickTime)
            {
                // This branch neither calls the base handler nor updates _lastClickTick, so a
                // third press at 10450 is also within 500 of 10000 and fires again.
                if (DoubleClickEx != null)
                    DoubleClickEx(this, EventArgs.Empty);
            }
            else
            {
                // Every press that is not a date double click reaches the base handler and is
                // recorded, including presses outside the date area.
                base.OnMouseDown(e);

                _lastClickTick = currentTick;
            }
        }

        #endregion
    }

    #endregion
}
