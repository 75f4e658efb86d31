/*
 * Edits a module's anti-passback settings. Seven check boxes map to bits 0 to 6 of APBSetting, and
 * two numeric boxes hold the alarm time and the timer start value in 0..255. Open reads a Module
 * into the controls and Apply writes them back. The order in Bits decides which bit each box
 * stands for.
 */
#region

using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using RALLARIO.Winform.Translations;

#endregion

namespace JalvoNix.Forms.HardwareControls
{
    /// <summary>
    ///     Anti-passback of a module: the bits of its APB setting (in the order of the device
    ///     setting's APB bits 0 to 6), the alarm time and the timer's start value
    /// </summary>
    public class ModuleAPBControl : UserControl, ITranslatable
    {
        #region private fields

        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private Label label1;
        private Label label2;
        private NumericUpDown numericUpDownAlarmTime;
        private NumericUpDown numericUpDownTimer;

        #endregion

        #region constructors and destructors

        public ModuleAPBControl()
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

        public void Open(Module module)
        {
            CheckBox[] bits = Bits;
            for (int i = 0; i < bits.Length; i++)
                bits[i].Checked = (module.APBSetting & (1 << i)) != 0;
            // The values are clamped because NumericUpDown.Value throws outside its 0..255 range.
            numericUpDownAlarmTime.Value = System.Math.Max(0, System.Math.Min(255, module.APBAlarmTime));
            numericUpDownTimer.Value = System.Math.Max(0, System.Math.Min(255, module.APBTimeInitialTimerValue));
        }

        public void Apply(Module module)
        {
            CheckBox[] bits = Bits;
            // Bits above 6 are kept: APBSetting 0x85 with only the first box checked becomes 0x81.
            int setting = module.APBSetting & ~0x7F;
            for (int i = 0; i < bits.Length; i++)
                if (bits[i].Checked) setting |= 1 << i;
            module.APBSetting = setting;
            module.APBAlarmTime = (int)numericUpDownAlarmTime.Value;
            module.APBTimeInitialTimerValue = (int)numericUpDownTimer.Value;
        }

        #endregion

        #region private members

        /// <summary>
        /// Builds a new array in bit order on each call. It would hold nulls if read before the
        /// boxes exist, so the designer code reads it only after creating them.
        /// </summary>
        private CheckBox[] Bits
        {
            get { return new[] {checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6, checkBox7}; }
        }

        private void InitializeComponent()
        {
            checkBox1 = new CheckBox();
            checkBox2 = new CheckBox();
            checkBox3 = new CheckBox();
            checkBox4 = new CheckBox();
            checkBox5 = new CheckBox();
            checkBox6 = new CheckBox();
            checkBox7 = new CheckBox();
            label1 = new Label();
            label2 = new Label();
            numericUpDownAlarmTime = new NumericUpDown();
            numericUpDownTimer = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAlarmTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownTimer).BeginInit();
            SuspendLayout();
            checkBox1.Name = "checkBox1";
            checkBox1.Text = "Zone: set the flag";
            checkBox2.Name = "checkBox2";
            checkBox2.Text = "Zone: clear the opposite flag";
            checkBox3.Name = "checkBox3";
            checkBox3.Text = "Zone: also offline";
            checkBox4.Name = "checkBox4";
            checkBox4.Text = "Zone: open the door after an alarm";
            checkBox5.Name = "checkBox5";
            checkBox5.Text = "Zone: set the opposite flag after an alarm";
            checkBox6.Name = "checkBox6";
            checkBox6.Text = "Time: open the door after an alarm";
            checkBox7.Name = "checkBox7";
            checkBox7.Text = "Time: reset the timer on the exit reader";
            CheckBox[] bits = Bits;
            for (int i = 0; i < bits.Length; i++)
            {
                bits[i].AutoSize = true;
                bits[i].Location = new Point(8, 8 + 26 * i);
                bits[i].TabIndex = i;
                Controls.Add(bits[i]);
            }
            label1.AutoSize = true;
            label1.Location = new Point(8, 195);
            label1.Name = "label1";
            label1.Text = "Alarm time:";
            numericUpDownAlarmTime.Location = new Point(250, 192);
            numericUpDownAlarmTime.Maximum = 255;
            numericUpDownAlarmTime.Name = "numericUpDownAlarmTime";
            numericUpDownAlarmTime.Size = new Size(80, 23);
            numericUpDownAlarmTime.TabIndex = 7;
            label2.AutoSize = true;
            label2.Location = new Point(8, 226);
            label2.Name = "label2";
            label2.Text = "Timer start value:";
            numericUpDownTimer.Location = new Point(250, 223);
            numericUpDownTimer.Maximum = 255;
            numericUpDownTimer.Name = "numericUpDownTimer";
            numericUpDownTimer.Size = new Size(80, 23);
            numericUpDownTimer.TabIndex = 8;
            Controls.Add(label1);
            Controls.Add(numericUpDownAlarmTime);
            Controls.Add(label2);
            Controls.Add(numericUpDownTimer);
            Name = "ModuleAPBControl";
            Size = new Size(400, 255);
            ((System.ComponentModel.ISupportInitialize)numericUpDownAlarmTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownTimer).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
