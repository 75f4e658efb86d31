/*
 * Lets the user choose the period of the presence overview, either as one calendar month or as a
 * first and last day. The caller sets FirstDay, LastDay and MonthSelection before showing the
 * dialog and reads them again after it closes with OK. The radio buttons decide which pickers are
 * enabled and which picker the getters read. OK closes the dialog only when the resolved last day
 * is not before the first day.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Picks the period of the presence overview: a whole month, or a first and last day.
    /// </summary>
    public class EditPresencePeriodDlg : Form, ITranslatable
    {
        /// <summary>
        /// Shown by okBtn_Click when the resolved last day comes before the first day.
        /// </summary>
        [Translatable]
        private static string rsLastDayBeforeFirstDay = "The last day is before the first day.";

        private Button okBtn;
        private Button cancelBtn;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker3;

        public EditPresencePeriodDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        public DateTime FirstDay
        {
            get
            {
                // In month mode the day of the month picker is ignored, so a picked 17 March gives
                // 1 March.
                if (MonthSelection)
                    return new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month, 1);
                return dateTimePicker2.Value.Date;
            }
            set
            {
                // Both the month picker and the first-day picker get the value, so either mode
                // starts from it.
                dateTimePicker1.Value = value.Date;
                dateTimePicker2.Value = value.Date;
            }
        }

        public DateTime LastDay
        {
            get
            {
                if (MonthSelection)
                    return FirstDay.AddMonths(1).AddDays(-1);
                return dateTimePicker3.Value.Date;
            }
            set { dateTimePicker3.Value = value.Date; }
        }

        public bool MonthSelection
        {
            get { return radioButton1.Checked; }
            set
            {
                // Both buttons are set explicitly, and each CheckedChanged refreshes which pickers
                // are enabled.
                radioButton1.Checked = value;
                radioButton2.Checked = !value;
            }
        }

        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            // LoadStrings sets the OK and Cancel texts from DiaText, so these buttons are not
            // offered for translation.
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

        private void InitializeComponent()
        {
            okBtn = new Button();
            cancelBtn = new Button();
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton();
            dateTimePicker1 = new DateTimePicker();
            dateTimePicker2 = new DateTimePicker();
            dateTimePicker3 = new DateTimePicker();
            SuspendLayout();
            radioButton1.AutoSize = true;
            radioButton1.Location = new Point(12, 14);
            radioButton1.Name = "radioButton1";
            radioButton1.Text = "Month:";
            radioButton1.CheckedChanged += radioButton_CheckedChanged;
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "MMMM yyyy";
            dateTimePicker1.Location = new Point(110, 12);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new Size(230, 25);
            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(12, 50);
            radioButton2.Name = "radioButton2";
            radioButton2.Text = "Period:";
            radioButton2.Checked = true;
            radioButton2.CheckedChanged += radioButton_CheckedChanged;
            dateTimePicker2.Format = DateTimePickerFormat.Short;
            dateTimePicker2.Location = new Point(110, 48);
            dateTimePicker2.Name = "dateTimePicker2";
            dateTimePicker2.Size = new Size(110, 25);
            dateTimePicker3.Format = DateTimePickerFormat.Short;
            dateTimePicker3.Location = new Point(230, 48);
            dateTimePicker3.Name = "dateTimePicker3";
            dateTimePicker3.Size = new Size(110, 25);
            okBtn.Location = new Point(152, 92);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 30);
            okBtn.Click += okBtn_Click;
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(247, 92);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 30);
            AcceptButton = okBtn;
            CancelButton = cancelBtn;
            BackColor = Color.FromArgb(215, 228, 242);
            ClientSize = new Size(352, 134);
            Controls.Add(radioButton1);
            Controls.Add(dateTimePicker1);
            Controls.Add(radioButton2);
            Controls.Add(dateTimePicker2);
            Controls.Add(dateTimePicker3);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "EditPresencePeriodDlg";
            Text = "Period";
            ResumeLayout(false);
            PerformLayout();
            radioButton_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Enables the month picker in month mode and the two day pickers otherwise.
        /// InitializeComponent calls this once at its end, so the default Period choice starts with
        /// the month picker disabled.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePicker1.Enabled = radioButton1.Checked;
            dateTimePicker2.Enabled = !radioButton1.Checked;
            dateTimePicker3.Enabled = !radioButton1.Checked;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // In month mode LastDay is derived from FirstDay and is never earlier, so only the
            // period mode can fail this check. On failure DialogResult stays unset and the dialog
            // remains open.
            if (LastDay < FirstDay)
            {
                MessageBox.Show(rsLastDayBeforeFirstDay, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
