/*
 * Builds the application's page controls, connects them to a HiTApplication model and its
 * Communication object, and keeps a USB card reader on a serial port connected from a background
 * thread. The constructor creates the model and each page control, hooks their door, card,
 * configuration and firmware requests through to Communication, and then starts the reader thread.
 * Page controls live in one list and are looked up by type. Open copies model data into them; Save
 * copies their settings back before the file control writes the file. The UI thread and the reader
 * loop share flag fields: a port change, connector events, timeouts and failed opens set a restart
 * flag that the loop acts on, and Close raises a stop flag and waits for the loop to report that
 * it has ended.
 */
using RenvaRex.Classes;
using RenvaRex.Controls.Properties;
using RenvaRex.Dialogs;
using REM181USBConnector;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RALLARIO.LocalReader.Base;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Dialogs;
using RALLARIO.Winform.Translations;
using USBREM02SerialConnector;

namespace RenvaRex.Controls
{
	public class HiTApplicationControls
	{
		public const int MaxDialogItems = 10;

        [Translatable]
        internal static string rsUpgradeLink = "http://www.vendor.example/updates/hit_sw.xml";

        internal Form MainWindow
        {
            get
            {
                return _mainWindow;
            }
        }
        
        /// <summary>
        /// Called when a reader's information has been read; it only asks the events page to check
        /// licenses for events, and the reader argument is not used.
        /// </summary>
        public void ReaderInfoRead(Reader reader)
        {
            _eventsControl.CheckLicensesForEvents();
        }
        
        /// <summary>
        /// Milliseconds the loop waits after opening a connector for a serial-number message; if
        /// none arrives in time, the loop restarts the connection with the other reader type.
        /// </summary>
        private int _serialNumberReadTimeout = 1000;
        
        public int MicroReaderSerialConnectorPort
        {
            get { return _microReaderSerialConnectorPort; }
            // Acts only on a real change, so setting the same port again leaves a working
            // connection alone. The type is set to REM181USB because the loop flips the type
            // before each connect, so the first attempt on the new port uses USBREM02. The restart
            // flag is picked up by the loop thread within about 20 ms.
            set 
            {
                if (_microReaderSerialConnectorPort != value)
                {
                    // Clearing these restarts the serial-number timeout for the new port, so the
                    // two types are tried in turn until one answers.
                    _snRead = false;
                    _currentReadSNAttempts = 0;
                    _microReaderType = MicroReaderType.REM181USB;
                    _microReaderSerialConnectorPort = value;
                    // Persists the port through the settings page; this goes through the type
                    // lookup over the control list.
                    SettingControl.MicroReaderSerialPort = value;                    
                    _microreaderRestart = true;
                }
            }
        }

        /// <summary>
        /// Milliseconds the loop pauses after a failed connector open before retrying; the wait is
        /// cut short when Close sets the stop flag.
        /// </summary>
        const int _waitBeforeMicroreaderRestartDelay = 600;

        public bool EMPolling
        {
            get
            {
                return _emPolling;
            }
            // The value is stored for connectors the loop creates later and is also pushed into a
            // live REM181USB connector. A USBREM02 connector never receives it.
            set
            {
                _emPolling = value;
                if (_rem181USBSerialConnector != null)
                {
                    _rem181USBSerialConnector.EMPolling = value;
                }
            }
        }

        public bool MFPolling
        {
            get
            {
                return _mfPolling;
            }
            // Same pattern as EMPolling: the value is kept for new REM181USB connectors and
            // applied at once to a live one.
            set
            {
                _mfPolling = value;
                if (_rem181USBSerialConnector != null)
                {
                    _rem181USBSerialConnector.MifarePolling = value;
                }
            }
        }
                
        /// <summary>
        /// A message from the connector is treated as the reader identifying itself. Setting the
        /// flag stops the loop's timeout from forcing further restarts, and the type suffix lets
        /// the settings page show which reader type answered.
        /// </summary>
        private void _usbRemSerialConnector_OnMessage(object sender, string message)
        {
            string mt = "; Type: USBREM02";

            _snRead = true;

            SettingControl?.MicroreaderSerialNumberRead(message + mt);

            foreach (IHiTControl c in _controls)
            {
                c.MicroreaderStatusChanged(this, true);
            }
        }

        /// <summary>
        /// Every page control receives each card ID from the local reader. Communication_OnIDRead,
        /// by contrast, delivers IDs only to the last selected page.
        /// </summary>
        private void _usbRemSerialConnector_OnCard(object sender, CardEventArgs e)
        {            
            foreach (IHiTControl c in _controls)
            {
                c.IDRead(this, e.CardId);
            }
        }

        /// <summary>
        /// Only sets the flag; the loop thread closes and reopens the connector. Because the loop
        /// flips the reader type on every restart, a restart raised here also switches to the other
        /// type.
        /// </summary>
        private void _usbRemSerialConnector_DoLineRestart(object sender, EventArgs e)
        {
            _microreaderRestart = true;
            
            foreach (IHiTControl c in _controls)
            {
                c.MicroreaderStatusChanged(this, false);
            }
        }

        /// <summary>
        /// Same as the USBREM02 handler, but the message is passed on without a type suffix.
        /// </summary>
        private void _rem181USBSerialConnector_OnMessage(object sender, string message)
        {
            _snRead = true;

            SettingControl?.MicroreaderSerialNumberRead(message);

            foreach (IHiTControl c in _controls)
            {
                c.MicroreaderStatusChanged(this, true);
            }
        }

        private void _rem181USBSerialConnector_OnCard(object sender, CardEventArgs e)
        {
            foreach (IHiTControl c in _controls)
            {
                c.IDRead(this, e.CardId);
            }            
        }

        /// <summary>
        /// Same as the USBREM02 line-restart handler: the loop reconnects using the other type, and
        /// every page control is told the reader is offline.
        /// </summary>
        private void _rem181USBSerialConnector_DoLineRestart(object sender, EventArgs e)
        {
            _microreaderRestart = true;

            foreach (IHiTControl c in _controls)
            {
                c.MicroreaderStatusChanged(this, false);
            }
        }

        #region "Thread"

        public enum MicroReaderType { None, USBREM02, REM181USB }


        Thread _thread;

        /// <summary>
        /// Set by Close and read by the loop, which exits after finishing its current pass.
        /// </summary>
        bool _stop;

        /// <summary>
        /// Set by the loop as its last step; Close polls it to learn whether the thread ended by
        /// itself.
        /// </summary>
        bool _stopped;

        /// <summary>
        /// Written by the UI thread, by connector events and by the loop itself, and cleared only
        /// by the loop when it starts a reconnect.
        /// </summary>
        bool _microreaderRestart;


        Form _mainWindow;

        HardwareControl _hardwareControl;

        SettingControl _settingControl;

        SchedulesControl _schedulesControl;

        EventsControl _eventsControl;

        FileControl _fileControl;

        /// <summary>
        /// Time of the last connect attempt, used for the serial-number timeout. Until the first
        /// attempt it holds the default DateTime, so the timeout check is true at once.
        /// </summary>
        private DateTime _startedMicroReaderCommunication;

        /// <summary>
        /// Incremented on each serial-number timeout and reset to 0 when the port changes.
        /// </summary>
        private int _currentReadSNAttempts = 0;

        /// <summary>
        /// True once a connector message arrives; reset only when the port changes.
        /// </summary>
        private bool _snRead = false;

        USBREM02SerialConnector.USBREM02SerialConnector _usbRemSerialConnector;
        
        REM181USBSerialConnector _rem181USBSerialConnector;

        /// <summary>
        /// The type used for the last attempt. The loop flips it before each connect, so the
        /// starting value decides which type is tried first.
        /// </summary>
        private MicroReaderType _microReaderType = MicroReaderType.REM181USB;

        /// <summary>
        /// A value of 0 or less means no reader port is configured, and the loop then makes no
        /// connect attempt.
        /// </summary>
        private int _microReaderSerialConnectorPort = 0;

        private bool _emPolling = true;
        
        private bool _mfPolling = true;

        #endregion

        #region "Events"

        public event EventHandler HardwareDescriptionChanged;

        public event EventHandler OnChanged;

        public event EventHandler CloseRequested;

        public event ArchiveEventsThread.SaveEventExceptionEventHandler OnArchiveEventsThreadException;

		public event ReaderRequestEventHandler OnDeviceInfoRead;

		public event EventHandler OnNewFile;

		#endregion

		#region "Template"

		public List<Schedule> ScheduleList
        {
            // Builds a new list on every call: two fixed entries first (granted with value 255,
            // denied with value 0), then the model's schedules sorted by name.
            get
            {
                List<Schedule> l = new List<Schedule>();

                var ss = from item in _application.Schedules
                         orderby item.Name
                         select item;

                l.Add(new Schedule(DiaText.rsGranted, 255));
                l.Add(new Schedule(DiaText.rsDenied, 0));

                foreach (Schedule s in ss)
                {
                    l.Add(s);
                }

                return l;
            }
        }

        /// <summary>
        /// Filled once by the constructor in the order File, Hardware, Users, Schedules, Events,
        /// Setting, Help. The lookups below cast each entry to Control, so every entry must also be
        /// a WinForms Control.
        /// </summary>
        private List<IHiTControl> _controls = new List<IHiTControl>();

        public FileControl FileControl
        {
            // Linear scan that returns the first entry of this type, or null when none is present.
            // The other page lookups below follow the same pattern.
            get
            {
                foreach (Control c in _controls)
                {
                    if (c is FileControl)
                    {
                        return (FileControl)c;
                    }
                }

                return null;
            }
        }
		
        public HardwareControl HardwareControl
        {
            get
            {
                foreach (Control c in _controls)
                {
                    if (c is HardwareControl)
                    {
                        return (HardwareControl)c;
                    }
                }

                return null;
            }
        }

        public UsersControl UsersControl
        {
            get
            {
                foreach (Control c in _controls)
                {
                    if (c is UsersControl)
                    {
                        return (UsersControl)c;
                    }
                }

                return null;
            }
        }

        public SchedulesControl SchedulesControl
        {
            get
            {
                foreach (Control c in _controls)
                {
                    if (c is SchedulesControl)
                    {
                        return (SchedulesControl)c;
                    }
                }

                return null;
            }
        }

        public EventsControl EventsControl
        {
            get
            {
                foreach (Control c in _controls)
                {
                    if (c is EventsControl)
                    {
                        return (EventsControl)c;
                    }
                }

                return null;
            }
        }

        public SettingControl SettingControl
        {
            get
            {
                foreach (Control c in _controls)
                {
                    if (c is SettingControl)
                    {
                        return (SettingControl)c;
                    }
                }

                return null;
            }
        }

        public HelpControl HelpControl
        {
            get
            {
                foreach (Control c in _controls)
                {
                    if (c is HelpControl)
                    {
                        return (HelpControl)c;
                    }
                }

                return null;
            }
        }

        public List<IHiTControl> Controls
        {
            get
            {
                return _controls;
            }
        }
		#endregion		
		#region "Operators"

		HiTApplication _application;

		public HiTApplication Application
		{
			get
			{
				return _application;
			}
		}		
		
        public bool OpenLastFileAfterApplicationStart
        {
            // Reads the flag from the first file page, and returns false when there is none.
            get
            {
                foreach (IHiTControl c in this.Controls)
                {
                    if (c is FileControl)
                    {
                        return ((FileControl)c).OpenLastFileAfterApplicationStart;
                    }
                }

                return false;
            }
            // Unlike the getter, the setter writes the value to every file page in the list.
            set
            {
                foreach (IHiTControl c in this.Controls)
                {
                    if (c is FileControl)
                    {
                        (((FileControl)c)).OpenLastFileAfterApplicationStart = value;
                    }
                }
            }
        }

        /// <summary>
        /// Passes straight through to the events page created in the constructor; the next two
        /// properties do the same.
        /// </summary>
        public int EventsTablePageSize
        {
            get
            {
                return _eventsControl.EventsTablePageSize;
            }
            set
            {
                _eventsControl.EventsTablePageSize = value;
            }
        }

        public SelectOutputRangeDialog.Results LastSelection
        {
            get
            {
                return _eventsControl.LastSelection;
            }
            set
            {
                _eventsControl.LastSelection = value;
            }
        }

        public string LastCSVExportFolder
        {
            get
            {
                return _eventsControl.LastCSVExportFolder;
            }
            set
            {
               _eventsControl.LastCSVExportFolder = value;
            }
        }
        

        public IHiTControl LastSelectedControl
		{
			// The model stores only the page's full type name. The getter finds the page whose
			// runtime type name matches it, and returns null when nothing matches or nothing was
			// stored.
			get
			{
				foreach (IHiTControl control in this.Controls)
				{
					if (control.GetType().FullName == _application.LastSelectedControl)
					{
						return control;
					}
				}

				return null;
			}
			// Only the type name of the given page is stored. A null value throws, because GetType
			// is called on it.
			set
			{
				_application.LastSelectedControl = value.GetType().FullName;
			}
        }

        public List<LastOpenedFile> LastOpenedFiles
        {
            get
            {
                // Returns the file page's own list, or a new empty list when there is no file
                // page, so callers never get null.
                foreach (IHiTControl c in this.Controls)
                {
                    if (c is FileControl)
                    {
                        return ((FileControl)c).LastOpenedFiles;
                    }
                }

                return new List<LastOpenedFile>();
            }
        }

		#endregion		
		#region "Event handlers"

		/// <summary>
		/// Card IDs from the Communication object go only to the last selected page, and nothing
		/// happens when no page is selected.
		/// </summary>
		private void Communication_OnIDRead(object sender, ulong id)
		{
			try
			{
				if (LastSelectedControl != null)
				{
					LastSelectedControl.IDRead(sender, id);
				}
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// The sender is cast to Communication, so this handler must be subscribed only to
		/// Communication.StatusChanged; every page receives its Active state.
		/// </summary>
		private void Communication_StatusChanged(object sender, EventArgs e)
		{
			foreach (IHiTControl c in _controls)
			{
                c.CommunicationStatusChanged(sender, ((RenvaRex.Classes.Communication)sender).Active);
            }      
		}

		#endregion
				
		public HiTApplicationControls(Form mainWindow)
		{
			_mainWindow = mainWindow;
			// Loads this object's translatable strings before any page controls are built.
			TranslationManager.LoadStrings(this);

			_application = new HiTApplication();
			_application.Communication.StatusChanged += Communication_StatusChanged;
			_application.Communication.OnIDRead += Communication_OnIDRead;
			_application.OnChanged += _application_OnChanged;
			_application.OnArchiveEventsThreadException += _application_OnArchiveEventsThreadException;
			_application.OnDeviceInfoRead += _application_OnDeviceInfoRead;
			// Clears the changed flag so that a freshly created model does not count as modified.
			_application.Changed = false;
			
			_fileControl = new FileControl(this);
            _fileControl.OnNewFile += _fileControl_OnNewFile;
			_controls.Add(_fileControl);

			_hardwareControl = new HardwareControl(this);
			_hardwareControl.OpenDoorRequested += hardwareControl_OpenDoorRequested;
            _hardwareControl.ActivateSecondOutputFunctionRequested += _hardwareControl_ActivateSecondOutputFunctionRequested;
            _hardwareControl.HardwareDescriptionChanged += hardwareControl_HardwareDescriptionChanged;
			_hardwareControl.UploadFirmwareRequested += _hardwareControl_UploadFirmwareRequested;
			_hardwareControl.WriteCardRequested += _hardwareControl_WriteCardRequested;
			_hardwareControl.WriteConfigurationRequested += _hardwareControl_WriteConfigurationRequested;
			_hardwareControl.ReadDeviceInformationRequested += _hardwareControl_ReadConfigurationRequested;
			_hardwareControl.ReaderDeleted += _hardwareControl_ReaderDeleted;
			// The hardware and users pages share the model's Lines object instead of each holding
			// its own copy.
			_hardwareControl.Lines = _application.Lines;
			_controls.Add(_hardwareControl);

            UsersControl usersControl = new UsersControl(this);
			// Door-open and second-output requests from the users page reuse the hardware page's
			// handlers, so both pages reach Communication the same way.
			usersControl.OpenDoorRequested += hardwareControl_OpenDoorRequested;
            usersControl.ActivateSecondOutputFunctionRequested += _hardwareControl_ActivateSecondOutputFunctionRequested;
            usersControl.Users = _application.Users;
			usersControl.Lines = _application.Lines;
			_controls.Add(usersControl);

			_schedulesControl = new SchedulesControl(this);
			_controls.Add(_schedulesControl);
			_schedulesControl.Schedules = _application.Schedules;
			_schedulesControl.Holidays = _application.Holidays;

			_eventsControl = new EventsControl(this);
			_controls.Add(_eventsControl);

			_settingControl = new SettingControl(this, _mainWindow);
			_settingControl.CloseRequested += _settingControl_CloseRequested;
			_settingControl.OnRefreshUIRequested += _settingControl_OnRefreshUIRequested;
			_controls.Add(_settingControl);

			_controls.Add(new HelpControl());

			// Every page starts hidden. A page asks for itself or another page to be shown through
			// OnDisplayControlRequired rather than making itself visible.
			foreach (IHiTControl c in _controls)
			{
				((Control)c).Visible = false;
				c.OnDisplayControlRequired += control_OnDisplayControlRequired;
			}

			// The thread starts last: the loop reads _thread.IsAlive and looks up the settings
			// page, so _thread must already be assigned and the control list filled.
			_thread = new Thread(Loop);
			_thread.Start();
        }

		private void _fileControl_OnNewFile(object sender, EventArgs e)
		{
            OnNewFile?.Invoke(this, EventArgs.Empty);
		}

        private void _application_OnDeviceInfoRead(Reader reader, object parameter)
		{
            OnDeviceInfoRead?.Invoke(reader, parameter);
		}

		/// <summary>
		/// Looks for a page whose exact runtime type is t; if several match, the last one wins.
		/// Clicking that page's top button shows it through the main window's normal navigation. If
		/// no page matches, an exception is thrown.
		/// </summary>
		private void control_OnDisplayControlRequired(object sender, Type t)
		{
			IHiTControl control = null;

			foreach (IHiTControl c in _controls)
			{
				if (c.GetType() == t)
				{
					control = c;
				}
			}

			if (control == null)
			{
				throw new Exception(String.Format("Control of type {0} not found.", t.ToString()));
			}

			control.TopButton.PerformClick();
		}

		private void _settingControl_OnRefreshUIRequested(object sender, EventArgs e)
		{
			foreach (IHiTControl c in _controls)
			{
				c.RefreshUI();
			}
		}
		
		
		/// <summary>
		/// Pages are told the upload was sent only after Communication.WriteConfiguration returns.
		/// If that call throws, no page is notified and the exception reaches the caller.
		/// </summary>
		public void WriteConfiguration(PermissionUploadData data, List<Reader> bypassedReaders)
		{
			try
			{
				_application.Communication.WriteConfiguration(data, bypassedReaders);

				foreach (IHiTControl c in _controls)
				{
					c.UploadDataCommandSent();
				}
			}
			catch
			{
				throw;
			}
		}
		
		/// <summary>
		/// FindPermission returns a single entry, so at most one permission per user is removed for
		/// the deleted reader's ID.
		/// </summary>
		private void _hardwareControl_ReaderDeleted(Reader reader, object parameter)
		{
			foreach (User user in _application.Users)
			{
				Permission p = user.FindPermission(reader.Id);

				if (p != null)
				{
					user.Permissions.Remove(p);
				}
			}
		}

		private void _application_OnArchiveEventsThreadException(object sender, Exception ex, string fileName)
		{
			if (OnArchiveEventsThreadException != null)
			{
                OnArchiveEventsThreadException(sender, ex, fileName);
            }
		}

		#region "Private methods"
		
		private void _settingControl_CloseRequested(object sender, EventArgs s)
		{
			if (CloseRequested != null)
			{
				CloseRequested(this, EventArgs.Empty);
			}
		}

		
        /// <summary>
        /// Raises the stop flag, then polls every 10 ms for up to 250 ms for the loop to confirm it
        /// has ended; the loop itself sleeps 20 ms per pass. If it has not ended, the thread is
        /// aborted. Both connectors are then unhooked and closed, so their events no longer reach
        /// the page controls.
        /// </summary>
        public void Close()
		{		
			_stop = true;

			DateTime then = DateTime.Now.AddMilliseconds(250);

			while (DateTime.Now < then)
			{
				if (_stopped)
				{
					break;
				}

				Thread.Sleep(10);
			}

			try		
			{
				if (!_stopped)
				{
					if (_thread != null)
					{
						_thread.Abort();
					}               
				}
			}
			catch (ThreadAbortException)
			{
				Thread.ResetAbort();
            }
            catch (Exception)
			{
				// Any failure other than a ThreadAbortException while aborting only drops the
				// thread reference.
				_thread = null;
            }         

			try
			{				
				if (_usbRemSerialConnector != null)
				{                    
					_usbRemSerialConnector.DoLineRestart -= _usbRemSerialConnector_DoLineRestart;
					_usbRemSerialConnector.OnCard -= _usbRemSerialConnector_OnCard;
					_usbRemSerialConnector.OnMessage -= _usbRemSerialConnector_OnMessage;
					_usbRemSerialConnector.Close();
					_usbRemSerialConnector = null;
				}
			}
			catch
			{
				throw;
			}

			try
			{
				if (_rem181USBSerialConnector != null)
				{                    
					_rem181USBSerialConnector.DoLineRestart -= _rem181USBSerialConnector_DoLineRestart;
					_rem181USBSerialConnector.OnCard -= _rem181USBSerialConnector_OnCard;
					_rem181USBSerialConnector.OnMessage -= _rem181USBSerialConnector_OnMessage;
					_rem181USBSerialConnector.Close();
					_rem181USBSerialConnector = null;
				}
			}
			catch
			{
				throw;
			}
		}
		
        
        /// <summary>
        /// The handlers in this group forward a page's request for a reader unchanged to the
        /// matching Communication call. They do nothing while there is no model.
        /// </summary>
        private void _hardwareControl_ReadConfigurationRequested(Reader reader, object parameter)
        {
            if (_application != null)
            {
                _application.Communication.ReadDeviceInfo(reader, parameter);
            }
        }
        
        private void _hardwareControl_WriteConfigurationRequested(Reader reader, object parameter)
        {
            if (_application != null)
            {
                _application.Communication.WriteConfiguration(reader, parameter);
            }
        }

        private void _hardwareControl_WriteCardRequested(Reader reader, object parameter)
        {
            if (_application != null)
            {
                _application.Communication.WriteCard(reader, parameter);
            }
        }

        private void _hardwareControl_UploadFirmwareRequested(Reader reader, object parameter)
        {
            if (_application != null)
            {
                _application.Communication.UploadFirmware(reader, parameter);
            }
        }

        /// <summary>
        /// Re-raised with this object as the sender, so subscribers see the controls wrapper rather
        /// than the model; the handler below does the same for hardware description changes.
        /// </summary>
        private void _application_OnChanged(object sender, EventArgs e)
		{
			if (OnChanged != null)
			{
                OnChanged(this, EventArgs.Empty);
            }
		}
		
		private void hardwareControl_HardwareDescriptionChanged(object sender, EventArgs e)
		{
			if (HardwareDescriptionChanged != null)
			{
                HardwareDescriptionChanged(this, EventArgs.Empty);
            }
		}

		private void hardwareControl_OpenDoorRequested(Reader reader, object parameter)
		{
            if (_application != null)
            {
                _application.Communication.OpenDoor(reader, parameter);
            }
        }
        private void _hardwareControl_ActivateSecondOutputFunctionRequested(Reader reader, object parameter)
        {
            if (_application != null)
            {
                _application.Communication.ActivateSecondOutputFunction(reader, parameter);
            }
        }
        #endregion

        #region "Public methods"

        /// <summary>
        /// After the model is reset, its new Lines and setting objects are handed to the hardware
        /// and settings pages; otherwise those pages would keep references to the old model's
        /// objects.
        /// </summary>
        public void New()
		{
			try
			{
				_application.New();
				_hardwareControl.Lines = _application.Lines;
				_settingControl.Setting = _application.SettingControlSetting;
			}
			catch
			{
				throw;
			}
		}
		
		public void Open(string fileName)
		{
			try
			{
				// The file's existence is checked before FileName is assigned, so a missing file
				// leaves the current file name unchanged.
				if (File.Exists(fileName))
				{
					_application.FileName = fileName;
					Open();
				}
				else
				{
					throw new FileNotFoundException(String.Format(FileControl.rsFileNotFound, fileName));
				}
			}
			catch
			{
				throw;
			}
		}
		
		public void Open()
		{
			try
			{
				// The model loads first, then each page receives the newly loaded objects
				// according to its type. The file and help pages get nothing here.
				_application.Open();

				foreach (IHiTControl c in _controls)
				{
					if (c is UsersControl)
					{
						((UsersControl)c).Users = _application.Users;
						((UsersControl)c).Setting = _application.UserControlSetting;
						((UsersControl)c).Lines = _application.Lines;
						((UsersControl)c).CollectingCardsLastNamePattern = _application.CollectingCardsLastNamePattern;
						((UsersControl)c).CollectingCardsLabelPattern = _application.CollectingCardsLabelPattern;
						((UsersControl)c).CollectingCardsIndex = _application.CollectingCardsIndex;
					}
					else if (c is HardwareControl)
					{
						((HardwareControl)c).Lines = _application.Lines;
						((HardwareControl)c).Setting = _application.HardwareControlSetting;
					}
					else if (c is SchedulesControl)
					{
						((SchedulesControl)c).Setting = _application.SchedulesControlSetting;
					}
					else if (c is EventsControl)
					{
						((EventsControl)c).Setting = _application.EventsControlSetting;
					}
					else if (c is SettingControl)
					{
						((SettingControl)c).Setting = _application.SettingControlSetting;
					}
				}
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Works in the opposite direction to Open: the settings of the users, hardware, schedules
		/// and events pages are copied back into the model, and then the file page writes the file.
		/// Its result is returned. NotImplementedException is thrown when the list holds no file
		/// page.
		/// </summary>
		public bool Save()
		{
			try
			{
				FileControl fc = null;

				foreach (IHiTControl c in _controls)
				{
					if (c is UsersControl)
					{
						_application.UserControlSetting = ((UsersControl)c).Setting;
					}

					if (c is HardwareControl)
					{
						_application.HardwareControlSetting = ((HardwareControl)c).Setting;
					}

					if (c is SchedulesControl)
					{
						_application.SchedulesControlSetting = ((SchedulesControl)c).Setting;
					}

					if (c is EventsControl)
					{
						_application.EventsControlSetting = ((EventsControl)c).Setting;
					}

					if (c is FileControl)
					{
						fc = (FileControl)c;
					}
				}

				if (fc != null)
				{
					return fc.Save();
				}

				throw new NotImplementedException();
			}
			catch
			{
				throw;
			}
		}
		
		public void SortLastOpenedFiles()
		{
			try
			{
				foreach (IHiTControl c in _controls)
				{
					if (c is FileControl)
					{
						((FileControl)c).SortLastOpenedFiles();
					}
				}
			}
			catch
			{
				throw;
			}
		}
		
        /// <summary>
        /// Runs on the background thread. On each pass, if a restart is flagged, it closes any open
        /// connector, flips the reader type, and opens a connector of that type on "COM" plus the
        /// port number. For example, after the port is set to 3, USBREM02 is tried on COM3. If no
        /// message arrives within 1000 ms, REM181USB is tried next, and the two alternate until one
        /// answers. The loop then checks the timeout and the stop flag and sleeps 20 ms.
        /// </summary>
        public void Loop()
        {
            while (_thread.IsAlive)
            {
                if (_microreaderRestart)
                {
                    _microreaderRestart = false;                    

                    // Handlers are removed before Close so that a closing connector cannot raise
                    // card or restart events into the page controls.
                    if (_usbRemSerialConnector != null)
                    {
                        _usbRemSerialConnector.DoLineRestart -= _usbRemSerialConnector_DoLineRestart;
                        _usbRemSerialConnector.OnCard -= _usbRemSerialConnector_OnCard;
                        _usbRemSerialConnector.OnMessage -= _usbRemSerialConnector_OnMessage;

                        _usbRemSerialConnector.Close();
                        _usbRemSerialConnector = null;
                    }

                    if (_rem181USBSerialConnector != null)
                    {
                        _rem181USBSerialConnector.DoLineRestart -= _rem181USBSerialConnector_DoLineRestart;
                        _rem181USBSerialConnector.OnCard -= _rem181USBSerialConnector_OnCard;
                        _rem181USBSerialConnector.OnMessage -= _rem181USBSerialConnector_OnMessage;

                        _rem181USBSerialConnector.Close();
                        _rem181USBSerialConnector = null;
                    }

                    // With no port configured, the pass only closes connectors. The timeout check
                    // below keeps flagging restarts because _snRead stays false.
                    if (_microReaderSerialConnectorPort > 0)
                    {
                        if (_microReaderType == MicroReaderType.USBREM02)
                        {
                            _microReaderType = MicroReaderType.REM181USB;
                        }
                        else if (_microReaderType == MicroReaderType.REM181USB)
                        {
                            _microReaderType = MicroReaderType.USBREM02;
                        }

                        _startedMicroReaderCommunication = DateTime.Now;

                        if (_microReaderType == MicroReaderType.USBREM02)
                        {
                            try
                            {
                                SettingControl sc = SettingControl;

                                if (sc != null)
                                {
                                    // Clears the serial number shown on the settings page while a
                                    // new connection is attempted.
                                    sc.MicroreaderSerialNumberRead(string.Empty);
                                }

                                _usbRemSerialConnector = new USBREM02SerialConnector.USBREM02SerialConnector("COM" + _microReaderSerialConnectorPort, (ProxFilter)null);

                                _usbRemSerialConnector.DoLineRestart += _usbRemSerialConnector_DoLineRestart;
                                _usbRemSerialConnector.OnCard += _usbRemSerialConnector_OnCard;
                                _usbRemSerialConnector.OnMessage += _usbRemSerialConnector_OnMessage;

                                _usbRemSerialConnector.Open();
                            }
                            catch
                            {
								// A failed open or constructor call flags another restart, so the
								// next pass tries the other type after the pause below.
								_microreaderRestart = true;

								DateTime then = DateTime.Now.AddMilliseconds(_waitBeforeMicroreaderRestartDelay);

								while (DateTime.Now < then)
								{
									if (_stop)
									{
										break;
									}

									Thread.Sleep(50);
								}
							}
                        }
                        else if (_microReaderType == MicroReaderType.REM181USB)
                        {
							try
							{
                                SettingControl sc = SettingControl;

                                if (sc != null)
                                {
                                    sc.MicroreaderSerialNumberRead(string.Empty);
                                }

                                // Unlike the USBREM02 connector, this one is given a ProxFilter
                                // instance, beeps on every read, and receives the current polling
                                // flags before Open.
                                _rem181USBSerialConnector = new REM181USBSerialConnector("COM" + _microReaderSerialConnectorPort, new ProxFilter(), REM181USBSerialConnector.BeepTypes.OnAllReads);

                                _rem181USBSerialConnector.DoLineRestart += _rem181USBSerialConnector_DoLineRestart;
                                _rem181USBSerialConnector.OnCard += _rem181USBSerialConnector_OnCard;
                                _rem181USBSerialConnector.OnMessage += _rem181USBSerialConnector_OnMessage;
                                _rem181USBSerialConnector.EMPolling = EMPolling;
                                _rem181USBSerialConnector.MifarePolling = MFPolling;

                                _rem181USBSerialConnector.Open();
                            }
                            catch
                            {
								_microreaderRestart = true;

								DateTime then = DateTime.Now.AddMilliseconds(_waitBeforeMicroreaderRestartDelay);

								while (DateTime.Now < then)
								{
									if (_stop)
									{
										break;
									}

									Thread.Sleep(50);
								}
							}
						}
                    }
                }
                
                // Fires only while no serial number has been read. The restart it sets is handled
                // on the next pass, about 20 ms later, which flips the reader type.
                if (!_snRead && _startedMicroReaderCommunication.AddMilliseconds(_serialNumberReadTimeout) < DateTime.Now)
                {
                    _microreaderRestart = true;
                    _currentReadSNAttempts += 1;
                }

                if (_stop)
                {
                    break;
                }

                Thread.Sleep(20);
            }
            
            // Set on every exit path of the loop, so Close can stop waiting early.
            _stopped = true;
        }
		
        /// <summary>
        /// Both update calls below are delegated to the settings page created in the constructor.
        /// </summary>
        public void InstallNewVersion(string installerPath)
        {
            _settingControl.InstallNewVersion(installerPath);
        }

        public void CheckForUpdates()
        {
            _settingControl.CheckForUpdates();
        }		

        #endregion

    }
}
