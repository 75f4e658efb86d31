/*
 * Edits a user's numeric PIN inside a DataGridView cell, with the grid hosting the control through
 * IDataGridViewEditingControl. The formatted-value setter fills the masked text box from the Pin
 * of the User bound to the grid's current row. The formatted-value getter and leaving the text box
 * both parse the text, set out-of-range values to 0 and store the result back in User.Pin. Invalid
 * text tints the background pink, and holding the eye icon or the space bar shows the digits for a
 * moment. EditingControlDataGridView must be set before the other members run, because they read
 * the grid's current cell and background color.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenvaRex.Classes;

namespace RenvaRex.Controls
{
    public partial class PinControl : UserControl, IDataGridViewEditingControl
    {
        /// <summary>
        /// The row index and the change flag are only stored here and handed back to the grid
        /// through EditingControlRowIndex and EditingControlValueChanged.
        /// </summary>
        private int _rowIndex;
        /// <summary>
        /// The hosting grid: its current cell locates the bound User, and its background color is
        /// the tint for valid input.
        /// </summary>
        private DataGridView _dataGridView;
        private bool _valueChanged;
        public PinControl()
        {
            InitializeComponent();
            // The digits start masked; the mouse and space-bar handlers below turn this flag off
            // and back on.
            textBoxPIN.UseSystemPasswordChar = true;
        }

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
            }
        }

        /// <summary>
        /// Pads the number with leading zeros to five characters, so 42 becomes "00042"; a number
        /// that already has five digits, such as 65535, comes back unchanged.
        /// </summary>
        public static string GetPinString(int pin)
        {
            string pinString = pin.ToString();

            while(pinString.Length < 5)
                pinString = "0" + pinString;

            return pinString;
        }

        public object EditingControlFormattedValue
        {
            get
            {
                // Drops the four-character accessor prefix from the method name, e.g.
                // get_EditingControlFormattedValue, and uses the rest as a log tag.
                string s = System.Reflection.MethodBase.GetCurrentMethod().Name.Substring(4);

                s += "_GET";

                DataGridViewCell currentCell = _dataGridView.CurrentCell;

                // When the current row is not bound to a User there is nothing to format, so the
                // getter returns null.
                if (currentCell != null && currentCell.OwningRow.DataBoundItem is User)
                {
                    int pinValue = 0;
                    // Text that cannot be parsed leaves pinValue at 0, and parsed values outside
                    // 0–65535, such as -1, are also set to 0, so Convert.ToUInt16 below always
                    // gets a value in range.
                    if (int.TryParse(this.textBoxPIN.Text, out pinValue))
                    {
                        if (pinValue < 0 || pinValue > 65535)
                        {
                            pinValue = 0;
                        }
                    }

                    // Reading the formatted value also writes the PIN into the bound User, so each
                    // time the grid fetches the value the edit is committed.
                    User user = (User)currentCell.OwningRow.DataBoundItem;
                    user.Pin = Convert.ToUInt16(pinValue);

                    // A PIN of 0 shows as empty text rather than "00000", and the log prints
                    // asterisks instead of the digits.
                    if (pinValue > 0)
                    {
                        Console.WriteLine(s + " = *****");
                        return GetPinString(pinValue);
                    }
                    else
                    {
                        Console.WriteLine(s + " = \"\"");
                        return string.Empty;
                    }
                }
                else
                {
                    Console.WriteLine(s + " = NULL");
                    return null;
                }
            }
            set
            {
                string s = System.Reflection.MethodBase.GetCurrentMethod().Name.Substring(4) + "_SET";

                string e = "NULL";

                DataGridViewCell currentCell = _dataGridView.CurrentCell;

                // The assigned value is ignored; the text box is filled from the bound User's Pin
                // instead, and a Pin of 0 leaves the box empty.
                if (currentCell != null && currentCell.OwningRow.DataBoundItem is User)
                {
                    int pin = ((User)currentCell.OwningRow.DataBoundItem).Pin;

                    e = pin.ToString();

                    if (pin > 0)
                    {
                        textBoxPIN.Text = GetPinString(pin);
                    }
                    else
                    {
                        textBoxPIN.Text = string.Empty;
                    }
                }

                Console.WriteLine(s + " = " + e);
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
            var result = false;
            // Masking with KeyCode drops Shift, Ctrl and Alt before the range check.
            Keys key = (keyData & Keys.KeyCode);

            // PageUp through Down covers PageUp, PageDown, End, Home and the four arrows, and the
            // control keeps these; for any other key it keeps the key only when the grid does not
            // want it.
            if ((key >= Keys.PageUp) && (key <= Keys.Down))
            {
                result = true;
            }
            else
            {
                result = !dataGridViewWantsInputKey;
            }

            return result;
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
            return this.EditingControlFormattedValue;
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

        /// <summary>
        /// Pressing on the eye icon shows the digits until the mouse button is released.
        /// </summary>
        private void pictureBoxShow_MouseDown(object sender, MouseEventArgs e)
        {
            textBoxPIN.UseSystemPasswordChar = false;
        }

        private void pictureBoxShow_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxPIN.UseSystemPasswordChar = true;
        }

        private void textBoxPIN_TextChanged(object sender, EventArgs e)
        {
            bool isValid = false;

            // The eye icon appears only while there is text to show.
            pictureBoxShow.Visible = textBoxPIN.Text.Length > 0;

            if (textBoxPIN.Text.Length == 0)
            {
                isValid = true;
            }
            else
            {
                int pinValue;
                // Empty text counts as valid because it means no PIN; any other text must parse to
                // a number from 0 to 65535.
                isValid = int.TryParse(textBoxPIN.Text, out pinValue) && pinValue >= 0 && pinValue <= 65535;
            }

            // The tint also reaches the text box, through PinControl_BackColorChanged.
            this.BackColor = isValid ?
                this._dataGridView.BackgroundColor : Color.LightPink;
        }

        private void PinControl_BackColorChanged(object sender, EventArgs e)
        {
            this.textBoxPIN.BackColor = this.BackColor;
        }

        private void pictureBoxShow_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxShow.Cursor = textBoxPIN.Text.Length == 0 ? Cursors.Default : Cursors.Hand;
        }

        private void textBoxPIN_Leave(object sender, EventArgs e)
        {
            // Stores the text in the bound User by the same rules as the formatted-value getter,
            // so leaving the box also saves the PIN.
            DataGridViewCell currentCell = _dataGridView.CurrentCell;

            if (currentCell != null && currentCell.OwningRow.DataBoundItem is User)
            {
                int pinValue = 0;
                if (int.TryParse(this.textBoxPIN.Text, out pinValue))
                {
                    if (pinValue < 0 || pinValue > 65535)
                    {
                        pinValue = 0;
                    }
                }

                User user = (User)currentCell.OwningRow.DataBoundItem;
                user.Pin = Convert.ToUInt16(pinValue);
            }
        }

        private void textBoxPIN_KeyDown(object sender, KeyEventArgs e)
        {
            // Holding space shows the digits and releasing it masks them again; KeyPress below
            // keeps the space itself from being typed.
            if (e.KeyCode == Keys.Space)
            {
                textBoxPIN.UseSystemPasswordChar = false;
                e.Handled = true;
            }
        }

        private void textBoxPIN_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                textBoxPIN.UseSystemPasswordChar = true;
                e.Handled = true;
            }
        }

        private void textBoxPIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar==' ')
            {
                // Replacing the character with '\0' keeps the space out of the text.
                e.KeyChar = '\0';
            }
        }

    }
}
