/*
 * Edits a network line whose IP address and TCP port are kept as text in Param0 and Param1. Open
 * parses the port back, falling back to 10001, and clamps the timeout to its box. Apply checks the
 * address before writing anything and returns false, leaving the line untouched, when the address
 * is refused.
 */
#region

using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using RALLARIO.Winform.Translations;

#endregion

namespace JalvoNix.Forms.HardwareControls
{
    /// <summary>
    ///     Properties of a network line (a serial-to-LAN converter): name, IP address and TCP port,
    ///     response timeout, bypass and note
    /// </summary>
    public class NetworkLinePropertiesControl : UserControl, ITranslatable
    {
        #region private fields

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox textBoxName;
        private TextBox textBoxIPAddress;
        private NumericUpDown numericUpDownPort;
        private NumericUpDown numericUpDownTimeout;
        private CheckBox checkBoxBypass;
        private TextBox textBoxNote;

        [Translatable] private static string rsInvalidIPAddress = "Enter a valid IP address of the line.";

        #endregion

        #region constructors and destructors

        public NetworkLinePropertiesControl()
        {
            InitializeComponent();
        }

        #endregion

        #region interfaces

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
        }

        #endregion

        #region public members

        public void Open(Line line)
        {
            int port;
            textBoxName.Text = line.Name;
            textBoxIPAddress.Text = line.Param0;
            // A port that does not parse or lies outside 1 to 65535 is replaced by 10001. For
            // example, an empty Param1 and 70000 both show 10001.
            numericUpDownPort.Value = int.TryParse(line.Param1, out port) && port > 0 && port < 65536 ? port : 10001;
            // Clamped to the box's 120 to 10000 ms, because setting Value outside that range
            // throws. For example, a stored 50 shows as 120.
            numericUpDownTimeout.Value = System.Math.Max(numericUpDownTimeout.Minimum, System.Math.Min(numericUpDownTimeout.Maximum, line.Timeout));
            checkBoxBypass.Checked = line.Bypass;
            textBoxNote.Text = line.Note;
        }

        /// <summary>
        /// Writes the values back. The communication parses the address when it opens the line, so
        /// one that does not parse is refused here.
        /// </summary>
        public bool Apply(Line line)
        {
            IPAddress address;
            // The check runs before any field is assigned, so a refused address leaves every
            // property of the line as it was. The trimmed text is both the one checked and the one
            // stored.
            if (!IPAddress.TryParse(textBoxIPAddress.Text.Trim(), out address))
            {
                MessageBox.Show(rsInvalidIPAddress, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus returns to the address box so the user can correct it at once.
                textBoxIPAddress.Select();
                return false;
            }
            line.Name = textBoxName.Text;
            line.Param0 = textBoxIPAddress.Text.Trim();
            // Stored as text in the form that Open reads back with int.TryParse.
            line.Param1 = numericUpDownPort.Value.ToString();
            line.Timeout = (int)numericUpDownTimeout.Value;
            line.Bypass = checkBoxBypass.Checked;
            line.Note = textBoxNote.Text;
            return true;
        }

        #endregion

        #region private members

        /// <summary>
        /// The number boxes stay in initialisation mode, so the port default of 10001 and the
        /// timeout default of 750 can be set alongside their limits.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            textBoxName = new TextBox();
            textBoxIPAddress = new TextBox();
            numericUpDownPort = new NumericUpDown();
            numericUpDownTimeout = new NumericUpDown();
            checkBoxBypass = new CheckBox();
            textBoxNote = new TextBox();
            ((System.ComponentModel.ISupportInitialize)numericUpDownPort).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownTimeout).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "Name:";
            textBoxName.Location = new Point(170, 8);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new Size(220, 23);
            textBoxName.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(8, 42);
            label2.Name = "label2";
            label2.Text = "IP address:";
            textBoxIPAddress.Location = new Point(170, 39);
            textBoxIPAddress.Name = "textBoxIPAddress";
            textBoxIPAddress.Size = new Size(120, 23);
            textBoxIPAddress.TabIndex = 1;
            label3.AutoSize = true;
            label3.Location = new Point(8, 73);
            label3.Name = "label3";
            label3.Text = "TCP port:";
            numericUpDownPort.Location = new Point(170, 70);
            numericUpDownPort.Minimum = 1;
            numericUpDownPort.Maximum = 65535;
            numericUpDownPort.Value = 10001;
            numericUpDownPort.Name = "numericUpDownPort";
            numericUpDownPort.Size = new Size(80, 23);
            numericUpDownPort.TabIndex = 2;
            label4.AutoSize = true;
            label4.Location = new Point(8, 104);
            label4.Name = "label4";
            label4.Text = "Response timeout [ms]:";
            numericUpDownTimeout.Location = new Point(170, 101);
            numericUpDownTimeout.Minimum = 120;
            numericUpDownTimeout.Maximum = 10000;
            numericUpDownTimeout.Value = 750;
            numericUpDownTimeout.Name = "numericUpDownTimeout";
            numericUpDownTimeout.Size = new Size(80, 23);
            numericUpDownTimeout.TabIndex = 3;
            checkBoxBypass.AutoSize = true;
            checkBoxBypass.Location = new Point(170, 132);
            checkBoxBypass.Name = "checkBoxBypass";
            checkBoxBypass.TabIndex = 4;
            checkBoxBypass.Text = "Bypass the line";
            label5.AutoSize = true;
            label5.Location = new Point(8, 163);
            label5.Name = "label5";
            label5.Text = "Note:";
            textBoxNote.Location = new Point(170, 160);
            textBoxNote.Multiline = true;
            textBoxNote.Name = "textBoxNote";
            textBoxNote.Size = new Size(220, 60);
            textBoxNote.TabIndex = 5;
            Controls.Add(label1);
            Controls.Add(textBoxName);
            Controls.Add(label2);
            Controls.Add(textBoxIPAddress);
            Controls.Add(label3);
            Controls.Add(numericUpDownPort);
            Controls.Add(label4);
            Controls.Add(numericUpDownTimeout);
            Controls.Add(checkBoxBypass);
            Controls.Add(label5);
            Controls.Add(textBoxNote);
            Name = "NetworkLinePropertiesControl";
            Size = new Size(400, 230);
            ((System.ComponentModel.ISupportInitialize)numericUpDownPort).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownTimeout).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
