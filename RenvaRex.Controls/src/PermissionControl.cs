/*
 * A DataGridView editing control for picking a reader permission: a label shows the chosen
 * schedule and keeps its byte Number in the label's Tag, with 255 meaning granted and 0 meaning
 * denied. When the grid assigns EditingControlFormattedValue, the label is loaded from the row's
 * User and the reader in the column Tag, and the grid reads the Number back through the same
 * property. The drop-down button or the label opens a context menu rebuilt from Schedules on each
 * opening, and the Up, Down, Y and N keys step or jump through the same Numbers. Every selection
 * path sets the value-changed flag and raises the static SelectedScheduleIndexChanged event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenvaRex.Classes;
using RenvaRex.Controls.Properties;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    public partial class PermissionControl : UserControl, IDataGridViewEditingControl
    {
        private Guid _currentReaderId = Guid.Empty;
        private int _rowIndex = 0;
        private DataGridView _dataGridView;
        /// <summary>
        /// Set true by each selection handler below and exposed to the grid through
        /// EditingControlValueChanged.
        /// </summary>
        private bool _valueChanged = false;
        /// <summary>
        /// Supplies the menu entries and the key-step order; FindNextSchedule walks it in list
        /// order, so ascending Number order is expected.
        /// </summary>
        private List<Schedule> _schedules = new List<Schedule>();

        public Guid CurrentReaderId { get => _currentReaderId; set => _currentReaderId = value; }

        public PermissionControl()
        {
            InitializeComponent();
        }

        public List<Schedule> Schedules { get => _schedules; set => _schedules = value; }

        #region IDataGridViewEditingControl Members

        public object EditingControlFormattedValue
        {
            get
            {
                // Returns the byte Number held in the label Tag. With no Tag, for example after
                // the setter found no matching permission, 255 is returned, the same number the
                // granted entry uses.
                if (labelScheduleName.Tag is byte index)
                {
                    return index;
                }
                return 255;
            }
            set
            {
                // The assigned value is ignored. The label is loaded from the user bound to the
                // current row and the reader held in the column's Tag, so
                // EditingControlDataGridView must be set first. If there is no permission, or no
                // schedule Number matches, the label is left empty with no Tag.
                this.labelScheduleName.Text = string.Empty;
                this.labelScheduleName.Tag = null;
                DataGridViewCell _cell = this._dataGridView.CurrentCell;
                // Only columns whose Tag is a KeyValuePair with a Reader value are loaded, and the
                // key is not read here. The row's DataBoundItem must be a User.
                if (_cell is object && _cell.OwningColumn.Tag is KeyValuePair<UInt32, Reader> _kvp)
                {
                    Permission _permission = ((User)_cell.OwningRow.DataBoundItem).FindPermission(_kvp.Value.Id);
                    if (_permission is object)
                    {
                        foreach (Schedule _s in Schedules)
                        {
                            // ScheduleIndex is matched against schedule Numbers, not list
                            // positions. The first match wins, so with duplicate Numbers the
                            // earlier schedule is shown.
                            if (_s.Number == _permission.ScheduleIndex)
                            {
                                this.labelScheduleName.Text = _s.ComboBoxString;
                                this.labelScheduleName.Tag = _s.Number;
                                break;
                            }
                        }
                    }
                }
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
        }

        public int EditingControlRowIndex
        {
            get
            {
                return _rowIndex;
            }
            set
            {
                _rowIndex = value;
            }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops Shift, Ctrl and Alt, so Shift+Up is kept as well. Paging,
            // Home, End and arrow keys always stay with the control; any other key stays with it
            // only when the grid does not want it.
            Keys _key = key & Keys.KeyCode;
            switch (_key)
            {
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    {
                        return true;
                    }
                default:
                    {
                        return !dataGridViewWantsInputKey;
                    }
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return _dataGridView;
            }
            set
            {
                _dataGridView = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return _valueChanged;
            }
            set
            {
                _valueChanged = value;
            }
        }

        public Cursor EditingPanelCursor
        {
            get
            {
                return base.Cursor;
            }
        }

        #endregion

        /// <summary>
        /// Also wired to the label's Click. The three designer items are kept and every other item
        /// is removed, so entries from an earlier opening are not repeated. The index steps back
        /// after RemoveAt because the following items shift down one place.
        /// </summary>
        private void buttonDisplaySchedules_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < contextMenuStripPermissions.Items.Count; index++)
            {
                if (contextMenuStripPermissions.Items[index] != toolStripMenuItemGranted
                    && contextMenuStripPermissions.Items[index] != deniedToolStripMenuItem
                    && contextMenuStripPermissions.Items[index] != toolStripMenuItemScheduleSplitter)
                {
                    contextMenuStripPermissions.Items.RemoveAt(index);
                    index--;
                }
            }
            // Numbers 255 and 0 rename the fixed Granted and Denied entries rather than adding
            // items. Every other schedule becomes an item tagged with its Schedule, placed after
            // the separator. For example, Numbers {0, 3, 255} give Granted, Denied, the separator
            // and one item for 3.
            foreach (Schedule _schedule in Schedules)
            {
                if (_schedule.Number == 255)
                {
                    toolStripMenuItemGranted.Text = _schedule.Name;
                }
                else if (_schedule.Number == 0)
                {
                    deniedToolStripMenuItem.Text = _schedule.Name;
                }
                else
                {
                    ToolStripMenuItem _menuItem = new ToolStripMenuItem(_schedule.ComboBoxString);
                    _menuItem.Tag = _schedule;
                    _menuItem.Click += item_Click;
                    contextMenuStripPermissions.Items.Add(_menuItem);
                }
            }
            // Shown at (0, Height) in control coordinates, so the menu opens just under the
            // control's left edge.
            contextMenuStripPermissions.Show(this, new Point(0, Height), ToolStripDropDownDirection.BelowRight);
        }

        /// <summary>
        /// Handles the generated schedule items. The label shows the schedule's ComboBoxString and
        /// the Tag takes its byte Number, which the formatted value and the event then report.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag is Schedule)
            {
                this.labelScheduleName.Text = ((Schedule)((ToolStripMenuItem)sender).Tag).ComboBoxString;
                this.labelScheduleName.Tag = ((Schedule)((ToolStripMenuItem)sender).Tag).Number;
                this._valueChanged = true;
                if (SelectedScheduleIndexChanged != null)
                {
                    SelectedScheduleIndexChanged(this, (byte)this.labelScheduleName.Tag);
                }
            }
        }

        /// <summary>
        /// The label text comes from DiaText, not from the Name of the 255 schedule, even though
        /// the menu item may show that Name.
        /// </summary>
        private void toolStripMenuItemGranted_Click(object sender, EventArgs e)
        {
            this.labelScheduleName.Text = DiaText.rsGranted;
            this.labelScheduleName.Tag = (Byte)255;
            this._valueChanged = true;
            if (SelectedScheduleIndexChanged != null)
            {
                SelectedScheduleIndexChanged(this, (byte)this.labelScheduleName.Tag);
            }
        }

        private void deniedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.labelScheduleName.Text = DiaText.rsDenied;
            this.labelScheduleName.Tag = (Byte)0;
            this._valueChanged = true;
            if (SelectedScheduleIndexChanged != null)
            {
                SelectedScheduleIndexChanged(this, (byte)this.labelScheduleName.Tag);
            }
        }

        /// <summary>
        /// With a byte Tag, 255 highlights Granted and any other byte highlights Denied. With no
        /// Tag, nothing is highlighted.
        /// </summary>
        private void contextMenuStripPermissions_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (labelScheduleName.Tag is byte)
            {
                if ((byte)labelScheduleName.Tag == 255)
                {
                    toolStripMenuItemGranted.Select();
                }
                else
                {
                    deniedToolStripMenuItem.Select();
                }
            }
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Up-key step toward lower Numbers, with wrap-around. Denied (0) or a missing Tag goes to
        /// Granted (255); otherwise the highest Number below the current one is taken. With Numbers
        /// {0, 3, 7, 255}: 255 gives 7, 7 gives 3 and 3 gives 0. If nothing lower exists, Granted
        /// is returned.
        /// </summary>
        private Schedule FindPrevSchedule()
        {
            if (labelScheduleName.Tag is byte _currentSchedule)
            {
                if (_currentSchedule == 0)
                {
                    return new Schedule(DiaText.rsGranted, 255);
                }

                foreach (Schedule _item in Schedules.OrderByDescending<Schedule, byte>(item => item.Number))
                {
                    if (_item.Number < _currentSchedule)
                    {
                        return _item;
                    }
                }
            }
            return new Schedule(DiaText.rsGranted, 255);
        }
        /// <summary>
        /// Down-key step toward higher Numbers. Granted (255) goes to Denied (0); otherwise the
        /// first schedule in list order with a larger Number other than 255 is taken. With {0, 3,
        /// 7, 255}: 0 gives 3 and 3 gives 7, while 7 finds nothing and falls back to Granted, which
        /// closes the cycle.
        /// </summary>
        private Schedule FindNextSchedule()
        {
            if (labelScheduleName.Tag is byte _currentSchedule)
            {
                if (_currentSchedule == 255)
                {
                    return new Schedule(DiaText.rsDenied, 0);
                }

                foreach (Schedule _schedule in Schedules)
                {
                    if (_schedule.Number > _currentSchedule && _schedule.Number != 255)
                    {
                        return _schedule;
                    }
                }
            }
            return new Schedule(DiaText.rsGranted, 255);
        }

        /// <summary>
        /// Up and Down step through the schedules, while Y and N jump straight to granted and
        /// denied. Any other key leaves _schedule null and changes nothing. The event is raised
        /// even when Y or N picks the value already shown.
        /// </summary>
        private void buttonDisplaySchedules_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Schedule _schedule = null;

            switch (e.KeyCode)
            {
                case Keys.Up:
                    _schedule = FindPrevSchedule();
                    break;

                case Keys.Down:
                    _schedule = FindNextSchedule();
                    break;

                case Keys.Y:
                    _schedule = new Schedule(DiaText.rsGranted, 255);
                    break;

                case Keys.N:
                    _schedule = new Schedule(DiaText.rsDenied, 0);
                    break;
            }
            if (_schedule is object)
            {
                this.labelScheduleName.Text = _schedule.ComboBoxString;
                this.labelScheduleName.Tag = _schedule.Number;
                this._valueChanged = true;
                if (SelectedScheduleIndexChanged != null)
                {
                    SelectedScheduleIndexChanged(this, (byte)this.labelScheduleName.Tag);
                }
            }
        }

        #region Changed events

        /// <summary>
        /// Receives the byte Number of the new selection.
        /// </summary>
        public delegate void SelectedScheduleIndexChangedEventHandler(object sender, byte selectedIndex);
        /// <summary>
        /// Static, so every PermissionControl instance raises it to the same subscribers; sender
        /// tells which control changed.
        /// </summary>
        public static event SelectedScheduleIndexChangedEventHandler SelectedScheduleIndexChanged;

        private static Pen DefaultPen = new Pen(SystemColors.WindowText);

        #endregion Changed events
    }
}
