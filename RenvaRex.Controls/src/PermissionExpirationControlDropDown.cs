/*
 * The shared drop-down for editing a permission expiration: a calendar for the date and a "Do not
 * use" button that turns the expiration off. Picking a date turns the expiration on. A calendar
 * double-click or the button raises DoubleClick, which the owning control uses to end the grid
 * edit.
 */
using System;
using System.Windows.Forms;

namespace RenvaRex.Controls
{
    public partial class PermissionExpirationControlDropDown : UserControl
    {
        private DataGridView _dataGridView;
        private bool _usePermissionExpiration = false;
        private bool _wasDisplayed = false;

        /// <summary>
        /// Copied to the button in the constructor, so a change only shows on drop-downs created
        /// afterwards.
        /// </summary>
        public static string rsNotUsed = "Do not use";

        public event EventHandler DoubleClick;

        public DataGridView DataGridView { get => _dataGridView; set => _dataGridView = value; }
        public bool UsePermissionExpiration { get => _usePermissionExpiration; set => _usePermissionExpiration = value; }
        public DateTime PermissionExpiration
        {
            get
            {
                return this.monthCalendarPermissionExpiration.SelectionStart;
            }
            set
            {
                // Dates outside the calendar's MinDate and MaxDate are replaced by the current
                // date rather than passed to SelectionStart.
                if (value >= monthCalendarPermissionExpiration.MinDate && value <= monthCalendarPermissionExpiration.MaxDate)
                {
                    this.monthCalendarPermissionExpiration.SelectionStart = value;
                }
                else
                {
                    this.monthCalendarPermissionExpiration.SelectionStart = DateTime.Now;
                }
            }
        }

        public bool WasDisplayed { get => _wasDisplayed; }

        public PermissionExpirationControlDropDown()
        {
            InitializeComponent();
            SetBounds();
            buttonDoNotUse.Text = rsNotUsed;
        }

        /// <summary>
        /// The size follows the calendar: the width is the calendar's width plus left and right
        /// padding plus 2, and the height is button plus calendar plus top and bottom padding. With
        /// the designer padding of 2, 2, 2, 6, that adds 6 to the width, and 8 plus the button's 29
        /// to the height.
        /// </summary>
        private void SetBounds()
        {
            this.Width = this.monthCalendarPermissionExpiration.Width + this.Padding.Left + this.Padding.Right + 2;
            this.Height = this.buttonDoNotUse.Height + this.monthCalendarPermissionExpiration.Height + this.Padding.Top + this.Padding.Bottom;
        }

        /// <summary>
        /// Runs on every show and hide. On show it records WasDisplayed, which the owner's
        /// off-screen first showing relies on, and focuses the calendar when the expiration is
        /// used, otherwise the button.
        /// </summary>
        private void PermissionExpirationControlDropDown_VisibleChanged(object sender, EventArgs e)
        {
            SetBounds();
            if (this.Visible)
            {
                _wasDisplayed = true;
                if (this.UsePermissionExpiration)
                {
                    this.monthCalendarPermissionExpiration.Select();
                }
                else
                {
                    this.buttonDoNotUse.Select();
                }
            }
        }

        private void monthCalendarPermissionExpiration_DateChanged(object sender, DateRangeEventArgs e)
        {
            this.UsePermissionExpiration = true;
        }

        private void monthCalendarPermissionExpiration_DoubleClickEx(object sender, EventArgs e)
        {
            if (DoubleClick is object)
            {
                this.DoubleClick(this, EventArgs.Empty);
            }
        }
        private void buttonDoNotUse_Click(object sender, EventArgs e)
        {
            // The flag is cleared before DoubleClick, so the owner reads the expiration as off
            // when the edit ends.
            this._usePermissionExpiration = false;
            if (this.DoubleClick is object)
            {
                this.DoubleClick(this, EventArgs.Empty);
            }
        }

        private void PermissionExpirationControlDropDown_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }
}
