/*
 * Shows which persons and modules an access exception applies to, and lets the user pick the
 * access from a list. The list's first entry is the area default, followed by the given schedules.
 * Select fills and shows the form, then maps the choice back: the default entry is not a Schedule,
 * so it comes out as null. Each selection change redraws the grid through ShowSchedule, which
 * resolves the default entry to the area's own schedule, or else to Granted or Denied.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Access exception of the given persons on the given modules: the area's default schedule
    /// (no exception), or a schedule, Granted or Denied. The chosen schedule is shown in a
    /// TimePlanGrid.
    /// </summary>
    public class EditAccessDlg : Form, ITranslatable
    {
        [Translatable]
        private static string rsDefaultAccess = "Default (area schedule)";
        [Translatable]
        private static string rsSelectAccess = "Select the access please.";
        [Translatable]
        private static string rsDifferentSettings = "The selected persons have different access settings.";

        /// <summary>
        /// These are kept for ShowSchedule, which needs them to resolve the default entry.
        /// </summary>
        private List<Schedule> _schedules;
        private Area _area;

        private Button okBtn;
        private Button cancelBtn;
        private PictureBox pictureBox1;
        private Label labelCaption;
        private Label labelPersons;
        private ListBox listBoxPersons;
        private Label labelModules;
        private ListBox listBoxModules;
        private Label labelAccess;
        private ListBox listBoxSchedules;
        private Label labelMixed;
        private TimePlanGrid timePlanGrid1;

        public EditAccessDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            names.Remove(okBtn.Name);
            names.Remove(cancelBtn.Name);
            // Each caller of Select sets labelCaption's text, so it is kept out of translation
            // along with OK and Cancel.
            names.Remove(labelCaption.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            timePlanGrid1.LoadStrings();
            okBtn.Text = DiaText.OK;
            cancelBtn.Text = DiaText.CANCEL;
        }

        /// <summary>
        /// addNew tells that the persons' settings differ (or some have none); then nothing is
        /// preselected unless a single setting is given. The result is null for the default.
        /// </summary>
        public static bool Select(bool addNew, Schedule selected, List<Schedule> schedules, out Schedule result, string caption, Image image, List<Person> persons, List<Module> modules, Area area)
        {
            EditAccessDlg dlg = new EditAccessDlg();
            dlg._schedules = schedules;
            dlg._area = area;
            dlg.labelCaption.Text = caption;
            dlg.pictureBox1.Image = image;
            foreach (Person person in persons)
                dlg.listBoxPersons.Items.Add(person);
            foreach (Module module in modules)
                dlg.listBoxModules.Items.Add(module);
            dlg.listBoxSchedules.Items.Add(rsDefaultAccess);
            foreach (Schedule schedule in schedules)
                dlg.listBoxSchedules.Items.Add(schedule);
            // With differing settings and nothing to preselect, the selection stays at -1 and OK
            // warns until something is chosen. Otherwise the given schedule or the default entry
            // starts selected.
            dlg.labelMixed.Visible = addNew && selected == null;
            if (selected != null)
                dlg.listBoxSchedules.SelectedItem = selected;
            else if (!addNew)
                dlg.listBoxSchedules.SelectedIndex = 0;
            // Called directly so the grid is set even when no selection was made and no selection
            // event has fired.
            dlg.ShowSchedule();

            // On cancel the caller gets its own selected schedule back, together with false.
            result = selected;
            if (dlg.ShowDialog() != DialogResult.OK)
                return false;
            result = dlg.listBoxSchedules.SelectedItem as Schedule;
            return true;
        }

        private void ShowSchedule()
        {
            Schedule schedule = listBoxSchedules.SelectedItem as Schedule;
            // Index 0 is the default entry; with no area, the grid gets null. Only a positive
            // matching Id counts, and the last match wins.
            if (schedule == null && listBoxSchedules.SelectedIndex == 0 && _area != null)
            {
                foreach (Schedule s in _schedules)
                    if (s.Id > 0 && s.Id == _area.IdSchedule)
                        schedule = s;
                if (schedule == null)
                    schedule = _area.AccessDenied ? Schedule.Denied : Schedule.Granted;
            }
            timePlanGrid1.Schedule = schedule;
        }

        private void listBoxSchedules_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSchedule();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // A mixed start leaves no selection, so the dialog stays open until one is chosen.
            if (listBoxSchedules.SelectedIndex < 0)
            {
                MessageBox.Show(rsSelectAccess, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                listBoxSchedules.Select();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T, while OK has focus, hands the form to the TranslationManager's Translate
            // call.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
                TranslationManager.Manager.Translate(this);
        }

        private void InitializeComponent()
        {
            okBtn = new Button();
            cancelBtn = new Button();
            pictureBox1 = new PictureBox();
            labelCaption = new Label();
            labelPersons = new Label();
            listBoxPersons = new ListBox();
            labelModules = new Label();
            listBoxModules = new ListBox();
            labelAccess = new Label();
            listBoxSchedules = new ListBox();
            labelMixed = new Label();
            timePlanGrid1 = new TimePlanGrid();
            SuspendLayout();
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Location = new Point(12, 12);
            pictureBox1.Size = new Size(16, 16);
            labelCaption.Name = "labelCaption";
            labelCaption.Location = new Point(34, 12);
            labelCaption.Size = new Size(380, 20);
            labelCaption.Font = new Font(Font, FontStyle.Bold);
            labelPersons.Name = "labelPersons";
            labelPersons.Text = "Persons:";
            labelPersons.AutoSize = true;
            labelPersons.Location = new Point(12, 40);
            listBoxPersons.Name = "listBoxPersons";
            listBoxPersons.SelectionMode = SelectionMode.None;
            listBoxPersons.Location = new Point(12, 58);
            listBoxPersons.Size = new Size(200, 120);
            labelModules.Name = "labelModules";
            labelModules.Text = "Modules:";
            labelModules.AutoSize = true;
            labelModules.Location = new Point(222, 40);
            listBoxModules.Name = "listBoxModules";
            listBoxModules.SelectionMode = SelectionMode.None;
            listBoxModules.Location = new Point(222, 58);
            listBoxModules.Size = new Size(200, 120);
            labelAccess.Name = "labelAccess";
            labelAccess.Text = "Access:";
            labelAccess.AutoSize = true;
            labelAccess.Location = new Point(12, 188);
            listBoxSchedules.Name = "listBoxSchedules";
            listBoxSchedules.Location = new Point(12, 206);
            listBoxSchedules.Size = new Size(410, 100);
            listBoxSchedules.SelectedIndexChanged += listBoxSchedules_SelectedIndexChanged;
            labelMixed.Name = "labelMixed";
            labelMixed.Text = rsDifferentSettings;
            labelMixed.ForeColor = Color.DarkRed;
            labelMixed.Location = new Point(12, 310);
            labelMixed.Size = new Size(410, 20);
            timePlanGrid1.Name = "timePlanGrid1";
            timePlanGrid1.Location = new Point(12, 334);
            timePlanGrid1.Size = new Size(410, 210);
            okBtn.Location = new Point(232, 554);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 30);
            okBtn.Click += okBtn_Click;
            okBtn.KeyDown += okBtn_KeyDown;
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(329, 554);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 30);
            AcceptButton = okBtn;
            CancelButton = cancelBtn;
            BackColor = Color.FromArgb(215, 228, 242);
            ClientSize = new Size(434, 594);
            Controls.AddRange(new Control[] { pictureBox1, labelCaption, labelPersons, listBoxPersons, labelModules, listBoxModules, labelAccess, listBoxSchedules, labelMixed, timePlanGrid1, okBtn, cancelBtn });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "EditAccessDlg";
            Text = "Access exceptions";
            ResumeLayout(false);
        }
    }
}
