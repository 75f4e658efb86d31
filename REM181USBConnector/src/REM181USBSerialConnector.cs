/*
 * Drives a serial card reader that polls 125 kHz and 13.56 MHz cards over a 115200-baud port, with
 * a worker thread that Open starts and Close stops. Callers and internal steps add Command objects
 * to one FIFO queue. Loop sends them one at a time, the DataReceived handler appends reply bytes
 * to the current packet and flags it, and OnDataReceived reads the reply and queues the next step
 * of the running select, authenticate, read or write chain. When the queue is empty, Loop adds 125
 * kHz or 13.56 MHz polls at most every 50 ms. Card operations store their parameters and set
 * _action, the chain begins on the next poll that finds a card, and it ends in Halt, which
 * restores ReadSN and turns polling back on. Results leave through OnCard, MifareResult,
 * SectorDataRead, SectorDataWritten and the status change events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using RALLARIO.LocalReader.Base;
using TF.XmlLoadSave;
using GARMENIX.SDK;
using System.Linq;

namespace REM181USBConnector
{
    /// <summary>
    /// Communication with REM181.USB serial reader
    /// </summary>
    public class REM181USBSerialConnector : XmlLoadSave, ILocalReader, ISerialPortConnector
    {

        /// <summary>
        /// Beeping types.
        /// </summary>
        public enum BeepTypes
        {
            Standard,
            Minimal,
            Silent,
            OnAllReads
        }
        #region Settings

        #region XML Serializable Public Settings

        /// <summary>
        /// Port name
        /// </summary>
        [XmlSerializable]
        public string COMPort { get => _comPort; set => _comPort = value; }
        /// <summary>
        /// Open builds a new SerialPort from this name only when no port object exists and the name
        /// is not empty. Close disposes the port and clears the field, so a changed name takes
        /// effect on the next Close and Open, not on a running connection.
        /// </summary>
        string _comPort = "COM1";

        /// <summary>
        /// Port name (read-only)
        /// </summary>
        public string PortName
        {
            get
            {
                return _comPort;
            }
        }

        /// <summary>
        /// Whether to do mifare polling at all.
        /// </summary>
        public bool MifarePolling
        {
            get
            {
                return _doMifarePolling;
            }
            set
            {
                // Loop reads this flag at every polling decision, so a change applies from the
                // next poll without reopening the port. While _card1356InFieldFirstActivity is
                // set, 13.56 MHz polls go on even with this flag off, until a poll finds no card.
                _doMifarePolling = value;
            }
        }

        /// <summary>
        /// Whether to do EM 125 khz polling.
        /// </summary>
        public bool EMPolling
        {
            get
            {
                return _doEMPolling;
            }
            set
            {
                // Loop reads this flag at every polling decision. While a 125 kHz card is reported
                // in the field, EM polls go on even with this flag off, until a poll sees the card
                // leave.
                _doEMPolling = value;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Card event.
        /// </summary>
        public event CardReadEventHandler OnCard;

        /// <summary>
        /// Do line restart event, when the connector has some problems.
        /// </summary>
        public event EventHandler DoLineRestart;

        /// <summary>
        /// Messages.
        /// </summary>
        public event MessageEventHandler OnMessage;

        /// <summary>
        /// Debug messages.
        /// </summary>
        public event MessageEventHandler OnDebugMessage;

        #endregion

        #endregion

        #region ILocalReader Members

        /// <summary>
        /// Proximity filter allowed flag.
        /// </summary>
        public bool ProxFilterAllowed
        {
            get { return true; }
        }

        /// <summary>
        /// Advanced filter settings, specific proximity filter for every crad type.
        /// </summary>
        [XmlSerializable]
        public Dictionary<CardTypes, ProxFilter> AdvancedFilters
        {
            get { return _advancedFilters; }
        }
        /// <summary>
        /// The dictionary is created once and exposed only through a getter, so callers fill it in
        /// place. Lookups use the grouped type from GetFilterCardType, for example MifareAny for
        /// MifareStandard4K, so an entry stored under a type that the grouping maps elsewhere is
        /// not found.
        /// </summary>
        Dictionary<CardTypes, ProxFilter> _advancedFilters = new Dictionary<CardTypes, ProxFilter>();

        /// <summary>
        /// Proximity filter.
        /// </summary>
        [XmlSerializable]
        public ProxFilter Filter
        {
            get { return _filter; }
            // Both constructors set this field. ConfigurationInfo reads _filter.ConfigurationInfo,
            // so assigning null here makes that property throw.
            set { _filter = value; }
        }

        #endregion

        #region ISettings Members

        /// <summary>
        /// Name.
        /// </summary>
        public string Text
        {
            get { return "REM181.USB"; }
        }

        /// <summary>
        /// Miniature.
        /// </summary>
        public Bitmap Miniature
        {
            get { return Properties.Resources.rem181usb_16x16; }
        }

        /// <summary>
        /// Setting control.
        /// </summary>
        public Control SettingControl
        {
            get
            {
                // The settings control is created on the first read and reused after that. It
                // receives this connector instance, so it works on the live settings.
                if (_settingControl == null)
                {
                    _settingControl = new REM181USBSettingControl(this);
                }
                return _settingControl;
            }
        }
        REM181USBSettingControl _settingControl;

        #endregion

        #region IComputerSuspension members

        /// <summary>
        /// Computer going hibernate or sleep (resume) routine
        /// </summary>
        /// <param name="GoingDown">True if computer is going hibernate or sleep</param>
        /// <param name="RunningAsService">Computer running as service</param>
        public void ComputerSuspension(bool GoingDown, bool RunningAsService)
        {
            if (GoingDown)
            {
                // A port that is already stopped is not closed again and is not reopened on
                // resume.
                if (!_stop && !_stopped)
                {
                    OnDebugMessage?.Invoke(this, "Performing automatic communication stop before power suspend");
                    // The flag records that this object itself stopped the port for the suspend.
                    // The resume branch therefore reopens only a connection that was running
                    // before the suspend, not one the application had already closed.
                    _startAfterResume = true;
                    Close();
                }
            }
            else
            {
                if (_startAfterResume)
                {
                    // Before reopening, the code waits 5 s when running as a service and 3 s
                    // otherwise, so the USB serial port can reappear after resume.
                    if (RunningAsService)
                    {
                        Thread.Sleep(5000);
                    }
                    else
                    {
                        Thread.Sleep(3000);
                    }
                    OnDebugMessage?.Invoke(this, "Performing automatic communication start after power resume");
                    // The flag is cleared before Open runs, so a repeated resume notice does not
                    // reopen again, and a failing Open is not retried from here.
                    _startAfterResume = false;
                    Open();
                }
            }
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Configuration info
        /// </summary>
        public string ConfigurationInfo
        {
            get
            {
                return "COMPort = " + _comPort + ", " + _filter.ConfigurationInfo;
            }
        }

        /// <summary>
        /// Restart requested member.
        /// </summary>
        public bool RestartRequested
        {
            get { return _restartRequested; }
            set { _restartRequested = value; }
        }
        #endregion

        #region Private stuff
        bool _startAfterResume = false;
        /// <summary>
        /// Holds the last 125 kHz card that was reported. Its type decides whether the removal beep
        /// is queued when that card leaves.
        /// </summary>
        CardEventArgs _lastCardInField = null;

        ProxFilter _filter;
        /// <summary>
        /// While this is true, Open, Loop's exception handler and the port error handler do not
        /// raise DoLineRestart. The response-timeout and unexpected-reply paths raise it regardless
        /// of this flag.
        /// </summary>
        bool _restartRequested;

        Thread _thread;
        /// <summary>
        /// Set by the receive handler on the serial event thread and cleared by Loop after
        /// OnDataReceived has processed the reply.
        /// </summary>
        bool _received;
        /// <summary>
        /// Set by Close to ask Loop to send the LED-off command and exit. Open and Close clear it
        /// again, so a later session starts without a pending stop.
        /// </summary>
        bool _stop;
        ApsSecurity.KeyAndIV _keyAndIV;
        /// <summary>
        /// Replaced by every SendCommand with the packet for the command just sent. The receive
        /// handler appends incoming bytes to it, and Loop reads its status and data.
        /// </summary>
        BasePacket _packet;
        /// <summary>
        /// Advanced both for each standard command sent and for each receive event, and passed with
        /// the session id when SendCommand builds a packet.
        /// </summary>
        uint _packetNo;
        /// <summary>
        /// Chosen at random when Open creates a port, and overwritten from byte 5 of a reply whose
        /// packet status is ErrorReceiving.
        /// </summary>
        byte _sessionId;
        /// <summary>
        /// Sector images built by WriteCFGCard, 64 bytes per sector starting with sector 1. The
        /// configuration write chain slices its blocks from here.
        /// </summary>
        byte[] _sendCfgBytesBuffer;
        /// <summary>
        /// The one command in flight. It doubles as a lock object, and several places replace the
        /// field while holding the lock of the instance being replaced.
        /// </summary>
        Command _currentCommand;
        byte _SAK;
        /// <summary>
        /// ATQA comes from the poll reply and SAK from the select reply.
        /// CardEventArgs.GetMifareIdentification combines the two to pick the reported card type.
        /// </summary>
        int _ATQA;

        /// <summary>
        /// Closed by the restart mechanism flag.
        /// </summary>
        public bool ClosedByRestartMechanism;

        /// <summary>
        /// Constructor.
        /// </summary>
        public REM181USBSerialConnector()
        {
            _filter = new ProxFilter();
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
        }

        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            OnDebugMessage?.Invoke(this, "Power mode change: " + e.Mode.ToString());
            switch (e.Mode)
            {
                case PowerModes.Resume:
                    ComputerSuspension(false, false);
                    break;
                case PowerModes.Suspend:
                    ComputerSuspension(true, false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// With no saved setting the beeper is Standard, because Standard is the first enum member
        /// and so the default value.
        /// </summary>
        BeepTypes _beeper;
        /// <summary>
        /// Beeping status.
        /// </summary>
        [XmlSerializable]
        public BeepTypes Beeper
        {
            get { return _beeper; }
            set { _beeper = value; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public REM181USBSerialConnector(string portName, ProxFilter filter, BeepTypes beeper)
        {
            // This constructor takes the port, filter and beeper from the caller. Unlike the
            // parameterless one it does not subscribe to power mode changes, so objects built this
            // way get no automatic stop and restart around suspend.
            this._beeper = beeper;
            _comPort = portName;
            _filter = filter;
        }

        /// <summary>
        /// Stays empty until the first factory data reply. It keeps its value across Close and
        /// Open, although Open clears the raw factory bytes.
        /// </summary>
        string _serialNumber = String.Empty;
        /// <summary>
        /// True serial number from device.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }
        }


        SerialPort _port;
        /// <summary>
        /// Evaluated once per process by looking for the Mono.Runtime type. It turns off the port
        /// setters that Mono lacks and makes Loop read incoming bytes itself.
        /// </summary>
        static readonly bool _isMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Open communication routine.
        /// </summary>
        public void Open()
        {
            try
            {
                // _stopped starts true, so the first Open skips this. A later Open on a running
                // connection closes it first, which costs Close's fixed 500 ms wait.
                if (!_stopped)
                {
                    Close();
                }
                // Assigning through _status raises StatusChanged for each real change, here
                // Opening and then Opened at the end.
                _status = Communication.CommunicationStatus.Opening;
                _stop = false;
                _stopped = false;

                // Commands left over from the previous session are dropped before the new thread
                // starts, so stale card steps are not replayed on the new connection.
                lock (_stack)
                {
                    _stack.Clear();
                }

                // A new port is created only when none exists. An existing port is reopened with
                // its handlers attached again, because Close removes them.
                if (_port == null && _comPort != String.Empty)
                {
                    // The session id is a random byte chosen per new port. The device can later
                    // replace it through an error reply in the loop.
                    byte[] buffer = new byte[1];
                    Random r = new Random();
                    r.NextBytes(buffer);
                    _sessionId = buffer[0];

                    // The port parameters are fixed in code and are not part of the XML settings.
                    // Only the port name comes from configuration.
                    _port = new SerialPort(_comPort, 115200, Parity.None, 8, StopBits.One);
                    _port.Handshake = Handshake.None;
                    // Mono does not implement these setters.
                    if (!_isMono)
                    {
                        _port.ReceivedBytesThreshold = 1;
                        _port.DiscardNull = false;
                        _port.ParityReplace = 0;
                    }
                    _port.DataReceived += _port_DataReceived;
                    _port.ErrorReceived += _port_ErrorReceived;
                    _port.Open();
                    // The stream's finalizer is suppressed while the port is open, so it cannot
                    // run against an open or unplugged port. Close re-registers it before closing.
                    GC.SuppressFinalize(_port.BaseStream);
                }
                else
                {
                    if (_port != null)
                    {
                        // The port object is the lock that SendCommand and Close also take, so
                        // reopening cannot overlap a write or a close on the same port.
                        lock (_port)
                        {
                            if (!_port.IsOpen)
                            {
                                _port.DataReceived += _port_DataReceived;
                                _port.ErrorReceived += _port_ErrorReceived;
                                _port.Open();
                                GC.SuppressFinalize(_port.BaseStream);
                            }
                        }
                    }
                }
                // Loop tests _thread.IsAlive on each pass, so the field has to be assigned before
                // Start, as it is here.
                _thread = new Thread(Loop);
                _thread.Name = "TF.IDMicroServer.REM181USBThread";
                _thread.Start();

                // Device information is cleared so the combined info message fires only after all
                // three reads below answer in this session.
                _factoryData = null;
                _firmwareInformation = null;
                _licenseData = null;

                // Both restart counters start again from zero for each session.
                _DifferentCommandResponsesInRow = 0;
                _timeoutsInRow = 0;

                // These commands are queued in order and processed one at a time after the loop
                // has started, so the reader is reset and initialised before the first poll.
                ResetMifareReader();
                InitializeMifareReader();
                PrepareMifarePolling();

                // Colour 0x02 is also what Loop queues when there is nothing to poll and what the
                // removal paths restore. Card detection and operation results queue 0x03, and
                // operation requests queue 0x01.
                Shine(0x02);

                // Opened is reported as soon as the commands are queued, before the device has
                // answered any of them.
                _status = Communication.CommunicationStatus.Opened;
                // Polls join the queue only when it reads empty, so they do not interleave with
                // commands already waiting there.
                _doPolling = true;

                ReadFactoryData();
                ReadFirmwareInformation();
                ReadLicenseData();
            }
            catch (Exception e)
            {
                // Any failure, such as a port that cannot be opened, is logged and may raise
                // DoLineRestart. It is then rethrown, so the caller sees the original exception.
                OnDebugMessage?.Invoke(this, e.Message);
                if (DoLineRestart != null && !_restartRequested)
                {
                    DoLineRestart(this, EventArgs.Empty);
                }
                throw;
            }
        }

        /// <summary>
        /// Close communication routine.
        /// </summary>
        public void Close()
        {
            // _stopped is forced false while closing, so CommunicationOpened keeps reporting true
            // until the finally block finishes.
            _stop = true;
            _stopped = false;
            // Closing is raised through StatusChanged before the wait, and Closed only once the
            // finally block runs.
            _status = Communication.CommunicationStatus.Closing;

            try
            {
                // This waits a fixed 500 ms without checking the thread, so the loop can see _stop
                // and send the LED-off command.
                DateTime waitUntil = DateTime.Now.AddMilliseconds(_waitForThreadClose);
                while (DateTime.Now < waitUntil)
                {
                    Thread.Sleep(30);
                }
                if (_port != null)
                {
                    lock (_port)
                    {
                        // Errors from closing a port that has vanished are swallowed. The finally
                        // clears _port either way, so the next Open creates a fresh SerialPort and
                        // a new session id, provided the port name is set.
                        try
                        {
                            if (_port.IsOpen) GC.ReRegisterForFinalize(_port.BaseStream);
                            _port.Close();
                            _port.DataReceived -= _port_DataReceived;
                            _port.ErrorReceived -= _port_ErrorReceived;
                            _port.Dispose();
                        }
                        catch
                        {
                        }
                        finally
                        {
                            _port = null;
                        }
                    }
                }
                // _stop is cleared before the abort so a later Open does not inherit the stop
                // request. With _stopped just set false, the abort below runs whenever _thread is
                // still set. Loop clears _thread itself when it leaves through the _stop branch,
                // and then nothing is aborted.
                _stop = false;
                _stopped = false;
                if (!_stopped && _thread != null)
                {
                    lock (_thread)
                    {
                        // Thread.Abort is used because the loop may still be sleeping or waiting.
                        // The ThreadAbortException is reset in both the loop and here.
                        _thread.Abort();
                        _thread = null;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // When _thread is the calling thread itself, Abort raises ThreadAbortException
                // here. ResetAbort cancels it, so the finally block runs and Close returns
                // normally.
                Thread.ResetAbort();
            }
            catch (Exception e)
            {
                // This log stamp uses hh, a 12-hour hour field, unlike the HH used for the reply
                // dump in OnDataReceived.
                OnDebugMessage?.Invoke(this, DateTime.Now.ToString("hh:mm:ss,fff") + " - " + e.Message);
            }
            finally
            {
                // Whatever path was taken above, the connector ends Closed, with no thread
                // recorded and _stopped true.
                _stopped = true;
                _thread = null;
                _status = Communication.CommunicationStatus.Closed;

                // The in-field flags are cleared directly so the next Open starts with no card
                // assumed. Setting the 125 kHz flag can still raise its change event.
                _card125InFieldValue = false;

                _card1356InFieldFirstActivity = false;

                _card1356InFieldForSignaling = false;
                // Writing the backing field instead of _card1356InFieldForReporting raises no
                // MifareStatusChange and leaves _apsKeyInField as it was.
                _card1356InFieldValue = false;
            }
        }

        /// <summary>
        /// Runs on the port's event thread. DoLineRestart comes first, unless a restart is already
        /// requested, then the log entry and the ErrorReceived event. The port itself stays open
        /// here.
        /// </summary>
        private void _port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            if (DoLineRestart != null && !_restartRequested) DoLineRestart(this, EventArgs.Empty);
            OnDebugMessage?.Invoke(this, "ERROR RECEIVED: " + e.ToString());
            OnErrorReceived(e);
        }

        /// <summary>
        /// Runs on the port's event thread, or from Loop under Mono with null event arguments,
        /// which this handler never reads. It reads every byte waiting at that moment, appends them
        /// to the packet of the last sent command and sets _received. A reply split over several
        /// events is therefore appended piece by piece to the same packet.
        /// </summary>
        private void _port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                int bytes = _port.BytesToRead;
                if (bytes > 0)
                {
                    byte[] buffer = new byte[bytes];
                    _port.Read(buffer, 0, buffer.Length);
                    // The counter is shared with SendCommand, so receive events also advance the
                    // number the next command is sent with.
                    _packetNo++;
                    // Before the first SendCommand _packet is null, so bytes arriving then raise
                    // an exception that the catch below logs. Those bytes have already been taken
                    // from the port and are not seen again.
                    _packet.AddRxBytes(buffer);

                    if (_packet is ApsPointToPointPacket)
                    {
                        _received = true;
                    }
                    else
                    {
                        // Only point-to-point packets are expected here. For any other type the
                        // bytes stay appended but _received is not set, and the exception is only
                        // logged.
                        throw new Exception(String.Format("Internal error: _packet is {0}", _packet.GetType().Name));
                    }
                }
            }
            catch (Exception ex)
            {
                OnDebugMessage?.Invoke(this, "RX EXCEPTION: " + ex.Message);
            }
        }

        /// <summary>
        /// Each holds the data bytes of one information reply, sized by its handler: 12 bytes of
        /// factory data and 6 bytes each of firmware information and license data.
        /// </summary>
        private byte[] _factoryData = null;
        private byte[] _firmwareInformation = null;
        private byte[] _licenseData = null;
        /// <summary>
        /// Records which poll Loop queued last, so the next choice can alternate. None marks a
        /// cycle in which only the idle LED colour was queued.
        /// </summary>
        private enum PollingType
        {
            None,
            EM,
            Mifare
        }
        private PollingType _lastPollingType = PollingType.None;
        private bool _readyForMifarePolling = false;
        private byte _sectorNo = 0;
        private byte _blockNo = 0;
        /// <summary>
        /// During multi-block operations this is the block within the current sector, 0 to 3. The
        /// reply handlers advance it after each block and, when it reaches 4, either finish or move
        /// to the next sector with phase 0.
        /// </summary>
        private byte _phase = 0;
        /// <summary>
        /// Key used by the operation in progress. The fallback paths can swap it for the transport
        /// key while the operation is still running.
        /// </summary>
        private byte[] _keyA = new byte[0];
        /// <summary>
        /// Keeps the UID lowest byte first, the reverse of the order the card reports, in an 8-byte
        /// buffer so BitConverter.ToUInt64 can read it. Upper bytes the UID does not use are zero.
        /// </summary>
        private byte[] _uid = new byte[8];
        private byte[] _data = new byte[0];
        private static readonly byte[] _MifareSecuredKeyAForTesting = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// Written into trailers by the release and erase paths, and tried as the fallback key when
        /// authenticating or writing key data fails.
        /// </summary>
        private static readonly byte[] _MifareTransportKeyA = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        private const byte _MifareSecuredSectorNumberForTesting = 1;
        /// <summary>
        /// Set to ShortUID, LongUID or LongUID4K when a serial number read completes, and back to
        /// None when a 13.56 MHz poll finds no card.
        /// </summary>
        private Communication.CardType _cardType = Communication.CardType.None;
        /// <summary>
        /// Tells the erase chain what the header of the current sector said. Unknown means that
        /// header has not been read yet and must be read before the sector is overwritten.
        /// </summary>
        private enum EraseCFGCardPhase
        {
            Unknown,
            DataEndsInThisSector,
            DataContinueInNextSector
        }
        private EraseCFGCardPhase _eraseCFGCardPhase = EraseCFGCardPhase.Unknown;
        /// <summary>
        /// _action decides how each reply in the select, authenticate, read and write chain
        /// continues. ReadSN is the idle value that Halt restores. The public request methods set
        /// the others, and the retry paths switch the fixed-key key-data actions to their
        /// TransportKey variants.
        /// </summary>
        private enum MifareAction
        {
            ReadSN,
            ReadFromSector,
            WriteToSector,

            WriteAPSKeyDataOpen,
            CheckAPSKeyDataOpen,
            ReleaseAPSKeyOpen,

            WriteToSectorAPSKeyFlag,
            ReadFromSectorAPSKeyFlag,

            ReleaseAPSKey,
            CheckAPSKeyData,
            WriteAPSKeyData,

            ReleaseAPSKeyTransportKey,
            WriteAPSKeyDataTransportKey,
            WriteCFGCard,
            EraseCFGCard
        }
        private MifareAction _action = MifareAction.ReadSN;
        /// <summary>
        /// Backing field of the 125 kHz presence. The EM polling reply sets and clears it through
        /// _card125InFieldValue, so that Card125kHzStatusChange fires on each change.
        /// </summary>
        private bool _card125InField = false;

        /// <summary>
        /// Card 125 kHz in field
        /// </summary>
        public bool Card125kHzInField
        {
            get
            {
                return _card125InField;
            }
        }

        /// <summary>
        /// Card 125 kHz in field state with change reporting
        /// </summary>
        private bool _card125InFieldValue
        {
            get
            {
                return _card125InField;
            }
            set
            {
                // The change event fires only on an actual change, never for a repeated value.
                if (_card125InField != value)
                {
                    _card125InField = value;
                    Card125kHzStatusChange?.Invoke(this, value);
                }
            }
        }
        /// <summary>
        /// Set when a 13.56 MHz poll finds a card. While it is set, Loop polls only for 13.56 MHz
        /// cards, and a poll that finds none clears it.
        /// </summary>
        private bool _card1356InFieldFirstActivity = false;
        /// <summary>
        /// Set on the first successful serial number reply after a card appears, where the LED and
        /// insertion beep are also queued. The public card operations refuse to start without it,
        /// and removal or Close clears it.
        /// </summary>
        private bool _card1356InFieldForSignaling = false;
        /// <summary>
        /// Backing field of _card1356InFieldForReporting. It turns true only after a short-UID card
        /// has been selected for ReadSN, or when a long-UID card answers its first cascade level.
        /// </summary>
        private bool _card1356InFieldValue = false;
        /// <summary>
        /// Card 13.56 MHz in field state with change reporting
        /// </summary>
        private bool _card1356InFieldForReporting
        {
            get
            {
                return _card1356InFieldValue;
            }
            set
            {
                if (value != _card1356InFieldValue)
                {
                    // When the 13.56 MHz card leaves the field, the key flag is cleared together
                    // with it.
                    if (!value)
                    {
                        _apsKeyInField = false;
                    }
                    _card1356InFieldValue = value;
                    MifareStatusChange?.Invoke(this, _card1356InFieldValue);
                }
            }
        }

        /// <summary>
        /// Card 13.56 MHz in field
        /// </summary>
        public bool Card1356MHzInField
        {
            get
            {
                return _card1356InFieldForReporting;
            }
        }
        
        private bool _apsKeyInField = false;

        /// <summary>
        /// APS key in field
        /// </summary>
        public bool APSKeyInField
        {
            get
            {
                return _apsKeyInField;
            }
        }

        /// <summary>
        /// Card in field
        /// </summary>
        public bool CardInField
        {
            get
            {
                // True while either band reports a card. The 13.56 MHz part uses the reporting
                // flag, which turns true only after the serial number read, later than the first
                // poll that saw the card.
                return _card1356InFieldForReporting || _card125InField;
            }
        }

        /// <summary>
        /// Mifare card info
        /// </summary>
        public byte[] MifareInFieldCode
        {
            get
            {
                // Returns the internal array itself, lowest UID byte first, as left by the last
                // serial number read.
                return _uid;
            }
        }

        /// <summary>
        /// Queues three commands. Only the reply to the last one, RequestMifareSN, is examined, and
        /// the two preparation replies are accepted without checks. Clearing the ready flag makes
        /// the next 13.56 MHz poll queue its register setup again.
        /// </summary>
        private void RequestMifareSN()
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'C', new byte[] { 0x80, 0x01, 0x01, 0x04, 0x08, 0x08, 0x0E, 0x80, 0x13, 0x80, 0x12, 0x80 }, Command.Type.RequestMifareSNPrep1));
                _stack.Enqueue(new Command((byte)'W', new byte[] { 0x80, 0x01, 0x01, 0x01, 0x0D, 0x00 }, Command.Type.RequestMifareSNPrep2));
                // In the 'T' commands of this class the first byte equals the number of bytes
                // after the second one: 2 here, 7 for the select commands, 12 for authentication
                // and 16 for a data write.
                _stack.Enqueue(new Command((byte)'T', new byte[] { 0x02, 0x0C, 0x93, 0x20 }, Command.Type.RequestMifareSN));
            }
            _readyForMifarePolling = false;
        }

        /// <summary>
        /// data is the poll reply without its first byte, so data[5] to data[9] are reply bytes 6
        /// to 10: the four UID bytes and the byte after them. The caller's check that the reply has
        /// more than 10 bytes keeps data[9] in range.
        /// </summary>
        private void RequestSelect(byte[] data)
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'C', new byte[] { 0x80, 0x01, 0x01, 0x01, 0x08, 0x08 }, Command.Type.SelectTagPrep1));
                _stack.Enqueue(new Command((byte)'S', new byte[] { 0x80, 0x01, 0x01, 0x02, 0x13, 0x80, 0x12, 0x80 }, Command.Type.SelectTagPrep2));
                _stack.Enqueue(new Command((byte)'T', new byte[] { 0x07, 0x0C, 0x93, 0x70, data[5], data[6], data[7], data[8], data[9] }, Command.Type.SelectTag));
            }
            _readyForMifarePolling = false;
        }

        /// <summary>
        /// The same three-step select for the second cascade level. Its reply is handled as
        /// SelectTag2, and data comes from the RequestMifareLongSN reply, offset the same way.
        /// </summary>
        private void RequestSelect2(byte[] data)
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'C', new byte[] { 0x80, 0x01, 0x01, 0x01, 0x08, 0x08 }, Command.Type.SelectTagPrep1));
                _stack.Enqueue(new Command((byte)'S', new byte[] { 0x80, 0x01, 0x01, 0x02, 0x13, 0x80, 0x12, 0x80 }, Command.Type.SelectTagPrep2));
                _stack.Enqueue(new Command((byte)'T', new byte[] { 0x07, 0x0C, 0x95, 0x70, data[5], data[6], data[7], data[8], data[9] }, Command.Type.SelectTag2));
            }
            _readyForMifarePolling = false;
        }

        /// <summary>
        /// Write to selected mifare sector
        /// </summary>
        /// <param name="sector">Sector number</param>
        /// <param name="block">Block number</param>
        /// <param name="keyA">Key A</param>
        /// <param name="data">Data</param>
        /// <param name="APSKeyFlag">APS Key Flag</param>
        public void WriteToSector(byte sector, byte block, byte[] keyA, byte[] data, bool APSKeyFlag)
        {
            // Requests only record parameters and the action. The polling loop performs them on
            // the next Mifare detection, so a card must already be in the field.
            if (!_card1356InFieldForSignaling)
            {
                OnDebugMessage?.Invoke(this, "No Mifare card in field");
                return;
            }
            if (keyA.Length != 6)
            {
                OnDebugMessage?.Invoke(this, "Invalid Key A length");
                return;
            }
            if (sector > 15)
            {
                OnDebugMessage?.Invoke(this, "Invalid sector number, Mifare Classic 1k has 16 sectors");
                return;
            }
            if (block > 3)
            {
                OnDebugMessage?.Invoke(this, "Invalid block number, each sector has 4 blocks");
                return;
            }
            // The key and data arrays are kept by reference, so changing them before the chain
            // runs changes what is authenticated and written. data is not length-checked here.
            _keyA = keyA;
            _sectorNo = sector;
            _blockNo = block;
            _data = data;

            if (APSKeyFlag)
            {
                _action = MifareAction.WriteToSectorAPSKeyFlag;
            }
            else
            {
                _action = MifareAction.WriteToSector;
            }
        }

        private void Halt()
        {
            // Halt is how the reply handlers end a card chain, on success and on failure. The halt
            // commands are queued behind anything already waiting, and although _doPolling is set
            // at once below, Loop adds a poll only after the queue has drained.
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'C', new byte[] { 0x80, 0x01, 0x01, 0x01, 0x08, 0x08 }, Command.Type.HaltPrep1));
                _stack.Enqueue(new Command((byte)'S', new byte[] { 0x80, 0x01, 0x01, 0x02, 0x12, 0x80, 0x13, 0x80 }, Command.Type.HaltPrep2));
                _stack.Enqueue(new Command((byte)'T', new byte[] { 0x02, 0x0C, 0x50, 0x00 }, Command.Type.Halt));
            }
            _readyForMifarePolling = false;

            // Halt puts polling back on and returns to plain serial number reading, ending
            // whatever operation was in progress.
            _doPolling = true;
            _action = MifareAction.ReadSN;
        }

        private void InitializeMifareReader()
        {
            lock (_stack)
            {
                // Open queues this after the reset. In the 'C', 'S' and 'W' commands of this class
                // the fourth byte equals the number of byte pairs that follow it, 13 here.
                _stack.Enqueue(new Command((byte)'W', new byte[] { 0x80, 0x01, 0x01, 0x0D, 0x2A, 0x8D, 0x2B, 0x3E, 0x2D, 0x3C, 0x2C, 0x00, 0x14, 0x8D, 0x01, 0x00, 0x0C, 0x10, 0x15, 0x40, 0x18, 0x55, 0x19, 0x4D, 0x26, 0x48, 0x27, 0xF4, 0x14, 0x83 }, Command.Type.InitMifareReader));
            }
        }

        /// <summary>
        /// Beep when the card is inserted in the field
        /// </summary>
        public void CardInsertedInFieldBeep()
        {
            if (_beeper == BeepTypes.Silent)
            {
                return;
            }
            else
            if (_beeper == BeepTypes.Minimal)
            {
                lock (_stack)
                {
                    _stack.Enqueue(new Command((byte)'B', new byte[] { 0x02, 0x16, 0x00 }, Command.Type.Beep));
                }
            }
            else
            if (_beeper == BeepTypes.Standard)
            {
                lock (_stack)
                {
                    _stack.Enqueue(new Command((byte)'B', new byte[] { 0x04, 0x02, 0x04, 0x16, 0x00 }, Command.Type.Beep));
                }
            }
        }

        /// <summary>
        /// Queues its beep whatever the Beeper setting is.
        /// </summary>
        public void TestingBeep()
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'B', new byte[] { 0x02, 0x01, 0x00 }, Command.Type.Beep));
            }
        }

        /// <summary>
        /// Beep when the card is removed from the field
        /// </summary>
        public void CardRemovedFromFieldBeep()
        {
            // Only the Standard setting beeps on removal. Minimal and Silent queue nothing here.
            if (_beeper == BeepTypes.Standard)
            {
                lock (_stack)
                {
                    _stack.Enqueue(new Command((byte)'B', new byte[] { 0x04, 0x06, 0x04, 0x12, 0x00 }, Command.Type.Beep));
                }
            }
        }

        /// <summary>
        /// Beep when writing to mifare card
        /// </summary>
        public void WritingBeep()
        {
            if (_beeper == BeepTypes.Silent)
            {
                return;
            }
            else
            if (_beeper == BeepTypes.Minimal)
            {
                lock (_stack)
                {
                    _stack.Enqueue(new Command((byte)'B', new byte[] { 0x02, 0x16, 0x00 }, Command.Type.Beep));
                }
            }
            else
            if (_beeper == BeepTypes.Standard)
            {
                lock (_stack)
                {
                    _stack.Enqueue(new Command((byte)'B', new byte[] { 0x06, 0x02, 0x04, 0x06, 0x07, 0x19, 0x00 }, Command.Type.Beep));
                }
            }
        }

        /// <summary>
        /// Beep when checking to mifare card
        /// </summary>
        public void CheckingBeep()
        {
            // For each Beeper setting this queues the same pattern as WritingBeep.
            if (_beeper == BeepTypes.Silent)
            {
                return;
            }
            else
            if (_beeper == BeepTypes.Minimal)
            {
                lock (_stack)
                {
                    _stack.Enqueue(new Command((byte)'B', new byte[] { 0x02, 0x16, 0x00 }, Command.Type.Beep));
                }
            }
            else
            if (_beeper == BeepTypes.Standard)
            {
                lock (_stack)
                {
                    _stack.Enqueue(new Command((byte)'B', new byte[] { 0x06, 0x02, 0x04, 0x06, 0x07, 0x19, 0x00 }, Command.Type.Beep));
                }
            }
        }

        /// <summary>
        /// Beep Zlobny program
        /// </summary>
        public void TrojBeep()
        {
            // Queued regardless of the Beeper setting. As in every beep payload in this class, the
            // first byte equals the number of bytes after it, 20 here; keep the two equal if a
            // pattern is changed.
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'B',
                    new byte[] {
                        0x14,
                        0x11, 0x00,
                        0x13, 0x00,
                        0x15, 0x00,
                        0x16, 0x00,
                        0x18, 0x50,
                        0x90, 0x90, 0x90, 0x90, 0x90, 0x90, 0x90, 0x90,
                        0x95, 0x00},
                    Command.Type.Beep));
            }
        }

        /// <summary>
        /// Beep configuration mode
        /// </summary>
        public void KonfiguracniRezim()
        {
            // Like the other named patterns below, this ignores the Beeper setting. Ten bytes
            // follow the count byte.
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'B',
                    new byte[] {
                        0x0A,
                        0x11, 0x00,
                        0x13, 0x00,
                        0x15, 0x00,
                        0x16, 0x00,
                        0x18, 0x00},
                    Command.Type.Beep));
            }
        }

        /// <summary>
        /// Beep exit configuration mode
        /// </summary>
        public void KonfiguracniRezimKonec()
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'B',
                    new byte[] {
                        0x02,
                        0x95, 0x00},
                    Command.Type.Beep));
            }
        }

        /// <summary>
        /// Beep standard Card
        /// </summary>
        public void StandardniKarta()
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'B',
                    new byte[] {
                        0x02,
                        0x35, 0x00},
                    Command.Type.Beep));
            }
        }

        /// <summary> 
        /// Beep unknown Card
        /// </summary>
        public void Neznama()
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'B',
                    new byte[] {
                        0x04,
                        0x16, 0x15, 0x14, 0x00},
                    Command.Type.Beep));
            }
        }

        /// <summary>
        /// Beep permanent unlock
        /// </summary>
        public void TrvaleUvlonit()
        {
            _stack.Enqueue(new Command((byte)'B',
                new byte[] {
                        0x06,
                        0x11, 0x13, 0x15, 0x16, 0x18, 0x00},
                Command.Type.Beep));
        }

        /// <summary>
        /// Beep end of permanent unlock
        /// </summary>
        public void TrvaleUkoncit()
        {
            // The same five bytes as TrvaleUvlonit in reverse order, followed by 0x00.
            _stack.Enqueue(new Command((byte)'B',
                new byte[] {
                        0x06,
                        0x18, 0x16, 0x15, 0x13, 0x11, 0x00},
                Command.Type.Beep));
        }

        public void CardAndBatteryLow()
        {
            _stack.Enqueue(new Command((byte)'B',
                new byte[] {
                        0x09,
                        0x35, 0x90, 0x90, 0x28, 0x21, 0x50, 0x28, 0x21, 0x00},
                Command.Type.Beep));
        }


        /// <summary>
        /// Beep successful config. update
        /// </summary>
        public void KonfiguracniKartaSuccess()
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'B',
                    new byte[] {
                        0x03,
                        0x21, 0x26, 0x00},
                    Command.Type.Beep));
            }
        }

        /// <summary>
        /// Beep failed config. update
        /// </summary>
        public void KonfiguracniKartaFail()
        {
            // The two bytes of KonfiguracniKartaSuccess in swapped order.
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'B',
                    new byte[] {
                        0x03,
                        0x26, 0x21, 0x00},
                    Command.Type.Beep));
            }
        }

        /// <summary>
        /// A six-byte group repeated three times, 18 bytes in all, the count the first byte states.
        /// </summary>
        public void Alarm()
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'B',
                    new byte[] {
                        0x12,
                        0x1C, 0x11, 0x1C, 0x11, 0x90, 0x10, 0x1C, 0x11, 0x1C, 0x11, 0x90, 0x10, 0x1C, 0x11, 0x1C, 0x11, 0x90, 0x10},
                    Command.Type.Beep));
            }
        }

        /// <summary>
        /// Change LED color
        /// </summary>
        /// <param name="color">Color code</param>
        public void Shine(byte color)
        {
            lock (_stack)
            {
                // LED changes wait their turn in the queue, so the colour changes only when Loop
                // reaches this command.
                _stack.Enqueue(new Command((byte)'L', new byte[] { color }, Command.Type.LEDChange));
            }
        }

        /// <summary>
        /// Flash the LED for a while
        /// </summary>
        public void LEDFlashTest()
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'F', new byte[] { 0x02, 0x92, 0x93 }, Command.Type.LEDChange));
            }
        }

        /// <summary>
        /// Close shining
        /// </summary>
        /// <returns>Request command</returns>
        internal Command CloseShine()
        {
            // Not queued. Loop sends it directly as the last command when stopping, after the
            // queue has been cleared.
            return new Command((byte)'L', new byte[] { 0x01 }, Command.Type.LEDChange);
        }

        /// <summary>
        /// Perform event comm error received
        /// </summary>
        /// <param name="e">Event arg params to be sent</param>
        private void OnErrorReceived(SerialErrorReceivedEventArgs e)
        {
            // Raised on the port's event thread, from the error handler.
            if (ErrorReceived != null) ErrorReceived(this, e);
        }

        private void Loop()
        {
            try
            {
                // The loop handles at most one reply and one send per pass, then sleeps
                // _loopDelay, 5 ms. Commands run strictly one at a time from the queue.
                while (_thread.IsAlive)
                {
                    // On stop, pending commands are dropped and only the LED-off command is sent
                    // before the loop exits. Close waits 500 ms to give the loop time for this.
                    if (_stop)
                    {
                        lock (_stack)
                        {
                            _stack.Clear();
                        }
                        if (_currentCommand == null)
                        {
                            // With no current command there is no object to lock, so the field is
                            // replaced directly. Otherwise the old command's lock is held while it
                            // is swapped.
                            _currentCommand = CloseShine();
                        }
                        else
                        {
                            lock (_currentCommand)
                            {
                                _currentCommand = CloseShine();
                            }
                        }
                        // The LED-off command is sent without waiting for a reply, and the loop
                        // exits right after, so its reply is never handled.
                        lock (_currentCommand)
                        {
                            SendCommand(_currentCommand);
                            _currentCommand.CommandSent();
                        }
                        break;
                    }
                    _stopped = false;
                    // Mono raises no DataReceived, so the loop reads what has arrived.
                    if (_isMono && _port != null && _port.IsOpen && _port.BytesToRead > 0) _port_DataReceived(_port, null);
                    if (_received)
                    {
                        // After a receive error, the session id is taken from byte 5 of the
                        // device's reply and the same command is sent again.
                        if (_packet.Status == BasePacket.PacketStatus.ErrorReceiving)
                        {
                            _sessionId = _packet.RxBuffer[5];
                            lock (_currentCommand)
                            {
                                SendCommand(_currentCommand);
                                _currentCommand.CommandSent();
                            }
                            Thread.Sleep(_loopDelay);
                            // _received is left set, so the next pass looks at _packet again,
                            // which the resend has just replaced.
                            continue;
                        }
                        // Replies are handled on this thread, so the chain state is advanced here,
                        // while the public request methods set _action and its parameters from the
                        // caller's thread.
                        OnDataReceived();
                        _received = false;
                    }
                    // A new command is dequeued only when none is in flight. OnDataReceived clears
                    // _currentCommand when a reply completes or rejects it.
                    if (_currentCommand == null)
                    {
                        lock (_stack)
                        {
                            if (_stack.Count > 0)
                            {
                                _currentCommand = _stack.Dequeue();
                            }
                        }
                    }
                    if (_currentCommand != null)
                    {
                        if (_currentCommand.CommandStatus == Command.Status.Sent)
                        {
                            // A sent command with no reply after 1500 ms is reset and resent. On
                            // the second timeout in a row, a line restart is raised instead of a
                            // resend.
                            if ((DateTime.Now - _currentCommand.SentOn).TotalMilliseconds > _responseTimeout)
                            {
                                lock (_currentCommand)
                                {
                                    OnDebugMessage?.Invoke(this, "Response timed out");
                                    if (ResponseTimeout != null) ResponseTimeout(this);
                                    // Each timeout sets the status to Errors. The next reply that
                                    // matches its command sets it back to Opened.
                                    _status = Communication.CommunicationStatus.Errors;
                                    // Only Open and the restart branch below clear this counter;
                                    // replies do not. With the limit of 2, the first timeout
                                    // resets and resends, and the second raises DoLineRestart
                                    // without a reset. If the line is not restarted, the next pass
                                    // times out again at once, counts 1 and resends.
                                    _timeoutsInRow++;
                                    if (_timeoutsInRow >= _maxTimeoutsInRowForRestart)
                                    {
                                        OnDebugMessage?.Invoke(this, "Restarting communication...");
                                        _timeoutsInRow = 0;
                                        DoLineRestart?.Invoke(this, EventArgs.Empty);
                                    }
                                    else
                                    {
                                        _currentCommand.CommandReset();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The command is sent and CommandSent is called. On later passes the
                            // branch above handles it once its status reads Sent.
                            lock (_currentCommand)
                            {
                                SendCommand(_currentCommand);
                                _currentCommand.CommandSent();
                            }
                        }
                    }
                    // Polling stays off from the poll that found a card until Halt, so no poll is
                    // added while a chain waits for a reply with the queue empty.
                    if (_doPolling)
                    {
                        // Polls are queued at most every 50 ms and only when the queue is empty,
                        // so card operations already queued finish before the next poll.
                        if (_pollingInterval < (DateTime.Now - _pollingDT).TotalMilliseconds)
                        {
                            if (_stack.Count == 0)
                            {
                                // The in-field flags are tested before the alternation, so a card
                                // that is present keeps its own band polled.
                                PollingType polType = PollingType.None;
                                // While a 125 kHz card is present, only EM polling runs so its
                                // removal is noticed. While a Mifare card is active, only Mifare
                                // polling runs.
                                if (_card125InFieldValue)
                                {
                                    polType = PollingType.EM;
                                }
                                else
                                if (_card1356InFieldFirstActivity)
                                {
                                    polType = PollingType.Mifare;
                                }
                                else
                                {
                                    // Otherwise the two poll types take turns. After a Mifare poll
                                    // the next is EM, and after EM the next is Mifare. With one
                                    // type disabled, the remaining one repeats, except after
                                    // Mifare, which then yields None.
                                    if (_lastPollingType == PollingType.Mifare)
                                    {
                                        if (_doEMPolling)
                                        {
                                            polType = PollingType.EM;
                                        }
                                        else
                                        if (_doMifarePolling)
                                        {
                                            polType = PollingType.None;
                                        }
                                        else
                                        {
                                            polType = PollingType.None;
                                        }
                                    }
                                    else
                                    if (_lastPollingType == PollingType.EM)
                                    {
                                        if (_doMifarePolling)
                                        {
                                            polType = PollingType.Mifare;
                                        }
                                        else
                                        if (_doEMPolling)
                                        {
                                            polType = PollingType.EM;
                                        }
                                        else
                                        {
                                            polType = PollingType.None;
                                        }
                                    }
                                    else
                                    if (_lastPollingType == PollingType.None)
                                    {
                                        if (_doEMPolling)
                                        {
                                            polType = PollingType.EM;
                                        }
                                        else
                                        if (_doMifarePolling)
                                        {
                                            polType = PollingType.Mifare;
                                        }
                                        else
                                        {
                                            polType = PollingType.None;
                                        }
                                    }
                                }
                                switch (polType)
                                {
                                    case PollingType.Mifare:
                                        // The register setup is queued again only when another
                                        // sequence has changed the reader registers since the last
                                        // Mifare poll.
                                        if (!_readyForMifarePolling)
                                        {
                                            PrepareMifarePolling();
                                        }
                                        lock (_stack)
                                        {
                                            _stack.Enqueue(Command.MifarePolling());
                                        }
                                        break;
                                    case PollingType.EM:
                                        lock (_stack)
                                        {
                                            _stack.Enqueue(Command.EMPolling());
                                        }
                                        break;
                                    case PollingType.None:
                                        // With nothing to poll, only the idle LED colour is
                                        // queued. The None branch also applies when Mifare is the
                                        // only enabled type and the previous poll was Mifare, so
                                        // that type then runs every other cycle.
                                        Shine(0x02);
                                        break;
                                    default:
                                        break;
                                }
                                // The None choice is stored too. Traced: with both bands on and no
                                // card the polls run EM, Mifare, EM, Mifare. With only 13.56 MHz
                                // on they run Mifare, None, Mifare, None. With only 125 kHz on,
                                // every poll is EM.
                                _lastPollingType = polType;
                                _pollingDT = DateTime.Now;
                            }
                        }
                    }
                    // The 5 ms sleep bounds how quickly the loop reacts to replies and to _stop.
                    Thread.Sleep(_loopDelay);
                }
                // Reached after the _stop branch breaks out. Clearing _thread here means Close
                // finds no thread to abort.
                _stopped = true;
                _thread = null;
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception e)
            {
                // Any other exception ends the loop for good while _stopped stays false and
                // _thread stays set, so CommunicationOpened still reports true. DoLineRestart is
                // the only signal raised, and only when no restart is already requested.
                OnDebugMessage?.Invoke(this, DateTime.Now.ToString("hh:mm:ss,fff") + " - " + e.Message);
                if (DoLineRestart != null && !_restartRequested)
                {
                    DoLineRestart(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Set from the first UID byte of each RequestMifareSN reply. The SelectTag handler reads
        /// it to choose between finishing the read and starting the second cascade level.
        /// </summary>
        private bool _shortSN = true;

        /// <summary>
        /// Prepare Mifare to polling for 1s
        /// </summary>
        public void PrepareMifarePolling()
        {
            lock (_stack)
            {
                // Both replies are accepted without checks in OnDataReceived.
                _stack.Enqueue(new Command((byte)'C', new byte[] { 0x80, 0x01, 0x01, 0x03, 0x08, 0x08, 0x13, 0x80, 0x12, 0x80 }, Command.Type.MifarePollingPrep1));
                _stack.Enqueue(new Command((byte)'W', new byte[] { 0x80, 0x01, 0x01, 0x01, 0x0D, 0x07 }, Command.Type.MifarePollingPrep2));
            }
            // The flag is set when the setup is queued, not when the reader confirms it. Any other
            // sequence clears it again.
            _readyForMifarePolling = true;
        }

        /// <summary>
        /// Request for factory data from device
        /// </summary>
        public void ReadFactoryData()
        {
            lock (_stack)
            {
                // The third request byte equals the number of data bytes the reply handler copies:
                // 12 here, 6 for firmware and license data, and 2 for the validity index.
                _stack.Enqueue(new Command((byte)'R', new byte[] { 0x00, 0x01, 0x0C, 0x01, 0x00 }, Command.Type.ReadFactoryData));
            }
        }

        /// <summary>
        /// Request for TFCFG validity index from device
        /// </summary>
        public void ReadTFCFGindex()
        {
            lock (_stack)
            {
                // Its reply is only written to the debug log. Nothing else in the class reads the
                // index.
                _stack.Enqueue(new Command((byte)'R', new byte[] { 0x02, 0x01, 0x02, 0x01, 0x00}, Command.Type.ReadTFCFGindex));
            }
        }

        /// <summary>
        /// Request for firmware information from device
        /// </summary>
        public void ReadFirmwareInformation()
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'R', new byte[] { 0x03, 0x01, 0x06, 0x01, 0x00 }, Command.Type.ReadFirmwareInformation));
            }
        }

        /// <summary>
        /// Request for license data from device
        /// </summary>
        public void ReadLicenseData()
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'R', new byte[] { 0x04, 0x01, 0x06, 0x01, 0x00 }, Command.Type.ReadLicenseData));
            }
        }

        public delegate void StatusChangeEventHandler(object sender, Communication.CommunicationStatus status);

        private Communication.CommunicationStatus _mystatus;

        private Communication.CommunicationStatus _status
        {
            get
            {
                return _mystatus;
            }
            set
            {
                // StatusChanged fires only when the status actually changes.
                if (value != _mystatus)
                {
                    _mystatus = value;
                    if (StatusChanged != null) StatusChanged(this, _mystatus);
                }
            }

        }

        /// <summary>
        /// Communication status
        /// </summary>
        public Communication.CommunicationStatus Status
        {
            // Reads the backing field directly, so reading it raises nothing.
            get { return _mystatus; }
        }

        /// <summary>
        /// Counts replies that neither completed nor rejected a command. OnDataReceived raises
        /// DoLineRestart when the count reaches 3.
        /// </summary>
        private int _DifferentCommandResponsesInRow = 0;
        private int _timeoutsInRow = 0;

        /// <summary>
        /// Handles one reply on the loop thread. It compares the echoed command byte and reads the
        /// status nibble of byte 1. For status 0 it switches on the current command's type to store
        /// device information, report cards, or queue the next step of the running chain. Fields
        /// are read by fixed index, and the card commands compare byte 3 with 0 for success.
        /// </summary>
        private void OnDataReceived()
        {
            // Records whether this reply was matched to the current command. If it stays false,
            // the reply is logged in full and counted toward a line restart.
            bool decreaseStackPointer = false;
            // With no command in flight there is nothing to match, so the reply only counts as
            // unexpected.
            if (_currentCommand != null)
            {
                if (_packet.Status == BasePacket.PacketStatus.OK)
                {
                    // An OK packet without data bytes is counted as unexpected too.
                    if (_packet.RxData.Count() > 0)
                    {
                        // Standard replies echo the command byte first. A mismatch drops the
                        // current command so the queue moves on.
                        if (_currentCommand.GType == Command.GeneralType.StandardCommand && _currentCommand.Cmd != _packet.RxData[0])
                        {
                            OnDebugMessage?.Invoke(this, "Reponse to a different command!");
                            _status = Communication.CommunicationStatus.Errors;
                            lock (_currentCommand)
                            {
                                _currentCommand = null;
                            }
                            // A mismatch still counts as handled for the restart counter, so
                            // repeated mismatches do not raise DoLineRestart by themselves; the
                            // dropped command is not resent.
                            decreaseStackPointer = true;
                        }
                        else
                        {
                            // A matching reply returns the status to Opened, clearing an Errors
                            // state left by a timeout or mismatch.
                            _status = Communication.CommunicationStatus.Opened;
                            // The high nibble of reply byte 1 is the device status. 0 is OK, 0x10
                            // is bad format, 0x20 is busy, 0x30 is forbidden, 0x70 is NAK; any
                            // other value is treated as undefined.
                            switch (_packet.RxData[1] & 0xF0)
                            {
                                case 0:
                                    if (_currentCommand.GType == Command.GeneralType.StandardCommand)
                                    {
                                        switch (_currentCommand.ComType)
                                        {
                                            case Command.Type.RequestMifareLongSN:
                                                // The data is used only when byte 3 is 0 and the
                                                // reply reaches index 10, the last byte
                                                // RequestSelect2 needs.
                                                if (_packet.RxData[3] == 0x00 && _packet.RxData.Count > 10)
                                                {
                                                    // _mifareData is replaced by this second-level
                                                    // reply, which RequestSelect2 reads at the same
                                                    // offsets as the first level.
                                                    _mifareData = _packet.RxData.GetRange(1, _packet.RxData.Count - 1).ToArray();
                                                    // The second cascade level fills the low four bytes
                                                    // in reverse order, completing the seven-byte UID
                                                    // together with positions 4 to 6.
                                                    _uid[3] = _packet.RxData[6];
                                                    // Traced: a first level of 88 04 11 22 and a second
                                                    // level of 33 44 55 66 leave _uid as 66 55 44 33 22
                                                    // 11 04 00, so the reported id is
                                                    // 0x0004112233445566.
                                                    _uid[2] = _packet.RxData[7];
                                                    _uid[1] = _packet.RxData[8];
                                                    _uid[0] = _packet.RxData[9];
                                                    RequestSelect2(_mifareData);
                                                }
                                                else
                                                {
                                                    // A failed second-level read reports any pending key
                                                    // operation with result 0xFF before the halt.
                                                    if (_action == MifareAction.WriteAPSKeyDataOpen)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x05, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.CheckAPSKeyDataOpen)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x02, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKeyOpen)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x07, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteAPSKeyData || _action == MifareAction.WriteAPSKeyDataTransportKey)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x01, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.CheckAPSKeyData)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x02, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x08, 0xFF);
                                                    }
                                                    OnDebugMessage?.Invoke(this, "TESTING ERROR RequestMigareLongSN");
                                                    Halt();
                                                }
                                                break;
                                            case Command.Type.SelectTag2:
                                                if (_packet.RxData[3] == 0x00)
                                                {
                                                    // For ReadSN the card is reported here with its full
                                                    // seven-byte UID. SAK comes from byte 6 of this
                                                    // second-level select reply, ATQA from the earlier
                                                    // poll.
                                                    if (_action == MifareAction.ReadSN)
                                                    {
                                                        _SAK = _packet.RxData[6];
                                                        OnDebugMessage?.Invoke(this, String.Format("Long SN: {0}", BitConverter.ToString(_uid)));
                                                        CardTypes cardType = CardEventArgs.GetMifareIdentification(_ATQA, _SAK);
                                                        // This card type is reported as LongUID4K, while
                                                        // every other long-UID card gets LongUID.
                                                        if (cardType == CardTypes.MifarePlus40) // original TF card Mifare Classic 4k is considered TF card 4K by firmware
                                                        {
                                                            _cardType = Communication.CardType.LongUID4K;
                                                        }
                                                        else
                                                        {
                                                            _cardType = Communication.CardType.LongUID;
                                                        }
                                                        if (OnCard != null)
                                                        {
                                                            CardEventArgs cea = new CardEventArgs();
                                                            cea.CardType = cardType;
                                                            // The 64-bit id is read little-endian from uid, so
                                                            // uid[0] is the lowest byte.
                                                            cea.CardId = BitConverter.ToUInt64(_uid, 0);
                                                            CardTypes filterCardType = GetFilterCardType(cea.CardType);
                                                            // The advanced filter conversion applies only when
                                                            // one is configured and enabled for the grouped card
                                                            // type returned by GetFilterCardType.
                                                            if (_advancedFilters.ContainsKey(filterCardType) && _advancedFilters[filterCardType].Enabled)
                                                            {
                                                                cea.CardId = _advancedFilters[filterCardType].Convert(cea.CardId);
                                                            }
                                                            // OnCard runs synchronously on the loop thread, so a
                                                            // slow handler delays every later command and poll.
                                                            OnCard(this, cea);
                                                        }
                                                        // After reporting the card, sector 0 is
                                                        // authenticated with the transport key. The
                                                        // authorization reply then halts the card because
                                                        // the action is ReadSN.
                                                        AuthorizeSector(0, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, _uid, false, false);
                                                    }
                                                    // For ReadSN this chain also reaches its final else,
                                                    // so a Halt is queued right behind the sector 0
                                                    // authentication. AuthorizeSector sends _uid[0] to
                                                    // _uid[3], which for a long UID are the second-level
                                                    // bytes.
                                                    if (_action == MifareAction.ReadFromSector)
                                                    {
                                                        AuthorizeSector(_sectorNo, _keyA, _uid, false, false);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReadFromSectorAPSKeyFlag)
                                                    {
                                                        AuthorizeSector(_sectorNo, _keyA, _uid, true, true);
                                                    }
                                                    else
                                                    {
                                                        Halt();
                                                    }
                                                }
                                                else
                                                {
                                                    OnDebugMessage?.Invoke(this, "TESTING ERROR SelectTag2");
                                                    Halt();
                                                }
                                                break;
                                            case Command.Type.RequestMifareSN:
                                                if (_packet.RxData[3] == 0x00 && _packet.RxData.Count > 10)
                                                {
                                                    // The LED and insertion beep come only on the first
                                                    // read after the card appears. A poll that finds no
                                                    // card clears the flag, so the next card triggers
                                                    // them again.
                                                    if (!_card1356InFieldForSignaling)
                                                    {
                                                        _card1356InFieldForSignaling = true;
                                                        Shine(0x03);
                                                        CardInsertedInFieldBeep();
                                                    }

                                                    // RequestSelect indexes _mifareData one byte lower
                                                    // than RxData, so RxData[6], the first UID byte, is
                                                    // _mifareData[5].
                                                    _mifareData = _packet.RxData.GetRange(1, _packet.RxData.Count - 1).ToArray();
                                                    // If the first UID byte is 0x88, the UID continues
                                                    // in a second cascade level. The long serial number
                                                    // path reads the remaining bytes after Select.
                                                    if (_packet.RxData[6] != 0x88)
                                                    {
                                                        _shortSN = true;
                                                        // For ReadSN a new _uid array is built, so a caller
                                                        // still holding the array from MifareInFieldCode
                                                        // keeps the previous UID.
                                                        if (_action == MifareAction.ReadSN)
                                                        {
                                                            // A new 8-byte array is allocated, so the upper
                                                            // bytes are zero and ToUInt64 gives the four-byte
                                                            // UID alone.
                                                            _uid = new byte[8];
                                                            // Traced: reply bytes 6 to 9 of 12 34 56 78 give
                                                            // _uid 78 56 34 12 00 00 00 00, and the reported id
                                                            // is 0x12345678.
                                                            _uid[0] = _packet.RxData[9];
                                                            _uid[1] = _packet.RxData[8];
                                                            _uid[2] = _packet.RxData[7];
                                                            _uid[3] = _packet.RxData[6];
                                                            RequestSelect(_mifareData);
                                                        }
                                                        else
                                                        if (_action == MifareAction.ReadFromSector || _action == MifareAction.WriteToSector || _action == MifareAction.WriteToSectorAPSKeyFlag || _action == MifareAction.ReadFromSectorAPSKeyFlag)
                                                        {
                                                            // Sector operations do not rebuild _uid, so they
                                                            // authenticate with the UID kept from the read that
                                                            // reported the card.
                                                            RequestSelect(_mifareData);
                                                        }
                                                        else
                                                        if (_action == MifareAction.WriteCFGCard || _action == MifareAction.EraseCFGCard)
                                                        {
                                                            _uidFromCommand[0] = _packet.RxData[9];
                                                            _uidFromCommand[1] = _packet.RxData[8];
                                                            _uidFromCommand[2] = _packet.RxData[7];
                                                            _uidFromCommand[3] = _packet.RxData[6];
                                                            RequestSelect(_mifareData);
                                                        }
                                                        else
                                                        if (_action == MifareAction.WriteAPSKeyDataOpen || _action == MifareAction.CheckAPSKeyDataOpen || _action == MifareAction.ReleaseAPSKeyOpen || _action == MifareAction.WriteAPSKeyData || _action == MifareAction.CheckAPSKeyData || _action == MifareAction.ReleaseAPSKey || _action == MifareAction.WriteAPSKeyDataTransportKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                        {
                                                            // Key operations run only on the card whose UID the
                                                            // caller passed in. Any other card gets a 0xFF
                                                            // result for that operation and is halted.
                                                            if (_uid.SequenceEqual(_uidFromCommand))
                                                            {
                                                                RequestSelect(_mifareData);
                                                            }
                                                            else
                                                            {
                                                                if (_action == MifareAction.WriteAPSKeyDataOpen)
                                                                {
                                                                    SendMifareResult(this, _uidFromCommand, 0x05, 0xFF);
                                                                }
                                                                else
                                                                if (_action == MifareAction.CheckAPSKeyDataOpen)
                                                                {
                                                                    SendMifareResult(this, _uidFromCommand, 0x06, 0xFF);
                                                                }
                                                                else
                                                                if (_action == MifareAction.ReleaseAPSKeyOpen)
                                                                {
                                                                    SendMifareResult(this, _uidFromCommand, 0x07, 0xFF);
                                                                }
                                                                else
                                                                if (_action == MifareAction.WriteAPSKeyData || _action == MifareAction.WriteAPSKeyDataTransportKey)
                                                                {
                                                                    SendMifareResult(this, _uidFromCommand, 0x01, 0xFF);
                                                                }
                                                                else
                                                                if (_action == MifareAction.CheckAPSKeyData)
                                                                {
                                                                    SendMifareResult(this, _uidFromCommand, 0x02, 0xFF);
                                                                }
                                                                else
                                                                if (_action == MifareAction.ReleaseAPSKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                                {
                                                                    SendMifareResult(this, _uidFromCommand, 0x08, 0xFF);
                                                                }
                                                                // Halt also resets _action to ReadSN, so the
                                                                // operation is abandoned and the other card is
                                                                // halted, not read.
                                                                Halt();
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        _shortSN = false;
                                                        // A card with a long UID is reported as present
                                                        // here. Key operations and configuration cards are
                                                        // refused on it with result 0xFF.
                                                        _card1356InFieldForReporting = true;
                                                        if (_action == MifareAction.WriteAPSKeyDataOpen)
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x05, 0xFF);
                                                            Halt();
                                                        }
                                                        else
                                                        if (_action == MifareAction.CheckAPSKeyDataOpen)
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x06, 0xFF);
                                                            Halt();
                                                        }
                                                        else
                                                        if (_action == MifareAction.ReleaseAPSKeyOpen)
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x07, 0xFF);
                                                            Halt();
                                                        }
                                                        else
                                                        if (_action == MifareAction.WriteAPSKeyData || _action == MifareAction.WriteAPSKeyDataTransportKey)
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x01, 0xFF);
                                                            Halt();
                                                        }
                                                        else
                                                        if (_action == MifareAction.CheckAPSKeyData)
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x02, 0xFF);
                                                            Halt();
                                                        }
                                                        else
                                                        if (_action == MifareAction.ReleaseAPSKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x08, 0xFF);
                                                            Halt();
                                                        }
                                                        else
                                                        if (_action == MifareAction.WriteCFGCard)
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x09, 0xFF);
                                                            Halt();
                                                        }
                                                        else
                                                        if (_action == MifareAction.EraseCFGCard)
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x0A, 0xFF);
                                                            Halt();
                                                        }
                                                        else
                                                        if (_action == MifareAction.ReadSN)
                                                        {
                                                            _uid = new byte[8];
                                                            // The first cascade level of a long UID starts with
                                                            // 0x88, so only its last three bytes belong to the
                                                            // UID. They go to positions 4 to 6, and the second
                                                            // level later fills 0 to 3.
                                                            _uid[6] = _packet.RxData[7];
                                                            _uid[5] = _packet.RxData[8];
                                                            _uid[4] = _packet.RxData[9];
                                                            RequestSelect(_mifareData);
                                                        }
                                                        else
                                                        if (_action == MifareAction.ReadFromSector || _action == MifareAction.ReadFromSectorAPSKeyFlag)
                                                        {
                                                            RequestSelect(_mifareData);
                                                        }
                                                        else
                                                        {
                                                            Halt();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A failed serial number read reports any pending
                                                    // key or configuration operation with 0xFF and ends
                                                    // with Halt.
                                                    if (_action == MifareAction.WriteAPSKeyDataOpen)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x05, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.CheckAPSKeyDataOpen)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x06, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKeyOpen)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x07, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteAPSKeyData || _action == MifareAction.WriteAPSKeyDataTransportKey)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x01, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.CheckAPSKeyData)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x02, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x08, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteCFGCard)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x09, 0xFF);
                                                        Halt();
                                                    }
                                                    else
                                                    if (_action == MifareAction.EraseCFGCard)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x0A, 0xFF);
                                                        Halt();
                                                    }
                                                    OnDebugMessage?.Invoke(this, "TESTING ERROR RequestMifareSN");
                                                    Halt();
                                                }
                                                break;
                                            case Command.Type.MifarePollingPrep1:
                                                break;
                                            case Command.Type.MifarePollingPrep2:
                                                break;
                                            case Command.Type.ReadFactoryData:
                                                // The reply is accepted only if it echoes the
                                                // request parameters in bytes 2 to 6. The 12 data
                                                // bytes follow from byte 7.
                                                if (_packet.RxData[2] == 0x00 && _packet.RxData[3] == 0x01 && _packet.RxData[4] == 0x0C && _packet.RxData[5] == 0x01 && _packet.RxData[6] == 0x00)
                                                {
                                                    _factoryData = new byte[12];
                                                    for (int i = 0; i < 12; i++)
                                                    {
                                                        _factoryData[i] = _packet.RxData[i + 7];
                                                    }
                                                }
                                                // The serial number is the first four factory bytes
                                                // as hex. For example, 01 A2 03 B4 gives "01A203B4".
                                                _serialNumber = String.Format("{0}{1}{2}{3}", _factoryData[0].ToString("X2"), _factoryData[1].ToString("X2"), _factoryData[2].ToString("X2"), _factoryData[3].ToString("X2"));
                                                // The combined information is raised only after all
                                                // three reads have answered, whichever answers last.
                                                if (_factoryData != null && _firmwareInformation != null && _licenseData != null)
                                                {
                                                    OnMessage?.Invoke(this, GetDeviceInformation(_factoryData, _firmwareInformation, _licenseData));
                                                    OnFactoryInfoRead?.Invoke(this, GetDeviceInformationSN(_factoryData), GetDeviceInformationType(_factoryData), GetDeviceInformationBLVersion(_factoryData), GetDeviceInformationFWVersion(_firmwareInformation));

                                                    if (_factoryData[4] != 0xB5) //REM181.USB
                                                    {
                                                        //error - incompatible device
                                                        OnMessage?.Invoke(this, "Unsupported reader type");
                                                    }
                                                }
                                                break;
                                            case Command.Type.ReadTFCFGindex:
                                                if (_packet.RxData[2] == 0x02 && _packet.RxData[3] == 0x01 && _packet.RxData[4] == 0x02 && _packet.RxData[5] == 0x01 && _packet.RxData[6] == 0x00)
                                                {
                                                    byte[] index = new byte[2];
                                                    for (int i = 0; i < 2; i++)
                                                    {
                                                        index[i] = _packet.RxData[i + 7];
                                                    }
                                                    OnDebugMessage?.Invoke(this, String.Format($"TFCFG validity index: {BitConverter.ToString(index)}"));
                                                }
                                                break;
                                            case Command.Type.ReadFirmwareInformation:
                                                if (_packet.RxData[2] == 0x03 && _packet.RxData[3] == 0x01 && _packet.RxData[4] == 0x06 && _packet.RxData[5] == 0x01 && _packet.RxData[6] == 0x00)
                                                {
                                                    _firmwareInformation = new byte[6];
                                                    for (int i = 0; i < 6; i++)
                                                    {
                                                        _firmwareInformation[i] = _packet.RxData[i + 7];
                                                    }
                                                }
                                                if (_factoryData != null && _firmwareInformation != null && _licenseData != null)
                                                {
                                                    OnMessage?.Invoke(this, GetDeviceInformation(_factoryData, _firmwareInformation, _licenseData));
                                                    OnFactoryInfoRead?.Invoke(this, GetDeviceInformationSN(_factoryData), GetDeviceInformationType(_factoryData), GetDeviceInformationBLVersion(_factoryData), GetDeviceInformationFWVersion(_firmwareInformation));

                                                    if (_factoryData[4] != 0xB5) //REM181.USB
                                                    {
                                                        //error - incompatible device
                                                        OnMessage?.Invoke(this, "Unsupported reader type");
                                                    }
                                                }
                                                break;
                                            case Command.Type.ReadLicenseData:
                                                if (_packet.RxData[2] == 0x04 && _packet.RxData[3] == 0x01 && _packet.RxData[4] == 0x06 && _packet.RxData[5] == 0x01 && _packet.RxData[6] == 0x00)
                                                {
                                                    _licenseData = new byte[6];
                                                    for (int i = 0; i < 6; i++)
                                                    {
                                                        _licenseData[i] = _packet.RxData[i + 7];
                                                    }
                                                }
                                                if (_factoryData != null && _firmwareInformation != null && _licenseData != null)
                                                {
                                                    OnMessage?.Invoke(this, GetDeviceInformation(_factoryData, _firmwareInformation, _licenseData));
                                                    OnFactoryInfoRead?.Invoke(this, GetDeviceInformationSN(_factoryData), GetDeviceInformationType(_factoryData), GetDeviceInformationBLVersion(_factoryData), GetDeviceInformationFWVersion(_firmwareInformation));

                                                    if (_factoryData[4] != 0xB5) //REM181.USB
                                                    {
                                                        //error - incompatible device
                                                        OnMessage?.Invoke(this, "Unsupported reader type");
                                                    }
                                                }
                                                break;
                                            case Command.Type.ResetPN512:
                                                OnDebugMessage?.Invoke(this, "ResetPN512 ResponseReceived");
                                                break;
                                            case Command.Type.Reset:
                                                OnDebugMessage?.Invoke(this, "Reset ResponseReceived");
                                                break;
                                            // These replies carry nothing to check. Beeps, LED
                                            // changes, halts and the preparation steps of the
                                            // longer chains complete on status 0 alone.
                                            case Command.Type.Beep:
                                            case Command.Type.LEDChange:
                                            case Command.Type.LEDFlash:
                                            case Command.Type.Halt:
                                            case Command.Type.HaltPrep1:
                                            case Command.Type.HaltPrep2:
                                            case Command.Type.InitMifareReader:
                                            case Command.Type.RequestMifareSNPrep1:
                                            case Command.Type.RequestMifareSNPrep2:
                                            case Command.Type.RequestMifareLongSNPrep1:
                                            case Command.Type.RequestMifareLongSNPrep2:
                                            case Command.Type.SelectTagPrep1:
                                            case Command.Type.SelectTagPrep2:
                                            case Command.Type.RequestMifareAuthorizePrep1:
                                            case Command.Type.RequestMifareReadPrep1:
                                            case Command.Type.RequestMifareWritePrep1:
                                                break;
                                            case Command.Type.MifarePolling:
                                                // A reply with status 0 counts as a card only if it
                                                // is not all zeros. Status 2 is treated as a polling
                                                // timeout, and the polling registers are set up
                                                // again on the next Mifare poll.
                                                if ((_packet.RxData[3] == 0x00 && !_packet.RxData.GetRange(1, _packet.RxData.Count - 1).ToArray().All(singleByte => singleByte == 0x00)) || _packet.RxData[3] == 0x02)
                                                {
                                                    if (_packet.RxData[3] == 0x00)
                                                    {
                                                        _card1356InFieldFirstActivity = true;
                                                        // ATQA is assembled little-endian from the polling
                                                        // reply. Bytes 0x04, 0x00 give 4, and 0x44, 0x00
                                                        // give 68. Card type detection after Select combines
                                                        // it with SAK.
                                                        _ATQA = _packet.RxData[6] + 256 * _packet.RxData[7];
                                                        if (_card1356InFieldForSignaling)
                                                        {
                                                            // A card already being signalled with no pending
                                                            // action is halted instead of being read again, so
                                                            // OnCard is raised only once per card presence.
                                                            if (_action == MifareAction.ReadSN)
                                                            {
                                                                Halt();
                                                            }
                                                            else
                                                            {
                                                                // Polling is paused while the serial number sequence
                                                                // runs. Halt sets it back on when the sequence
                                                                // finishes or fails.
                                                                _doPolling = false;
                                                                RequestMifareSN();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            _doPolling = false;
                                                            RequestMifareSN();
                                                        }
                                                        // A card was seen, so the code leaves here without
                                                        // running the card-removed handling below.
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        _readyForMifarePolling = false;
                                                        OnDebugMessage?.Invoke(this, "Nouzovy timeout, znovu nastavit registry na mifare polling");
                                                    }
                                                }
                                                // Reaching this point means no card answered the
                                                // poll. All 13.56 MHz state is cleared and any
                                                // pending card operation is reported as failed.
                                                _cardType = Communication.CardType.None;
                                                // The LED and removal beep are queued only if a card
                                                // had been signalled, so empty polls with no card
                                                // present stay quiet.
                                                if (_card1356InFieldForSignaling)
                                                {
                                                    Shine(0x02);
                                                    CardRemovedFromFieldBeep();
                                                }
                                                _card1356InFieldForSignaling = false;

                                                // Going through the property raises
                                                // MifareStatusChange once when a reported card
                                                // disappears.
                                                _card1356InFieldForReporting = false;
                                                _apsKeyInField = false;
                                                _card1356InFieldFirstActivity = false;

                                                // An operation whose card leaves before its chain
                                                // finishes fails here with result 0xFF, and Halt
                                                // resets the action so the next card is only read.
                                                if (_action == MifareAction.WriteAPSKeyDataOpen)
                                                {
                                                    SendMifareResult(this, _uidFromCommand, 0x05, 0xFF);
                                                    Halt();
                                                }
                                                else
                                                if (_action == MifareAction.CheckAPSKeyDataOpen)
                                                {
                                                    SendMifareResult(this, _uidFromCommand, 0x06, 0xFF);
                                                    Halt();
                                                }
                                                else
                                                if (_action == MifareAction.ReleaseAPSKeyOpen)
                                                {
                                                    SendMifareResult(this, _uidFromCommand, 0x07, 0xFF);
                                                    Halt();
                                                }
                                                else
                                                if (_action == MifareAction.WriteAPSKeyData || _action == MifareAction.WriteAPSKeyDataTransportKey)
                                                {
                                                    SendMifareResult(this, _uidFromCommand, 0x07, 0xFF);
                                                    Halt();
                                                }
                                                else
                                                if (_action == MifareAction.CheckAPSKeyData)
                                                {
                                                    SendMifareResult(this, _uidFromCommand, 0x07, 0xFF);
                                                    Halt();
                                                }
                                                else
                                                if (_action == MifareAction.ReleaseAPSKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                {
                                                    SendMifareResult(this, _uidFromCommand, 0x07, 0xFF);
                                                    Halt();
                                                }
                                                else
                                                if (_action == MifareAction.WriteCFGCard)
                                                {
                                                    SendMifareResult(this, _uidFromCommand, 0x09, 0xFF);
                                                    Halt();
                                                }
                                                else
                                                if (_action == MifareAction.EraseCFGCard)
                                                {
                                                    SendMifareResult(this, _uidFromCommand, 0x0A, 0xFF);
                                                    Halt();
                                                }
                                                break;
                                            case Command.Type.SelectTag:
                                                // Select counts as successful only with status 0 and
                                                // reply byte 4 equal to 8. Anything else fails the
                                                // pending operation and halts the card.
                                                if (_packet.RxData[3] == 0x00 && _packet.RxData[4] == 0x08)
                                                {
                                                    if (_shortSN)
                                                    {
                                                        if (_action == MifareAction.ReadSN)
                                                        {
                                                            _cardType = Communication.CardType.ShortUID;
                                                            _SAK = _packet.RxData[6];
                                                            OnDebugMessage?.Invoke(this, String.Format("Short SN: {0}", BitConverter.ToString(_uid)));
                                                            CardTypes cardType = CardEventArgs.GetMifareIdentification(_ATQA, _SAK);
                                                            if ((cardType == CardTypes.MifareStandard4K) || (cardType == CardTypes.MifarePlusX4))
                                                            {
                                                                // Only these two card types set APSKeyInField. It is
                                                                // cleared again whenever the 13.56 MHz card leaves
                                                                // the field.
                                                                _apsKeyInField = true;
                                                            }
                                                            // The reporting flag and the key flag are set before
                                                            // OnCard runs, so handlers already see
                                                            // Card1356MHzInField and APSKeyInField true.
                                                            _card1356InFieldForReporting = true;
                                                            OnDebugMessage?.Invoke(this, String.Format("ATQA: {0} SAK: {1}", _ATQA, _SAK));
                                                            if (OnCard != null)
                                                            {
                                                                CardEventArgs cea = new CardEventArgs();
                                                                cea.CardType = cardType;
                                                                cea.CardId = BitConverter.ToUInt64(_uid, 0);
                                                                CardTypes filterCardType = GetFilterCardType(cea.CardType);
                                                                if (_advancedFilters.ContainsKey(filterCardType) && _advancedFilters[filterCardType].Enabled)
                                                                {
                                                                    cea.CardId = _advancedFilters[filterCardType].Convert(cea.CardId);
                                                                }
                                                                OnCard(this, cea);
                                                            }
                                                            // Whether this authentication succeeds or fails, its
                                                            // reply handler halts the card, because ReadSN is
                                                            // not one of the actions retried with the transport
                                                            // key.
                                                            AuthorizeSector(0, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, _uid, false, false);
                                                        }
                                                        else
                                                        if (_action == MifareAction.ReadFromSector || _action == MifareAction.WriteToSector)
                                                        {
                                                            AuthorizeSector(_sectorNo, _keyA, _uid, false, false);
                                                        }
                                                        else
                                                        if (_action == MifareAction.WriteToSectorAPSKeyFlag || _action == MifareAction.ReadFromSectorAPSKeyFlag)
                                                        {
                                                            AuthorizeSector(_sectorNo, _keyA, _uid, true, true);
                                                        }
                                                        else
                                                        if (_action == MifareAction.WriteAPSKeyDataOpen || _action == MifareAction.CheckAPSKeyDataOpen || _action == MifareAction.ReleaseAPSKeyOpen)
                                                        {
                                                            // The two trailing flags are passed to Command
                                                            // unchanged. Plain, open-phase and configuration
                                                            // actions use false, false; transport-key retries
                                                            // use true, false; the fixed-key key-data actions
                                                            // and the flagged sector actions use true, true.
                                                            AuthorizeSector(_sectorNo, _keyA, _uidFromCommand, false, false);
                                                        }
                                                        else
                                                        if (_action == MifareAction.WriteAPSKeyDataTransportKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                        {
                                                            AuthorizeSector(_sectorNo, _keyA, _uidFromCommand, true, false);
                                                        }
                                                        else
                                                        if (_action == MifareAction.WriteAPSKeyData || _action == MifareAction.CheckAPSKeyData || _action == MifareAction.ReleaseAPSKey)
                                                        {
                                                            AuthorizeSector(_sectorNo, _keyA, _uidFromCommand, true, true);
                                                        }
                                                        else
                                                        if (_action == MifareAction.WriteCFGCard || _action == MifareAction.EraseCFGCard )
                                                        {
                                                            AuthorizeSector(_sectorNo, _keyA, _uidFromCommand, false, false);
                                                        }
                                                        else
                                                        {
                                                            // Every action value must appear in this chain,
                                                            // otherwise a selected tag throws here.
                                                            throw new NotImplementedException("Tag selected, unknown action requested");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // For a long UID, Select on the first level is
                                                        // followed by the second cascade level before the
                                                        // card is reported.
                                                        RequestMifareLongSN();
                                                    }
                                                }
                                                else
                                                {
                                                    // A failed select reports the pending operation with
                                                    // 0xFF; plain reads and writes only log and halt.
                                                    if (_action == MifareAction.WriteAPSKeyDataOpen)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x05, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.CheckAPSKeyDataOpen)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x02, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKeyOpen)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x07, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteAPSKeyData || _action == MifareAction.WriteAPSKeyDataTransportKey)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x01, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.CheckAPSKeyData)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x02, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x08, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteCFGCard)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x09, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.EraseCFGCard)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x0A, 0xFF);
                                                    }
                                                    OnDebugMessage?.Invoke(this, "TESTING ERROR SelectTag");
                                                    Halt();
                                                }
                                                break;
                                            case Command.Type.RequestMifareAuthorize:
                                                if (_packet.RxData[3] == 0x00)
                                                {
                                                    // A successful authentication starts the block step:
                                                    // the requested block for plain reads and writes,
                                                    // and the block at _phase, which starts at 0, for
                                                    // the multi-block actions.
                                                    if (_action == MifareAction.ReadFromSector)
                                                    {
                                                        ReadFromSector(_sectorNo, _blockNo, false);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReadFromSectorAPSKeyFlag)
                                                    {
                                                        ReadFromSector(_sectorNo, _blockNo, true);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteToSector)
                                                    {
                                                        WriteToSector(_sectorNo, _blockNo, false);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteToSectorAPSKeyFlag)
                                                    {
                                                        WriteToSector(_sectorNo, _blockNo, true);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteAPSKeyDataOpen)
                                                    {
                                                        // The open-phase write and release actions differ
                                                        // only in the sector image their public methods
                                                        // prepared in _data.
                                                        WriteToSector(_sectorNo, _phase, false);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteAPSKeyData || _action == MifareAction.WriteAPSKeyDataTransportKey)
                                                    {
                                                        WriteToSector(_sectorNo, _phase, true);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKeyOpen)
                                                    {
                                                        WriteToSector(_sectorNo, _phase, false);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                    {
                                                        WriteToSector(_sectorNo, _phase, true);
                                                    }
                                                    else
                                                    if (_action == MifareAction.CheckAPSKeyDataOpen)
                                                    {
                                                        ReadFromSector(_sectorNo, _phase, false);
                                                    }
                                                    else
                                                    if (_action == MifareAction.CheckAPSKeyData)
                                                    {
                                                        ReadFromSector(_sectorNo, _phase, true);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReadSN)
                                                    {
                                                        Halt();
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteCFGCard)
                                                    {
                                                        WriteToSector(_sectorNo, _phase, false);
                                                    }
                                                    else
                                                    if (_action == MifareAction.EraseCFGCard)
                                                    {
                                                        // While the header of the sector is still unknown,
                                                        // its first block is read. The read reply then
                                                        // records the header flag and starts the writes.
                                                        if (_eraseCFGCardPhase == EraseCFGCardPhase.Unknown)
                                                        {
                                                            ReadFromSector(_sectorNo, _phase, false);
                                                        }
                                                        else
                                                        {
                                                            WriteToSector(_sectorNo, _phase, false);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Only actions that write key data get the
                                                    // transport-key fallback. Reads and configuration
                                                    // card actions fail straight away.
                                                    if (_action == MifareAction.WriteAPSKeyDataOpen || _action == MifareAction.ReleaseAPSKeyOpen || _action == MifareAction.WriteAPSKeyData || _action == MifareAction.ReleaseAPSKey || _action == MifareAction.WriteAPSKeyDataTransportKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                    {
                                                        if (_keyA.SequenceEqual(_MifareTransportKeyA))
                                                        {
                                                            OnDebugMessage?.Invoke(this, "Error authorizing in sector with Transport Key");
                                                            if (_action == MifareAction.WriteAPSKeyDataOpen)
                                                            {
                                                                SendMifareResult(this, _uidFromCommand, 0x05, 0xFE);
                                                                Halt();
                                                            }
                                                            else
                                                            if (_action == MifareAction.ReleaseAPSKeyOpen)
                                                            {
                                                                SendMifareResult(this, _uidFromCommand, 0x07, 0xFE);
                                                                Halt();
                                                            }
                                                            else
                                                            if (_action == MifareAction.WriteAPSKeyData || _action == MifareAction.WriteAPSKeyDataTransportKey)
                                                            {
                                                                SendMifareResult(this, _uidFromCommand, 0x01, 0xFE);
                                                                Halt();
                                                            }
                                                            else
                                                            if (_action == MifareAction.ReleaseAPSKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                            {
                                                                SendMifareResult(this, _uidFromCommand, 0x08, 0xFE);
                                                                Halt();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            OnDebugMessage?.Invoke(this, "Error authorizing in sector with Secret Key");
                                                            // The key given by the caller failed, so the retry
                                                            // uses the transport Key A. If that also fails, the
                                                            // branch above reports 0xFE and gives up, so there
                                                            // is at most one retry.
                                                            _keyA = _MifareTransportKeyA;
                                                            if (_action == MifareAction.WriteAPSKeyData)
                                                            {
                                                                _action = MifareAction.WriteAPSKeyDataTransportKey;
                                                            }
                                                            else
                                                            if (_action == MifareAction.ReleaseAPSKey)
                                                            {
                                                                _action = MifareAction.ReleaseAPSKeyTransportKey;
                                                            }
                                                            // Halt resets the action to ReadSN, so the action is
                                                            // saved and restored. The next poll then retries the
                                                            // same operation with the transport key instead of
                                                            // only reading the serial number.
                                                            MifareAction ma = _action;
                                                            Halt();
                                                            _action = ma;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        OnDebugMessage?.Invoke(this, "Error authorizing in sector");
                                                        if (_action == MifareAction.WriteCFGCard)
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x09, 0xFE);
                                                            Halt();
                                                        }
                                                        else
                                                        if (_action == MifareAction.EraseCFGCard)
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x0A, 0xFE);
                                                            Halt();
                                                        }
                                                        else
                                                        {
                                                            // Check actions and plain reads and writes end here,
                                                            // and no MifareResult is raised for them.
                                                            Halt();
                                                        }
                                                    }
                                                }
                                                break;
                                            case Command.Type.RequestMifareRead:
                                                // The 16 block bytes come from reply indexes 6 to
                                                // 21, so the reply must hold at least 22 bytes.
                                                if (_packet.RxData[3] == 0x00 && _packet.RxData.Count > 21)
                                                {
                                                    OnDebugMessage?.Invoke(this, "Read sector data - OK");
                                                    byte[] rb = new byte[16];
                                                    for (int i = 0; i < 16; i++)
                                                    {
                                                        rb[i] = _packet.RxData[i + 6];
                                                    }
                                                    if (_action == MifareAction.EraseCFGCard)
                                                    {
                                                        // Bit 0 of header byte 2 is set (0xFF) only on the
                                                        // last configuration sector, as WriteCFGCard writes
                                                        // it. Bit 0 clear (0xFE) means more data follows in
                                                        // the next sector.
                                                        if ((rb[0x02] & 0x01) == 0x01)
                                                        {
                                                            _eraseCFGCardPhase = EraseCFGCardPhase.DataEndsInThisSector;
                                                        }
                                                        else
                                                        {
                                                            _eraseCFGCardPhase = EraseCFGCardPhase.DataContinueInNextSector;
                                                        }
                                                        // The sector's header has been read, so from here on
                                                        // the same sector is overwritten block by block,
                                                        // starting at the block just read.
                                                        WriteToSector(_sectorNo, _phase, false);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReadFromSector || _action == MifareAction.ReadFromSectorAPSKeyFlag)
                                                    {
                                                        // A plain read delivers the 16 bytes of the one
                                                        // requested block and then halts.
                                                        if (SectorDataRead != null) SectorDataRead(this, rb);
                                                        Halt();
                                                    }
                                                    else
                                                    if (_action == MifareAction.CheckAPSKeyDataOpen || _action == MifareAction.CheckAPSKeyData)
                                                    {
                                                        // Each block read is stored at phase * 16 in a
                                                        // 64-byte buffer. Phase 2, for example, fills bytes
                                                        // 32 to 47. After four reads the whole sector is
                                                        // compared.
                                                        Array.Copy(rb, 0, _sectorDataRead, _phase * 16, 16);
                                                        _phase++;
                                                        if (_phase < 4)
                                                        {
                                                            if (_action == MifareAction.CheckAPSKeyDataOpen)
                                                            {
                                                                ReadFromSector(_sectorNo, _phase, false);
                                                            }
                                                            else
                                                            if (_action == MifareAction.CheckAPSKeyData)
                                                            {
                                                                ReadFromSector(_sectorNo, _phase, true);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (_action == MifareAction.CheckAPSKeyDataOpen)
                                                            {
                                                                // The trailer bytes read from the card are
                                                                // overwritten with the expected key and access bytes
                                                                // before comparing, because the expected data was
                                                                // prepared the same way in CheckAPSKeyDataOpen.
                                                                _sectorDataRead = ReplaceSectorData(_sectorDataRead, _keyA);
                                                            }
                                                            else
                                                            if (_action == MifareAction.CheckAPSKeyData)
                                                            {
                                                                _sectorDataRead = ReplaceSectorDataReleaseCheck(_sectorDataRead);
                                                            }
                                                            // A match is reported as result 0x00 and a mismatch
                                                            // as 0xFF. A failed read is reported separately as
                                                            // 0xFE.
                                                            if (_sectorDataRead.SequenceEqual(_data))
                                                            {
                                                                if (_action == MifareAction.CheckAPSKeyDataOpen)
                                                                {
                                                                    SendMifareResult(this, _uidFromCommand, 0x06, 0x00);
                                                                }
                                                                else
                                                                if (_action == MifareAction.CheckAPSKeyData)
                                                                {
                                                                    SendMifareResult(this, _uidFromCommand, 0x02, 0x00);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (_action == MifareAction.CheckAPSKeyDataOpen)
                                                                {
                                                                    SendMifareResult(this, _uidFromCommand, 0x06, 0xFF);
                                                                }
                                                                else
                                                                if (_action == MifareAction.CheckAPSKeyData)
                                                                {
                                                                    SendMifareResult(this, _uidFromCommand, 0x02, 0xFF);
                                                                }
                                                            }
                                                            Halt();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    OnDebugMessage?.Invoke(this, "Error reading from sector - probably not authorized (wrong key)");
                                                    if (_action == MifareAction.CheckAPSKeyDataOpen)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x06, 0xFE);
                                                    }
                                                    if (_action == MifareAction.CheckAPSKeyData)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x02, 0xFE);
                                                    }
                                                    if (_action == MifareAction.EraseCFGCard)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x0A, 0xFE);
                                                    }
                                                    OnDebugMessage?.Invoke(this, "TESTING ERROR RequestMifareRead");
                                                    Halt();
                                                }
                                                break;
                                            case Command.Type.RequestMifareWrite:
                                                // A write is accepted only when the card
                                                // acknowledges with 0x0A in reply byte 6. The 16
                                                // data bytes are then sent as a separate command.
                                                if (_packet.RxData[3] == 0x00 && _packet.RxData[6] == 0x0A)
                                                {
                                                    OnDebugMessage?.Invoke(this, "Ready to write");
                                                    if (_action == MifareAction.WriteToSector)
                                                    {
                                                        WriteToSectorData(_data, false);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteToSectorAPSKeyFlag)
                                                    {
                                                        WriteToSectorData(_data, true);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteAPSKeyDataOpen)
                                                    {
                                                        // GetWriteToBlockData cuts the 64-byte sector image
                                                        // prepared by the public method into the block for
                                                        // _phase.
                                                        WriteToSectorData(GetWriteToBlockData(_data, _phase), false);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteAPSKeyData || _action == MifareAction.WriteAPSKeyDataTransportKey)
                                                    {
                                                        // Transport-key retries write the same image with
                                                        // the APS flag set, as the fixed-key action does.
                                                        WriteToSectorData(GetWriteToBlockData(_data, _phase), true);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKeyOpen)
                                                    {
                                                        WriteToSectorData(GetWriteToBlockData(_data, _phase), false);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                    {
                                                        // The release paths send the APS flag as false for
                                                        // the data write, even when the write request used
                                                        // true.
                                                        WriteToSectorData(GetWriteToBlockData(_data, _phase), false);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteCFGCard)
                                                    {
                                                        // This picks the 16 bytes for the current block. The
                                                        // offset is (sector - 1) * 64 + phase * 16, so
                                                        // sector 2, phase 3 reads buffer bytes 112 to 127,
                                                        // which is that sector's trailer.
                                                        WriteToSectorData(_sendCfgBytesBuffer.Skip((_sectorNo - 1) * 64 + _phase * 16).Take(16).ToArray(), false);
                                                    }
                                                    else
                                                    if (_action == MifareAction.EraseCFGCard)
                                                    {
                                                        // Blocks 0 to 2 are cleared to zeros. Block 3 is the
                                                        // trailer and gets the transport key and access
                                                        // bytes instead, so the sector stays accessible with
                                                        // the transport key.
                                                        if (_phase < 3)
                                                        {
                                                            WriteToSectorData(new byte[16], false);
                                                        }
                                                        else
                                                        {
                                                            byte[] zeroSectorTrailer = new byte[16];
                                                            // Trailer layout: Key A in bytes 0 to 5, the four
                                                            // access bytes in 6 to 9, and zeros in the Key B
                                                            // area.
                                                            _MifareTransportKeyA.CopyTo(zeroSectorTrailer, 0);
                                                            zeroSectorTrailer[0x06] = 0xFF;
                                                            zeroSectorTrailer[0x07] = 0x07;
                                                            zeroSectorTrailer[0x08] = 0x80;
                                                            zeroSectorTrailer[0x09] = 0x69;
                                                            WriteToSectorData(zeroSectorTrailer, false);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    OnDebugMessage?.Invoke(this, "Error writing to sector - probably not authorized (wrong key)");
                                                    if (_action == MifareAction.WriteAPSKeyDataOpen || _action == MifareAction.ReleaseAPSKeyOpen || _action == MifareAction.WriteAPSKeyData || _action == MifareAction.ReleaseAPSKey || _action == MifareAction.WriteAPSKeyDataTransportKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                    {
                                                        if (_keyA.SequenceEqual(_MifareTransportKeyA))
                                                        {
                                                            if (_action == MifareAction.WriteAPSKeyDataOpen)
                                                            {
                                                                SendMifareResult(this, _uidFromCommand, 0x05, 0xFE);
                                                                Halt();
                                                            }
                                                            else
                                                            if (_action == MifareAction.ReleaseAPSKeyOpen)
                                                            {
                                                                SendMifareResult(this, _uidFromCommand, 0x07, 0xFE);
                                                                Halt();
                                                            }
                                                            else
                                                            if (_action == MifareAction.WriteAPSKeyData || _action == MifareAction.WriteAPSKeyDataTransportKey)
                                                            {
                                                                SendMifareResult(this, _uidFromCommand, 0x01, 0xFE);
                                                                Halt();
                                                            }
                                                            else
                                                            if (_action == MifareAction.ReleaseAPSKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                            {
                                                                SendMifareResult(this, _uidFromCommand, 0x08, 0xFE);
                                                                Halt();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // This is the same fallback as for a failed
                                                            // authorization. The operation is retried once with
                                                            // the transport Key A, and the action survives the
                                                            // Halt call.
                                                            _keyA = _MifareTransportKeyA;
                                                            if (_action == MifareAction.WriteAPSKeyData)
                                                            {
                                                                _action = MifareAction.WriteAPSKeyDataTransportKey;
                                                            }
                                                            else
                                                            if (_action == MifareAction.ReleaseAPSKey)
                                                            {
                                                                _action = MifareAction.ReleaseAPSKeyTransportKey;
                                                            }
                                                            MifareAction ma = _action;
                                                            Halt();
                                                            _action = ma;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        OnDebugMessage?.Invoke(this, "TESTING ERROR RequestMifareWrite");
                                                        Halt();
                                                    }
                                                }
                                                break;
                                            case Command.Type.RequestMifareWriteData:
                                                if (_packet.RxData[3] == 0x00)
                                                {
                                                    OnDebugMessage?.Invoke(this, "Written sector data - OK");
                                                    // Single-block writes report the caller's data
                                                    // through SectorDataWritten and halt. The
                                                    // multi-block actions advance _phase and queue the
                                                    // next block's write request without authenticating
                                                    // again inside the sector.
                                                    if (_action == MifareAction.WriteToSector || _action == MifareAction.WriteToSectorAPSKeyFlag)
                                                    {
                                                        if (SectorDataWritten != null) SectorDataWritten(this, _data);
                                                        Halt();
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteCFGCard)
                                                    {
                                                        _phase++;
                                                        if (_phase < 4)
                                                        {
                                                            WriteToSector(_sectorNo, _phase, false);
                                                        }
                                                        else
                                                        {
                                                            // The buffer holds one 64-byte page per sector
                                                            // starting at sector 1, so the last sector number
                                                            // equals the buffer length / 64. For example, a
                                                            // 128-byte buffer ends after sector 2.
                                                            if (_sectorNo == (_sendCfgBytesBuffer.Length / 64))
                                                            {
                                                                SendMifareResult(this, _uidFromCommand, 0x09, 0x00);
                                                                Halt();
                                                            }
                                                            else
                                                            {
                                                                // The next sector is authenticated again before its
                                                                // blocks are written. The same key is kept because
                                                                // it authenticated the previous sector.
                                                                _sectorNo++;
                                                                // For WriteCFGCard that key is the transport key, so
                                                                // each following sector must still accept it as
                                                                // well.
                                                                _phase = 0;
                                                                AuthorizeSector(_sectorNo, _keyA, _uidFromCommand, false, false);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    if (_action == MifareAction.EraseCFGCard)
                                                    {
                                                        _phase++;
                                                        if (_phase < 4)
                                                        {
                                                            WriteToSector(_sectorNo, _phase, false);
                                                        }
                                                        else
                                                        {
                                                            // Erasing stops after the sector whose header marked
                                                            // the end of data. Otherwise it moves to the next
                                                            // sector, and its header is read again before that
                                                            // sector is written.
                                                            if (_eraseCFGCardPhase == EraseCFGCardPhase.DataEndsInThisSector)
                                                            {
                                                                SendMifareResult(this, _uidFromCommand, 0x0A, 0x00);
                                                                Halt();
                                                            }
                                                            else
                                                            {
                                                                // The phase goes back to Unknown so the
                                                                // authorization reply reads the next sector's header
                                                                // before overwriting it.
                                                                _eraseCFGCardPhase = EraseCFGCardPhase.Unknown;
                                                                _sectorNo++;
                                                                _phase = 0;
                                                                // For erasing, the key is the configuration key, so
                                                                // the next sector must carry it in its trailer, as
                                                                // the sectors written by WriteCFGCard do.
                                                                AuthorizeSector(_sectorNo, _keyA, _uidFromCommand, false, false);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteAPSKeyDataOpen)
                                                    {
                                                        // Key data and release writes cover blocks 0 to 3 of
                                                        // one sector and then report result 0x00.
                                                        _phase++;
                                                        if (_phase < 4)
                                                        {
                                                            WriteToSector(_sectorNo, _phase, false);
                                                        }
                                                        else
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x05, 0x00);
                                                            Halt();
                                                        }
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteAPSKeyData || _action == MifareAction.WriteAPSKeyDataTransportKey)
                                                    {
                                                        _phase++;
                                                        if (_phase < 4)
                                                        {
                                                            WriteToSector(_sectorNo, _phase, true);
                                                        }
                                                        else
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x01, 0x00);
                                                            Halt();
                                                        }
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKeyOpen)
                                                    {
                                                        _phase++;
                                                        if (_phase < 4)
                                                        {
                                                            WriteToSector(_sectorNo, _phase, false);
                                                        }
                                                        else
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x07, 0x00);
                                                            Halt();
                                                        }
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                    {
                                                        _phase++;
                                                        if (_phase < 4)
                                                        {
                                                            WriteToSector(_sectorNo, _phase, true);
                                                        }
                                                        else
                                                        {
                                                            SendMifareResult(this, _uidFromCommand, 0x08, 0x00);
                                                            Halt();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A failed data write reports 0xFF for key data and
                                                    // release actions. Plain writes and configuration
                                                    // card actions only log and halt.
                                                    if (_action == MifareAction.WriteAPSKeyDataOpen)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x05, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKeyOpen)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x07, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.WriteAPSKeyData || _action == MifareAction.WriteAPSKeyDataTransportKey)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x01, 0xFF);
                                                    }
                                                    else
                                                    if (_action == MifareAction.ReleaseAPSKey || _action == MifareAction.ReleaseAPSKeyTransportKey)
                                                    {
                                                        SendMifareResult(this, _uidFromCommand, 0x08, 0xFF);
                                                    }
                                                    OnDebugMessage?.Invoke(this, "TESTING ERROR RequestMifareWriteData");
                                                    Halt();
                                                }
                                                break;
                                            case Command.Type.EMPolling:
                                                if (_packet.RxData[2] == 0)// no card, or card removed, or command error
                                                {
                                                    // A removal is handled only when a card had been
                                                    // reported. The property setter then raises
                                                    // Card125kHzStatusChange.
                                                    if (_card125InFieldValue)
                                                    {
                                                        _card125InFieldValue = false;
                                                        Shine(0x02);
                                                        // The removal beep is skipped for this card type,
                                                        // matching the insertion path, which does not give
                                                        // it the normal beep.
                                                        if ((_lastCardInField == null) || (_lastCardInField.CardType != CardTypes.TF_PROX)) CardRemovedFromFieldBeep();
                                                        if (OnDebugMessage != null) OnDebugMessage(this, "Karta odebrana");
                                                    }
                                                }
                                                else
                                                {
                                                    // A 125 kHz card is reported only on the transition
                                                    // into the field. While it stays in the field, later
                                                    // polls with the same card are ignored.
                                                    if (!_card125InFieldValue)
                                                    {
                                                        // The flag is set before the card is classified, so
                                                        // Card125kHzStatusChange fires before OnCard.
                                                        _card125InFieldValue = true;
                                                        UInt64 id = 0;
                                                        CardEventArgs cea = new CardEventArgs();
                                                        // CardType starts as the enum value 0 and keeps it
                                                        // for type bytes outside 1 to 4, so such cards are
                                                        // still reported.
                                                        cea.CardType = 0x00;
                                                        byte[] data = new byte[8];
                                                        // The id is taken from the eight reply bytes after
                                                        // the type byte and read little-endian.
                                                        data = _packet.RxData.GetRange(3, 8).ToArray();

                                                        id = BitConverter.ToUInt64(data, 0);
                                                        cea.CardId = id;
                                                        OnDebugMessage?.Invoke(this, String.Format("Karta RAW: {0}", BitConverter.ToString(data)));
                                                        // Byte 2 serves both as the presence test above and
                                                        // as the type selector here.
                                                        byte EMSerType = _packet.RxData[2];
                                                        switch (EMSerType)
                                                        {
                                                            case 0x01: //Programovatelna
                                                                // Bits 32 to 39 of the id pick the type. Id
                                                                // 0xEA12345678 is a config card, and 0x0F12345678 or
                                                                // 0x0100... masked by 0xFFFF000000 is the 33 type.
                                                                if ((id & 0xFF00000000) == 0xEA00000000)
                                                                {
                                                                    cea.CardType = CardTypes.TF_PROXConfig01;
                                                                }
                                                                else
                                                                if ((id & 0xFFFF000000) == 0x0F00000000 || (id & 0xFFFF000000) == 0x100000000)
                                                                {
                                                                    cea.CardType = CardTypes.TF_PROX33;
                                                                }
                                                                else
                                                                {
                                                                    cea.CardType = CardTypes.TF_PROXPlus;
                                                                }
                                                                break;
                                                            case 0x02: //Naprogramovana 1 - TF
                                                                cea.CardType = CardTypes.TF_PROX;
                                                                // If bits 37 and 32 are both set, only the low 32
                                                                // bits are kept. For example, 0x21_1234_5678 gives
                                                                // 0x1234_5678.
                                                                if ((id & 0x2100000000) == 0x2100000000 || (id & 0x2100000000) == 0x2100000000 && (id & 0x2100000000) == 0x2100000000)
                                                                {
                                                                    id = id & 0xFFFFFFFF;
                                                                    cea.CardId = id;
                                                                }
                                                                else
                                                                if ((id & 0x2000000000) == 0x2000000000)
                                                                {
                                                                    // If only bit 37 is set, the id is shifted right by
                                                                    // one and 24 bits are kept. For example,
                                                                    // 0x20_0000_0246 gives 0x123.
                                                                    id = (id >> 1) & 0xFFFFFF;
                                                                    cea.CardId = id;
                                                                }
                                                                break;
                                                            case 0x03: //SOKRAT
                                                                cea.CardType = CardTypes.TF_PROXSocrates;
                                                                break;
                                                            case 0x04: //SOKRAT configuration
                                                                cea.CardType = CardTypes.TF_PROXSocratesConfig;
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                        // A newly detected 125 kHz card drops all queued
                                                        // commands, including pending beeps and polls,
                                                        // before its own LED and beep commands are queued.
                                                        if (_stack.Count > 0)
                                                        {
                                                            lock (_stack)
                                                            {
                                                                _stack.Clear();
                                                            }
                                                        }

                                                        Shine(0x03);
                                                        // _lastCardInField is read only by the removal
                                                        // branch above, to decide on the removal beep.
                                                        _lastCardInField = cea;
                                                        // This card type gets the unknown-card beep and is
                                                        // never reported through OnCard.
                                                        if (cea.CardType == CardTypes.TF_PROX)
                                                        {
                                                            Neznama();
                                                        }
                                                        else
                                                        {
                                                            CardInsertedInFieldBeep();
                                                            if (OnCard != null)
                                                            {
                                                                CardTypes filterCardType = GetFilterCardType(cea.CardType);
                                                                if (_advancedFilters.ContainsKey(filterCardType))
                                                                {
                                                                    if (_advancedFilters[filterCardType].Enabled)
                                                                    {
                                                                        cea.CardId = _advancedFilters[filterCardType].Convert(cea.CardId);
                                                                    }
                                                                    else
                                                                    {
                                                                        // When a filter entry exists but is disabled, this
                                                                        // card type is still descrambled. With no entry at
                                                                        // all, the raw id is passed on.
                                                                        if (cea.CardType == CardTypes.TF_PROX33)
                                                                        {
                                                                            cea.CardId = CrossPointFilter.Descramble(cea.CardId);
                                                                        }
                                                                    }
                                                                }
                                                                OnCard(this, cea);
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            default:
                                                // A status 0 reply to a standard command with no
                                                // case here is logged and then completed like the
                                                // others.
                                                OnDebugMessage?.Invoke(this, String.Format("OK Response to Request, type not listed in CASE, type: {0}", _currentCommand.ComType));
                                                break;
                                        }
                                    }
                                    else if (_currentCommand.GType == Command.GeneralType.TFCFGCommand)
                                    { 
                                        // The message is raised once no TFCFG command is left
                                        // queued. The current command has already been taken off
                                        // the queue, so the last one triggers it.
                                        if (_stack.Where(p => p.GType == Command.GeneralType.TFCFGCommand).Count() == 0)
                                        {
                                            OnMessage?.Invoke(this, "TFCFG file consumed succesfully!");
                                        }
                                    }
                                    // Status 0 completes the current command whatever its type, so
                                    // Loop can dequeue the next one.
                                    lock (_currentCommand)
                                    {
                                        _currentCommand = null;
                                    }
                                    decreaseStackPointer = true;
                                    break;
                                // Bad format, forbidden, NAK and undefined statuses drop the
                                // command and halt the card, which ends any running chain without
                                // a MifareResult.
                                case 0x10:
                                    OnDebugMessage?.Invoke(this, "Invalid data format / data length");
                                    lock (_currentCommand)
                                    {
                                        _currentCommand = null;
                                    }
                                    Halt();
                                    break;
                                case 0x20:
                                    OnDebugMessage?.Invoke(this, "Busy, repeat");
                                    // On busy, the command stays current in Sent state, so it is
                                    // sent again only after the response timeout resets it.
                                    break;
                                case 0x30:
                                    OnDebugMessage?.Invoke(this, "Forbidden");
                                    lock (_currentCommand)
                                    {
                                        _currentCommand = null;
                                    }
                                    Halt();
                                    break;
                                case 0x70:
                                    OnDebugMessage?.Invoke(this, "NAK");
                                    lock (_currentCommand)
                                    {
                                        _currentCommand = null;
                                    }
                                    Halt();
                                    break;
                                default:
                                    OnDebugMessage?.Invoke(this, "Undefined response status!!!");
                                    lock (_currentCommand)
                                    {
                                        _currentCommand = null;
                                    }
                                    Halt();
                                    break;
                            }
                            // Matching and mismatched replies both set the flag, so only replies
                            // with no current command, OK packets without data, and packets with
                            // another status count toward a restart.
                            decreaseStackPointer = true;
                        }
                    }
                }
                else if ((_packet.Status == BasePacket.PacketStatus.WrongPMAC) && (_currentCommand.GType == Command.GeneralType.TFCFGCommand))
                {
                    // A PMAC error counts as handled only for TFCFG commands. On a standard
                    // command it falls through, is counted below, and the command stays in flight
                    // until it times out.
                    OnMessage?.Invoke(this, "Low validity index or invalid key used for the TFCFG file!");
                    lock (_currentCommand)
                    {
                        _currentCommand = null;
                    }
                    decreaseStackPointer = true;
                }
            }
            // Every reply that did not finish a command counts toward a line restart. After 3 in a
            // row, DoLineRestart is raised.
            if (!decreaseStackPointer)
            {
                OnDebugMessage?.Invoke(this, "asynchronous response or response to different command");
                OnDebugMessage?.Invoke(this, string.Format("{2}: RX: {0} - [{1}]", BitConverter.ToString(_packet.RxData.ToArray()), _packet.Status.ToString(), DateTime.Now.ToString("HH:mm:ss.fff")));

                // The counter is reset only by Open or when a restart is triggered, not by a good
                // reply.
                _DifferentCommandResponsesInRow++;
                if (_DifferentCommandResponsesInRow >= _maxDifferentCommandResponsesInRowForRestart)
                {
                    _DifferentCommandResponsesInRow = 0;
                    DoLineRestart?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Execute a TFCFG file.
        /// </summary>
        /// <param name="tfcfg">File with commands to execute.</param>
        public void ConsumeTFCFG(TFCFG tfcfg)
        {
            // A file that carries firmware is refused before any of its commands is queued.
            if (tfcfg.Firmware != null)
            {
                throw new NotImplementedException("The firmware upload is not implemented yet.");
            }
            // Commands run in ascending Index order, whatever order the file lists them in.
            foreach (var cmd in tfcfg.Commands.OrderBy(x => x.Index).ToList())
            {
                lock (_stack)
                {
                    // The commands join the back of the queue. Polls are added only to an empty
                    // queue, so polling pauses until the last of them is done.
                    _stack.Enqueue(new Command(cmd.Data.ToArray()));
                }
            }
        }

        /// <summary>
        /// Builds the one-line summary raised through OnMessage from the same four parts that
        /// OnFactoryInfoRead receives separately.
        /// </summary>
        private string GetDeviceInformation(byte[] factoryData, byte[] firmwareInformation, byte[] licenseData)
        {
            return String.Format("SN: {0}; Type: {1}; BL version: {2}; FW version: {3}", GetDeviceInformationSN(factoryData), GetDeviceInformationType(factoryData), GetDeviceInformationBLVersion(factoryData), GetDeviceInformationFWVersion(firmwareInformation));
        }

        private string GetDeviceInformationSN(byte[] factoryData)
        {
            // The same digits as _serialNumber.
            return String.Format("{0}{1}{2}{3}", factoryData[0].ToString("X2"), factoryData[1].ToString("X2"), factoryData[2].ToString("X2"), factoryData[3].ToString("X2"));
        }

        private string GetDeviceInformationType(byte[] factoryData)
        {
            // Type byte 0xBF is shown as REM191.USB. Only 0xB5 avoids the unsupported reader
            // message.
            if (factoryData[4] == 0xBF)
            {
                return "REM191.USB";
            }
            else
            if (factoryData[4] == 0xB5)
            {
                return "REM181.USB";
            }
            else
            {
                return "Unknown";
            }
        }

        private string GetDeviceInformationBLVersion(byte[] factoryData)
        {
            // Bytes 10 and 11 form a little-endian build number. For example, 0x34, 0x12 gives
            // 4660, so the version text is "a.b.4660".
            int v = ((factoryData[11] << 8) + factoryData[10]);
            // Bytes 8 and 9 are printed in decimal as the first two parts, so 1, 2 and build bytes
            // 0x34, 0x12 give 1.2.4660.
            return String.Format("{0}.{1}.{2}", factoryData[8], factoryData[9], v);
        }

        private string GetDeviceInformationFWVersion(byte[] firmwareInformation)
        {
            // Bytes 4 and 5 form the build number little-endian, the same way as the bootloader
            // version.
            int v = ((firmwareInformation[5] << 8) + firmwareInformation[4]);
            // Bytes 2 and 3 are the first two parts here. Bytes 0 and 1 do not appear in the text.
            return String.Format("{0}.{1}.{2}", firmwareInformation[2], firmwareInformation[3], v);
        }

        private byte[] GetWriteToBlockData(byte[] data, byte phase)
        {
            byte[] returnData = new byte[16];
            // The source must hold at least (phase + 1) * 16 bytes. Phase 3, for example, copies
            // bytes 48 to 63.
            Array.Copy(data, phase * 16, returnData, 0, 16);
            return returnData;
        }

        /// <summary>
        /// Check status and request write to sector
        /// </summary>
        /// <param name="sectorNo">0..15</param>
        /// <param name="blockNo">0..3</param>
        /// <param name="APSKeyFlag">Write APS Key Flag</param>
        private void WriteToSector(byte sectorNo, byte blockNo, bool APSKeyFlag)
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'S', new byte[] { 0x80, 0x01, 0x01, 0x02, 0x13, 0x80, 0x12, 0x80 }, Command.Type.RequestMifareWritePrep1));
                // Block addresses are absolute across the card: sector * 4 + block. Sector 3,
                // block 2 is address 14. Sector 15, block 3 gives 63, the highest address of a 1K
                // card.
                _stack.Enqueue(new Command((byte)'T', new byte[] { 0x02, 0x0C, 0xA0, (byte)(sectorNo * 4 + blockNo) }, Command.Type.RequestMifareWrite, APSKeyFlag));
            }
            _readyForMifarePolling = false;
        }

        /// <summary>
        /// Check status and request write to sector
        /// </summary>
        /// <param name="data">To be written data 16B</param>
        /// <param name="APSKeyFlag">Write APS Key Flag</param>
        private void WriteToSectorData(byte[] data, bool APSKeyFlag)
        {
            lock (_stack)
            {
                // Write data must be at least 16 bytes long. Only the first 16 are sent, and a
                // shorter array throws here.
                _stack.Enqueue(new Command((byte)'T', new byte[] { 0x10, 0x0C, data[ 0], data[ 1], data[ 2], data[ 3], data[ 4], data[ 5], data[ 6], data[ 7],
                                                                        data[ 8], data[ 9], data[10], data[11], data[12], data[13], data[14], data[15] }, Command.Type.RequestMifareWriteData, APSKeyFlag));
            }
            _readyForMifarePolling = false;
        }

        /// <summary>
        /// Check status and request read from sector
        /// </summary>
        /// <param name="sectorNo">0..15</param>
        /// <param name="blockNo">0..3</param>
        /// <param name="APSKeyFlag">Read APS Key Flag</param>
        private void ReadFromSector(byte sectorNo, byte blockNo, bool APSKeyFlag)
        {
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'S', new byte[] { 0x80, 0x01, 0x01, 0x02, 0x13, 0x80, 0x12, 0x80 }, Command.Type.RequestMifareReadPrep1));
                // The read uses the same absolute block address as writing, sector * 4 + block.
                _stack.Enqueue(new Command((byte)'T', new byte[] { 0x02, 0x0C, 0x30, (byte)(sectorNo * 4 + blockNo) }, Command.Type.RequestMifareRead, APSKeyFlag));
            }
            _readyForMifarePolling = false;
        }

        /// <summary>
        /// Check status and request authorize sector
        /// </summary>
        /// <param name="sectorNo">0..15</param>
        /// <param name="keyA">Mifare Key A</param>
        /// <param name="APSKeyFlag">Authorize APS Key Flag</param>
        /// <param name="uid">Mifare card UID</param>
        /// <param name="ReplaceKeyA">Replace Key A flag</param>
        private void AuthorizeSector(byte sectorNo, byte[] keyA, byte[] uid, bool APSKeyFlag, bool ReplaceKeyA)
        {
            // The 'T' command sends 12 bytes after its second byte, as its first byte states: the
            // two bytes before the key, the six key bytes and the four UID bytes.
            lock (_stack)
            {
                _stack.Enqueue(new Command((byte)'C', new byte[] { 0x80, 0x01, 0x01, 0x02, 0x13, 0x80, 0x12, 0x80 }, Command.Type.RequestMifareAuthorizePrep1));
                // Authentication addresses the first block of the sector (sector * 4). The UID
                // bytes are sent in reverse of the order kept in the uid array.
                _stack.Enqueue(new Command((byte)'T', new byte[] { 0x0C, 0x0E, 0x60, (byte)(sectorNo * 4), keyA[0], keyA[1], keyA[2], keyA[3], keyA[4], keyA[5], uid[3], uid[2], uid[1], uid[0] }, Command.Type.RequestMifareAuthorize, APSKeyFlag, ReplaceKeyA));
            }
            // The command is built at once, so keyA must have at least 6 bytes and uid at least 4,
            // or this call throws.
            _readyForMifarePolling = false;
        }

        /// <summary>
        /// Request for long mifare card SN
        /// </summary>
        private void RequestMifareLongSN()
        {
            lock (_stack)
            {
                // The same three-step shape as RequestMifareSN. Only the last reply, handled as
                // RequestMifareLongSN, is examined.
                _stack.Enqueue(new Command((byte)'C', new byte[] { 0x80, 0x01, 0x01, 0x04, 0x08, 0x08, 0x0E, 0x80, 0x13, 0x80, 0x12, 0x80 }, Command.Type.RequestMifareLongSNPrep1));
                _stack.Enqueue(new Command((byte)'W', new byte[] { 0x80, 0x01, 0x01, 0x01, 0x0D, 0x00 }, Command.Type.RequestMifareLongSNPrep2));
                _stack.Enqueue(new Command((byte)'T', new byte[] { 0x02, 0x0C, 0x95, 0x20 }, Command.Type.RequestMifareLongSN));
            }
            _readyForMifarePolling = false;
        }

        private void SendCommand(Command command)
        {
            // Nothing is written when the port is missing or closed, yet Loop still calls
            // CommandSent, so such a command ends up in the 1500 ms timeout handling.
            if (_port != null)
            {
                if (_port.IsOpen)
                {
                    // The general type decides the framing. A command of neither type is not
                    // written but is still marked sent by Loop.
                    if (command.GType == Command.GeneralType.StandardCommand)
                    {
                        _packetNo++;
                        // The packet number is increased for each standard command and sent with
                        // the session id. TFCFG commands are framed without either.
                        _packet = Communication.SendBytes(command, _packetNo, _sessionId);
                        byte[] bytesToSend = _packet.GetTxBytes().ToArray();
                        // Locking the port serializes this write with Open and Close.
                        lock (_port)
                        {
                            _port.Write(bytesToSend, 0, bytesToSend.Length);
                        }
                        if (command.ComType == Command.Type.MifarePolling)
                        {
                            // For Mifare polls, the polling timestamp is taken when the poll is
                            // actually sent, so the 50 ms interval counts from transmission.
                            _pollingDT = DateTime.Now;
                        }
                    }
                    else if (command.GType == Command.GeneralType.TFCFGCommand)
                    {
                        _packet = Communication.SendBytes(command);
                        byte[] bytesToSend = _packet.GetTxBytes().ToArray();
                        lock (_port)
                        {
                            _port.Write(bytesToSend, 0, bytesToSend.Length);
                        }
                    }
                }
            }
        }

        private static CardTypes GetFilterCardType(CardTypes originalType)
        {
            // Card types are grouped for filter lookup, so one filter entry covers several related
            // types. Unlisted types map to Unknown.
            switch (originalType)
            {
                case CardTypes.TF_PROXPlus: return CardTypes.TF_PROXPlus;
                // For example, TF_PROX33 and TF_PROXConfig01 share the TF_PROXPlus entry, and
                // TF_4KMifareClassic shares MifareAny with MifareStandard4K.
                case CardTypes.TF_PROX33: return CardTypes.TF_PROXPlus;
                case CardTypes.TF_PROXConfig01: return CardTypes.TF_PROXPlus;
                case CardTypes.TF_PROX: return CardTypes.TF_PROX;
                case CardTypes.MifareStandard4K: return CardTypes.MifareAny;
                case CardTypes.TF_4KMifareClassic: return CardTypes.MifareAny;
                case CardTypes.MifarePlus40: return CardTypes.TF_Mifare;
                case CardTypes.MifareClassic1K: return CardTypes.MifareClassic;
                // Unknown is also looked up in AdvancedFilters, so an entry stored under Unknown
                // applies to every card type that this switch does not list.
                default: return CardTypes.Unknown;
            }
        }

        /// <summary>
        /// Reset the Mifare reader chip
        /// </summary>
        public void ResetMifareReader()
        {
            lock (_stack)
            {
                // Open queues this first. Its reply is only logged.
                _stack.Enqueue(new Command((byte)'W', new byte[] { 0x80, 0x01, 0x01, 0x01, 0x01, 0x0F }, Command.Type.ResetPN512));
            }
        }

        /// <summary>
        /// Jump to bootloader
        /// </summary>
        public void JumpToBootloader()
        {
            lock (_stack)
            {
                // No case in OnDataReceived handles this reply type, so a status 0 reply ends up
                // in the default log entry.
                _stack.Enqueue(new Command((byte)'D', new byte[] { 0x02 }, Command.Type.JumpToBootloader));
            }
        }

        /// <summary>
        /// Force device reset
        /// </summary>
        public void Reset()
        {
            lock (_stack)
            {
                // The reply is logged by the Reset case in OnDataReceived.
                _stack.Enqueue(new Command((byte)'D', new byte[] { 0x03 }, Command.Type.Reset));
            }
        }

        #region BLL stuff

        #region Common properties
        /// <summary>
        /// Empty sector data
        /// </summary>
        private static readonly byte[] NoSectorData = new byte[64];
        #endregion

        #region Mifare Read and Write Methods

        /// <summary>
        /// Read From Sector
        /// </summary>
        /// <param name="SectorNo">Sector Number 0 to 15</param>
        /// <param name="BlockNo">Block Number 0 to 3</param>
        /// <param name="KeyA">Sector's KeyA Array</param>
        /// <param name="APSKeyFlag">APS Key Flag</param>
        public void ReadFromSector(byte SectorNo, byte BlockNo, byte[] KeyA, bool APSKeyFlag)
        {
            // The card must already be signalled, which happens after its first serial number
            // read, so a request made just as the card arrives is refused with a log entry.
            if (!_card1356InFieldForSignaling)
            {
                OnDebugMessage?.Invoke(this, "No Mifare card in field");
                return;
            }
            if (KeyA.Length != 6)
            {
                OnDebugMessage?.Invoke(this, "Invalid Key A length");
                return;
            }
            if (SectorNo > 15)
            {
                OnDebugMessage?.Invoke(this, "Invalid sector number, Mifare Classic 1k has 16 sectors");
                return;
            }
            if (BlockNo > 3)
            {
                OnDebugMessage?.Invoke(this, "Invalid block number, each sector has 4 blocks");
                return;
            }
            // Like WriteToSector, this only records the request. The next poll that finds the card
            // runs select, authentication and read, and the 16 bytes arrive through
            // SectorDataRead.
            _keyA = KeyA;
            _sectorNo = SectorNo;
            _blockNo = BlockNo;

            if (APSKeyFlag)
            {
                _action = MifareAction.ReadFromSectorAPSKeyFlag;
            }
            else
            {
                _action = MifareAction.ReadFromSector;
            }
        }

        /// <summary>
        /// Write APS Key Data - Open phase
        /// </summary>
        /// <param name="UID">Mifare UID</param>
        /// <param name="sector">Sector Number</param>
        /// <param name="keyA">KeyA</param>
        /// <param name="data">Data</param>
        public void WriteAPSKeyDataOpen(byte[] UID, byte sector, byte[] keyA, byte[] data)
        {
            OnDebugMessage?.Invoke(this, "WRITE APS KEY DATA OPEN");
            if (!_card1356InFieldForSignaling)
            {
                OnDebugMessage?.Invoke(this, "No Mifare card in field");
                return;
            }
            if (keyA.Length != 6)
            {
                OnDebugMessage?.Invoke(this, "Invalid Key A length");
                return;
            }
            // Sector 0 is refused for the open-phase key operations. Only the fixed-key variants
            // use sector 0.
            if ((sector == 0) || (sector > 15))
            {
                OnDebugMessage?.Invoke(this, "Invalid sector number, Mifare Classic 1k has 16 sectors, sector 0 reserved");
                return;
            }
            // The UID array is kept by reference and compared with the card's UID before the chain
            // goes past the serial number step.
            _uidFromCommand = UID;
            _keyA = keyA;
            _sectorNo = sector;
            _data = data;

            // The sector image must hold 64 bytes. ReplaceSectorData writes up to index 57, and
            // the block writes copy four 16-byte blocks from it.
            _data = ReplaceSectorData(_data, _keyA);

            // Phase 0 starts the chain at block 0 of the sector.
            _phase = 0;

            // The LED and beep are queued at request time, before any card command of the chain
            // runs.
            Shine(0x01);
            WritingBeep();
            _action = MifareAction.WriteAPSKeyDataOpen;
        }

        public void WriteCFGCard(byte versionMajor, byte versionMinor, byte[] data, byte[] configurationKeyA)
        {
            // All sector images are built up front. The chain then writes sector 1 onward block by
            // block with no further input from the caller, and reports 0x09 with 0x00 after the
            // last sector.
            OnDebugMessage?.Invoke(this, "WRITE CFG CARD");
            if (!_card1356InFieldForSignaling)
            {
                OnDebugMessage?.Invoke(this, "No Mifare card in field");
                return;
            }
            if (configurationKeyA.Length != 6)
            {
                OnDebugMessage?.Invoke(this, "Invalid Key A length");
                return;
            }
            
            _data = data;

            _phase = 0;
            _sectorNo = 1;
            // The card is written starting from transport Key A, so a card that has never been
            // configured can be authenticated. The configuration key only goes into the trailers
            // being written.
            _keyA = _MifareTransportKeyA;
            // The UID is left zeroed here. The select step fills in its first four bytes from the
            // card that answers, and authentication later uses them.
            _uidFromCommand = new byte[4];

            // Each card sector carries 51 bytes of configuration data: 45 in blocks 0 to 2 after a
            // three-byte header, and 6 more in the trailer after the key and access bytes. For
            // example, 100 bytes gives 100 / 51 + 1 = 2 sectors. A length that is an exact
            // multiple of 51 still adds one more sector, which holds only the header.
            int pagesNeeded = (data.Length / 51) + 1;
            // Sectors 1 to 15 are used and sector 0 is never written here, so at most 15 sectors
            // can hold configuration data.
            if (pagesNeeded > 15)
            {
                OnDebugMessage?.Invoke(this, "Configuration data too long");
                return;
            }

            // The buffer has 64 bytes per sector, laid out as the card's four 16-byte blocks.
            // WriteCFGCard's write step later slices it block by block.
            _sendCfgBytesBuffer = new byte[pagesNeeded * 64];
            // Traced for 10 data bytes: one sector is built, data bytes 0 to 9 land at offsets 3
            // to 12, the rest of blocks 0 to 2 stays zero, and the trailer tail gets nothing
            // because Skip past the end yields no bytes.
            for (int i = 0; i < pagesNeeded; i++)
            {
                // Every sector repeats both version bytes in header bytes 0 and 1.
                _sendCfgBytesBuffer[i * 64] = versionMajor;
                _sendCfgBytesBuffer[i * 64 + 1] = versionMinor;
                if (i < (pagesNeeded - 1))
                {
                    // Header byte 2 is 0xFE on every sector but the last and 0xFF on the last.
                    // Erasing relies on bit 0 of this byte to see where the data ends.
                    _sendCfgBytesBuffer[i * 64 + 2] = 0xFE;
                }
                else
                {
                    _sendCfgBytesBuffer[i * 64 + 2] = 0xFF;
                }
                // Bytes 3 to 47 of the sector take the next 45 data bytes. For sector index 1 that
                // is data[51..95].
                data.Skip(i * 51).Take(45).ToArray().CopyTo(_sendCfgBytesBuffer, i * 64 + 3);
                // The trailer starts at offset 48 and stores the configuration Key A. After
                // writing, that key is needed to authenticate these sectors again.
                configurationKeyA.CopyTo(_sendCfgBytesBuffer, i * 64 + 48);
                _sendCfgBytesBuffer[i * 64 + 54] = 0xFF;
                _sendCfgBytesBuffer[i * 64 + 55] = 0x07;
                _sendCfgBytesBuffer[i * 64 + 56] = 0x80;
                _sendCfgBytesBuffer[i * 64 + 57] = 0x69;
                // The remaining 6 data bytes of this sector go into trailer bytes 10 to 15, after
                // the access bytes, so each sector carries 45 + 6 = 51 data bytes.
                data.Skip(i * 51 + 45).Take(6).ToArray().CopyTo(_sendCfgBytesBuffer, i * 64 + 58);
            }

            Shine(0x01);
            WritingBeep();
            // The action is set last, after the buffer is complete. The polling loop starts the
            // write only once it sees this action while a card is selected.
            _action = MifareAction.WriteCFGCard;
        }

        public void EraseCFGCard(byte[] configurationKeyA)
        {
            // Erasing needs no data length. It walks the sectors from 1 until a header marks the
            // last one.
            OnDebugMessage?.Invoke(this, "ERASE CFG CARD");
            if (!_card1356InFieldForSignaling)
            {
                OnDebugMessage?.Invoke(this, "No Mifare card in field");
                return;
            }
            if (configurationKeyA.Length != 6)
            {
                OnDebugMessage?.Invoke(this, "Invalid Key A length");
                return;
            }

            _phase = 0;
            _sectorNo = 1;
            // Erasing authenticates with the configuration key that WriteCFGCard put into each
            // trailer, and the erase then rewrites those trailers with the transport key.
            _keyA = configurationKeyA;
            _uidFromCommand = new byte[4];
            // Unknown makes the first authorization reply read sector 1's header before anything
            // is overwritten.
            _eraseCFGCardPhase = EraseCFGCardPhase.Unknown;

            Shine(0x01);
            WritingBeep();
            _action = MifareAction.EraseCFGCard;
        }
        
        /// <summary>
        /// Write APS Key Data
        /// </summary>
        /// <param name="UID">Mifare UID</param>
        /// <param name="data">Data</param>
        public void WriteAPSKeyData(byte[] UID, byte[] data)
        {
            // Works on sector 0 with fixed values and takes no key or sector from the caller.
            OnDebugMessage?.Invoke(this, "WRITE APS KEY DATA");
            if (!_card1356InFieldForSignaling)
            {
                OnDebugMessage?.Invoke(this, "No Mifare card in field");
                return;
            }
            _uidFromCommand = UID;
            // The fixed-key variants always use sector 0 and an all-zero Key A. If authentication
            // fails, they retry once with the transport key.
            _keyA = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            _sectorNo = 0;
            _data = data;

            // If a failed authentication later switches _keyA to the transport key, _data is not
            // rebuilt, so the trailer written is still the one prepared here with the first key.
            _data = ReplaceSectorData(_data, _keyA);

            _phase = 0;

            Shine(0x01);
            WritingBeep();
            _action = MifareAction.WriteAPSKeyData;
        }

        /// <summary>
        /// Release APS Key - Open phase
        /// </summary>
        /// <param name="UID">Mifare card UID</param>
        /// <param name="sector">Key/Data sector</param>
        /// <param name="keyA">Current KeyA</param>
        public void ReleaseAPSKeyOpen(byte[] UID, byte sector, byte[] keyA)
        {
            // The current key of the sector is needed to authenticate. The trailer written
            // afterwards carries the transport key.
            OnDebugMessage?.Invoke(this, "RELEASE APS KEY OPEN");
            if (!_card1356InFieldForSignaling)
            {
                OnDebugMessage?.Invoke(this, "No Mifare card in field");
                return;
            }
            if (keyA.Length != 6)
            {
                OnDebugMessage?.Invoke(this, "Invalid Key A length");
                return;
            }
            if ((sector == 0) || (sector > 15))
            {
                OnDebugMessage?.Invoke(this, "Invalid sector number, Mifare Classic 1k has 16 sectors, sector 0 reserved");
                return;
            }
            _uidFromCommand = UID;
            _keyA = keyA;
            _sectorNo = sector;
            _data = NoSectorData;

            // Release writes empty blocks and restores the transport key in the trailer. The
            // static empty array is passed in and changed by that call.
            _data = ReplaceSectorData(_data, _MifareTransportKeyA);

            _phase = 0;

            Shine(0x01);
            WritingBeep();
            _action = MifareAction.ReleaseAPSKeyOpen;
        }

        /// <summary>
        /// Release APS Key
        /// </summary>
        /// <param name="UID">MIFARE card UID</param>
        public void ReleaseAPSKey(byte[] UID)
        {
            OnDebugMessage?.Invoke(this, "RELEASE APS KEY");
            if (!_card1356InFieldForSignaling)
            {
                OnDebugMessage?.Invoke(this, "No Mifare card in field");
                return;
            }
            _uidFromCommand = UID;
            _keyA = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            _sectorNo = 0;
            _data = NoSectorData;

            // The same image as ReleaseAPSKeyOpen, empty blocks and a transport-key trailer, but
            // written to sector 0.
            _data = ReplaceSectorData(_data, _MifareTransportKeyA);

            _phase = 0;

            Shine(0x01);
            WritingBeep();
            _action = MifareAction.ReleaseAPSKey;
        }

        /// <summary>
        /// Check APS Key Data - Open phase
        /// </summary>
        /// <param name="UID">Mifare UID</param>
        /// <param name="sector">Sector Number</param>
        /// <param name="keyA">KeyA</param>
        /// <param name="sectorData">Sector Data</param>
        public void CheckAPSKeyDataOpen(byte[] UID, byte sector, byte[] keyA, byte[] sectorData)
        {
            // Reads the four blocks of the sector and compares them with sectorData. Nothing is
            // written to the card.
            OnDebugMessage?.Invoke(this, "CHECK APS KEY DATA OPEN");
            if (!_card1356InFieldForSignaling)
            {
                OnDebugMessage?.Invoke(this, "No Mifare card in field");
                return;
            }
            if (keyA.Length != 6)
            {
                OnDebugMessage?.Invoke(this, "Invalid Key A length");
                return;
            }
            if ((sector == 0) || (sector > 15))
            {
                OnDebugMessage?.Invoke(this, "Invalid sector number, Mifare Classic 1k has 16 sectors, sector 0 reserved");
                return;
            }
            _uidFromCommand = UID;
            _keyA = keyA;
            _sectorNo = sector;
            _data = sectorData;

            // sectorData must hold at least 58 bytes for this call, and only an array of exactly
            // 64 bytes can equal the four blocks read, so any other length ends in result 0xFF.
            _data = ReplaceSectorData(_data, _keyA);

            _phase = 0;

            Shine(0x01);
            CheckingBeep();
            _action = MifareAction.CheckAPSKeyDataOpen;
        }

        /// <summary>
        /// Check APS Key Data
        /// </summary>
        /// <param name="UID">MIFARE card UID</param>
        /// <param name="sectorData">Sector Data</param>
        public void CheckAPSKeyData(byte[] UID, byte[] sectorData)
        {
            // Reads sector 0 and compares it with sectorData after masking both sides the same
            // way.
            OnDebugMessage?.Invoke(this, "CHECK APS KEY DATA");
            if (!_card1356InFieldForSignaling)
            {
                OnDebugMessage?.Invoke(this, "No Mifare card in field");
                return;
            }
            _uidFromCommand = UID;
            _keyA = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            _sectorNo = 0;
            _data = sectorData;

            // The expected data here and the four blocks read from sector 0 both pass through
            // ReplaceSectorDataReleaseCheck, so the comparison sees the same bytes masked on both
            // sides.
            _data = ReplaceSectorDataReleaseCheck(_data);

            _phase = 0;

            Shine(0x01);
            CheckingBeep();
            _action = MifareAction.CheckAPSKeyData;
        }

        private byte[] ReplaceSectorData(byte[] data, byte[] keyA)
        {
            // ret refers to the same array as data, so this writes into the caller's array. The
            // caller's copy of the sector data is changed as well.
            byte[] ret = data;
            int p = 48;
            for (int i = 0; i < 6; i++)
            {
                // Bytes 48 to 57 are the sector trailer: Key A, then the four access bytes. The
                // first 48 bytes, blocks 0 to 2, are left as given.
                ret[p + i] = keyA[i];
            }
            // These four access bytes are the same in every trailer this class builds.
            ret[p + 6] = 0xFF;
            ret[p + 7] = 0x07;
            ret[p + 8] = 0x80;
            ret[p + 9] = 0x69;

            return ret;
        }

        private byte[] ReplaceSectorDataReleaseCheck(byte[] data)
        {
            // The caller's array is modified in place. The first 8 bytes and the Key A area are
            // zeroed before comparing, so those parts of the card data never cause a mismatch.
            byte[] ret = data;
            for (int i = 0; i < 8; i++)
            {
                ret[i] = 0x00;
            }
            int p = 48;
            for (int i = 0; i < 6; i++)
            {
                ret[p + i] = 0x00;
            }
            ret[p + 6] = 0xFF;
            ret[p + 7] = 0x07;
            ret[p + 8] = 0x80;
            ret[p + 9] = 0x69;

            return ret;
        }

        /// <summary>
        /// Mifare action result
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="UID">UID of mifare card</param>
        /// <param name="commandType">Mifare action in result</param>
        /// <param name="resultByte">Result of the action request</param>
        public void SendMifareResult(object sender, byte[] UID, byte commandType, byte resultByte)
        {
            // The LED is set back to the card-present colour before the result is reported.
            Shine(0x03);
            // commandType values as sent on success: 0x01 WriteAPSKeyData, 0x02 CheckAPSKeyData,
            // 0x05 WriteAPSKeyDataOpen, 0x06 CheckAPSKeyDataOpen, 0x07 ReleaseAPSKeyOpen, 0x08
            // ReleaseAPSKey, 0x09 WriteCFGCard, 0x0A EraseCFGCard. resultByte 0x00 means success,
            // 0xFE follows a failed authentication, read or write with the key in use, and 0xFF
            // covers the other failures and mismatches.
            if (MifareResult != null) MifareResult(sender, UID, commandType, resultByte);
        }

        #endregion

        #endregion

        #region BLL events

        public delegate void ResponseTimeoutEventHandler(object sender);

        /// <summary>
        /// Raised by the port error handler after DoLineRestart and the log entry.
        /// </summary>
        public event SerialErrorReceivedEventHandler ErrorReceived;

        public delegate void SectorDataReadEventHandler(object sender, byte[] data);
        /// <summary>
        /// Receives the 16 bytes of one block.
        /// </summary>
        public event SectorDataReadEventHandler SectorDataRead;

        public delegate void SectorDataWrittenEventHandler(object sender, byte[] data);
        /// <summary>
        /// Receives the caller's data array as passed to WriteToSector.
        /// </summary>
        public event SectorDataWrittenEventHandler SectorDataWritten;

        /// <summary>
        /// Raised on every response timeout, before the resend or restart decision.
        /// </summary>
        public event ResponseTimeoutEventHandler ResponseTimeout;

        public event StatusChangeEventHandler StatusChanged;

        public delegate void MifareStatusChangeEventHandler(object sender, bool mifareInField);
        /// <summary>
        /// Raised by _card1356InFieldForReporting with the new value, on changes only.
        /// </summary>
        public event MifareStatusChangeEventHandler MifareStatusChange;

        public delegate void Card125KHzInFieldStatusChangeEventHandler(object sender, bool card125kHzInField);
        /// <summary>
        /// Raised by _card125InFieldValue with the new value, on changes only.
        /// </summary>
        public event Card125KHzInFieldStatusChangeEventHandler Card125kHzStatusChange;

        public delegate void MifareOperationResultEventHandler(object sender, byte[] UID, byte command, byte result);
        public event MifareOperationResultEventHandler MifareResult;

        public delegate void FactoryInformationReadEventHandler(object sender, string sn, string type, string blVersion, string fwVersion);
        /// <summary>
        /// Raised together with OnMessage once all three information reads of the session have
        /// answered, with the same four strings the message is built from.
        /// </summary>
        public event FactoryInformationReadEventHandler OnFactoryInfoRead;
        #endregion

        #region CommunicationInterface members

        /// <summary>
        /// Communication opened
        /// </summary>
        public bool CommunicationOpened
        {
            // True from Open until Close finishes, and also while Close runs. An exception that
            // ends Loop leaves it true.
            get { return !_stopped; }
        }
        #endregion


        #region Properties, Constants, Subroutines
        public const int WaitBeforeNextRestart = 1000;

        private bool _stoppedValue = true;
        private bool _stopped
        {
            get
            {
                return _stoppedValue;
            }
            set
            {
                if (value != _stoppedValue)
                {
                    // The setter only stores changed values and raises nothing.
                    _stoppedValue = value;
                }
            }
        }

        /// <summary>
        /// Milliseconds: polls are queued at most every 50, Close waits 500, and Loop sleeps 5 per
        /// pass.
        /// </summary>
        private int _pollingInterval = 50;
        private int _waitForThreadClose = 500;
        private int _loopDelay = 5;
        private int _maxDifferentCommandResponsesInRowForRestart = 3;
        private int _maxTimeoutsInRowForRestart = 2;
        /// <summary>
        /// Time of the last polling decision, moved to the send time for 13.56 MHz polls. MinValue
        /// lets the first poll go at once.
        /// </summary>
        DateTime _pollingDT = DateTime.MinValue;

        public DateTime RestartMark = DateTime.MinValue;
        #endregion
        
        #endregion

        #region Work Queue
        /// <summary>
        /// Despite its name, this is a FIFO queue. Commands run in the order they were queued.
        /// </summary>
        private Queue<Command> _stack = new Queue<Command>();
        /// <summary>
        /// Target UID for key and configuration operations: the caller's array for key operations,
        /// or a four-byte array filled from the card for configuration cards. AuthorizeSector reads
        /// its first four bytes.
        /// </summary>
        private byte[] _uidFromCommand = new byte[8];
        /// <summary>
        /// Each check fills all 64 bytes before comparing, so leftovers from an earlier check do
        /// not matter.
        /// </summary>
        private byte[] _sectorDataRead = new byte[64];
        #endregion

        /// <summary>
        /// Cleared while a serial number chain runs, and set again by Halt and Open.
        /// </summary>
        private bool _doPolling = true;
        /// <summary>
        /// Milliseconds a sent command may wait for a reply before Loop resets it or raises a
        /// restart.
        /// </summary>
        private int _responseTimeout = 1500;
        private bool _doEMPolling = true;
        private bool _doMifarePolling = true;
        /// <summary>
        /// The last poll or second-level reply without its first byte, handed to the select
        /// builders.
        /// </summary>
        byte[] _mifareData = new byte[0];
    }
}
