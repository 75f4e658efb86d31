/*
 * Lets the user set the time and target area of one presence event, then returns a new Presence
 * built from that input. The static Edit method fills the area combo box, filtering areas by the
 * event's status. It lists the event's candidate presences and pre-fills the inputs from the list,
 * the single existing presence, an estimate, or 12:00:00. It then shows the form modally. An hour
 * of 24 stands for midnight at the end of the event's day, stored as the next date at 00:00:00.
 * okBtn_Click rejects invalid combinations by keeping the dialog open, and the four colours mark
 * absence and presence areas alike in the list and the owner-drawn combo.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Communication;
using JalvoNix.Home.Database;
using RALLARIO.Datatabase;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Translations;

#endregion

namespace JalvoNix.Forms
{
    /// <summary>
    ///     Dialog for editing PresenceEvent
    /// </summary>
    public class EditPresenceEventDlg : Form, ITranslatable
    {
        #region nested types

        #endregion

        #region private fields

        private IDatabaseServices _database;
        /// <summary>
        /// The event being edited, set by Edit. The list selection handler reads its date to tell
        /// same-day presences from those shown as 24:00:00.
        /// </summary>
        private PresenceEvent _ev;
        private IContainer components;
        private Button okBtn;
        private Button cancelBtn;
        private Button helpBtn;
        private ComboBox comboBox1;
        private Label label1;
        private Label label2;
        private ListView listView1;
        private Label label3;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private NumericUpDown hour;
        private NumericUpDown minute;
        private NumericUpDown second;
        /// <summary>
        /// Light and darker shades for presence and absence areas. The default shades colour list
        /// rows and unfocused combo items, and the selected shades colour the focused combo item.
        /// </summary>
        private readonly Color _defaultPresenceColor = ColorTranslator.FromHtml("#E6FFE6");
        private readonly Color _selectedPresenceColor = ColorTranslator.FromHtml("#B2C4B2");
        private readonly Color _defaultAbsenceColor = ColorTranslator.FromHtml("#FFDADA");
        private readonly Color _selectedAbsenceColor = ColorTranslator.FromHtml("#D6B8B8");

        /// <summary>
        /// Warning texts shown by okBtn_Click for a missing area, an entry at hour 24 and a leave
        /// at 00:00:00.
        /// </summary>
        [Translatable] private static string rsAreaIsNotSelected = "Area is not selected";
        [Translatable] private static string rsInvalidValue_Entry = "Invalid value (entry at 24:00:00)";
        [Translatable] private static string rsInvalidValue_Exit = "Invalid value (leave at 00:00:00)";

        #endregion

        #region constructors and destructors

        /// <summary>
        /// LoadStrings must run after InitializeComponent, because it writes the texts of the
        /// buttons created there.
        /// </summary>
        public EditPresenceEventDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region interfaces

        /// <summary>
        /// The three buttons and the form itself are left out of the returned names, since
        /// LoadStrings sets the button texts from DiaText instead.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection GetNames()
        {
            var names = TranslationManager.GetNames(this);
            names.Remove(okBtn.Name);
            names.Remove(cancelBtn.Name);
            names.Remove(helpBtn.Name);
            names.Remove(Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            okBtn.Text = DiaText.OK;
            cancelBtn.Text = DiaText.CANCEL;
            helpBtn.Text = DiaText.HELP;
        }

        #endregion

        #region private members

        /// <summary>
        /// Hour allows 0 to 24, and minute and second allow 0 to 59. All three spin boxes share
        /// hour_Enter. okBtn carries DialogResult.OK, so a click closes the form unless okBtn_Click
        /// resets DialogResult to None.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(EditPresenceEventDlg));
            okBtn = new Button();
            cancelBtn = new Button();
            helpBtn = new Button();
            comboBox1 = new ComboBox();
            label1 = new Label();
            label2 = new Label();
            listView1 = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            label3 = new Label();
            hour = new NumericUpDown();
            minute = new NumericUpDown();
            second = new NumericUpDown();
            ((ISupportInitialize) hour).BeginInit();
            ((ISupportInitialize) minute).BeginInit();
            ((ISupportInitialize) second).BeginInit();
            SuspendLayout();
            // 
            // okBtn
            // 
            okBtn.DialogResult = DialogResult.OK;
            okBtn.Location = new Point(32, 259);
            okBtn.Margin = new Padding(3, 4, 3, 4);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 34);
            okBtn.TabIndex = 8;
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.Click += okBtn_Click;
            okBtn.KeyDown += okBtn_KeyDown;
            // 
            // cancelBtn
            // 
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(127, 259);
            cancelBtn.Margin = new Padding(3, 4, 3, 4);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 34);
            cancelBtn.TabIndex = 9;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            // 
            // helpBtn
            // 
            helpBtn.Location = new Point(222, 259);
            helpBtn.Margin = new Padding(3, 4, 3, 4);
            helpBtn.Name = "helpBtn";
            helpBtn.Size = new Size(93, 34);
            helpBtn.TabIndex = 10;
            helpBtn.Text = "Help";
            helpBtn.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            comboBox1.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new Point(134, 50);
            comboBox1.Margin = new Padding(3, 4, 3, 4);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(193, 26);
            comboBox1.TabIndex = 5;
            comboBox1.DrawItem += comboBox1_DrawItem;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(14, 21);
            label1.Name = "label1";
            label1.Size = new Size(74, 17);
            label1.TabIndex = 0;
            label1.Text = "Event Time:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(14, 54);
            label2.Name = "label2";
            label2.Size = new Size(79, 17);
            label2.TabIndex = 4;
            label2.Text = "Target area:";
            // 
            // listView1
            // 
            listView1.BorderStyle = BorderStyle.None;
            listView1.Columns.AddRange(new[] {columnHeader1, columnHeader2});
            listView1.FullRowSelect = true;
            listView1.Location = new Point(17, 111);
            listView1.Margin = new Padding(3, 4, 3, 4);
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.Size = new Size(310, 133);
            listView1.TabIndex = 7;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            listView1.SelectedIndexChanged += listView1_SelectedIndexChanged;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Time";
            columnHeader1.Width = 94;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Target area";
            columnHeader2.Width = 138;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(14, 89);
            label3.Name = "label3";
            label3.Size = new Size(111, 17);
            label3.TabIndex = 6;
            label3.Text = "Ambiqous events:";
            // 
            // hour
            // 
            hour.Location = new Point(134, 18);
            hour.Margin = new Padding(3, 4, 3, 4);
            hour.Maximum = new decimal(new[] {24, 0, 0, 0});
            hour.Name = "hour";
            hour.Size = new Size(55, 25);
            hour.TabIndex = 1;
            hour.Enter += hour_Enter;
            // 
            // minute
            // 
            minute.Location = new Point(203, 18);
            minute.Margin = new Padding(3, 4, 3, 4);
            minute.Maximum = new decimal(new[] {59, 0, 0, 0});
            minute.Name = "minute";
            minute.Size = new Size(55, 25);
            minute.TabIndex = 2;
            minute.Enter += hour_Enter;
            // 
            // second
            // 
            second.Location = new Point(273, 18);
            second.Margin = new Padding(3, 4, 3, 4);
            second.Maximum = new decimal(new[] {59, 0, 0, 0});
            second.Name = "second";
            second.Size = new Size(55, 25);
            second.TabIndex = 3;
            second.Enter += hour_Enter;
            // 
            // EditPresenceEventDlg
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(215, 228, 242);
            CancelButton = cancelBtn;
            ClientSize = new Size(346, 302);
            Controls.Add(second);
            Controls.Add(minute);
            Controls.Add(hour);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(listView1);
            Controls.Add(label1);
            Controls.Add(comboBox1);
            Controls.Add(helpBtn);
            Controls.Add(cancelBtn);
            Controls.Add(okBtn);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon) resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditPresenceEventDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "EditPresenceEventDlg";
            FormClosing += OpenDatabaseDlg_FormClosing;
            Load += OpenDatabaseDlg_Load;
            ((ISupportInitialize) hour).EndInit();
            ((ISupportInitialize) minute).EndInit();
            ((ISupportInitialize) second).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void OpenDatabaseDlg_Load(object sender, EventArgs e)
        {
            // Reads a configuration section keyed by the form's Name; the closing handler writes
            // to the same key.
            ConfigurationXml.GetSection(this, Name);
        }

        private void OpenDatabaseDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The section written on close is a new, empty collection.
            var section = new System.Collections.Specialized.NameValueCollection();
            ConfigurationXml.SetSection(this, Name, section);
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T pressed while the OK button has focus hands the form to the translation
            // manager.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
            {
                TranslationManager.Manager.Translate(this);
            }
        }

        #endregion

        #region protected members

        #endregion

        #region public members

        /// <summary>
        /// Returns null when the dialog is cancelled, or when the input repeats the only existing
        /// presence with the same time and area.
        /// </summary>
        public static Presence Edit(PresenceEvent ev, IDatabaseServices database, Presence estimatedValue)
        {
            var dlg = new EditPresenceEventDlg {_ev = ev, Text = ev.Date.ToLongDateString()};
            dlg._database = database;
            var areaCollection = database.GetAreas();
            // Only areas with EvaluatePresence are offered. Entering events get non-absence areas,
            // leaving events get absence areas, and ambiguous events get all of them; any other
            // status leaves the combo box empty.
            foreach (var area in areaCollection)
            {
                if (area.EvaluatePresence)
                {
                    if (ev.Status == PresenceStatuses.Entering && !area.IsAbsence)
                    {
                        dlg.comboBox1.Items.Add(area);
                    }
                    else if (ev.Status == PresenceStatuses.Leaving && area.IsAbsence)
                    {
                        dlg.comboBox1.Items.Add(area);
                    }
                    else if (ev.Status == PresenceStatuses.Ambiguous)
                        dlg.comboBox1.Items.Add(area);
                }
            }
            //preparation of items in listView
            var items = new ListViewItem[ev.PresenceList.Count];
            for (var i = 0; i < ev.PresenceList.Count; i++)
            {
                var presence = ev.PresenceList[i];
                ListViewItem item;
                // A presence dated other than the event's day is listed as 24:00:00 rather than by
                // its own clock time.
                if (presence.PresenceDateTime.Date == ev.Date.Date)
                    item = new ListViewItem(presence.PresenceDateTime.ToString("HH:mm:ss"));
                else
                    item = new ListViewItem("24:00:00");
                item.Tag = presence;
                // Linear search for the presence's area by id; if none matches, the row shows "?"
                // and keeps the default back colour.
                Area area = null;
                foreach (var ar in areaCollection)
                {
                    if (ar.Id == presence.IdArea)
                    {
                        area = ar;
                        break;
                    }
                }
                if (area != null)
                {
                    item.SubItems.Add(area.Name);
                    if (area.IsAbsence) item.BackColor = dlg._defaultAbsenceColor;
                    else item.BackColor = dlg._defaultPresenceColor;
                }
                else item.SubItems.Add("?");
                items[i] = item;
            }
            // With several candidates, entering events select the first row and other statuses
            // select the last. listView1_SelectedIndexChanged copies a selected row's time and
            // area into the inputs.
            if (items.Length > 1)
            {
                dlg.listView1.BeginUpdate();
                dlg.listView1.Items.AddRange(items);
                dlg.listView1.EndUpdate();
                if (dlg.listView1.Items.Count > 0)
                {
                    if (ev.Status == PresenceStatuses.Entering) dlg.listView1.Items[0].Selected = true;
                    else dlg.listView1.Items[dlg.listView1.Items.Count - 1].Selected = true;
                }
            }
            else if (items.Length == 1)
            {
                // With exactly one presence, the list is disabled and the inputs are filled
                // directly. If that presence's area was filtered out of the combo box, no area is
                // selected and okBtn_Click will ask for one.
                dlg.listView1.Enabled = false;
                if (ev.PresenceList[0].PresenceDateTime.Date == ev.Date.Date)
                {
                    dlg.hour.Value = ev.PresenceList[0].PresenceDateTime.Hour;
                    dlg.minute.Value = ev.PresenceList[0].PresenceDateTime.Minute;
                    dlg.second.Value = ev.PresenceList[0].PresenceDateTime.Second;
                }
                else
                {
                    dlg.hour.Value = 24;
                    dlg.minute.Value = 0;
                    dlg.second.Value = 0;
                }
                foreach (Area area in dlg.comboBox1.Items)
                {
                    if (area.Id == ev.PresenceList[0].IdArea)
                    {
                        dlg.comboBox1.SelectedItem = area;
                        break;
                    }
                }
            }
            else
            {
                // With no presences, the estimate supplies the time and area, or 12:00:00 is used.
                // An area still unselected then falls back to the first combo item.
                if (estimatedValue != null)
                {
                    dlg.hour.Value = estimatedValue.PresenceDateTime.Hour;
                    dlg.minute.Value = estimatedValue.PresenceDateTime.Minute;
                    dlg.second.Value = estimatedValue.PresenceDateTime.Second;
                    foreach (Area area in dlg.comboBox1.Items)
                    {
                        if (area.Id == estimatedValue.IdArea)
                        {
                            dlg.comboBox1.SelectedItem = area;
                            break;
                        }
                    }
                }
                else
                {
                    dlg.hour.Value = 12;
                    dlg.minute.Value = 0;
                    dlg.second.Value = 0;
                }
                if (dlg.comboBox1.SelectedItem == null && dlg.comboBox1.Items.Count > 0)
                {
                    dlg.comboBox1.SelectedItem = dlg.comboBox1.Items[0];
                }
            }
            if (DialogResult.OK == dlg.ShowDialog())
            {
                Presence presence = new Presence();
                // Hour 24 becomes midnight of the following day, and minute and second are not
                // added. Otherwise the time is added to the date, so 14:05:30 on a date gives that
                // date at 14:05:30.
                if (dlg.hour.Value == 24) presence.PresenceDateTime = ev.Date.Date.AddDays(1);
                else
                    presence.PresenceDateTime = ev.Date.Date.AddHours((int) dlg.hour.Value).AddMinutes((int) dlg.minute.Value).AddSeconds((int) dlg.second.Value);
                // okBtn_Click blocks OK while no area is selected, so the combo holds an Area
                // here. The exit flag is taken from the area's IsAbsence.
                presence.IdArea = (dlg.comboBox1.SelectedItem as Area).Id;
                presence.IsExit = (dlg.comboBox1.SelectedItem as Area).IsAbsence;
                // Only the single-presence case is compared, by exact date-time and area id; an
                // unchanged pick from a longer list still returns a new Presence.
                if (ev.PresenceList.Count == 1 && presence.PresenceDateTime == ev.PresenceList[0].PresenceDateTime
                    && presence.IdArea == ev.PresenceList[0].IdArea) return null;
                else return presence;
            }
            else return null;
        }

        #endregion


        #region event handlers

        /// <summary>
        /// Owner drawing for the combo box: index -1 means there is no item to draw. The focused
        /// item uses the darker shade of its area kind, and text is always drawn in black.
        /// </summary>
        private void comboBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                var area = comboBox1.Items[e.Index] as Area;
                if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                {
                    if (area.IsAbsence) e.Graphics.FillRectangle(new SolidBrush(_selectedAbsenceColor), e.Bounds);
                    else e.Graphics.FillRectangle(new SolidBrush(_selectedPresenceColor), e.Bounds);
                    e.Graphics.DrawString(area.Name, e.Font, new SolidBrush(Color.Black), e.Bounds);
                }
                else
                {
                    if (area.IsAbsence) e.Graphics.FillRectangle(new SolidBrush(_defaultAbsenceColor), e.Bounds);
                    else e.Graphics.FillRectangle(new SolidBrush(_defaultPresenceColor), e.Bounds);
                    e.Graphics.DrawString(area.Name, e.Font, new SolidBrush(Color.Black), e.Bounds);
                }
            }
        }

        #endregion

        #region event invokers

        #endregion

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected; deselection, which leaves zero rows,
            // changes nothing. Out-of-day presences set the inputs to 24:00:00, matching how Edit
            // lists them.
            if (listView1.SelectedItems.Count == 1)
            {
                var presence = listView1.SelectedItems[0].Tag as Presence;
                if (presence.PresenceDateTime.Date == _ev.Date.Date)
                {
                    hour.Value = presence.PresenceDateTime.Hour;
                    minute.Value = presence.PresenceDateTime.Minute;
                    second.Value = presence.PresenceDateTime.Second;
                }
                else
                {
                    hour.Value = 24;
                    minute.Value = 0;
                    second.Value = 0;
                }
                foreach (Area area in comboBox1.Items)
                {
                    if (area.Id == presence.IdArea)
                    {
                        comboBox1.SelectedItem = area;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Setting DialogResult to None cancels the close that okBtn's DialogResult.OK would cause.
        /// Focus then moves to the control to correct.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem == null)
            {
                MessageBox.Show(rsAreaIsNotSelected, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                comboBox1.Select();
            }
            else if ((comboBox1.SelectedItem as Area).IsAbsence && hour.Value == 0 && minute.Value == 0 && second.Value == 0)
            {
                MessageBox.Show(rsInvalidValue_Exit, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                hour.Select();
            }
            else if (!(comboBox1.SelectedItem as Area).IsAbsence && hour.Value == 24)
            {
                MessageBox.Show(rsInvalidValue_Entry, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                hour.Select();
            }
        }

        /// <summary>
        /// Shared Enter handler for hour, minute and second. It selects as many characters as the
        /// value's text has, such as 2 for 17, so typing replaces the shown number.
        /// </summary>
        private void hour_Enter(object sender, EventArgs e)
        {
            if (sender is NumericUpDown)
            {
                (sender as NumericUpDown).Select(0, (sender as NumericUpDown).Value.ToString().Length);
            }
        }
    }
}
