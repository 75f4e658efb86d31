/*
 * Shows one interface as a link-styled summary line with a hidden full-text label below it;
 * clicking the summary toggles the full label, and the control sizes itself to whatever is
 * visible.
 */
using System;
using System.Windows.Forms;

namespace RenvaRex.Controls
{
    /// <summary>
    /// One IPv4 interface in the computer information: a one-line summary that shows the full
    /// information when clicked.
    /// </summary>
    public class IPv4InterfaceInformationControl : UserControl
    {
        private readonly LinkLabel linkLabelShort = new LinkLabel { Dock = DockStyle.Top, AutoSize = true };
        private readonly Label labelFull = new Label { Dock = DockStyle.Top, AutoSize = true, Visible = false };

        public IPv4InterfaceInformationControl()
        {
            // Both labels dock to the top, and the link is added last, so it docks first and stays
            // above the label.
            Controls.Add(labelFull);
            Controls.Add(linkLabelShort);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            linkLabelShort.Click += (s, e) => labelFull.Visible = !labelFull.Visible;
        }

        public string InformationShort
        {
            get { return linkLabelShort.Text; }
            set { linkLabelShort.Text = value; }
        }

        public string InformationFull
        {
            get { return labelFull.Text; }
            set { labelFull.Text = value; }
        }
    }
}
