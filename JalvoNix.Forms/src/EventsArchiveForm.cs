/*
 * Shows archived events in a paged, read-only grid, with the pictures of the selected event beside
 * it. Open sets up a new form with the database, page size, date range and filter, loads the
 * events and shows the form modally. The Refresh button reloads with the current last day and day
 * count. GetEvents returns the events already split into pages, and ShowPage fills the grid with
 * one page and updates the caption and navigation buttons. Selecting a row hands its event to the
 * picture control, and key presses and grid clicks are reported to the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// The event archive: events of the days up to a date, of everything or of one area, module or
    /// person, shown a page at a time, with the camera pictures of the selected event.
    /// </summary>
    public class EventsArchiveForm : Form, ITranslatable
    {
        [Translatable]
        private static string rsAllEvents = "All events";

        [Translatable]
        private static string rsPage = "Page {0} of {1}, {2} events";

        private IDatabaseServices _database;
        /// <summary>
        /// Events per page; Open replaces any value of zero or less with 100.
        /// </summary>
        private int _pageSize = 100;
        /// <summary>
        /// Filter passed unchanged to GetEvents; its ToString names it in label3.
        /// </summary>
        private object _criteria;
        private EventHandler _refresh;
        private EventHandler _userInteraction;
        /// <summary>
        /// Pages as returned by GetEvents; empty after a load error.
        /// </summary>
        private List<List<Event>> _pages = new List<List<Event>>();
        /// <summary>
        /// Index of the shown page, always clamped by ShowPage.
        /// </summary>
        private int _page = 0;

        private IContainer components;
        private Label label1;
        private DateTimePicker dateTimePicker1;
        private Label label2;
        private NumericUpDown numericUpDown1;
        private Button button1;
        private Label label3;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Label label4;
        private EventImageControl eventImageControl1;
        private Button okBtn;

        /// <param name="form">Window whose icon the archive shows</param>
        public EventsArchiveForm(Form form)
        {
            InitializeComponent();
            if (form != null)
                Icon = form.Icon;
        }

        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            names.Remove(okBtn.Name);
            // label3 and label4 get the filter name and page caption at run time, so they are left
            // out of translation.
            names.Remove(label3.Name);
            names.Remove(label4.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            okBtn.Text = DiaText.OK;
            // The embedded picture control loads its own strings as well.
            eventImageControl1.LoadStrings();
        }

        /// <summary>
        /// Shows the events of the days days up to lastDay, of criteria (an Area, Module or Person;
        /// null for all). refresh is called with the Refresh button, userInteraction on each key
        /// or mouse action in the window.
        /// </summary>
        public static void Open(IDatabaseServices database, int pageSize, DateTime lastDay, double days, object criteria, EventHandler refresh, EventHandler userInteraction, IWin32Window owner)
        {
            EventsArchiveForm frm = new EventsArchiveForm(owner as Form);
            frm.LoadStrings();
            frm._database = database;
            frm._pageSize = pageSize > 0 ? pageSize : 100;
            frm._criteria = criteria;
            frm._refresh = refresh;
            frm._userInteraction = userInteraction;
            frm.dateTimePicker1.Value = lastDay.Date;
            // Clamps days to the spinner's range of 1 to 3660, because assigning a value outside
            // that range throws. For example, 0.5 gives 1 and 5000 gives 3660.
            frm.numericUpDown1.Value = Math.Max(frm.numericUpDown1.Minimum, Math.Min(frm.numericUpDown1.Maximum, (decimal)days));
            frm.label3.Text = criteria != null ? criteria.ToString() : rsAllEvents;
            // Events are loaded before ShowDialog, so the grid is filled when the window appears.
            frm.LoadEvents();
            frm.ShowDialog(owner);
        }

        private void LoadEvents()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DateTime lastDay = dateTimePicker1.Value.Date;
                // The first day is the last day minus (days - 1). Last day the 10th with 7 days
                // gives the 4th, so seven days including the last one.
                _pages = _database.GetEvents(_pageSize, lastDay, lastDay.AddDays(1 - (double)numericUpDown1.Value), _criteria);
            }
            catch (Exception ex)
            {
                // After an error the page list is empty, so ShowPage shows page 0 of 0.
                _pages = new List<List<Event>>();
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            ShowPage(0);
        }

        private void ShowPage(int page)
        {
            // Clamps the requested page. With no pages, Count - 1 is -1, and Math.Max turns that
            // into 0.
            _page = Math.Max(0, Math.Min(page, _pages.Count - 1));
            dataGridView1.Rows.Clear();
            // The total counts every page, not only the shown one.
            int count = 0;
            foreach (List<Event> list in _pages)
                count += list.Count;
            if (_pages.Count > 0)
            {
                foreach (Event evt in _pages[_page])
                {
                    int index = dataGridView1.Rows.Add(new object[] { evt.EventDateTime.ToString("dd.MM.yyyy HH:mm:ss"), evt.AreaDescription, evt.ModuleDescription, evt.EventDescription, evt.PersonDescription, evt.CardDescription, evt.KeyCode.ToString() });
                    DataGridViewRow row = dataGridView1.Rows[index];
                    // Tag keeps the event for dataGridView1_SelectionChanged. Below, flags 0x04
                    // give level 2 and flags 0x01 give no colour.
                    row.Tag = evt;
                    // Level from bits 1 and 2 of the event flags, as in the live events grid.
                    if ((evt.EventFlags & 0x06) != 0)
                        row.DefaultCellStyle.BackColor = EventDescription.LevelBackgroundColor((evt.EventFlags & 0x06) / 2);
                }
            }
            // With no pages the caption reads page 0 of 0 with 0 events.
            label4.Text = string.Format(rsPage, _pages.Count > 0 ? _page + 1 : 0, _pages.Count, count);
            // With three pages, page 0 enables only next and last, and a single page disables all
            // four buttons.
            button2.Enabled = button3.Enabled = _page > 0;
            button4.Enabled = button5.Enabled = _page < _pages.Count - 1;
            // Called directly so that the picture control follows the new page's current row, or
            // shows nothing when the page is empty.
            dataGridView1_SelectionChanged(this, EventArgs.Empty);
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // When there is no current row, or its tag is not an Event, null is passed and no
            // picture is shown.
            Event evt = dataGridView1.CurrentRow != null ? dataGridView1.CurrentRow.Tag as Event : null;
            try
            {
                eventImageControl1.ShowImages(_database, evt);
            }
            catch (Exception ex)
            {
                // On a picture load error the control is cleared before the message appears.
                eventImageControl1.ShowImages(_database, null);
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The caller's refresh handler runs before the archive reloads.
            if (_refresh != null)
                _refresh(this, EventArgs.Empty);
            LoadEvents();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ShowPage(0);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            ShowPage(_page - 1);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            ShowPage(_page + 1);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            ShowPage(_pages.Count - 1);
        }

        /// <summary>
        /// Shared handler for the form's KeyDown and the grid's MouseDown. KeyPreview lets the form
        /// see keys before its controls do. Forwards the event to the caller's handler with the
        /// form as sender.
        /// </summary>
        private void UserInteraction(object sender, EventArgs e)
        {
            if (_userInteraction != null)
                _userInteraction(this, EventArgs.Empty);
        }

        private void EventsArchiveForm_Load(object sender, EventArgs e)
        {
            // Restores the saved window settings on load. FormClosing stores the values collected
            // by AppendConfiguration in the section named after the form's Name.
            ConfigurationXml.LoadConfiguration(this);
        }

        private void EventsArchiveForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConfigurationXml.SetSection(this, Name, ConfigurationXml.AppendConfiguration(new NameValueCollection(), this));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            label1 = new Label();
            dateTimePicker1 = new DateTimePicker();
            label2 = new Label();
            numericUpDown1 = new NumericUpDown();
            button1 = new Button();
            label3 = new Label();
            dataGridView1 = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column4 = new DataGridViewTextBoxColumn();
            Column5 = new DataGridViewTextBoxColumn();
            Column6 = new DataGridViewTextBoxColumn();
            Column7 = new DataGridViewTextBoxColumn();
            button2 = new Button();
            button3 = new Button();
            button4 = new Button();
            button5 = new Button();
            label4 = new Label();
            eventImageControl1 = new EventImageControl();
            okBtn = new Button();
            ((ISupportInitialize)numericUpDown1).BeginInit();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Text = "Last day:";
            //
            // dateTimePicker1
            //
            dateTimePicker1.Format = DateTimePickerFormat.Short;
            dateTimePicker1.Location = new Point(90, 11);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new Size(110, 20);
            dateTimePicker1.TabIndex = 0;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point(215, 15);
            label2.Name = "label2";
            label2.Text = "Days:";
            //
            // numericUpDown1
            //
            numericUpDown1.Location = new Point(260, 11);
            numericUpDown1.Maximum = new decimal(new int[] { 3660, 0, 0, 0 });
            numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new Size(60, 20);
            numericUpDown1.TabIndex = 1;
            numericUpDown1.Value = new decimal(new int[] { 7, 0, 0, 0 });
            //
            // button1
            //
            button1.Location = new Point(335, 9);
            button1.Name = "button1";
            button1.Size = new Size(90, 25);
            button1.TabIndex = 2;
            button1.Text = "Refresh";
            button1.Click += new EventHandler(button1_Click);
            //
            // label3
            //
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label3.AutoEllipsis = true;
            label3.Location = new Point(440, 15);
            label3.Name = "label3";
            label3.Size = new Size(500, 16);
            //
            // dataGridView1
            //
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { Column1, Column2, Column3, Column4, Column5, Column6, Column7 });
            dataGridView1.Location = new Point(12, 42);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(600, 440);
            dataGridView1.TabIndex = 3;
            dataGridView1.SelectionChanged += new EventHandler(dataGridView1_SelectionChanged);
            Column1.HeaderText = "Date and time";
            Column1.Name = "Column1";
            Column2.HeaderText = "Area";
            Column2.Name = "Column2";
            Column3.HeaderText = "Module";
            Column3.Name = "Column3";
            Column4.HeaderText = "Event";
            Column4.Name = "Column4";
            Column5.HeaderText = "Person";
            Column5.Name = "Column5";
            Column6.HeaderText = "Card";
            Column6.Name = "Column6";
            Column7.HeaderText = "Key code";
            Column7.Name = "Column7";
            //
            // button2 .. button5: first, previous, next and last page
            //
            button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button2.Location = new Point(12, 490);
            button2.Name = "button2";
            button2.Size = new Size(35, 25);
            button2.TabIndex = 4;
            button2.Text = "|<";
            button2.Click += new EventHandler(button2_Click);
            button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button3.Location = new Point(50, 490);
            button3.Name = "button3";
            button3.Size = new Size(35, 25);
            button3.TabIndex = 5;
            button3.Text = "<";
            button3.Click += new EventHandler(button3_Click);
            button4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button4.Location = new Point(88, 490);
            button4.Name = "button4";
            button4.Size = new Size(35, 25);
            button4.TabIndex = 6;
            button4.Text = ">";
            button4.Click += new EventHandler(button4_Click);
            button5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button5.Location = new Point(126, 490);
            button5.Name = "button5";
            button5.Size = new Size(35, 25);
            button5.TabIndex = 7;
            button5.Text = ">|";
            button5.Click += new EventHandler(button5_Click);
            //
            // label4
            //
            label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new Point(170, 496);
            label4.Name = "label4";
            //
            // eventImageControl1
            //
            eventImageControl1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            eventImageControl1.Location = new Point(620, 42);
            eventImageControl1.Name = "eventImageControl1";
            eventImageControl1.Size = new Size(320, 294);
            eventImageControl1.TabIndex = 8;
            //
            // okBtn
            //
            okBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okBtn.DialogResult = DialogResult.OK;
            okBtn.Location = new Point(865, 490);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(75, 25);
            okBtn.TabIndex = 9;
            //
            // EventsArchiveForm
            //
            AcceptButton = okBtn;
            CancelButton = okBtn;
            ClientSize = new Size(952, 527);
            Controls.Add(label1);
            Controls.Add(dateTimePicker1);
            Controls.Add(label2);
            Controls.Add(numericUpDown1);
            Controls.Add(button1);
            Controls.Add(label3);
            Controls.Add(dataGridView1);
            Controls.Add(button2);
            Controls.Add(button3);
            Controls.Add(button4);
            Controls.Add(button5);
            Controls.Add(label4);
            Controls.Add(eventImageControl1);
            Controls.Add(okBtn);
            KeyPreview = true;
            MinimizeBox = false;
            Name = "EventsArchiveForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Events archive";
            KeyDown += new KeyEventHandler(UserInteraction);
            dataGridView1.MouseDown += new MouseEventHandler(UserInteraction);
            Load += new EventHandler(EventsArchiveForm_Load);
            FormClosing += new FormClosingEventHandler(EventsArchiveForm_FormClosing);
            ((ISupportInitialize)numericUpDown1).EndInit();
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
