/*
 * Builds a small address dialog in code and checks its entries when the user confirms. The static
 * Assign then runs the system arp tool to add a static entry that pairs the entered IP with the
 * MAC, and pings that IP up to four times. Checking happens in FormClosing, so ShowDialog returns
 * OK only with an IP that parses and a MAC of the right length, and Assign can parse the IP
 * without another check. Every failure is reported to the user and ends in IPAddress.None.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace RALLARIO.Winform.Dialogs
{
    /// <summary>
    /// Gives a LAN converter still without an address the entered IP address: a static ARP entry
    /// for its MAC address, then pings to it, which the converter takes as its address.
    /// </summary>
    public class AssignIPAddressDlg : Form, ITranslatable
    {
        [Translatable] private static string rsCaption = "Assign IP address";
        [Translatable] private static string rsMacAddress = "MAC address:";
        [Translatable] private static string rsIPAddress = "IP address:";
        [Translatable] private static string rsInvalidValue = "Value \"{0}\" is not valid.";
        [Translatable] private static string rsNoReply = "The device does not answer at {0}.";

        private readonly TextBox textBoxMac = new TextBox { Width = 160 };
        private readonly TextBox textBoxIP = new TextBox { Width = 160 };
        private readonly Label labelMac = new Label { AutoSize = true };
        private readonly Label labelIP = new Label { AutoSize = true };
        private readonly Button buttonOK = new Button { DialogResult = DialogResult.OK };
        private readonly Button buttonCancel = new Button { DialogResult = DialogResult.Cancel };

        public AssignIPAddressDlg()
        {
            // The two-column table fills row by row: each label sits next to its text box, and OK
            // and Cancel share the last row.
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            table.Controls.AddRange(new Control[] { labelMac, textBoxMac, labelIP, textBoxIP, buttonOK, buttonCancel });
            Controls.Add(table);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormClosing += AssignIPAddressDlg_FormClosing;
            LoadStrings();
        }

        private void AssignIPAddressDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, and any close without OK, skips the checks entirely.
            if (DialogResult != DialogResult.OK)
                return;
            // Colons become dashes, so either separator is accepted. Six two-digit groups and five
            // separators make 17 characters, and length is the only MAC check made here.
            string mac = textBoxMac.Text.Trim().Replace(':', '-').ToUpperInvariant();
            if (!IPAddress.TryParse(textBoxIP.Text.Trim(), out IPAddress _) || mac.Length != 17)
            {
                // The message shows the MAC text as typed when its length is wrong, and the IP
                // text otherwise; setting e.Cancel keeps the dialog open so the user can correct
                // it.
                MessageBox.Show(string.Format(rsInvalidValue, mac.Length != 17 ? textBoxMac.Text : textBoxIP.Text), DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The assigned address, or IPAddress.None when cancelled or the device does not answer.
        /// </summary>
        public static IPAddress Assign()
        {
            using (AssignIPAddressDlg dlg = new AssignIPAddressDlg())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return IPAddress.None;

                // This parse cannot fail, because FormClosing allows OK only when this same
                // trimmed text parses.
                IPAddress ip = IPAddress.Parse(dlg.textBoxIP.Text.Trim());
                string mac = dlg.textBoxMac.Text.Trim().Replace(':', '-');
                try
                {
                    // arp -s takes the address first and then the MAC with dashes. The wait gives
                    // up after 5000 ms without stopping the process or reading its exit code, and
                    // the pings follow either way.
                    using (Process arp = Process.Start(new ProcessStartInfo("arp", "-s " + ip + " " + mac) { UseShellExecute = false, CreateNoWindow = true }))
                        arp.WaitForExit(5000);
                    // There are at most four pings of 1000 ms each, so a silent device is given up
                    // after about four seconds; the first successful reply returns the address.
                    using (Ping ping = new Ping())
                        for (int i = 0; i < 4; i++)
                            if (ping.Send(ip, 1000).Status == IPStatus.Success)
                                return ip;
                }
                catch (Exception ex)
                {
                    // Errors from starting arp or from sending a ping arrive here; the message is
                    // shown and no address is returned.
                    MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return IPAddress.None;
                }
                MessageBox.Show(string.Format(rsNoReply, ip), DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return IPAddress.None;
            }
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        public void LoadStrings()
        {
            // This runs before the assignments below, so the caption and labels use the rs strings
            // as they stand after TranslationManager has run.
            TranslationManager.LoadStrings(this);
            Text = rsCaption;
            labelMac.Text = rsMacAddress;
            labelIP.Text = rsIPAddress;
            buttonOK.Text = DiaText.OK;
            buttonCancel.Text = DiaText.CANCEL;
        }
    }
}
