/*
 * Adds a drop-down button to a DataGridView column header that lets the user pick one object from
 * a bindable list. Objects placed in DropDownItems are copied into a private context menu as menu
 * items. Each item keeps its object in Tag and shows either the object's ToString text or the
 * value of the property named by DataPropertyName. Paint records the cell bounds and draws the
 * button, and a click then opens the menu at those recorded bounds, so a paint must come before
 * the menu can appear in place. Choosing an item or assigning SelectedItem stores the object and
 * raises SelectedItemChanged.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms.VisualStyles;

namespace RenvaRex.Controls
{
    public class DataGridViewComboBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Raised after a menu pick or after a non-null assignment to SelectedItem; setting
        /// SelectedItem to null does not raise it.
        /// </summary>
        public event EventHandler SelectedItemChanged;

        private BindingList<object> _dropDownItems = new BindingList<object>();
        /// <summary>
        /// The property only returns the list, so callers edit the list itself, and every change
        /// reaches the menu through the ListChanged handler wired in the constructor.
        /// </summary>
        public BindingList<object> DropDownItems
        {
            get { return _dropDownItems; }
        }

        private string _dataPropertyName = string.Empty;
        public string DataPropertyName
        {
            get { return _dataPropertyName; }
            set
            {
                try
                {
                    // Assigning the current value again leaves the menu texts as they are.
                    if (_dataPropertyName != value)
                    {
                        // An empty name sets each item's text back to its object's ToString; items
                        // with a null Tag keep their text.
                        if (value == string.Empty)
                        {
                            _dataPropertyName = value;
                            foreach (ToolStripMenuItem i in _dropDownMenu.Items)
                            {
                                if (i.Tag != null)
                                {
                                    i.Text = i.Tag.ToString();
                                }
                            }
                        }
                        else
                        {
                            _dataPropertyName = value;
                            // A non-empty name makes each item's text be read again through
                            // reflection; if the object has no such property, GetItemText falls
                            // back to ToString.
                            foreach (ToolStripMenuItem t in _dropDownMenu.Items)
                            {
                                t.Text = this.GetItemText(t);
                            }
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        private object _selectedItem = null;
        public object SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Null clears the selection without raising SelectedItemChanged.
                if (value == null)
                {
                    _selectedItem = null;
                }
                else
                {
                    // Membership is tested with Equals against DropDownItems; an object not in the
                    // list throws ArgumentException and leaves the old selection unchanged.
                    if (_dropDownItems.Contains(value))
                    {
                        _selectedItem = value;

                        if (SelectedItemChanged != null)
                        {
                            SelectedItemChanged.Invoke(this, EventArgs.Empty);
                        }
                    }
                    else
                    {
                        throw new ArgumentException();
                    }
                }
            }
        }

        private ContextMenuStrip _dropDownMenu = new ContextMenuStrip();

        /// <summary>
        /// Button geometry and cell bounds are refreshed on every Paint, and ShowDropDown positions
        /// the menu from _cellBounds.
        /// </summary>
        private Point _dropDownButtonLocation = Point.Empty;
        private Size _dropDownButtonSize = Size.Empty;
        private Rectangle _cellBounds = Rectangle.Empty;

        /// <summary>
        /// Set to Hot on mouse enter and Normal on mouse leave, then read by Paint to choose how
        /// the button looks.
        /// </summary>
        private ComboBoxState _comboBoxState = ComboBoxState.Normal;

        public DataGridViewComboBoxHeaderCell()
            : base()
        {
            _dropDownItems.ListChanged += new ListChangedEventHandler(this._dropDownItems_ListChanged);
            _dropDownMenu.ShowCheckMargin = false;
            _dropDownMenu.ShowImageMargin = false;
            _dropDownMenu.BackColor = SystemColors.Control;
        }

        private string GetItemText(ToolStripMenuItem item)
        {
            try
            {
                if (item.Tag != null)
                {
                    if (_dataPropertyName != string.Empty)
                    {
                        // The property is looked up by name on the object's runtime type; a null
                        // property value gives an empty string.
                        PropertyInfo propInfo = item.Tag.GetType().GetProperty(_dataPropertyName);
                        if (propInfo != null)
                        {
                            return (propInfo.GetValue(item.Tag, null) ?? string.Empty).ToString();
                        }
                    }

                    // This fallback also writes the ToString text into the item's Text as it
                    // returns it.
                    return item.Text = item.Tag.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                throw;
            }
        }

        private ToolStripMenuItem CreateItem(object value)
        {
            try
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                // Tag must be set before GetItemText runs, because the text is read from it.
                item.Tag = value;
                item.Text = GetItemText(item);
                item.Click += new EventHandler(item_Click);
                return item;
            }
            catch
            {
                throw;
            }
        }

        private void _dropDownItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                // An add creates one menu item from the object at NewIndex and appends it to the
                // menu.
                _dropDownMenu.Items.Add(CreateItem(_dropDownItems[e.NewIndex]));
            }
            else
            {
                // Any other change (removal, replacement, reset, move) rebuilds the whole menu:
                // handlers are detached from the old items, the menu is cleared, and one item is
                // made for each current list entry.
                foreach (var x in _dropDownMenu.Items)
                {
                    ((ToolStripMenuItem)x).Click -= new EventHandler(item_Click);
                }
                _dropDownMenu.Items.Clear();
                foreach (var x in _dropDownItems)
                {
                    _dropDownMenu.Items.Add(CreateItem(x));
                }
            }
        }

        private void item_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                // The chosen object is stored directly, without the membership check done by the
                // SelectedItem setter.
                _selectedItem = ((ToolStripMenuItem)sender).Tag;
            }

            if (SelectedItemChanged != null)
            {
                SelectedItemChanged.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void Paint(
            Graphics graphics,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates dataGridViewElementState,
            object value,
            object formattedValue,
            string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            this._cellBounds = cellBounds;

            // The button sits against the right edge and is one scroll-bar width wide: for a cell
            // at X=100 with width 120 and a scroll-bar width of 17, it spans X=203 to 220, starts
            // 1 pixel below the top and is 3 pixels shorter than the cell.
            _dropDownButtonLocation = new Point(
                cellBounds.Location.X + cellBounds.Size.Width - SystemInformation.VerticalScrollBarWidth,
                cellBounds.Location.Y + 1);
            _dropDownButtonSize = new Size(SystemInformation.VerticalScrollBarWidth, cellBounds.Height - 3);

            Rectangle drawArea = new Rectangle(_dropDownButtonLocation, _dropDownButtonSize);

            // The renderer needs visual styles (absent under Mono); otherwise a classic button.
            if (!ComboBoxRenderer.IsSupported)
            {
                ControlPaint.DrawComboButton(graphics, drawArea, _comboBoxState == ComboBoxState.Pressed ? ButtonState.Pushed : ButtonState.Normal);
                return;
            }
            // The text-box frame is drawn first and the button on top of it, both in the same
            // rectangle.
            ComboBoxRenderer.DrawTextBox(graphics, drawArea, _comboBoxState);
            ComboBoxRenderer.DrawDropDownButton(graphics, drawArea, _comboBoxState);
        }

        protected override void OnMouseEnter(int rowIndex)
        {
            base.OnMouseEnter(rowIndex);
            _comboBoxState = ComboBoxState.Hot;
            // Invalidating forces a repaint so the button shows the new hover state at once.
            this.DataGridView.InvalidateCell(this);
        }

        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave(rowIndex);
            _comboBoxState = ComboBoxState.Normal;
            this.DataGridView.InvalidateCell(this);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A click anywhere on the header cell, not only on the button, opens the menu.
            ShowDropDown();
        }

        internal void ShowDropDown()
        {
            // The point is in DataGridView coordinates, with x at the cell's right edge and y
            // equal to the cell height. BelowLeft makes the menu extend down and to the left from
            // that point. Before the first Paint, _cellBounds is empty and the point is (0,0).
            _dropDownMenu.Show(
                this.DataGridView,
                new Point(_cellBounds.Left + _cellBounds.Width, _cellBounds.Height),
                ToolStripDropDownDirection.BelowLeft);
        }

        protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
        {
            Size size = base.GetPreferredSize(graphics, cellStyle, rowIndex, constraintSize);
            // Widens the header by the button width so the header text is not hidden under the
            // button.
            size.Width += SystemInformation.VerticalScrollBarWidth;
            return size;
        }
    }
}
