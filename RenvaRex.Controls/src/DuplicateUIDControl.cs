/*
 * A WinForms user control that shows one 64-bit UID as a label, followed by a row of clickable
 * names, one per user. Assigning Users reconciles the existing link labels with the new list: it
 * removes links whose user is gone, refreshes names that changed and appends new ones. It then
 * sizes the control to fit. Clicking a name raises UserClicked with that link's user. The Resize
 * handler reapplies the computed size. Both it and the Users setter detach that handler while they
 * set sizes, so their own changes don't re-enter it.
 */
using RenvaRex.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RenvaRex.Controls
{
    public partial class DuplicateUIDControl : UserControl
    {
        public delegate void UserClickedEventHandler(object sender, User user);
        public event UserClickedEventHandler UserClicked;
        ulong _uid;
        public ulong UID
        {
            get { return _uid; }
            set { _uid = value;
                // The UID is shown as 16 uppercase hex digits, so 0x1F becomes " -
                // 000000000000001F: ".
                this.labelUID.Text = " - " + _uid.ToString("X16") + ": ";
            }
        }
        int _computedWidth = 0;
        int _computedHeight = 0;
        public List<User> Users
        {
            set
            {

                // Set when any link is added or has its text replaced; only then is the size
                // recomputed.
                bool isResize = false;
                // Detached so the sizes assigned below don't run the handler mid-calculation; it
                // is reattached at the end.
                this.Resize -= DuplicateUIDControl_Resize;

                int totalWidth = 0;
                // Starts as a copy of the new list; users already shown are removed from it, so
                // only users with no link yet get one.
                List<User> newUsers = new List<User>();
                foreach (User user in value)
                {
                    newUsers.Add(user);
                }
                for (int Idx = 0; Idx < this.Controls.Count; Idx++)
                {
                    Control aControl = this.Controls[Idx];
                    if (aControl is LinkLabel)
                    {
                        // Links whose user is not in the new list are dropped, and Idx steps back
                        // because RemoveAt shifts the later controls down one slot.
                        if (value.Contains((User)aControl.Tag) == false)
                        {
                            aControl.Click -= linkLabel_Click;
                            this.Controls.RemoveAt(Idx);
                            Idx--;
                        }
                        else
                        {
                            newUsers.Remove((User)aControl.Tag);
                            // A kept link whose text no longer matches the user's name gets the
                            // name and flags a resize.
                            if (((User)((LinkLabel)this.Controls[Idx]).Tag).FirstNameAndLastName != ((LinkLabel)this.Controls[Idx]).Text)
                            {
                                ((LinkLabel)this.Controls[Idx]).Text = ((User)((LinkLabel)this.Controls[Idx]).Tag).FirstNameAndLastName;
                                isResize = true;
                            }
                            totalWidth += this.Controls[Idx].Width;
                        }
                    }
                }

                for (int Idx = 0; Idx < newUsers.Count; Idx++)
                {
                    isResize = true;
                    LinkLabel linkLabel = new LinkLabel();
                    linkLabel.Dock = DockStyle.Left;
                    linkLabel.Text = newUsers[Idx].FirstNameAndLastName;
                    // Every new name except the last new one gets a trailing comma.
                    if (Idx < newUsers.Count - 1)
                        linkLabel.Text += ",";
                    linkLabel.Click += linkLabel_Click;
                    linkLabel.Tag = newUsers[Idx];
                    linkLabel.AutoSize = true;
                    this.Controls.Add(linkLabel);
                    // Left docking is laid out from the highest child index down, so putting each
                    // new link at index 0 places it to the right of the others and keeps labelUID
                    // leftmost.
                    this.Controls.SetChildIndex(linkLabel, 0);
                    totalWidth += linkLabel.Width;
                }

                if (isResize)
                {
                    // Width is the horizontal padding plus the label width plus all link widths.
                    // For example, with zero padding, a 57-pixel label and links of 40 and 60, the
                    // width is 157.
                    _computedHeight = this.Padding.Top + this.Padding.Bottom + this.labelUID.Height;
                    _computedWidth = this.Width = this.Padding.Left + this.Padding.Right + this.labelUID.Width + totalWidth;
                    this.Height = _computedHeight;
                    this.Width = _computedWidth;
                    DuplicateUIDControl_Resize(this, EventArgs.Empty);
                }

                this.Resize += DuplicateUIDControl_Resize;
            }
        }

        /// <summary>
        /// The user comes from the clicked link's Tag; nothing is raised when there are no
        /// subscribers.
        /// </summary>
        private void linkLabel_Click(object sender, EventArgs e)
        {
            if (this.UserClicked != null)
                this.UserClicked(this, (User)((LinkLabel)sender).Tag);
        }

        public DuplicateUIDControl()
        {
            InitializeComponent();
        }

        private void DuplicateUIDControl_Resize(object sender, EventArgs e)
        {
            // Detached so this handler's own Width and Height assignments don't call it again.
            this.Resize -= DuplicateUIDControl_Resize;
            // Widens by a scroll-bar allowance so the bar doesn't cover the names. The size is set
            // only when it differs: Mono raises Resize again for an unchanged size, without end.
            int width = this.VerticalScroll.Visible ? _computedWidth + System.Windows.Forms.SystemInformation.VerticalScrollBarArrowHeight : _computedWidth;
            int height = this.HorizontalScroll.Visible ? _computedHeight + System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight : _computedHeight;
            if (this.Width != width)
                this.Width = width;
            if (this.Height != height)
                this.Height = height;
            this.Resize += DuplicateUIDControl_Resize;
        }

        private void labelUID_MouseEnter(object sender, EventArgs e)
        {
        }
    }
}
