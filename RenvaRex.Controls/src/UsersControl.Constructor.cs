/*
 * Builds the users and permissions page around a data-bound grid: fixed user columns followed by
 * one permission column per reader, each tagged with a running number and its Reader. Card IDs
 * arrive from the controller, from the system's card records or from a keyboard reader typing hex
 * digits; all of them funnel into IDRead or add users directly, and cross-thread calls are posted
 * with BeginInvoke. Collecting mode turns each unknown card into a new user named by two patterns
 * and a running index. Column layout, sort and import choices are read and restored through the
 * Setting dictionary, and find keeps a lazily filled result list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using JalvoNix.ELDARA;
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    public partial class UsersControl
    {
        [Translatable] private static string rsTopButtonText = "Users";
        [Translatable] private static string rsTopButtonHint = "Users and permissions page";
        [Translatable] private static string rsTopButtonHeaderText = "Users and permissions";
        [Translatable] private static string rsOpenDoor = "Open door \"{0}\"";
        [Translatable] private static string rsActivateSecondOutputFunction = "Activate 2nd output function \"{0}\"";
        [Translatable] private static string rsCannotOpenDoorReaderIsMarkedAsDoNotUseNow = "The door cannot be opened: the reader \"{0}\" is marked as not used now.";
        [Translatable] private static string rsCannotActivateSecondOutputFunctionReaderIsMarkedAsDoNotUseNow = "The 2nd output function cannot be activated: the reader \"{0}\" is marked as not used now.";
        [Translatable] private static string rsMicroreader = "desk reader";
        [Translatable] private static string rsMicroreaderIsNotConnected = "the desk reader is not connected";
        [Translatable] private static string rsSystemIsNotConnected = "the system is not connected";
        [Translatable] private static string rsLineNotUsed = "the communication line \"{0}\" is not used";
        [Translatable] private static string rsSystemReaderNotSelected = "no system reader is selected for new IDs registration";
        [Translatable] private static string rsReaderSelectedForNewIDsRegistrationIsNotUsedNow = "the reader \"{0}\" selected for new IDs registration is not used now";
        [Translatable] private static string rsReader = "reader";
        [Translatable] private static string rsOr = "or";
        [Translatable] private static string rsForNewIDsRegistrationUseReader = "Present the new cards to the {0}.";
        [Translatable] private static string rsCannotCollectIDsBecause = "The card IDs cannot be collected because";
        [Translatable] private static string rsDoYouWantToContinueWithHIDStandardDevice = "Do you want to continue with a HID keyboard device?";
        [Translatable] private static string rsUsersAndDescriptionsStatus = "Users: {0}, disabled: {1}, without card ID: {2}";
        [Translatable] private static string rsUsersListContainsDuplicateCardIDs = "The users list contains duplicate card IDs:";
        [Translatable] private static string rsSelectedUsers = "{0} selected users";
        [Translatable] private static string rsToCopyPermissionsSelectSingleUser = "To copy permissions, select cells of a single user.";
        [Translatable] private static string rsPastePermissionsQuestionSingleUser = "Do you want to replace the permissions of the user \"{0}\"";
        [Translatable] private static string rsPastePermissionsQuestionUsersList = "Do you want to replace the permissions of the users";
        [Translatable] private static string rsPastePermissionsQuestionCountOfUsers = "Do you want to replace the permissions of {0} users";
        [Translatable] private static string rsPastePermissionsWith = "with the permissions from the clipboard?";
        [Translatable] private static string rsValueIsNotValidCardID = "The value is not a valid card ID.";
        [Translatable] private static string rsPressOKToEditValueOrCancelToUseOriginalValue = "Press OK to edit the value or Cancel to keep the original value.";
        [Translatable] private static string rsUsersListColumns = "Users list columns";
        [Translatable] private static string rsFindNotFound = "Not found.";
        [Translatable] private static string rsFindResult = "{0} of {1}";
        [Translatable] private static string rsEnterPlateNumber = "Plate number";
        [Translatable] private static string rsEnterMobilePhoneNumber = "Mobile phone number";
        [Translatable] private static string rsDeletedUsers = "Deleted users";
        /// <summary>
        /// {0} is replaced by the collecting index, for example User 7 and Card 7.
        /// </summary>
        [Translatable] private static string rsDefaultLastNamePattern = "User {0}";
        [Translatable] private static string rsDefaultLabelPattern = "Card {0}";

        /// <summary>Keys typed by a HID keyboard reader faster than this end the card ID.</summary>
        private const int HIDDeviceTimeout = 300;

        private HiTApplicationControls _applicationControls;
        private readonly Button _topButton = new Button();
        /// <summary>
        /// Null until the host assigns Users; the card handlers and Find do nothing while it is
        /// null.
        /// </summary>
        private SortableBindingList<User> _users;
        private BindingList<Line> _lines = new BindingList<Line>();
        private Dictionary<string, string> _setting = new Dictionary<string, string>();
        private bool _online;
        private bool _microreaderConnected;
        private bool _isCollecting;
        private bool _isSorting;
        /// <summary>
        /// Set by the Lines setter to the last reader flagged UseForNewIDsRegistration, or null
        /// when none is.
        /// </summary>
        private Reader readerSelectedForNewIDsRegistration;
        private ListSortDirection _lastPermissionSortDirection = ListSortDirection.Ascending;
        private string _importLastFile = string.Empty;
        /// <summary>
        /// Import choices are kept between imports and saved by the Setting getter; the encoding is
        /// stored there as its code page.
        /// </summary>
        private string _importDelimiters = ";";
        private Encoding _importEncoding = Encoding.UTF8;
        private bool _importHeaderOnFirstLine = true;
        private string _exportFootprintLastDirectory = string.Empty;
        private readonly Color panelCollectingBackgroundColor = Color.LightGreen;
        private readonly StringFormat _rowHeaderCellFormat = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
        /// <summary>
        /// Each cell kind has a normal and a disabled style; selection colours are the same system
        /// highlight in all of them.
        /// </summary>
        private readonly DataGridViewCellStyle _csCheckBoxDefault = Style(SystemColors.Window, SystemColors.ControlText);
        private readonly DataGridViewCellStyle _csCheckBoxDisabled = Style(SystemColors.Control, SystemColors.GrayText);
        private readonly DataGridViewCellStyle _csTextBoxDefault = Style(SystemColors.Window, SystemColors.ControlText);
        private readonly DataGridViewCellStyle _csTextBoxDisabled = Style(SystemColors.Control, SystemColors.GrayText);
        private readonly DataGridViewCellStyle _csTextBoxEmptyIDDefault = Style(Color.LightYellow, SystemColors.ControlText);
        private readonly DataGridViewCellStyle _csTextBoxEmptyIDDisabled = Style(Color.LightYellow, SystemColors.GrayText);
        private readonly DataGridViewCellStyle _csPermissionAllowedDefault = Style(Color.FromArgb(200, 255, 200), SystemColors.ControlText);
        private readonly DataGridViewCellStyle _csPermissionAllowedDisabled = Style(SystemColors.Control, SystemColors.GrayText);
        private readonly DataGridViewCellStyle _csPermissionDeniedDefault = Style(Color.FromArgb(255, 210, 210), SystemColors.ControlText);
        private readonly DataGridViewCellStyle _csPermissionDeniedDisabled = Style(SystemColors.Control, SystemColors.GrayText);
        private readonly DataGridViewCellStyle _csPermissionScheduleDefault = Style(Color.FromArgb(210, 225, 255), SystemColors.ControlText);
        private readonly DataGridViewCellStyle _csPermissionScheduleDisabled = Style(SystemColors.Control, SystemColors.GrayText);
        private readonly List<User> _findResults = new List<User>();
        /// <summary>
        /// -1 means no result is shown yet; ShowFindResult steps from here.
        /// </summary>
        private int _findIndex = -1;

        public event ReaderRequestEventHandler OpenDoorRequested;
        public event ReaderRequestEventHandler ActivateSecondOutputFunctionRequested;
        public event DisplayControlRequiredEventHandler OnDisplayControlRequired;

        public UsersControl(HiTApplicationControls applicationControls)
        {
            _applicationControls = applicationControls;
            InitializeComponent();
            // Set before any binding, so the grid keeps only its own columns and the reader
            // columns instead of generating one for each User property.
            dataGridViewUsers.AutoGenerateColumns = false;
            CollectingCardsLastNamePattern = _applicationControls.Application.CollectingCardsLastNamePattern;
            CollectingCardsLabelPattern = _applicationControls.Application.CollectingCardsLabelPattern;
            CollectingCardsIndex = _applicationControls.Application.CollectingCardsIndex;
            // Showing the document's patterns is no change of it.
            _applicationControls.Application.Changed = false;
            // The timer fires this many milliseconds after the last typed key, which ends a
            // keyboard reader's ID.
            timerTextBoxHIDDeviceTimeout.Interval = HIDDeviceTimeout;
            // Card records read back from the system are turned into users by
            // Application_OnCardRecordRead.
            _applicationControls.Application.OnCardRecordRead += Application_OnCardRecordRead;
            LoadStrings();
        }

        private static DataGridViewCellStyle Style(Color back, Color fore)
        {
            return new DataGridViewCellStyle { BackColor = back, ForeColor = fore, SelectionBackColor = SystemColors.Highlight, SelectionForeColor = SystemColors.HighlightText };
        }

        public Button TopButton
        {
            get { return _topButton; }
        }

        public SortableBindingList<User> Users
        {
            get { return _users; }
            set
            {
                _users = value;
                // Rebinding replaces all rows; the status line is recounted for the new list.
                dataGridViewUsers.DataSource = value;
                RefreshDescription();
            }
        }

        /// <summary>
        /// Rebuilds one permission column per reader, after the fixed columns; the column tag
        /// pairs a running number with the reader.
        /// </summary>
        public BindingList<Line> Lines
        {
            get { return _lines; }
            set
            {
                _lines = value ?? new BindingList<Line>();
                // Removes only the reader columns, recognised by their tag; ToList takes a
                // snapshot first, because the collection cannot change while it is enumerated.
                foreach (DataGridViewColumn col in dataGridViewUsers.Columns.Cast<DataGridViewColumn>().Where(c => c.Tag is KeyValuePair<uint, Reader>).ToList())
                    dataGridViewUsers.Columns.Remove(col);

                // The running number counts across all lines, from 0: two lines with two readers
                // each get 0 and 1, then 2 and 3.
                uint number = 0;
                readerSelectedForNewIDsRegistration = null;
                foreach (Line line in _lines)
                {
                    foreach (Reader reader in line.Readers)
                    {
                        if (reader.UseForNewIDsRegistration)
                            readerSelectedForNewIDsRegistration = reader;
                        DataGridViewPermissionColumn col = new DataGridViewPermissionColumn
                        {
                            Tag = new KeyValuePair<uint, Reader>(number++, reader),
                            HeaderText = reader.Name,
                            Name = "Reader_" + reader.Id.ToString("N"),
                            SortMode = DataGridViewColumnSortMode.Programmatic,
                            MinimumWidth = 40,
                            Width = 90,
                        };
                        dataGridViewUsers.Columns.Add(col);
                    }
                }

                // Applied after the columns are rebuilt, so the saved order, widths and sort reach
                // the new reader columns too.
                ApplySetting();
            }
        }

        /// <summary>
        /// Import choices, column order, widths, visibility and the sort, under the keys
        /// ApplySetting reads.
        /// </summary>
        public Dictionary<string, string> Setting
        {
            // Builds the dictionary from the live grid and keeps it as _setting as well. Reader
            // columns are keyed by the reader's Id and the other columns by DataPropertyName: a
            // LastName column at display index 2 yields LastName_DisplayIndex = 2. Booleans are
            // stored as True or False and the encoding as its code page, for example 65001 for
            // UTF-8. If several columns show a sort glyph, the last one overwrites the sort keys.
            get
            {
                Dictionary<string, string> s = new Dictionary<string, string>();
                s["ImportLastFile"] = _importLastFile;
                s["ImportDelimiters"] = _importDelimiters;
                s["ImportEncoding"] = _importEncoding.CodePage.ToString();
                s["ImportHeaderOnFirstLine"] = _importHeaderOnFirstLine.ToString();
                s["ExportFootprintLastDirectory"] = _exportFootprintLastDirectory;
                foreach (DataGridViewColumn col in dataGridViewUsers.Columns)
                {
                    string key = col.Tag is KeyValuePair<uint, Reader> pair ? pair.Value.Id.ToString() : col.DataPropertyName;
                    s[key + "_DisplayIndex"] = col.DisplayIndex.ToString();
                    s[key + "_Width"] = col.Width.ToString();
                    s[key + "_Visible"] = col.Visible.ToString();
                    if (col.HeaderCell.SortGlyphDirection != SortOrder.None)
                    {
                        s["SortOrder"] = (col.HeaderCell.SortGlyphDirection == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending).ToString();
                        if (col.Tag is KeyValuePair<uint, Reader> sortPair)
                            s["SortedColumn_ModuleGuid"] = sortPair.Value.Id.ToString();
                        else
                            s["SortedColumn_DataPropertyName"] = col.DataPropertyName;
                    }
                }
                _setting = s;
                return s;
            }
            set
            {
                // A null value becomes an empty dictionary before it is applied.
                _setting = value ?? new Dictionary<string, string>();
                ApplySetting();
            }
        }

        public string CollectingCardsLastNamePattern
        {
            get { return textBoxCollectingIDsLastNamePattern.Text; }
            set { textBoxCollectingIDsLastNamePattern.Text = value; }
        }

        public string CollectingCardsLabelPattern
        {
            get { return textBoxCollectingIDsLabelPattern.Text; }
            set { textBoxCollectingIDsLabelPattern.Text = value; }
        }

        public int CollectingCardsIndex
        {
            get { return (int)numericUpDownCollectingIDsIndex.Value; }
            // Clamped to the box's range, because NumericUpDown.Value throws outside it.
            set { numericUpDownCollectingIDsIndex.Value = Math.Max(numericUpDownCollectingIDsIndex.Minimum, Math.Min(numericUpDownCollectingIDsIndex.Maximum, value)); }
        }

        /// <summary>
        /// While collecting, each new card ID read becomes a new user named by the patterns.
        /// </summary>
        public bool IsCollecting
        {
            get { return _isCollecting; }
            // The green background and the visible pattern fields signal collecting mode.
            set
            {
                _isCollecting = value;
                panelCollectingIDs.BackColor = value ? panelCollectingBackgroundColor : SystemColors.Control;
                tableLayoutPanelPatterns.Visible = value;
            }
        }

        private List<User> GetSelectedUsers()
        {
            // Several selected cells of one row count once; rows bound to no User are dropped by
            // OfType.
            return dataGridViewUsers.SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow.DataBoundItem).OfType<User>().Distinct().ToList();
        }

        private List<Schedule> GetSortedSchedules()
        {
            // A null schedule list gives an empty result; the schedules are ordered by Number for
            // the menu.
            return (User.Schedules ?? new SortableBindingList<Schedule>()).OrderBy(s => s.Number).ToList();
        }

        private void SetScheduleIndexToSelectedPermissionCells(byte scheduleIndex)
        {
            foreach (DataGridViewPermissionCell cell in GetSelectedPermissionCells())
            {
                // A cell's reader comes from its column tag; a user without a permission for that
                // reader is left unchanged, though the cell is still repainted.
                Permission p = ((User)cell.OwningRow.DataBoundItem).FindPermission(((KeyValuePair<uint, Reader>)cell.OwningColumn.Tag).Value.Id);
                if (p != null)
                    p.ScheduleIndex = scheduleIndex;
                dataGridViewUsers.InvalidateCell(cell);
            }
        }

        /// <summary>
        /// A new user with one permission a reader, granted or denied by the file's default.
        /// </summary>
        private User NewUser()
        {
            User user = new User();
            foreach (Reader reader in _lines.SelectMany(l => l.Readers))
                user.Permissions.Add(new Permission { Id_Reader = reader.Id, ScheduleIndex = (byte)(_applicationControls.Application.DefaultPermissionGranted ? 0xff : 0x00) });
            return user;
        }

        /// <summary>
        /// Collecting: a card not yet in the list becomes a new user. Otherwise the ID goes to the
        /// selected card ID cell.
        /// </summary>
        public void IDRead(object sender, ulong id)
        {
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                    BeginInvoke(new IDReadEventHandler(IDRead), sender, id);
                return;
            }

            // A zero ID is no card and is ignored.
            if (_users == null || id == 0)
                return;

            if (_isCollecting)
            {
                // A card already in the list only gets selected, so reading it twice adds no user.
                User existing = _users.FirstOrDefault(u => u.Uid == id);
                if (existing == null)
                {
                    User user = NewUser();
                    user.Uid = id;
                    // With patterns User {0} and Card {0} and index 7, the user is named User 7
                    // with label Card 7, and the index moves on to 8.
                    int index = CollectingCardsIndex;
                    user.LastName = Format(CollectingCardsLastNamePattern, index);
                    user.CardLabel = Format(CollectingCardsLabelPattern, index);
                    CollectingCardsIndex = index + 1;
                    _users.Add(user);
                    existing = user;
                }
                SelectUser(existing);
                RefreshDescription();
            }
            else if (Visible && dataGridViewUsers.CurrentCell != null && dataGridViewUsers.CurrentCell.OwningColumn == ColumnCardID && dataGridViewUsers.CurrentRow.DataBoundItem is User user)
            {
                // Outside collecting mode an ID is taken only while the page is visible and the
                // current cell lies in the card ID column of a user row; it replaces that user's
                // ID.
                user.Uid = id;
                dataGridViewUsers.InvalidateRow(dataGridViewUsers.CurrentRow.Index);
                RefreshDescription();
            }
        }

        private static string Format(string pattern, int index)
        {
            try
            {
                // A pattern without {0} is returned unchanged, so Guest gives Guest for every
                // card, and a null pattern gives an empty string.
                return string.Format(pattern ?? string.Empty, index);
            }
            catch (FormatException)
            {
                // A malformed pattern such as User { makes string.Format throw, so the index is
                // appended instead: User {7.
                return pattern + index;
            }
        }

        private void SelectUser(User user)
        {
            foreach (DataGridViewRow row in dataGridViewUsers.Rows)
            {
                if (row.DataBoundItem == user)
                {
                    dataGridViewUsers.ClearSelection();
                    // Setting CurrentCell to a cell in a hidden column throws, so the last name
                    // column is used only while it is visible.
                    int col = ColumnLastName.Visible ? ColumnLastName.Index : 0;
                    // Making the cell current also scrolls the grid to the row.
                    dataGridViewUsers.CurrentCell = row.Cells[col];
                    row.Cells[col].Selected = true;
                    break;
                }
            }
        }

        public void CommunicationStatusChanged(object sender, bool online)
        {
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                    BeginInvoke(new OnlineChangedEventHandler(CommunicationStatusChanged), sender, online);
                return;
            }

            _online = online;
            // Called directly with this control as sender, so the registration panel is redone for
            // the new state.
            RefreshPanelUseSystemReaderForNewIDRegistration(this, EventArgs.Empty);
        }

        public void MicroreaderStatusChanged(object sender, bool connected)
        {
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                    BeginInvoke(new OnlineChangedEventHandler(MicroreaderStatusChanged), sender, connected);
                return;
            }

            // Only stored here; nothing is redrawn.
            _microreaderConnected = connected;
        }

        public void RefreshUI()
        {
            dataGridViewUsers.Refresh();
            RefreshDescription();
        }

        public void UploadDataCommandSent()
        {
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this, this);
            _topButton.Text = rsTopButtonText;
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        private void grantedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 255 marks granted and 0 denied; other values are schedule numbers.
            SetScheduleIndexToSelectedPermissionCells(255);
        }

        private void deniedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetScheduleIndexToSelectedPermissionCells(0);
        }

        /// <summary>
        /// Lists the schedules; choosing one sets it to the selected permission cells.
        /// </summary>
        private void selectScheduleToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Rebuilt on every opening, so the list follows schedules added or renamed since.
            selectScheduleToolStripMenuItem.DropDownItems.Clear();
            foreach (Schedule schedule in GetSortedSchedules())
            {
                // Copied into a local so each item's handler sets its own schedule's number rather
                // than one shared value.
                byte number = schedule.Number;
                selectScheduleToolStripMenuItem.DropDownItems.Add(schedule.ComboBoxString, null, (s, a) => SetScheduleIndexToSelectedPermissionCells(number));
            }
        }

        private void openSchedulesPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnDisplayControlRequired?.Invoke(this, typeof(SchedulesControl));
        }

        #region Find

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panelFind.Visible = true;
            textBoxFind.SelectAll();
            textBoxFind.Select();
        }

        private void CloseFindPanel()
        {
            panelFind.Visible = false;
            _findResults.Clear();
            _findIndex = -1;
            labelFindInfo.Text = string.Empty;
        }

        /// <summary>
        /// Users whose names, card label, card ID or note contain the text, in grid order.
        /// </summary>
        private void Find()
        {
            // Searches the grid rows, so the results follow the grid's current sort; matching
            // ignores case under the current culture. Blank text gives no results.
            string text = textBoxFind.Text.Trim();
            _findResults.Clear();
            _findIndex = -1;
            if (text.Length > 0 && _users != null)
            {
                foreach (DataGridViewRow row in dataGridViewUsers.Rows)
                {
                    User u = (User)row.DataBoundItem;
                    if (new[] { u.FirstName, u.LastName, u.CardLabel, u.CardID, u.Note }.Any(v => v != null && v.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0))
                        _findResults.Add(u);
                }
            }
        }

        private void ShowFindResult(int step)
        {
            // The search runs lazily: the first step after the text changed fills the list.
            if (_findResults.Count == 0)
                Find();
            if (_findResults.Count == 0)
            {
                labelFindInfo.Text = rsFindNotFound;
                return;
            }

            // Adding Count keeps the left side non-negative, because C# % keeps the sign of the
            // dividend. With 3 results, stepping forward from index 2 gives 0 and stepping back
            // from 0 gives 2, so both directions wrap.
            _findIndex = (_findIndex + step + _findResults.Count) % _findResults.Count;
            SelectUser(_findResults[_findIndex]);
            labelFindInfo.Text = string.Format(rsFindResult, _findIndex + 1, _findResults.Count);
        }

        private void textBoxFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops the text box from handling Enter; Shift+Enter steps
                // backwards.
                e.SuppressKeyPress = true;
                ShowFindResult(e.Shift ? -1 : 1);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                CloseFindPanel();
            }
            else
            {
                // Any other key may change the text, so the results are dropped and the next step
                // searches again.
                _findResults.Clear();
            }
        }

        private void buttonNextFindResult_Click(object sender, EventArgs e)
        {
            ShowFindResult(1);
        }

        private void buttonFindPrevResult_Click(object sender, EventArgs e)
        {
            ShowFindResult(-1);
        }

        private void buttonCloseFindPanel_Click(object sender, EventArgs e)
        {
            CloseFindPanel();
        }

        #endregion

        /// <summary>
        /// A plate camera hands the reader the plate's 24-bit code as a card: the plate gives the
        /// user's card ID.
        /// </summary>
        private void enterPlateNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<User> users = GetSelectedUsers();
            // Acts only when the selected cells belong to exactly one user.
            if (users.Count != 1)
                return;

            string value = Microsoft.VisualBasic.Interaction.InputBox(rsEnterPlateNumber, rsEnterPlateNumber, string.Empty);
            if (!string.IsNullOrEmpty(value))
            {
                // Anpr.ToWiegand24String turns the typed plate into the card ID text.
                users[0].CardID = Anpr.ToWiegand24String(value);
                dataGridViewUsers.Refresh();
                RefreshDescription();
            }
        }

        /// <summary>
        /// The user has no phone number field: the number is kept in the note.
        /// </summary>
        private void enterMobilePhoneNumberToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EnterIntoNote(rsEnterMobilePhoneNumber);
        }

        private void EnterIntoNote(string caption)
        {
            List<User> users = GetSelectedUsers();
            if (users.Count != 1)
                return;

            string value = Microsoft.VisualBasic.Interaction.InputBox(caption, caption, string.Empty);
            if (!string.IsNullOrEmpty(value))
            {
                // Appends rather than replaces, separated by a semicolon: a note VIP with caption
                // Mobile phone number and value 555 becomes VIP; Mobile phone number: 555. An
                // empty input changes nothing.
                users[0].Note = (string.IsNullOrEmpty(users[0].Note) ? string.Empty : users[0].Note + "; ") + caption + ": " + value;
                dataGridViewUsers.Refresh();
            }
        }

        private void importDataFromCSVFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (CsvImportDlg dlg = new CsvImportDlg())
                {
                    // The dialog starts from the previous import's choices, which are stored back
                    // only when it closes with OK.
                    dlg.Users = _users;
                    dlg.LastImportFile = _importLastFile;
                    dlg.Delimiters = _importDelimiters;
                    dlg.Encoding = _importEncoding;
                    dlg.FirstLineContainsHeader = _importHeaderOnFirstLine;
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return;

                    _importLastFile = dlg.LastImportFile;
                    _importDelimiters = dlg.Delimiters;
                    _importEncoding = dlg.Encoding;
                    _importHeaderOnFirstLine = dlg.FirstLineContainsHeader;
                    ImportUsers(dlg.ImportedUsers);
                }
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// Adds the imported users with the default permission for every reader.
        /// </summary>
        internal void ImportUsers(IEnumerable<User> imported)
        {
            foreach (User u in imported)
            {
                // A fresh NewUser supplies one default permission per reader; permissions the
                // imported user already has for a reader are kept.
                foreach (Permission p in NewUser().Permissions)
                    if (u.FindPermission(p.Id_Reader) == null)
                        u.Permissions.Add(p);
                _users.Add(u);
            }
            RefreshDescription();
        }

        /// <summary>
        /// Writes everything the file keeps about the selected user to an XML file.
        /// </summary>
        private void exportFootprintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<User> users = GetSelectedUsers();
                if (users.Count != 1)
                    return;

                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "XML (*.xml)|*.xml";
                    dlg.InitialDirectory = _exportFootprintLastDirectory;
                    // The suggested file name is the user's full name, trimmed, with .xml added.
                    dlg.FileName = users[0].FirstNameAndLastName.Trim() + ".xml";
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return;

                    XmlDocument doc = new XmlDocument();
                    // The user's XML element becomes the document root.
                    doc.AppendChild(users[0].SaveToXml(doc));
                    doc.Save(dlg.FileName);
                    // The folder is remembered only after a successful save, and reaches the
                    // settings through the Setting getter.
                    _exportFootprintLastDirectory = Path.GetDirectoryName(dlg.FileName);
                }
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// Lists the deleted users with what happens to each (renew or anonymise).
        /// </summary>
        private void deletedUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the application's deleted users in a modal window; only DeleteAction can be
            // edited, through a combo box of the DeletedActions values, while the other columns
            // are read-only.
            using (Form form = new Form { Text = rsDeletedUsers, Icon = Properties.Resources.aps_hit, Size = new Size(640, 400), StartPosition = FormStartPosition.CenterParent })
            {
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, RowHeadersVisible = false };
                foreach (string p in new[] { "LastName", "FirstName", "CardID" })
                    grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = p, HeaderText = p, ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
                grid.Columns.Add(new DataGridViewComboBoxColumn { DataPropertyName = "DeleteAction", HeaderText = "DeleteAction", DataSource = Enum.GetValues(typeof(User.DeletedActions)), ValueType = typeof(User.DeletedActions) });
                grid.DataSource = _applicationControls.Application.DeletedUsers;
                form.Controls.Add(grid);
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reads the cards back from the system; unknown cards become users.
        /// </summary>
        private void loadDataFromSystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only starts the read; each card record comes back through
                // Application_OnCardRecordRead.
                _applicationControls.Application.Communication.LoadDataFromSystem();
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        private void Application_OnCardRecordRead(Device sender, CardRecord cardRecord)
        {
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                    BeginInvoke(new Device.CardRecordReadEventHandler(Application_OnCardRecordRead), sender, cardRecord);
                return;
            }

            // The UID is the first eight bytes of the card ID, read in the machine's byte order.
            ulong uid = BitConverter.ToUInt64(cardRecord.CardId, 0);
            // Zero, all bits set and IDs already in the list add no user, so reading the system
            // twice creates no duplicates.
            if (_users == null || uid == 0 || uid == ulong.MaxValue || _users.Any(u => u.Uid == uid))
                return;

            User user = NewUser();
            user.Uid = uid;
            // The PIN read from the system is kept with the new user.
            user.Pin = cardRecord.Pin;
            _users.Add(user);
            RefreshDescription();
        }

        private void textBoxCollectingIDsPatternProperties_Changed(object sender, EventArgs e)
        {
            // All three values are written on any change, so the application always stores the set
            // shown on the page.
            _applicationControls.Application.CollectingCardsLastNamePattern = CollectingCardsLastNamePattern;
            _applicationControls.Application.CollectingCardsLabelPattern = CollectingCardsLabelPattern;
            _applicationControls.Application.CollectingCardsIndex = CollectingCardsIndex;
        }

        private void buttonCollectingIDsSetDefaultLastNamePattaern_Click(object sender, EventArgs e)
        {
            CollectingCardsLastNamePattern = rsDefaultLastNamePattern;
        }

        private void buttonCollectingIDsSetDefaultLabelPattaern_Click(object sender, EventArgs e)
        {
            CollectingCardsLabelPattern = rsDefaultLabelPattern;
        }

        #region HID keyboard reader

        private void textBoxHIDDeviceInput_Enter(object sender, EventArgs e)
        {
            // Each focus starts with an empty box, so characters left from a previous read are not
            // joined to the next ID.
            textBoxHIDDeviceInput.Text = string.Empty;
        }

        private void textBoxHIDDeviceInput_Leave(object sender, EventArgs e)
        {
            // Leaving the box stops a pending tick, so a half-typed ID is not taken after the
            // focus has moved.
            timerTextBoxHIDDeviceTimeout.Stop();
        }

        /// <summary>
        /// A keyboard reader types the ID quickly; the pause after the last key ends it.
        /// </summary>
        private void textBoxHIDDeviceInput_TextChanged(object sender, EventArgs e)
        {
            // Every key restarts the wait; clearing the text, as the tick and the focus handler
            // do, raises this too and leaves the timer stopped.
            timerTextBoxHIDDeviceTimeout.Stop();
            if (textBoxHIDDeviceInput.Text.Length > 0)
                timerTextBoxHIDDeviceTimeout.Start();
        }

        private void timerTextBoxHIDDeviceTimeout_Tick(object sender, EventArgs e)
        {
            timerTextBoxHIDDeviceTimeout.Stop();
            string text = textBoxHIDDeviceInput.Text.Trim();
            textBoxHIDDeviceInput.Text = string.Empty;
            // The text is read as hex: 1A gives 26. Text that is not hex is dropped, and 0 is
            // ignored by IDRead.
            if (ulong.TryParse(text, System.Globalization.NumberStyles.HexNumber, null, out ulong id))
                IDRead(textBoxHIDDeviceInput, id);
        }

        #endregion

        private void dataGridViewUsers_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError replaces the grid's default error dialog with a warning carrying
            // the exception message.
            HiTMessageBox.Warning(e.Exception.Message);
        }
    }
}
