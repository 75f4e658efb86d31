/*
 * Collects a hex serial number and a bus address in a modal dialog, then sends one
 * address-assignment broadcast on a line. Set fills the address list, preselects the given address
 * and shows the form. FormClosing refuses OK while the serial text does not parse as a hex uint,
 * so the parse in Set always succeeds. After OK, Set creates the line through
 * LineExplorerDlg.CreateLine, opens it, broadcasts, waits, closes it in a finally block and
 * reports what was sent.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using JalvoNix.ELDARA;
using RALLARIO.Winform.Translations;

namespace RALLARIO.Winform.Dialogs
{
    /// <summary>
    /// Gives the device with a serial number a new bus address, by a broadcast on its line.
    /// </summary>
    public class SetHWAddressDlg : Form, ITranslatable
    {
        [Translatable] private static string rsCaption = "Assign hardware address";
        [Translatable] private static string rsSerialNumber = "Serial number (hex):";
        [Translatable] private static string rsAddress = "New address:";
        [Translatable] private static string rsInvalidSerialNumber = "The serial number is not valid.";
        [Translatable] private static string rsAddressSent = "The address {0} was sent to the device {1}.";

        /// <summary>
        /// All controls are created here and placed by the constructor. None comes from a designer.
        /// </summary>
        private readonly TextBox textBoxSerialNumber = new TextBox { Width = 160 };
        private readonly ComboBox comboBoxAddress = new ComboBox { Width = 240, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Label labelSerialNumber = new Label { AutoSize = true };
        private readonly Label labelAddress = new Label { AutoSize = true };
        private readonly Button buttonOK = new Button { DialogResult = DialogResult.OK };
        private readonly Button buttonCancel = new Button { DialogResult = DialogResult.Cancel };

        public SetHWAddressDlg()
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            // A two-column table fills row by row, giving the pairs label/serial box,
            // label/address list, and OK/Cancel.
            table.Controls.AddRange(new Control[] { labelSerialNumber, textBoxSerialNumber, labelAddress, comboBoxAddress, buttonOK, buttonCancel });
            Controls.Add(table);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormClosing += SetHWAddressDlg_FormClosing;
            LoadStrings();
        }

        private void SetHWAddressDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The check runs only when closing with OK, so Cancel always closes. "00A1B2C3"
            // passes. "0x1A" fails because HexNumber takes no prefix, and more than eight
            // significant hex digits overflow and fail.
            if (DialogResult == DialogResult.OK && !uint.TryParse(textBoxSerialNumber.Text.Trim(), NumberStyles.HexNumber, null, out uint _))
            {
                MessageBox.Show(rsInvalidSerialNumber, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Keeps the dialog open so the user can correct the text.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Addresses 1..32; taken ones show the reader that holds them. The broadcast carries the
        /// serial number (4 bytes, low byte first) and the address.
        /// </summary>
        public static DialogResult Set(JalvoNix.Home.BaseClasses.Line line, string serialNumber, byte address, Dictionary<byte, string> existingReaders, Icon icon)
        {
            using (SetHWAddressDlg dlg = new SetHWAddressDlg())
            {
                if (icon != null)
                    dlg.Icon = icon;
                dlg.textBoxSerialNumber.Text = serialNumber;
                // Index i holds address i + 1. An address already in existingReaders shows as, for
                // example, "5 - " followed by that reader's text.
                for (byte a = 1; a <= LineExplorerDlg.MaxAddress; a++)
                    dlg.comboBoxAddress.Items.Add(existingReaders != null && existingReaders.ContainsKey(a) ? a + " - " + existingReaders[a] : a.ToString());
                // Address 5 selects index 4. Address 0, or one above MaxAddress, falls back to
                // index 0, which is address 1.
                dlg.comboBoxAddress.SelectedIndex = address > 0 && address <= LineExplorerDlg.MaxAddress ? address - 1 : 0;
                DialogResult result = dlg.ShowDialog();
                if (result != DialogResult.OK)
                    return result;

                // The text cannot fail to parse here, because FormClosing lets OK through only
                // with a valid hex value.
                uint sn = uint.Parse(dlg.textBoxSerialNumber.Text.Trim(), NumberStyles.HexNumber);
                // Reverses the list mapping: index 4 gives address 5.
                byte newAddress = (byte)(dlg.comboBoxAddress.SelectedIndex + 1);
                CommunicationLine communicationLine = LineExplorerDlg.CreateLine(line);
                try
                {
                    communicationLine.Open();
                    // BitConverter uses the host byte order, which is little-endian on usual
                    // Windows hardware, so 0x12345678 yields 78 56 34 12 ahead of the address
                    // byte.
                    byte[] data = BitConverter.GetBytes(sn);
                    communicationLine.SendBroadcast(BroadcastTypes.SetAddressWithSerialNumber, new byte[] { data[0], data[1], data[2], data[3], newAddress });
                    // Keeps the line open for twice its response timeout, passed to Thread.Sleep
                    // as milliseconds, before the finally block closes it. The UI thread is
                    // blocked meanwhile.
                    Thread.Sleep(communicationLine.ResponseTimeout * 2);
                }
                finally
                {
                    // The line is closed even if Open or SendBroadcast throws. The exception then
                    // propagates, and no confirmation is shown.
                    communicationLine.Close();
                }
                // The serial number is shown as eight hex digits, so 0x1A appears as 0000001A.
                MessageBox.Show(string.Format(rsAddressSent, newAddress, sn.ToString("X8")), DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return result;
            }
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            Text = rsCaption;
            labelSerialNumber.Text = rsSerialNumber;
            labelAddress.Text = rsAddress;
            buttonOK.Text = DiaText.OK;
            buttonCancel.Text = DiaText.CANCEL;
        }
    }
}
