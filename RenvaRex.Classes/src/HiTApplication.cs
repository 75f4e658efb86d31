/*
 * Holds the whole state of one program file in memory: users, lines with their readers, schedules,
 * holidays, UI layout settings and two salted password hashes. It saves all of it as a zip archive
 * with a single data.xml entry and loads it back. Every child collection is watched through
 * ListChanged, and each added item's OnChanged is hooked, so any edit raises the application's
 * Changed flag; clearing that flag cascades down to the children. A Communication object and an
 * ArchiveEventsThread are created once per instance, and their events are re-raised from here.
 * Open and Save work on FileName, which must be set first or passed in through their overloads.
 */
using JalvoNix.ELDARA;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using TF.XmlLoadSave;

namespace RenvaRex.Classes {
    /// <summary>
    ///     Trieda zodpovedá programu.
    /// </summary>
    public class HiTApplication : TF.XmlLoadSave.XmlLoadSave, IChanged, IHiTClass, RALLARIO.ISqlLoadSave.ISqlLoadSave {
        /// <summary>
        ///     Pri každej zmene jednoduchého poľa (int, string, enum atď.), alebo polia referencovaného
        ///     objektu sa tento príznak nastaví na true.
        /// </summary>
        private bool _changed = true;
        #region Constructor, destructor

        /// <summary>
        /// Field initializers have already run, so _id holds a new Guid here, and both password
        /// hashes below are computed against it.
        /// </summary>
        public HiTApplication() {
            // Each list handler hooks OnChanged on newly added items and marks the application
            // dirty on any list change; subscribing here covers every later add, including items
            // loaded from XML.
            _users.ListChanged += _users_ListChanged;
            _lines.ListChanged += _lines_ListChanged;
            _schedules.ListChanged += _schedules_ListChanged;
            _holidays.ListChanged += _holidays_ListChanged;

            // Communication receives this instance and is kept for its whole lifetime; New only
            // closes it and never replaces it.
            _communication = new Communication(this);
            _communication.OnArchiveEventRead += _communication_OnArchiveEventRead;
            _communication.OnDeviceInfoRead += _communication_OnDeviceInfoRead;
            _communication.OnCardRecordRead += _communication_OnCardRecordRead;
            _communication.OnScheduleRecordRead += _communication_OnScheduleRecordRead;
            _communication.OnHolidayRecordRead += _communication_OnHolidayRecordRead;

            // The archive thread's exceptions are forwarded through OnArchiveEventsThreadException
            // together with the file name it reports.
            _archiveEventsThread = new ArchiveEventsThread(this);
            _archiveEventsThread.OnException += _archiveEventsThread_OnException;
            // Assigns to a static member of User, so every user sees the schedule list of the most
            // recently constructed application.
            User.Schedules = _schedules;
            // Stores the hash of "FILE" plus the Id with an empty password appended, so
            // CompareFilePassword(string.Empty) succeeds and FilePasswordEmpty starts out true;
            // the hardware hash below follows the same scheme.
            _filePassword =
                Convert.ToBase64String(new SHA1CryptoServiceProvider().ComputeHash(
                    Encoding.UTF8.GetBytes("FILE" + _id.ToString())));
            _hardwarePassword =
                Convert.ToBase64String(new SHA1CryptoServiceProvider().ComputeHash(
                    Encoding.UTF8.GetBytes("HARDWARE" + _id.ToString())));
        }
        /// <summary>
        /// This and the following handlers re-raise Communication events with unchanged arguments,
        /// so callers can subscribe on the application instead of on Communication.
        /// </summary>
        private void _communication_OnHolidayRecordRead(Device sender, HolidayRecord holidayRecord) {
            OnHolidayRecordRead?.Invoke(sender, holidayRecord);
        }

        private void _communication_OnScheduleRecordRead(Device sender, ScheduleRecord scheduleRecord) {
            OnScheduleRecordRead?.Invoke(sender, scheduleRecord);
        }

        private void _communication_OnCardRecordRead(Device sender, CardRecord cardRecord) {
            OnCardRecordRead?.Invoke(sender, cardRecord);
        }

        private void _communication_OnDeviceInfoRead(Reader reader, object parameter) {
            OnDeviceInfoRead?.Invoke(reader, parameter);
        }
        /// <summary>
        /// Hashes the prefix, the current Id and the password as UTF-8 with SHA-1 and stores the
        /// result as Base64; it goes through the property, so it marks the file changed. Because
        /// the Id is part of the hash, the stored value only matches while Id stays the same.
        /// </summary>
        public void SetFilePassword(string password) {
            FilePassword = Convert.ToBase64String(new SHA1CryptoServiceProvider().ComputeHash(
                Encoding.UTF8.GetBytes("FILE" + _id.ToString() + password)));
        }
        public void SetHardwarePassword(string password) {
            HardwarePassword =
                Convert.ToBase64String(new SHA1CryptoServiceProvider().ComputeHash(
                    Encoding.UTF8.GetBytes("HARDWARE" + _id.ToString() + password)));
        }

        private void _communication_OnArchiveEventRead(object sender, ArchiveEvent archiveEvent) {
            if (OnArchiveEventRead != null) {
                OnArchiveEventRead.Invoke(sender, archiveEvent);
            }
        }

        private void _archiveEventsThread_OnException(object sender, Exception ex, string fileName) {
            if (OnArchiveEventsThreadException != null) {
                OnArchiveEventsThreadException.Invoke(sender, ex, fileName);
            }
        }



        public event EventHandler OnChanged;
        public event EventHandler OnLinesChanged;
        public event EventHandler OnSchedulesChanged;
        public event EventHandler OnFileOpenedOrSaved;
        public event PasswordEventHandler OnPasswordRequired;

        /// <summary>
        /// Recomputes the hash in the same way as SetFilePassword and compares the Base64 strings;
        /// passing an empty string tests whether no password was ever set.
        /// </summary>
        public bool CompareFilePassword(string password) {
            return
                Convert.ToBase64String(new SHA1CryptoServiceProvider().ComputeHash(
                    Encoding.UTF8.GetBytes("FILE" + Id.ToString() + password))) == FilePassword;
        }

        public bool CompareHardwareSettingPassword(string password) {
            return
                Convert.ToBase64String(new SHA1CryptoServiceProvider().ComputeHash(
                    Encoding.UTF8.GetBytes("HARDWARE" + Id.ToString() + password))) ==
                HardwarePassword;
        }

        private List<Predicate<string>> _verifyOpenFilePasswords;
        /// <summary>
        /// Built lazily on first access and then reused, so callers can add further predicates.
        /// Opening a file accepts either the file password or the hardware password.
        /// </summary>
        public List<Predicate<string>> VerifyOpenFilePasswords {
            get {
                if (_verifyOpenFilePasswords == null) {
                    _verifyOpenFilePasswords = new List<Predicate<string>>();
                    _verifyOpenFilePasswords.Add(CompareFilePassword);
                    _verifyOpenFilePasswords.Add(CompareHardwareSettingPassword);
                }
                return _verifyOpenFilePasswords;
            }
        }

        private List<Predicate<string>> _verifyHardwareConfigurationPasswords;
        /// <summary>
        /// Hardware configuration accepts only the hardware password, so a file password alone
        /// cannot unlock it.
        /// </summary>
        public List<Predicate<string>> VerifyHardwareConfigurationPasswords {
            get {
                if (_verifyHardwareConfigurationPasswords == null) {
                    _verifyHardwareConfigurationPasswords = new List<Predicate<string>>();
                    _verifyHardwareConfigurationPasswords.Add(CompareHardwareSettingPassword);
                }
                return _verifyHardwareConfigurationPasswords;
            }
        }

        /// <summary>
        /// The value and the event only change on a real transition; setting true again does
        /// nothing and raises no event.
        /// </summary>
        public bool Changed {
            get {
                return _changed;
            }
            set {
                if (Changed != value) {
                    _changed = value;

                    // Clearing the flag cascades to every user, line, schedule and holiday, so
                    // after a save or load no child still reports itself as changed.
                    if (!_changed) {
                        foreach (User item in Users) {
                            item.Changed = false;
                        }
                        foreach (Line item in Lines) {
                            item.Changed = false;
                        }
                        foreach (Schedule item in Schedules) {
                            item.Changed = false;
                        }
                        foreach (Holiday item in Holidays) {
                            item.Changed = value;
                        }
                    }

                    if (OnChanged != null) {
                        OnChanged.Invoke(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        ///     Jednoznačný identifikátor programu
        /// </summary>
        [XmlSerializable]
        public Guid Id {
            get { return _id; }
            // Id is part of both password hashes, so stored hashes only verify against the Id they
            // were made with.
            set {
                if (_id != value) {
                    _id = value;
                    Changed = true;
                }
            }
        }

        [XmlSerializable]
        public bool AutoAdjustClockForSummerTime {
            get { return _autoAdjustClockForSummerTime; }
            set {
                if (_autoAdjustClockForSummerTime != value) {
                    _autoAdjustClockForSummerTime = value;
                    Changed = true;
                }
            }
        }

        /// <summary>
        ///     Textpole pre poslednné priezvisko
        /// </summary>
        [XmlSerializable]
        public string CollectingCardsLastNamePattern {
            get { return _collectingCardsLastNamePattern; }
            set {
                if (_collectingCardsLastNamePattern != value) {
                    _collectingCardsLastNamePattern = value;
                    Changed = true;
                }
            }
        }

        /// <summary>
        ///     Textpole pre označenie karty
        /// </summary>
        [XmlSerializable]
        public string CollectingCardsLabelPattern {
            get { return _collectingCardsLabelPattern; }
            set {
                if (_collectingCardsLabelPattern != value) {
                    _collectingCardsLabelPattern = value;
                    Changed = true;
                }
            }
        }

        /// <summary>
        ///     Indexovací prvok pre posledné čísla
        /// </summary>
        [XmlSerializable]
        public int CollectingCardsIndex {
            get { return _collectingCardsIndex; }
            set {
                if (_collectingCardsIndex != value) {
                    _collectingCardsIndex = value;
                    Changed = true;
                }
            }
        }

        /// <summary>
        ///     Zoznam používateľov
        /// </summary>
        [XmlSerializable]
        public SortableBindingList<User> Users {
            get { return _users; }
        }

        /// <summary>
        ///     Zoznam zmazaných používateľov
        /// </summary>
        [XmlSerializable]
        public SortableBindingList<User> DeletedUsers {
            get { return _deletedUsers; }
        }

        /// <summary>
        ///     Zoznam zmazaných čítačiek
        /// </summary>
        [XmlSerializable]
        public SortableBindingList<Reader> DeletedReaders {
            get { return _deletedReaders; }
        }

        /// <summary>
        ///     Nastavanie particích častí pre stránku UserControl
        /// </summary>
        [XmlSerializable]
        public Dictionary<string, string> UserControlSetting {
            get { return _userControlSetting; }
            set { _userControlSetting = value; }
        }

        /// <summary>
        ///     Nastavanie particích častí pre stránku HardwareControl
        /// </summary>
        [XmlSerializable]
        public Dictionary<string, string> HardwareControlSetting {
            get { return _hardwareControlSetting; }
            set { _hardwareControlSetting = value; }
        }

        /// <summary>
        ///     Posledná označená stránka
        /// </summary>
        [XmlSerializable]
        public string LastSelectedControl {
            get { return _lastSelectedControl; }
            set { _lastSelectedControl = value; }
        }

        /// <summary>
        ///     Ukazovateľ na linky
        /// </summary>
        [XmlSerializable]
        public BindingList<Line> Lines {
            get { return _lines; }
        }

        /// <summary>
        ///     Zoznam rozvrhov
        /// </summary>
        [XmlSerializable]
        public SortableBindingList<Schedule> Schedules {
            get { return _schedules; }
        }

        /// <summary>
        ///     Holiday list
        /// </summary>
        [XmlSerializable]
        public SortableBindingList<Holiday> Holidays {
            get { return _holidays; }
        }

        /// <summary>
        ///     Nastavanie particích častí pre stránku ScheduleControl
        /// </summary>
        [XmlSerializable]
        public Dictionary<string, string> SchedulesControlSetting {
            get { return _schedulesControlSetting; }
            set { _schedulesControlSetting = value; }
        }

        /// <summary>
        ///     Nastavanie particích častí pre stránku EventsControl
        /// </summary>
        [XmlSerializable]
        public Dictionary<String, string> EventsControlSetting {
            get { return _eventsControlSetting; }
            set { _eventsControlSetting = value; }
        }

        /// <summary>
        ///     Nastavanie particích častí pre stránku SettingControl
        /// </summary>
        [XmlSerializable]
        public Dictionary<string, string> SettingControlSetting {
            get {
                return _settingControlSetting;
            }
            set { _settingControlSetting = value; }
        }

        private Version _lastSavedVersion = new Version(0, 0, 0, 0);

        /// <summary>
        ///     Verzia databázy. Tento parameter sa nedá zmeniť
        /// </summary>
        public int MinDatabaseVersion {
            get { return 0; }
        }

        /// <summary>
        /// Open compares this with the running assembly's version to decide whether to re-save the
        /// file right after loading.
        /// </summary>
        [XmlSerializable]
        public Version LastSavedVersion {
            get { return _lastSavedVersion; }
            set {
                if (_lastSavedVersion != value) {
                    _lastSavedVersion = value;
                    Changed = true;
                }
            }
        }

        public enum InterfaceLevels {
            Basic,
            Advanced,
        }
        private InterfaceLevels _interfaceLevel = InterfaceLevels.Basic;

        [XmlSerializable]
        public InterfaceLevels InterfaceLevel {
            get { return _interfaceLevel; }
            set {
                if (_interfaceLevel != value) {
                    _interfaceLevel = value;
                    Changed = true;
                }
            }
        }

        private int _archiveEventsPageSize = 100;
        [XmlSerializable]
        public int ArchiveEventsPageSize {
            get { return _archiveEventsPageSize; }
            set {
                if (_archiveEventsPageSize != value) {
                    _archiveEventsPageSize = value;
                    Changed = true;
                }
                _archiveEventsPageSize = value;
            }
        }

        private string _filePassword = string.Empty;

        [XmlSerializable]
        public string FilePassword {
            get { return _filePassword; }
            set {
                if (_filePassword != value) {
                    _filePassword = value;
                    Changed = true;
                }
            }
        }

        /// <summary>
        /// True while the stored hash equals the hash of an empty password for the current Id.
        /// </summary>
        public bool FilePasswordEmpty {
            get { return CompareFilePassword(string.Empty); }
        }

        private bool _fileUnlocked = false;
        /// <summary>
        /// The file counts as unlocked if it was explicitly unlocked or if it has no password;
        /// setting false does not lock a file that has no password.
        /// </summary>
        public bool FileUnLocked {
            get { return _fileUnlocked || FilePasswordEmpty; }
            set { _fileUnlocked = value; }
        }

        private string _hardwarePassword = string.Empty;
        [XmlSerializable]
        public string HardwarePassword {
            get { return _hardwarePassword; }
            set {
                if (_hardwarePassword != value) {
                    _hardwarePassword = value;
                    Changed = true;
                }
            }
        }

        public bool HardwarePasswordEmpty {
            get { return CompareHardwareSettingPassword(string.Empty); }
        }

        private bool _hardwareUnlocked;
        /// <summary>
        /// Same rule as FileUnLocked, applied to the hardware password.
        /// </summary>
        public bool HardwareUnLocked {
            get { return _hardwareUnlocked || HardwarePasswordEmpty; }
            set { _hardwareUnlocked = value; }
        }

        #endregion

        #region Method (Public and private)

        /// <summary>
        /// Only a sender that implements IChanged and reports Changed true marks the application
        /// dirty; a notification from a child whose flag is false leaves the application's flag
        /// alone.
        /// </summary>
        private void HiTApplication_OnChanged(object sender, EventArgs e) {
            if (sender is IChanged && ((IChanged)sender).Changed) {
                Changed = true;
            }
        }

        /// <summary>
        /// Every list change (add, remove, reset from Clear, item change) marks the application
        /// dirty, and OnLinesChanged lets views rebuild.
        /// </summary>
        private void _lines_ListChanged(object sender, ListChangedEventArgs e) {
            // NewIndex points at the item just inserted, so only that item gets the OnChanged
            // subscription.
            if (e.ListChangedType == ListChangedType.ItemAdded) {
                _lines[e.NewIndex].OnChanged += HiTApplication_OnChanged;
            }
            Changed = true;
            if (OnLinesChanged != null) {
                OnLinesChanged.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        ///     Prijatie udalosti o zmene zoznamu užívateľov.
        /// </summary>
        private void _users_ListChanged(object sender, ListChangedEventArgs e) {
            if (e.ListChangedType == ListChangedType.ItemAdded) {
                _users[e.NewIndex].OnChanged += HiTApplication_OnChanged;
            }

            Changed = true;
        }
        /// <summary>
        /// Same pattern as for lines, and it also raises OnSchedulesChanged.
        /// </summary>
        private void _schedules_ListChanged(object sender, ListChangedEventArgs e) {
            if (e.ListChangedType == ListChangedType.ItemAdded) {
                _schedules[e.NewIndex].OnChanged += HiTApplication_OnChanged;
            }

            Changed = true;
            if (OnSchedulesChanged != null) {
                OnSchedulesChanged.Invoke(this, EventArgs.Empty);
            }
        }
        private void _holidays_ListChanged(object sender, ListChangedEventArgs e) {
            if (e.ListChangedType == ListChangedType.ItemAdded) {
                _holidays[e.NewIndex].OnChanged += HiTApplication_OnChanged;
            }

            Changed = true;
        }

        /// <summary>
        /// Resets the instance in place instead of replacing it, so event subscriptions and the
        /// Communication object survive. _id is kept, so the password hashes below are rebuilt as
        /// empty-password hashes for the same Id.
        /// </summary>
        public void New() {
            try {
                _lastSavedVersion = new Version(0, 0, 0, 0);
                _autoAdjustClockForSummerTime = true;
                _lastSelectedControl = string.Empty;
                _fileName = string.Empty;
                _users.Clear();
                _deletedUsers.Clear();
                _userControlSetting.Clear();
                _lines.Clear();
                _deletedReaders.Clear();
                _hardwareControlSetting.Clear();
                _schedules.Clear();
                _holidays.Clear();
                _schedulesControlSetting.Clear();
                _settingControlSetting.Clear();
                _eventsControlSetting.Clear();
                _tag = null;
                // Any open device connection is closed so that nothing from the previous file
                // stays active.
                _communication.Close();
                _fileName = string.Empty;
                _filePassword =
                Convert.ToBase64String(new SHA1CryptoServiceProvider().ComputeHash(
                    Encoding.UTF8.GetBytes("FILE" + _id.ToString())));
                _hardwarePassword =
                    Convert.ToBase64String(new SHA1CryptoServiceProvider().ComputeHash(
                        Encoding.UTF8.GetBytes("HARDWARE" + _id.ToString())));
                _fileUnlocked = false;
                _hardwareUnlocked = false;
                // Clearing the lists raised ListChanged, which set Changed to true; resetting it
                // last leaves the new empty document clean.
                Changed = false;

            } catch {

                throw;

            }
        }

        /// <summary>
        ///     Open the data from XML file.
        /// </summary>
        public void Open() {
            // Needs FileName to be set; the Open(string) overload sets it first.
            try {
                // New clears _fileName, so the name is kept in a local and restored right after
                // the reset.
                string fileName = _fileName;
                New();
                _fileName = fileName;
                Exception ex = null;
                // Only the first zip entry is read, whatever its name, and it is parsed as the XML
                // document.
                ZipInputStream zip = new ZipInputStream(new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.Read));

                if (zip.GetNextEntry() != null) {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(zip);
                    this.LoadFromXml(doc.DocumentElement);
                    Changed = false;

                } else {
                    // The exception is thrown only after the zip stream is closed, so the file is
                    // not left open.
                    ex = (new Exception("Zip entry is null."));
                }
                zip.CloseEntry();
                zip.Close();
                // Any error during loading propagates to the caller after the stream has been
                // handled as above.
                if (ex != null) throw ex;
                // A prompt only happens when a file password is set and someone handles
                // OnPasswordRequired; without a handler a protected file opens without any check.
                if (CompareFilePassword(string.Empty) == false && OnPasswordRequired != null) {
                    List<Predicate<string>> predicates = new List<Predicate<string>>();
                    predicates.Add(CompareFilePassword);
                    predicates.Add(CompareHardwareSettingPassword);

                    // The handler gets both predicates, so either the file password or the
                    // hardware password opens the file; a refusal discards the loaded data through
                    // New.
                    if (OnPasswordRequired.Invoke(predicates, null) == false) {
                        New();
                    } else {
                        FileUnLocked = true;
                    }
                }

                // A file saved by an older program version is rewritten immediately, and that Save
                // raises OnFileOpenedOrSaved itself. After a refused password New has emptied
                // _fileName, so File.Exists fails and only the event is raised.
                if (_lastSavedVersion <
                    typeof(HiTApplication).Assembly.GetName().Version &&
                    File.Exists(_fileName) && _fileName != String.Empty) {
                    Save();
                } else if (OnFileOpenedOrSaved != null) {
                    OnFileOpenedOrSaved(this, EventArgs.Empty);
                }
            } catch {
                throw;
            }
        }

        /// <summary>
        ///     Open the data from XML file.
        /// </summary>
        /// <param name="fileName"></param>
        public void Open(string fileName) {
            try {
                _fileName = fileName;
                Open();
            } catch {
                throw;
            }
        }

        /// <summary>
        ///     Save the data to the XML file.
        /// </summary>
        public Boolean Save() {
            // Needs FileName to be set; it always returns true, and failures propagate as
            // exceptions.
            try {
                List<Guid> valid_readersGuids = new List<Guid>();

                // Collects the Id of every reader still attached to some line; permissions that
                // point at any other reader are dropped before writing.
                foreach (Line lines in Lines) {
                    foreach (Reader readers in lines.Readers) {
                        valid_readersGuids.Add(readers.Id);
                    }
                }
                foreach (User user in Users) {
                    for (int index = 0; index < user.Permissions.Count; index++) {
                        if (!valid_readersGuids.Contains(user.Permissions[index].Id_Reader)) {
                            user.Permissions.RemoveAt(index);
                            // After RemoveAt the next permission moves into the same index, so
                            // stepping back makes sure it is checked too; for example, with stale
                            // entries at 0 and 1, both are removed.
                            index--;
                        }
                    }
                }
                //pridani nove verze programu, se kterou je program ulozen
                _lastSavedVersion = typeof(HiTApplication).Assembly.GetName().Version;

                // FileMode.Create overwrites any existing file with the same name.
                ZipOutputStream zip = new ZipOutputStream(new
                    FileStream(_fileName, FileMode.Create, FileAccess.Write, FileShare.None));
                // Open reads the first entry back, so this single entry holds the whole document.
                ZipEntry zipEntry = new ZipEntry("data.xml");
                zip.PutNextEntry(zipEntry);

                XmlDocument xmld = new XmlDocument();

                xmld.AppendChild(SaveToXml(xmld));
                xmld.Save(zip);
                zip.Flush();
                zip.CloseEntry();
                zip.Close();
                // Clearing Changed also resets every child's flag through the property setter.
                Changed = false;

                if (OnFileOpenedOrSaved != null) {
                    OnFileOpenedOrSaved(this, EventArgs.Empty);
                }
                return true;
            } catch {
                throw;
            }
        }

        /// <summary>
        ///     Save the data to the XML file.
        /// </summary>
        /// <param name="fileName"></param>
        public Boolean Save(string fileName) {
            try {
                _fileName = fileName;
                return Save();
            } catch {
                throw;
            }
        }

        /// <summary>
        ///     Prijme schedule a vráti dictionary, v ktorom je kľúčom user, v ktorom sa nachádza
        ///     schedule.
        /// </summary>
        public Dictionary<User, List<Permission>> GetUsersWithAssignedSchedule(
            byte scheduleIndex) {
            // Users are visited in order of FirstNameAndLastName, and only users with at least one
            // permission using the schedule index are added.
            Dictionary<User, List<Permission>> temp = new Dictionary<User, List<Permission>>();
            foreach (User user in Users.OrderBy(item => item.FirstNameAndLastName)) {
                List<Permission>
                    permissions = user.FindPermissions(scheduleIndex);
                if (permissions.Count > 0) {
                    temp.Add(user, permissions);
                }
            }
            return temp;
        }

        /// <summary>
        ///     Prijme schedule a vráti dictionary, v ktorom je kľúčom linka a hodnotou čítačky,
        ///     ktoré schedule používajú.
        /// </summary>
        public Dictionary<Line, List<Reader>> GetReadersWithAssignedSchedules(
            byte scheduleIndex) {
            Dictionary<Line, List<Reader>> valid_lines_and_readers = new Dictionary<Line, List<Reader>>();
            foreach (Line line in Lines.OrderBy(item => item.TreeViewText).ToList()) {
                foreach (Reader reader in line.Readers.OrderBy(item => item.TreeViewText).ToList()) {
                    Reader found = null;

                    // The else-if chain adds a reader at most once even if several of its schedule
                    // indexes match.
                    if (reader.SuppressPINScheduleIndex == scheduleIndex) {
                        found = reader;
                    } else if (reader.PermanentStrikeReleaseScheduleIndex == scheduleIndex) {
                        found = reader;
                    } else if (reader.EntryReaderSuppressPINScheduleIndex == scheduleIndex) {
                        found = reader;
                    }

                    // Lines without any matching reader are left out of the result.
                    if (found != null) {
                        if (!valid_lines_and_readers.ContainsKey(line)) {
                            valid_lines_and_readers.Add(line, new List<Reader>());
                        }

                        valid_lines_and_readers[line].Add(found);
                    }
                }
            }
            return valid_lines_and_readers;
        }

        /// <summary>
        /// Dictionary.Add throws if two readers share the same Id, even across different lines.
        /// </summary>
        public Dictionary<Guid, Reader> GetReaders() {
            Dictionary<Guid, Reader> tmp = new Dictionary<Guid, Reader>();

            foreach (Line line in _lines.OrderBy(item => item.Name)) {
                foreach (Reader reader in line.Readers.OrderBy(item => item.ComboBoxString)) {
                    tmp.Add(reader.Id, reader);
                }
            }
            return tmp;
        }

        /// <summary>
        /// Stops at the first reader that supports the advanced function; false when there are no
        /// lines or readers.
        /// </summary>
        public bool ContainsAdvancedReader {
            get {
                foreach (Line line in Lines) {
                    foreach (Reader reader in line.Readers) {
                        if (reader.SupportsAdvancedFunction) {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        private bool _defaultPermissionGranted = true;

        [XmlSerializable]
        public bool DefaultPermissionGranted {
            get { return _defaultPermissionGranted; }
            set {
                if (_defaultPermissionGranted != value) {
                    _defaultPermissionGranted = value;
                    Changed = true;
                }
            }
        }


        /// <summary>
        /// Hlada všetky uložené archive events pre daný program.
        /// </summary>
        /// <returns></returns>
        public List<string> GetArchiveFileList() {
            try {
                string applicationName = this.ApplicationName;
                List<string> files = new List<string>();
                // With no FileName there is no directory to search, so the result is an empty
                // list.
                if (string.IsNullOrEmpty(this.FileName) == false) {
                    files = Directory.GetFiles(ApplicationDirectory, "*.hitevents").ToList<string>();
                }
                List<string> matchingFiles = new List<string>();
                foreach (string item in files) {
                    string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(item);
                    // The last 8 characters of the name are dropped and the rest is compared with
                    // ApplicationName, ignoring case; for program "Office",
                    // "Office12345678.hitevents" matches, and names shorter than 8 characters are
                    // skipped.
                    if (fileNameWithoutExtension.Length >= 8 && String.Compare(applicationName, fileNameWithoutExtension.Substring(0, fileNameWithoutExtension.Length - 8), true) == 0) {
                        matchingFiles.Add(item);
                    }
                }
                return matchingFiles;
            } catch {
                throw;
            }
        }

        /// <summary>
        /// Plain field access with no Changed tracking; Open and Save read it directly.
        /// </summary>
        public string FileName {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Both derived properties follow FileName and give empty or null results when it is not
        /// set.
        /// </summary>
        public string ApplicationName {
            get {
                return Path.GetFileNameWithoutExtension(FileName);
            }
        }

        public string ApplicationDirectory {
            get {
                return Path.GetDirectoryName(FileName);
            }
        }

        /// <summary>
        /// Uses the same permission pruning as Save but does not stamp LastSavedVersion or clear
        /// Changed, so the in-memory document stays dirty.
        /// </summary>
        public byte[] SaveAsByteArray() {
            try {
                List<Guid> valid_readersGuids = new List<Guid>();

                foreach (Line lines in Lines) {
                    foreach (Reader readers in lines.Readers) {
                        valid_readersGuids.Add(readers.Id);
                    }
                }
                foreach (User user in Users) {
                    for (int index = 0; index < user.Permissions.Count; index++) {
                        if (!valid_readersGuids.Contains(user.Permissions[index].Id_Reader)) {
                            user.Permissions.RemoveAt(index);
                            index--;
                        }
                    }
                }

                using (MemoryStream memoryStream = new MemoryStream()) { //memory stream for returning content
                    // leaveOpen is true so the memory stream is still usable after the archive is
                    // disposed, and disposing the archive first writes out the zip directory.
                    using (ZipArchive archive = new ZipArchive(memoryStream, ZipArchiveMode.Create, true)) { //archive of zip format
                        using (System.IO.Stream entryStream = archive.CreateEntry("data.xml").Open()) { //create entry
                            using (StreamWriter writer = new StreamWriter(entryStream)) { //create stream
                                XmlDocument xmld = new XmlDocument();

                                xmld.AppendChild(SaveToXml(xmld));
                                xmld.Save(writer);
                            }
                        }
                    }
                    // ToArray runs only after the archive has been disposed, so the bytes form a
                    // complete zip.
                    return memoryStream.ToArray();
                }

            } catch {
                throw;
            }
        }

        public string BackupPath {
            get {
                // On first read the default is the Desktop plus the program name with a .zip
                // extension; it is then cached, so later FileName changes do not change it until
                // it is set again.
                if (_backupPath == string.Empty) {
                    _backupPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), System.IO.Path.GetFileNameWithoutExtension(FileName) + ".zip");
                }
                return _backupPath;
            }
            set {
                _backupPath = value;
            }
        }

        /// <summary>
        /// Only searches lines that contain the given reader, and returns the other readers there
        /// with the same positive serial number but a different HWAddress; the reader itself is
        /// never included, and a serial number of 0 gives an empty list.
        /// </summary>
        public List<Reader> GetReadersWithTheSameSN(Reader reader) {
            List<Reader> readers = new List<Reader>();
            foreach (Line line in Lines) {
                if (line.Readers.Contains(reader)) {
                    foreach (Reader lineReader in line.Readers) {
                        // The Contains check keeps a reader from being added twice when several
                        // lines hold it.
                        if (lineReader.SerialNumber == reader.SerialNumber && reader.SerialNumber > 0 && reader.HWAddress != lineReader.HWAddress && readers.Contains(lineReader) == false) {
                            readers.Add(lineReader);
                        }
                    }
                }
            }
            return readers;
        }

        /// <summary>
        /// For a box or Aperio controller, returns true when it has no siblings with the same
        /// serial number or when its HWAddress is below all of theirs; with addresses 3 and 5,
        /// reader 3 gets true and reader 5 gets false. Any other reader gets false.
        /// </summary>
        public bool IsBoxFirstAddress(Reader reader) {
            if (reader.IsBox || reader.IsAperioController) {
                List<Reader> readers = GetReadersWithTheSameSN(reader);
                if (readers.Count > 0) {
                    readers = readers.OrderBy(x => x.HWAddress).ToList();
                    return readers[0].HWAddress > reader.HWAddress;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Within a group of readers sharing a serial number, the one with the lowest HWAddress
        /// acts as the source, and the others receive its DeviceSetting.
        /// </summary>
        public void BoxReaderConfigurationchanged(Reader reader) {
            try {
                if (reader.IsBox || reader.IsAperioController) {
                    // A serial number of 0 means there is no group, so nothing is synchronized.
                    if (reader.SerialNumber > 0) {
                        List<Reader> readers = this.GetReadersWithTheSameSN(reader);
                        readers.Add(reader);
                        readers = readers.OrderBy(x => x.HWAddress).ToList();
                        // Starts at 1 to skip the source reader. StrikeTime and StrikeControlType
                        // are saved before the assignment and restored after it, because they stay
                        // specific to each reader.
                        for (int index = 1; index < readers.Count; index++) {
                            byte strikeTime = readers[index].StrikeTime;
                            Reader.StrikeControlTypes controlType = readers[index].StrikeControlType;
                            readers[index].DeviceSetting = readers[0].DeviceSetting;
                            readers[index].StrikeTime = strikeTime;
                            readers[index].StrikeControlType = controlType;
                        }
                    }
                }
            } catch {
                throw;
            }
        }

        #endregion
        #region Variable (Private)

        /// <summary>
        /// Set once per instance; New keeps it, and only loading or the Id setter changes it.
        /// </summary>
        private Guid _id = Guid.NewGuid();
        private bool _autoAdjustClockForSummerTime = true;
        private string _collectingCardsLastNamePattern = string.Empty;
        private string _collectingCardsLabelPattern = string.Empty;
        private int _collectingCardsIndex = 1;
        private SortableBindingList<User> _users = new SortableBindingList<User>();
        private SortableBindingList<User> _deletedUsers = new SortableBindingList<User>();
        private SortableBindingList<Reader> _deletedReaders = new SortableBindingList<Reader>();
        private Dictionary<string, string> _userControlSetting = new Dictionary<string, string>();
        private Dictionary<string, string> _hardwareControlSetting = new Dictionary<string, string>();
        private string _lastSelectedControl = string.Empty;
        /// <summary>
        /// A plain BindingList, unlike the sortable lists used for the other collections.
        /// </summary>
        private BindingList<Line> _lines = new BindingList<Line>();
        private SortableBindingList<Schedule> _schedules = new SortableBindingList<Schedule>();
        private SortableBindingList<Holiday> _holidays = new SortableBindingList<Holiday>();
        private Dictionary<string, string> _schedulesControlSetting =
            new Dictionary<string, string>();
        private Dictionary<string, string> _eventsControlSetting =
            new Dictionary<string, string>();
        private Dictionary<string, string> _settingControlSetting = new Dictionary<string, string>();
        private string _fileName = string.Empty;

        #endregion

        /// <summary>
        /// Re-raised from the archive thread handler along with the file name it reports.
        /// </summary>
        public event ArchiveEventsThread.SaveEventExceptionEventHandler OnArchiveEventsThreadException;

        public event Communication.ArchiveEventRead OnArchiveEventRead;

        public event ReaderRequestEventHandler OnDeviceInfoRead;

        public event Device.CardRecordReadEventHandler OnCardRecordRead;

        public event Device.ScheduleRecordReadEventHandler OnScheduleRecordRead;

        public event Device.HolidayRecordReadEventHandler OnHolidayRecordRead;

        private Communication _communication;

        public Communication Communication {
            get { return _communication; }
        }

        private ArchiveEventsThread _archiveEventsThread;

        public ArchiveEventsThread ArchiveEventsThread {
            get { return _archiveEventsThread; }
        }

        private object _tag;

        public object Tag {
            get {
                return _tag;
            }
            set {
                _tag = value;
            }
        }

        private string _backupPath = string.Empty;

        /// <summary>
        /// Needs FileName to be set. Every file in the program's directory named after the program
        /// is a candidate, and the archive is written to BackupPath.
        /// </summary>
        public FileInfo CreateBackup() {
            try {
                DirectoryInfo info = new DirectoryInfo(Path.GetDirectoryName(FileName));
                // The name.* pattern can also match other extensions; the filter below keeps only
                // event and data files.
                List<FileInfo> files = info.GetFiles(Path.GetFileNameWithoutExtension(FileName) + ".*").ToList();
                using (FileStream zip = new FileStream(BackupPath, FileMode.Create, FileAccess.Write)) {
                    using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create)) {
                        foreach (FileInfo file in files) {
                            // Extensions are compared without regard to case, so .HITDATA is
                            // included as well.
                            if (String.Compare(file.Extension, ".hitevents", true) == 0 || String.Compare(file.Extension, ".hitdata", true) == 0) {
                                archive.CreateEntryFromFile(file.FullName, file.Name);
                            }
                        }
                    }
                }
                // _backupPath was already filled when BackupPath was read above, so this points at
                // the archive just written.
                return new FileInfo(_backupPath);
            } catch {
                throw;
            }
        }
    }
}
