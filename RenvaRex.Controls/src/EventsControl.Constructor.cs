/*
 * Sets up EventsControl and feeds its online view. The constructor creates the "all" filter
 * entries, builds the controls, takes the font for deleted rows from the grid, clamps the page
 * size from the application setting, subscribes to the application's archive-event and file
 * events, loads strings and then starts the background EventsView thread. Events read from the
 * readers arrive on other threads. Each is stored newest-first in a capped list under a lock and,
 * while the online view is on and matches the filter, is turned into a grid row and queued.
 * GetEventDescription turns an event code into text through fixed cases, then a reflection lookup
 * of rs-named fields.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JalvoNix.ELDARA;
using RenvaRex.Classes;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    public partial class EventsControl
    {
        /// <summary>At most this many online events are kept for the online view.</summary>
        private const int MaxOnlineEvents = 1000;

        private readonly HiTApplicationControls _applicationControls;
        private readonly Button _topButton = new Button();
        private readonly Thread _eventsViewThread;
        /// <summary>
        /// Volatile because these flags are shared with the EventsView thread, so a write on one
        /// thread is seen by the other without a lock.
        /// </summary>
        private volatile bool _closing;
        private volatile bool _closed;
        private bool _online;
        private bool _microreaderConnected;
        /// <summary>
        /// When false, incoming events are still kept in _onlineEventsBuffer but no rows are queued
        /// for them.
        /// </summary>
        private bool _eventsOnline = true;
        private bool _lastKeyWasNumber;
        /// <summary>
        /// Replaced in the constructor by the clamped application setting.
        /// </summary>
        private int _eventsTablePageSize = 100;
        private string _lastCSVExpotFolder = string.Empty;
        private SelectOutputRangeDialog.Results _lastSelection = SelectOutputRangeDialog.Results.All;
        private EventsArchiveFileName _currentArchiveFileName;
        private List<List<ArchiveEvent>> _archiveEventPages = new List<List<ArchiveEvent>>();
        /// <summary>
        /// Newest event at index 0, never more than MaxOnlineEvents items, and guarded by locking
        /// on the list itself.
        /// </summary>
        private readonly List<ArchiveEvent> _onlineEventsBuffer = new List<ArchiveEvent>();
        /// <summary>
        /// Concurrent queue because rows are added from the event callback.
        /// </summary>
        private ConcurrentQueue<DataGridViewRow> _rowsBuffer = new ConcurrentQueue<DataGridViewRow>();
        private System.Text.StringBuilder _openFileErrorReport = new System.Text.StringBuilder();
        private Font _fontDeleted;
        private readonly DataGridViewCellStyle _csInformation = new DataGridViewCellStyle { BackColor = Color.FromArgb(225, 240, 255) };
        private readonly DataGridViewCellStyle _csWarning = new DataGridViewCellStyle { BackColor = Color.FromArgb(255, 245, 200) };
        private readonly DataGridViewCellStyle _csAlarm = new DataGridViewCellStyle { BackColor = Color.FromArgb(255, 210, 210) };

        public event DisplayControlRequiredEventHandler OnDisplayControlRequired;

        public EventsControl(HiTApplicationControls applicationControls)
        {
            _applicationControls = applicationControls;
            _userAll = new User { UserType = User.UserTypes.AllUsers, ComboBoxImage = ImageUserAll };
            _idDescriptionAll = new IDDescription { DescriptionType = IDDescription.DescriptionTypes.AllIDs, ComboBoxImage = ImageIdAll };
            _idDescriptionManually = new IDDescription { DescriptionType = IDDescription.DescriptionTypes.ManuallyEntered, ComboBoxImage = ImageIdManuallyEntered };
            _keyCodeAll = new KeyCodeDescription(-1, string.Empty);
            InitializeComponent();
            // Must follow InitializeComponent, which creates the grid whose Font is copied here.
            _fontDeleted = new Font(dataGridViewSystemEvents.Font, FontStyle.Strikeout);
            // Math.Min runs first and then Math.Max. A setting below MinRowsCount becomes
            // MinRowsCount, and one above MaxRowsCount becomes MaxRowsCount.
            _eventsTablePageSize = Math.Max(MinRowsCount, Math.Min(MaxRowsCount, _applicationControls.Application.ArchiveEventsPageSize));
            _applicationControls.Application.OnArchiveEventRead += Application_OnArchiveEventRead;
            _applicationControls.Application.OnFileOpenedOrSaved += Application_OnFileOpenedOrSaved;
            LoadStrings();
            // As a background thread it does not keep the process alive at exit. It is started
            // last, after the handlers and strings are in place.
            _eventsViewThread = new Thread(Loop) { IsBackground = true, Name = "EventsView" };
            _eventsViewThread.Start();
        }

        public Button TopButton
        {
            get { return _topButton; }
        }

        public int EventsTablePageSize
        {
            get { return _eventsTablePageSize; }
            set
            {
                // The setter clamps like the constructor and writes the clamped value back to the
                // application, so the stored setting stays within the bounds.
                _eventsTablePageSize = Math.Max(MinRowsCount, Math.Min(MaxRowsCount, value));
                _applicationControls.Application.ArchiveEventsPageSize = _eventsTablePageSize;
            }
        }

        public SelectOutputRangeDialog.Results LastSelection
        {
            get { return _lastSelection; }
            set { _lastSelection = value; }
        }

        public string LastCSVExportFolder
        {
            get { return _lastCSVExpotFolder; }
            set { _lastCSVExpotFolder = value; }
        }

        public void RefreshUI()
        {
            CheckLicensesForEvents();
        }

        public void UploadDataCommandSent()
        {
        }

        /// <summary>
        /// Keeps each event read from the readers for the online view and queues its row when it
        /// meets the filter. Called from the communication threads.
        /// </summary>
        private void Application_OnArchiveEventRead(object sender, ArchiveEvent archiveEvent)
        {
            // Several communication threads can call this at once, and List is not thread-safe, so
            // the insert and trim happen under one lock.
            lock (_onlineEventsBuffer)
            {
                // Inserting at the front keeps the list newest-first. When the 1001st event
                // arrives, the oldest one at the end is removed, leaving 1000.
                _onlineEventsBuffer.Insert(0, archiveEvent);
                if (_onlineEventsBuffer.Count > MaxOnlineEvents)
                    _onlineEventsBuffer.RemoveAt(_onlineEventsBuffer.Count - 1);
            }

            // The event is already buffered, so it is kept even when no row is built.
            if (!_eventsOnline || !IsHandleCreated)
                return;

            ThreadSafe(() =>
            {
                // The filter is read at arrival time, so an event that fails it gets no row now.
                if (MeetCondition(archiveEvent, GetCondition()))
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(dataGridViewSystemEvents);
                    // Values follow the grid's column order: Date, Time, Reader, Event, User,
                    // CardID, KeyCode. A card with label "Blue" and CardId 0x1A2B shows as "Blue
                    // [0000000000001A2B]", and a CardId not above 0 shows an empty cell.
                    row.SetValues(archiveEvent.DateTime.ToString(rsEventDateFormat),
                        archiveEvent.DateTime.ToString(rsEventTimeFormat),
                        archiveEvent.ReaderDescription,
                        GetEventDescription(archiveEvent.EventId),
                        archiveEvent.UserDescription,
                        archiveEvent.CardId > 0 ? archiveEvent.CardLabel + " [" + archiveEvent.CardId.ToString("X16") + "]" : string.Empty,
                        archiveEvent.KeyCode.ToString());
                    // The row carries its ArchiveEvent, so later code can reach the event from the
                    // row.
                    row.Tag = archiveEvent;
                    _rowsBuffer.Enqueue(row);
                }
            });
        }

        /// <summary>
        /// The text of an event code: the [Translatable] text named after the code's event type,
        /// or the texts the codes below stand for; "not available" for any other code.
        /// </summary>
        public static string GetEventDescription(byte eventId)
        {
            // These fixed cases are checked before the reflection lookup and take priority over
            // it.
            switch (eventId)
            {
                case (byte)DeviceEvent.EventTypes.AccessGranted:
                    return rsValid;
                case (byte)DeviceEvent.EventTypes.AccessDeniedNotValidUser:
                    return rsInvalid;
                case (byte)DeviceEvent.EventTypes.AlarmUnknownCard:
                    return rsUnknown;
                case (byte)DeviceEvent.EventTypes.ReaderTamper:
                    return rsTamper;
                case 0x40:
                    return rsInput2On;
                case 0x41:
                    return rsInput2Off;
                case 0x42:
                    return rsStrikeReleased;
                case 0x43:
                    return rsStrikeClosed;
            }

            if (Enum.IsDefined(typeof(DeviceEvent.EventTypes), (int)eventId))
            {
                // For a defined code, the text is the private static field named "rs" plus the
                // enum name. If no such field exists, the method falls through to rsNA.
                FieldInfo field = typeof(EventsControl).GetField("rs" + ((DeviceEvent.EventTypes)eventId).ToString(), BindingFlags.NonPublic | BindingFlags.Static);
                if (field != null)
                    return (string)field.GetValue(null);
            }

            return rsNA;
        }

        public static string GetEventDescription(DeviceEvent.EventTypes eventType)
        {
            // The cast to byte keeps only the low eight bits of the enum value before the lookup.
            return GetEventDescription((byte)eventType);
        }

        /// <summary>
        /// Each image is loaded from the resources on first use and cached in its backing field.
        /// ImageUserAll and the ImageId getters already work in the constructor, before
        /// InitializeComponent.
        /// </summary>
        private Image ImageUserAll => _imageUserAll ?? (_imageUserAll = Properties.Resources.asterisk_16_12);
        private Image ImageUserActive => _imageUserActive ?? (_imageUserActive = Properties.Resources.user_new_16);
        private Image ImageUserDisabled => _imageUserDisabled ?? (_imageUserDisabled = Properties.Resources.ko_16);
        private Image ImageUserDeleted => _imageUserDeleted ?? (_imageUserDeleted = Properties.Resources.delete_16);
        private Image ImageIdManuallyEntered => _imageIdManuallyEntered ?? (_imageIdManuallyEntered = Properties.Resources.edit_16);
        private Image ImageIdAll => _imageIdAll ?? (_imageIdAll = Properties.Resources.asterisk_16_12);
        private Image ImageIdActive => _imageIdActive ?? (_imageIdActive = Properties.Resources.ok_16);
        private Image ImageIdDisabled => _imageIdDisabled ?? (_imageIdDisabled = Properties.Resources.ko_16);
        private Image ImageIdDeleted => _imageIdDeleted ?? (_imageIdDeleted = Properties.Resources.delete_16);
        private Image ImageKeyCodeAll => _imageKeyCodeAll ?? (_imageKeyCodeAll = Properties.Resources.asterisk_16_12);
        private Image ImageKeyCodeNumber => _imageKeyCodeNumber ?? (_imageKeyCodeNumber = Properties.Resources.information_16);
    }
}
