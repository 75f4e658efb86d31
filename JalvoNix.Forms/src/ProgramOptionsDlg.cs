/*
 * Modal options dialog: the caller writes each setting through its property before showing it and
 * reads the settings back after OK. Setters clamp numbers into each editor's range through
 * SetValue. The OK handler keeps the dialog open until the IP address text parses, which the
 * address getter relies on. Unchecking the microreader only disables its three editors, and their
 * values stay readable.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Program options: the microreader connection, the events archive view, update checks,
    /// reopening the last database, the maintenance timeout and how many log files are kept.
    /// </summary>
    public class ProgramOptionsDlg : Form, ITranslatable
    {
        [Translatable]
        private static string rsInvalidIPAddress = "Invalid IP address.";

        private IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private TextBox textBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown4;
        private NumericUpDown numericUpDown5;
        private NumericUpDown numericUpDown6;
        private NumericUpDown numericUpDown7;
        private NumericUpDown numericUpDown8;
        private Button okBtn;
        private Button cancelBtn;

        public ProgramOptionsDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region properties

        public bool MicroreaderUse
        {
            get { return checkBox1.Checked; }
            // CheckedChanged fires only on a real change, so the explicit call is needed: setting
            // false on the initially unchecked box would otherwise leave the microreader editors
            // enabled.
            set { checkBox1.Checked = value; EnableMicroreader(); }
        }

        /// <summary>
        /// The OK button only closes the dialog with a valid address, so the getter can parse.
        /// </summary>
        public IPAddress MicroreaderServerIPAddress
        {
            get { return IPAddress.Parse(textBox1.Text); }
            // A null value throws here.
            set { textBox1.Text = value.ToString(); }
        }

        public int MicroreaderServerIPPort
        {
            // The editor range of 1 to 65535 covers the valid TCP port numbers.
            get { return (int)numericUpDown1.Value; }
            set { SetValue(numericUpDown1, value); }
        }

        /// <summary>
        /// Number of bits of the card ID read from the microreader.
        /// </summary>
        public byte CardLength
        {
            // The editor range of 1 to 64 always fits in a byte.
            get { return (byte)numericUpDown2.Value; }
            set { SetValue(numericUpDown2, value); }
        }

        public double ArchiveDaysCount
        {
            get { return (double)numericUpDown3.Value; }
            set { SetValue(numericUpDown3, (decimal)value); }
        }

        public int ArchiveEventsPerPage
        {
            get { return (int)numericUpDown4.Value; }
            set { SetValue(numericUpDown4, value); }
        }

        /// <summary>
        /// Days between update checks; -1 never checks.
        /// </summary>
        public int AutoUpdateInterval
        {
            get { return (int)numericUpDown5.Value; }
            set { SetValue(numericUpDown5, value); }
        }

        public bool ReopenDatabase
        {
            get { return checkBox2.Checked; }
            set { checkBox2.Checked = value; }
        }

        /// <summary>
        /// Seconds a database maintenance command may run.
        /// </summary>
        public int MaintenanceCommandsTimeout
        {
            get { return (int)numericUpDown6.Value; }
            set { SetValue(numericUpDown6, value); }
        }

        public int KeepCommunicationLogFiles
        {
            get { return (int)numericUpDown7.Value; }
            set { SetValue(numericUpDown7, value); }
        }

        public int KeepCameraLogFiles
        {
            get { return (int)numericUpDown8.Value; }
            set { SetValue(numericUpDown8, value); }
        }

        #endregion

        #region ITranslatable

        /// <summary>
        /// Both buttons take their captions from DiaText in LoadStrings, so they are not offered
        /// for translation.
        /// </summary>
        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            names.Remove(okBtn.Name);
            names.Remove(cancelBtn.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            okBtn.Text = DiaText.OK;
            cancelBtn.Text = DiaText.CANCEL;
        }

        #endregion

        /// <summary>
        /// A stored value outside the editor's range is shown as the nearest limit.
        /// </summary>
        private static void SetValue(NumericUpDown editor, decimal value)
        {
            // Assigning a value outside Minimum..Maximum to NumericUpDown.Value throws, hence the
            // clamp. Example: a stored port of 70000 is shown as 65535, and an update interval of
            // -5 as -1.
            editor.Value = Math.Max(editor.Minimum, Math.Min(editor.Maximum, value));
        }

        /// <summary>
        /// Only the Enabled state changes; disabled editors keep their values, and the getters
        /// still return them.
        /// </summary>
        private void EnableMicroreader()
        {
            textBox1.Enabled = checkBox1.Checked;
            numericUpDown1.Enabled = checkBox1.Checked;
            numericUpDown2.Enabled = checkBox1.Checked;
        }

        /// <summary>
        /// Places the label at x 14 and the editor at x 310 on row y of the parent, gives the
        /// editor the range min to max, and returns it.
        /// </summary>
        private static NumericUpDown NewNumber(string name, Control parent, Label label, string text, int y, int min, int max)
        {
            label.AutoSize = true;
            label.Location = new Point(14, y + 3);
            label.Name = "label" + name.Substring(name.Length - 1);
            label.Text = text;
            NumericUpDown editor = new NumericUpDown();
            editor.Location = new Point(310, y);
            editor.Minimum = min;
            editor.Maximum = max;
            editor.Name = name;
            editor.Size = new Size(90, 25);
            parent.Controls.Add(label);
            parent.Controls.Add(editor);
            return editor;
        }

        /// <summary>
        /// The number editors are created by NewNumber, so they are assigned there rather than
        /// constructed with the other controls, and the ranges set there bound every property
        /// setter.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            groupBox3 = new GroupBox();
            checkBox1 = new CheckBox();
            checkBox2 = new CheckBox();
            textBox1 = new TextBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            okBtn = new Button();
            cancelBtn = new Button();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Location = new Point(12, 8);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(420, 150);
            groupBox1.Text = "Microreader";
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(14, 25);
            checkBox1.Name = "checkBox1";
            checkBox1.Text = "Use microreader";
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            groupBox1.Controls.Add(checkBox1);
            label1.AutoSize = true;
            label1.Location = new Point(14, 58);
            label1.Name = "label1";
            label1.Text = "Server IP address:";
            textBox1.Location = new Point(250, 55);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(150, 25);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(textBox1);
            numericUpDown1 = NewNumber("numericUpDown1", groupBox1, label2, "Server port:", 85, 1, 65535);
            numericUpDown2 = NewNumber("numericUpDown2", groupBox1, label3, "Card ID length (bits):", 115, 1, 64);
            // 
            // groupBox2
            // 
            groupBox2.Location = new Point(12, 164);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(420, 90);
            groupBox2.Text = "Events archive";
            numericUpDown3 = NewNumber("numericUpDown3", groupBox2, label4, "Days shown:", 25, 1, 36500);
            numericUpDown4 = NewNumber("numericUpDown4", groupBox2, label5, "Events per page:", 55, 1, 100000);
            // 
            // groupBox3
            // 
            groupBox3.Location = new Point(12, 260);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(420, 180);
            groupBox3.Text = "Program";
            numericUpDown5 = NewNumber("numericUpDown5", groupBox3, label6, "Check for updates every (days, -1 = never):", 25, -1, 3650);
            checkBox2.AutoSize = true;
            checkBox2.Location = new Point(14, 60);
            checkBox2.Name = "checkBox2";
            checkBox2.Text = "Open the last database at start";
            groupBox3.Controls.Add(checkBox2);
            numericUpDown6 = NewNumber("numericUpDown6", groupBox3, label7, "Maintenance commands timeout (s):", 90, 0, 86400);
            numericUpDown7 = NewNumber("numericUpDown7", groupBox3, label8, "Communication log files kept:", 120, 0, 10000);
            numericUpDown8 = NewNumber("numericUpDown8", groupBox3, label9, "Camera log files kept:", 150, 0, 10000);
            // 
            // okBtn
            // 
            okBtn.Location = new Point(244, 452);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 34);
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.Click += okBtn_Click;
            okBtn.KeyDown += okBtn_KeyDown;
            // 
            // cancelBtn
            // 
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(339, 452);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 34);
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            // 
            // ProgramOptionsDlg
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(215, 228, 242);
            CancelButton = cancelBtn;
            ClientSize = new Size(444, 498);
            Controls.Add(groupBox1);
            Controls.Add(groupBox2);
            Controls.Add(groupBox3);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProgramOptionsDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Options";
            ResumeLayout(false);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            EnableMicroreader();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            IPAddress ip;
            // The address is checked even when the microreader is off, so the box must always hold
            // a valid address. The parsed value is not kept, and the getter parses the text again.
            if (!IPAddress.TryParse(textBox1.Text, out ip))
            {
                // The dialog stays open until the address is valid.
                MessageBox.Show(rsInvalidIPAddress, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus returns to the address box for correction.
                textBox1.Select();
            }
            else
                DialogResult = DialogResult.OK;
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T on the OK button opens translation of this form.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
                TranslationManager.Manager.Translate(this);
        }
    }
}
