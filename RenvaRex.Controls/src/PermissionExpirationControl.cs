/*
 * A DataGridView editing control for a user's permission expiration: a label shows the date or
 * "-", and the editing itself happens in one drop-down that all instances share and that is
 * parented to the grid. When the grid assigns EditingControlFormattedValue, the row's User is
 * loaded into the drop-down; PrepareEditingControlForEdit then places and shows it, and a calendar
 * double-click or the "Do not use" button ends the edit. Reading the formatted value writes the
 * drop-down's values into the current User, and hiding the drop-down copies them to every selected
 * expiration cell. EditingControlDataGridView must be set before the other members are used.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Classes = RenvaRex.Classes;

namespace RenvaRex.Controls
{
    public partial class PermissionExpirationControl : UserControl, IDataGridViewEditingControl
    {
        private DataGridView _dataGridView;
        private int _rowIndex = 0;
        private bool _valueChanged = false;
        private bool _usePermissionExpiration = false;
        private DateTime _permissionExpiration = DateTime.Now;

        /// <summary>
        /// Created on first access through DropDownControl and then shared by every instance.
        /// </summary>
        private static PermissionExpirationControlDropDown _dropDownControl;
        /// <summary>
        /// The instance whose DropDownControl_VisibleChanged handler is attached, so only the
        /// control shown last receives the hide.
        /// </summary>
        private static PermissionExpirationControl _dropDownOwner;

        private static PermissionExpirationControlDropDown DropDownControl
        {
            get
            {
                // Created hidden on first use, and its DoubleClick is bound once, here, to end the
                // grid's edit.
                if (_dropDownControl == null)
                {
                    _dropDownControl = new PermissionExpirationControlDropDown();
                    _dropDownControl.DoubleClick += _dropDownControl_DoubleClick;
                    _dropDownControl.Visible = false;
                }
                return _dropDownControl;
            }
        }

        private static void _dropDownControl_DoubleClick(object sender, EventArgs e)
        {
            // Ends the edit on the grid assigned last through EditingControlDataGridView, because
            // the shared drop-down holds only one grid.
            _dropDownControl.DataGridView.EndEdit();
        }

        public PermissionExpirationControl()
        {
            InitializeComponent();
        }

        #region IDataGridViewEditingControl Members

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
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
                // Also points the shared drop-down at this grid, creating the drop-down if needed.
                DropDownControl.DataGridView = value;
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                DataGridViewCell _cell = _dataGridView.CurrentCell;
                if (_cell is object && _cell.OwningRow.DataBoundItem is Classes.User _user)
                {
                    // Reading has side effects: the drop-down's date and flag are written into the
                    // current row's User before the text is built. With the flag off, the result
                    // is "-" whatever the date; with no current cell or a row that is not a User,
                    // it is null.
                    _permissionExpiration = DropDownControl.PermissionExpiration;
                    _usePermissionExpiration = DropDownControl.UsePermissionExpiration;
                    _user.UsePermissionExpiration = _usePermissionExpiration;
                    _user.PermissionExpiration = _permissionExpiration;
                    if (_user.UsePermissionExpiration)
                    {
                        return _user.PermissionExpiration.ToShortDateString();
                    }
                    return "-";
                }
                return null;
            }
            set
            {
                // The assigned value is ignored. The row's User is the source, copied into the
                // drop-down and shown on the label.
                DataGridViewCell _cell = _dataGridView.CurrentCell;
                if (_cell is object && _cell.OwningRow.DataBoundItem is Classes.User _user)
                {
                    _permissionExpiration = _user.PermissionExpiration;
                    _usePermissionExpiration = _user.UsePermissionExpiration;
                    DropDownControl.PermissionExpiration = _permissionExpiration;
                    // UsePermissionExpiration is assigned after PermissionExpiration, so its value
                    // stands even if the date assignment sets the flag through the calendar's
                    // DateChanged handler.
                    DropDownControl.UsePermissionExpiration = _usePermissionExpiration;
                    if (_usePermissionExpiration)
                    {
                        this.labelPermissionExpiration.Text = _permissionExpiration.ToShortDateString();
                    }
                    else
                    {
                        this.labelPermissionExpiration.Text = "-";
                    }
                }
            }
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

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Modifiers are masked off. Paging, Home, End and arrow keys always stay with the
            // control; other keys stay with it only when the grid does not want them.
            Keys _key = keyData & Keys.KeyCode;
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

        public Cursor EditingPanelCursor
        {
            get
            {
                return base.Cursor;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
          // Entering edit mode opens the drop-down at once.
          ShowDropDownControl();
        }

        /// <summary>
        /// Static, so the shared drop-down can be closed without an instance. It does nothing
        /// before the drop-down exists or while it is hidden.
        /// </summary>
        public static void HideDropDownControl()
        {
            if (_dropDownControl is object && _dropDownControl.Visible)
            {
                _dropDownControl.Hide();
            }
        }

        public void ShowDropDownControl()
        {
            DataGridViewCell _dataGridViewCell = _dataGridView.CurrentCell;
            if (_dataGridViewCell is object)
            {
                // Cell bounds in grid client coordinates, clipped to the visible part. The
                // drop-down is parented to the grid, so its Top and Left use the same coordinates.
                Rectangle _cellDisplayRectangle = _dataGridView.GetCellDisplayRectangle(_dataGridViewCell.ColumnIndex, _dataGridViewCell.RowIndex, true);
                Rectangle _controlRectangle = _dataGridView.ClientRectangle;
                foreach (VScrollBar _scrollBar in _dataGridView.Controls.OfType<VScrollBar>())
                {
                    if (_scrollBar.Visible)
                    {
                        _controlRectangle = new Rectangle(_controlRectangle.Location, new Size(_controlRectangle.Width, _controlRectangle.Height - SystemInformation.HorizontalScrollBarHeight));
                        break;
                    }
                }

                DropDownControl.Parent = _dataGridView;
                // The VisibleChanged handler is moved to the instance now showing the drop-down,
                // so it is bound to one instance at a time.
                if (_dropDownOwner != this)
                {
                    if (_dropDownOwner is object)
                    {
                        DropDownControl.VisibleChanged -= _dropDownOwner.DropDownControl_VisibleChanged;
                    }
                    DropDownControl.VisibleChanged += DropDownControl_VisibleChanged;
                    _dropDownOwner = this;
                }
                // The first showing happens off-screen. It runs the drop-down's VisibleChanged,
                // which sizes it and sets WasDisplayed, so Width and Height are final before
                // placement.
                if (!DropDownControl.WasDisplayed)
                {
                    DropDownControl.Top = -500;
                    DropDownControl.Left = -500;
                    DropDownControl.Show();
                }

                // The drop-down goes below the cell, right-aligned to it, when the cell's top-left
                // corner and a point one drop-down size past it both fit. Otherwise it goes above,
                // right-aligned; else below, if a point one drop-down height under the cell fits;
                // else above, aligned to the cell's left. For example, a 154 by 196 drop-down and
                // a cell at (400, 300, 120, 27) in an 800 by 600 area: (554, 496) fits, so Top is
                // 327 and Left is 520 - 154 = 366.
                if (_controlRectangle.Contains(_cellDisplayRectangle.Location) &&
                    _controlRectangle.Contains(new Point(_cellDisplayRectangle.X + DropDownControl.Width, _cellDisplayRectangle.Y + DropDownControl.Height)))
                {
                    DropDownControl.Top = _cellDisplayRectangle.Bottom;
                    DropDownControl.Left = _cellDisplayRectangle.Right - DropDownControl.Width;
                }
                else if (_controlRectangle.Contains(new Point(_cellDisplayRectangle.Right - DropDownControl.Width, _cellDisplayRectangle.Top - DropDownControl.Height)))
                {
                    DropDownControl.Top = _cellDisplayRectangle.Top - DropDownControl.Height;
                    DropDownControl.Left = _cellDisplayRectangle.Right - DropDownControl.Width;
                }
                else if (_controlRectangle.Contains(new Point(_cellDisplayRectangle.Right - DropDownControl.Width, _cellDisplayRectangle.Bottom + DropDownControl.Height)))
                {
                    DropDownControl.Top = _cellDisplayRectangle.Bottom;
                    DropDownControl.Left = _cellDisplayRectangle.Right - DropDownControl.Width;
                }
                else
                {
                    DropDownControl.Top = _cellDisplayRectangle.Top - DropDownControl.Height;
                    DropDownControl.Left = _cellDisplayRectangle.Right - _cellDisplayRectangle.Width;
                }

                // Left is raised to at least the width of the first column.
                if (DropDownControl.Left < _dataGridView.Columns[0].Width)
                {
                    DropDownControl.Left = _dataGridView.Columns[0].Width;
                }

                DropDownControl.Show();
            }
        }

        /// <summary>
        /// Runs only on the owning instance. The edit icon shows while the drop-down is open. On
        /// close, the drop-down's values are copied to the User of every selected expiration cell,
        /// so one edit can change several rows, and each of those rows is redrawn.
        /// </summary>
        private void DropDownControl_VisibleChanged(object sender, EventArgs e)
        {
            this.pictureBoxEdit.Visible = DropDownControl.Visible;
            if (!DropDownControl.Visible)
            {
                _usePermissionExpiration = DropDownControl.UsePermissionExpiration;
                _permissionExpiration = DropDownControl.PermissionExpiration;

                foreach (DataGridViewCell _cell in _dataGridView.SelectedCells)
                {
                    if (_cell is DataGridViewPermissionExpirationCell)
                    {
                        ((Classes.User)_cell.OwningRow.DataBoundItem).UsePermissionExpiration = _usePermissionExpiration;
                        ((Classes.User)_cell.OwningRow.DataBoundItem).PermissionExpiration = _permissionExpiration;
                        _dataGridView.InvalidateRow(_cell.OwningRow.Index);
                    }
                }
            }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}
