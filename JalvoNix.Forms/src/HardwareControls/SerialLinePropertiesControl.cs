/*
 * Edits a serial line. Open copies the name, port, timeout, bypass flag and note into the
 * controls, and Apply writes them back, always returning true because nothing is checked.
 */
#region

using System.Collections.Specialized;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using RALLARIO.Winform.Translations;

#endregion

namespace JalvoNix.Forms.HardwareControls
{
    /// <summary>
    ///     Properties of a serial (RS485) line: name, port, response timeout, bypass and note
    /// </summary>
    public class SerialLinePropertiesControl : UserControl, ITranslatable
    {
        #region private fields

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox textBoxName;
        private ComboBox comboBoxPort;
        private NumericUpDown numericUpDownTimeout;
        private CheckBox checkBoxBypass;
        private TextBox textBoxNote;

        #endregion

        #region constructors and destructors

        public SerialLinePropertiesControl()
        {
            InitializeComponent();
            // Ports are listed once, when the control is created. The box keeps its editable
            // default style, so a port that is not present now can still be typed or shown.
            comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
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
            textBoxName.Text = line.Name;
            // Setting Text rather than SelectedItem lets a stored port show even when it is not
            // among the ports found at construction.
            comboBoxPort.Text = line.Param0;
            // Clamped to the box's 120 to 10000 ms, because Value throws outside that range. For
            // example, a stored 20000 shows as 10000 and is saved back that way.
            numericUpDownTimeout.Value = System.Math.Max(numericUpDownTimeout.Minimum, System.Math.Min(numericUpDownTimeout.Maximum, line.Timeout));
            checkBoxBypass.Checked = line.Bypass;
            textBoxNote.Text = line.Note;
        }

        /// <summary>
        /// Writes the values back; the setters mark the line changed only where a value differs.
        /// </summary>
        public bool Apply(Line line)
        {
            line.Name = textBoxName.Text;
            // The port is taken exactly as typed, without trimming or checking it against the
            // listed ports.
            line.Param0 = comboBoxPort.Text;
            line.Timeout = (int)numericUpDownTimeout.Value;
            line.Bypass = checkBoxBypass.Checked;
            line.Note = textBoxNote.Text;
            return true;
        }

        #endregion

        #region private members

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            textBoxName = new TextBox();
            comboBoxPort = new ComboBox();
            numericUpDownTimeout = new NumericUpDown();
            checkBoxBypass = new CheckBox();
            textBoxNote = new TextBox();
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
            label2.Text = "Serial port:";
            comboBoxPort.Location = new Point(170, 39);
            comboBoxPort.Name = "comboBoxPort";
            comboBoxPort.Size = new Size(120, 23);
            comboBoxPort.TabIndex = 1;
            label3.AutoSize = true;
            label3.Location = new Point(8, 73);
            label3.Name = "label3";
            label3.Text = "Response timeout [ms]:";
            numericUpDownTimeout.Location = new Point(170, 70);
            numericUpDownTimeout.Minimum = 120;
            numericUpDownTimeout.Maximum = 10000;
            numericUpDownTimeout.Value = 750;
            numericUpDownTimeout.Name = "numericUpDownTimeout";
            numericUpDownTimeout.Size = new Size(80, 23);
            numericUpDownTimeout.TabIndex = 2;
            checkBoxBypass.AutoSize = true;
            checkBoxBypass.Location = new Point(170, 101);
            checkBoxBypass.Name = "checkBoxBypass";
            checkBoxBypass.TabIndex = 3;
            checkBoxBypass.Text = "Bypass the line";
            label4.AutoSize = true;
            label4.Location = new Point(8, 132);
            label4.Name = "label4";
            label4.Text = "Note:";
            textBoxNote.Location = new Point(170, 129);
            textBoxNote.Multiline = true;
            textBoxNote.Name = "textBoxNote";
            textBoxNote.Size = new Size(220, 60);
            textBoxNote.TabIndex = 4;
            Controls.Add(label1);
            Controls.Add(textBoxName);
            Controls.Add(label2);
            Controls.Add(comboBoxPort);
            Controls.Add(label3);
            Controls.Add(numericUpDownTimeout);
            Controls.Add(checkBoxBypass);
            Controls.Add(label4);
            Controls.Add(textBoxNote);
            Name = "SerialLinePropertiesControl";
            Size = new Size(400, 200);
            ((System.ComponentModel.ISupportInitialize)numericUpDownTimeout).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
