/*
 * Edits the schedule and holiday lists passed in through Schedules and Holidays, in three
 * side-by-side grids: schedules on the left, the day intervals of the selected schedule in the
 * middle and holidays on the right. Selecting a schedule rebinds the middle grid to that
 * schedule's Days, and the Schedules setter triggers the same rebinding, so the lists must be set
 * before the add and delete buttons are used. New schedules take the lowest free number, deleting
 * a schedule resets the permissions that used it, and Setting saves and restores the column fill
 * weights.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    /// <summary>
    /// Schedules page: the schedules with their day intervals, and the holidays.
    /// </summary>
    public class SchedulesControl : UserControl, IHiTControl, ITranslatable
    {
        [Translatable] private static string rsTopButtonText = "Schedules";
        [Translatable] private static string rsTopButtonHint = "Schedules and holidays page";
        [Translatable] private static string rsTopButtonHeaderText = "Schedules and holidays";
        [Translatable] private static string rsNewSchedule = "New schedule";
        [Translatable] private static string rsDeleteSchedule = "Delete schedule";
        [Translatable] private static string rsNewHoliday = "New holiday";
        [Translatable] private static string rsDeleteHoliday = "Delete holiday";
        [Translatable] private static string rsName = "Name";
        [Translatable] private static string rsShortcut = "Shortcut";
        [Translatable] private static string rsDay = "Day";
        [Translatable] private static string rsFrom = "From";
        [Translatable] private static string rsTo = "To";
        [Translatable] private static string rsMonth = "Month";
        [Translatable] private static string rsNoFreeScheduleNumber = "No more schedules can be added.";
        [Translatable] private static string rsScheduleIsUsed = "The schedule \"{0}\" is assigned to users; their permissions will be denied.";

        /// <summary>Numbers 1..MaxScheduleNumber; 0 (denied) and 255 (granted) are fixed.</summary>
        public const byte MaxScheduleNumber = 65;
        /// <summary>
        /// The New holiday button adds nothing, without a message, once the list holds this many
        /// holidays.
        /// </summary>
        public const int MaxHolidays = 63;

        private readonly HiTApplicationControls _applicationControls;
        private readonly Button _topButton = new Button();
        private readonly DataGridView dataGridViewSchedules = new DataGridView();
        private readonly DataGridView dataGridViewDays = new DataGridView();
        private readonly DataGridView dataGridViewHolidays = new DataGridView();
        private readonly Button buttonNewSchedule = new Button();
        private readonly Button buttonDeleteSchedule = new Button();
        private readonly Button buttonNewHoliday = new Button();
        private readonly Button buttonDeleteHoliday = new Button();
        private SortableBindingList<Schedule> _schedules;
        private SortableBindingList<Holiday> _holidays;
        /// <summary>
        /// Rebuilt on every read of Setting; it holds the last dictionary that was read or written.
        /// </summary>
        private Dictionary<string, string> _setting = new Dictionary<string, string>();

        public event DisplayControlRequiredEventHandler OnDisplayControlRequired;

        public SchedulesControl(HiTApplicationControls applicationControls)
        {
            _applicationControls = applicationControls;
            InitializeComponent();
            LoadStrings();
        }

        /// <summary>
        /// Columns are only the named properties, because automatic generation is off, and each
        /// column's Name equals its property, which LoadStrings and Setting use to find it. Fill
        /// mode makes FillWeight share out the width, and those weights are what Setting saves.
        /// </summary>
        private static DataGridView SetUpGrid(DataGridView grid, params string[] properties)
        {
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.Dock = DockStyle.Fill;
            foreach (string p in properties)
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = p, DataPropertyName = p, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            return grid;
        }

        /// <summary>
        /// The button strip sits above the grid; the grid is added first, so the top strip docks
        /// before the grid fills the remaining space.
        /// </summary>
        private static Control Panel(DataGridView grid, params Button[] buttons)
        {
            Panel panel = new Panel { Dock = DockStyle.Fill };
            FlowLayoutPanel commands = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            foreach (Button b in buttons)
            {
                b.AutoSize = true;
                commands.Controls.Add(b);
            }
            panel.Controls.Add(grid);
            panel.Controls.Add(commands);
            return panel;
        }

        /// <summary>
        /// Each day row carries two intervals, From1 to To1 and From2 to To2, which are typed as
        /// text and converted in CellParsing, and the day name is read-only. The three grids share
        /// the width at 30, 40 and 30 percent, and the middle days grid has no buttons because its
        /// rows come from the selected schedule.
        /// </summary>
        private void InitializeComponent()
        {
            SetUpGrid(dataGridViewSchedules, "Name", "Shortcut");
            SetUpGrid(dataGridViewDays, "DayName", "From1", "To1", "From2", "To2");
            dataGridViewDays.Columns["DayName"].ReadOnly = true;
            SetUpGrid(dataGridViewHolidays, "Day", "Month", "Name");
            dataGridViewSchedules.SelectionChanged += dataGridViewSchedules_SelectionChanged;
            dataGridViewDays.CellParsing += dataGridViewDays_CellParsing;
            dataGridViewDays.DataError += dataGridView_DataError;
            dataGridViewHolidays.DataError += dataGridView_DataError;
            buttonNewSchedule.Click += buttonNewSchedule_Click;
            buttonDeleteSchedule.Click += buttonDeleteSchedule_Click;
            buttonNewHoliday.Click += buttonNewHoliday_Click;
            buttonDeleteHoliday.Click += buttonDeleteHoliday_Click;

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
            table.Controls.Add(Panel(dataGridViewSchedules, buttonNewSchedule, buttonDeleteSchedule), 0, 0);
            table.Controls.Add(dataGridViewDays, 1, 0);
            table.Controls.Add(Panel(dataGridViewHolidays, buttonNewHoliday, buttonDeleteHoliday), 2, 0);
            Controls.Add(table);
            Dock = DockStyle.Fill;
        }

        public Button TopButton
        {
            get { return _topButton; }
        }

        public SortableBindingList<Schedule> Schedules
        {
            get { return _schedules; }
            set
            {
                // Calling the selection handler directly rebinds the days grid to the new list's
                // current schedule, or empties it, without waiting for a selection event.
                _schedules = value;
                dataGridViewSchedules.DataSource = value;
                dataGridViewSchedules_SelectionChanged(this, EventArgs.Empty);
            }
        }

        public SortableBindingList<Holiday> Holidays
        {
            get { return _holidays; }
            set
            {
                _holidays = value;
                dataGridViewHolidays.DataSource = value;
            }
        }

        /// <summary>
        /// Column widths of the three grids.
        /// </summary>
        public Dictionary<string, string> Setting
        {
            get
            {
                // A new dictionary on every read. Keys are the grid prefix plus the column name,
                // for example Days.From1, and weights are written in invariant culture so that 1.5
                // never becomes 1,5.
                _setting = new Dictionary<string, string>();
                foreach (DataGridView grid in new[] { dataGridViewSchedules, dataGridViewDays, dataGridViewHolidays })
                    foreach (DataGridViewColumn c in grid.Columns)
                        _setting[(grid == dataGridViewSchedules ? "Schedules." : grid == dataGridViewDays ? "Days." : "Holidays.") + c.Name] = c.FillWeight.ToString(System.Globalization.CultureInfo.InvariantCulture);
                return _setting;
            }
            set
            {
                _setting = value ?? new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> pair in _setting)
                {
                    // Only keys of exactly two parts that name an existing column, with a value
                    // that parses as a float above zero, are applied; the rest stay in _setting
                    // but change nothing. Zero is excluded because FillWeight accepts only
                    // positive values. For example, Schedules.Name=150 sets that column's weight
                    // to 150.
                    string[] key = pair.Key.Split('.');
                    DataGridView grid = key[0] == "Schedules" ? dataGridViewSchedules : key[0] == "Days" ? dataGridViewDays : dataGridViewHolidays;
                    if (key.Length == 2 && grid.Columns.Contains(key[1]) && float.TryParse(pair.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float weight) && weight > 0)
                        grid.Columns[key[1]].FillWeight = weight;
                }
            }
        }

        private Schedule SelectedSchedule
        {
            // Null when the grid has no current row, for example with an empty or unbound list.
            get { return dataGridViewSchedules.CurrentRow == null ? null : dataGridViewSchedules.CurrentRow.DataBoundItem as Schedule; }
        }

        private void dataGridViewSchedules_SelectionChanged(object sender, EventArgs e)
        {
            Schedule s = SelectedSchedule;
            // With no schedule, the days grid is unbound and shows nothing.
            dataGridViewDays.DataSource = s == null ? null : s.Days;
        }

        private void dataGridViewDays_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Only text input is converted: ScheduleTime.Parse supplies the cell value, and
            // ParsingApplied stops the grid from applying its own conversion on top.
            if (e.Value is string text)
            {
                e.Value = ScheduleTime.Parse(text);
                e.ParsingApplied = true;
            }
        }

        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Shows the message of a value the grid could not handle, in place of the grid's
            // default error dialog.
            HiTMessageBox.Warning(e.Exception.Message);
        }

        private void buttonNewSchedule_Click(object sender, EventArgs e)
        {
            // The lowest free number wins: with 1, 2 and 4 taken, the new schedule gets 3 and is
            // named New schedule 3.
            for (byte n = 1; n <= MaxScheduleNumber; n++)
            {
                if (!_schedules.Any(s => s.Number == n))
                {
                    Schedule schedule = new Schedule(rsNewSchedule + " " + n, n);
                    _schedules.Add(schedule);
                    // Moves the current cell to the new row, which in turn rebinds the days grid
                    // to its Days.
                    dataGridViewSchedules.CurrentCell = dataGridViewSchedules.Rows[_schedules.IndexOf(schedule)].Cells[0];
                    return;
                }
            }

            // Reached only when every number from 1 to MaxScheduleNumber is in use.
            HiTMessageBox.Warning(rsNoFreeScheduleNumber);
        }

        /// <summary>
        /// Permissions on a deleted schedule fall back to denied (0).
        /// </summary>
        private void buttonDeleteSchedule_Click(object sender, EventArgs e)
        {
            Schedule s = SelectedSchedule;
            if (s == null || HiTMessageBox.DeleteQuestion(new List<string> { s.Name }) != DialogResult.Yes)
                return;

            // Users mapped to their permissions that refer to this schedule number.
            Dictionary<User, List<Permission>> users = _applicationControls.Application.GetUsersWithAssignedSchedule(s.Number);
            if (users.Count > 0)
            {
                // One warning covers all affected users, and then each permission is set to 0 so
                // that none points at a removed number.
                HiTMessageBox.Warning(string.Format(rsScheduleIsUsed, s.Name));
                foreach (List<Permission> permissions in users.Values)
                    foreach (Permission p in permissions)
                        p.ScheduleIndex = 0;
            }

            _schedules.Remove(s);
        }

        private void buttonNewHoliday_Click(object sender, EventArgs e)
        {
            if (_holidays.Count >= MaxHolidays)
                return;

            // Starts on today's day and month; the user then edits it in the grid.
            _holidays.Add(new Holiday { Day = (byte)DateTime.Today.Day, Month = (byte)DateTime.Today.Month, Name = rsNewHoliday });
        }

        private void buttonDeleteHoliday_Click(object sender, EventArgs e)
        {
            // Needs a current holiday row and a confirmation, which names the holiday by its
            // ComboBoxString.
            if (dataGridViewHolidays.CurrentRow != null && dataGridViewHolidays.CurrentRow.DataBoundItem is Holiday h
                && HiTMessageBox.DeleteQuestion(new List<string> { h.ComboBoxString }) == DialogResult.Yes)
                _holidays.Remove(h);
        }

        public void IDRead(object sender, ulong id)
        {
        }

        public void CommunicationStatusChanged(object sender, bool online)
        {
        }

        public void MicroreaderStatusChanged(object sender, bool connected)
        {
        }

        public void RefreshUI()
        {
            // Repaints so that values changed on the bound objects outside these grids are shown.
            dataGridViewSchedules.Refresh();
            dataGridViewDays.Refresh();
            dataGridViewHolidays.Refresh();
        }

        public void UploadDataCommandSent()
        {
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            _topButton.Text = rsTopButtonText;
            buttonNewSchedule.Text = rsNewSchedule;
            buttonDeleteSchedule.Text = rsDeleteSchedule;
            buttonNewHoliday.Text = rsNewHoliday;
            buttonDeleteHoliday.Text = rsDeleteHoliday;
            // Headers are found by column Name, which is the property name from SetUpGrid; the two
            // From and To pairs share one caption each.
            dataGridViewSchedules.Columns["Name"].HeaderText = rsName;
            dataGridViewSchedules.Columns["Shortcut"].HeaderText = rsShortcut;
            dataGridViewDays.Columns["DayName"].HeaderText = rsDay;
            dataGridViewDays.Columns["From1"].HeaderText = rsFrom;
            dataGridViewDays.Columns["To1"].HeaderText = rsTo;
            dataGridViewDays.Columns["From2"].HeaderText = rsFrom;
            dataGridViewDays.Columns["To2"].HeaderText = rsTo;
            dataGridViewHolidays.Columns["Day"].HeaderText = rsDay;
            dataGridViewHolidays.Columns["Month"].HeaderText = rsMonth;
            dataGridViewHolidays.Columns["Name"].HeaderText = rsName;
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }
    }
}
