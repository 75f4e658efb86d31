/*
 * Connects the main window to one access module over a serial port or a network line, keeps the
 * window in step with the module, and writes the form's settings back to it. Connect builds the
 * line and the device, subscribes the window's handlers and opens the line. Device events then
 * fill the shared fields `_connectedDeviceInfo`, `_connectedDeviceSetting` and `_lastStatus`,
 * which EnableHWSettings, CfgUpload and the download code read. CfgUpload starts from the bytes
 * last read from the module and overwrites only what enabled controls show, so settings the form
 * does not list survive a write. The connection settings and the last open-door arguments are
 * loaded from the configuration section on load and saved to it on closing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Translations;

using JalvoNix.ELDARA;
using JalvoNix.EventsArchive.Xml;
using JalvoNix.Reader.Data;
using Device = JalvoNix.ELDARA.Device;

namespace JalvoNix.Reader
{
    /// <summary>
    /// Start, close, connection and the device handlers of the main window that the settings
    /// (MainWindow.SettingsRead.cs) and the event handlers (MainWindow.DeviceEvents.cs) call.
    /// </summary>
    public partial class MainWindow : Form, ITranslatable
    {
        /// <summary>
        /// Delegate type with no parameters and no result, matching Disconnect.
        /// </summary>
        private delegate void DisconnectDelegate();

        /// <summary>
        /// The translatable texts are replaced by LoadStrings. rsAllways is also compared with a
        /// schedule combo box item in GetScheduleIndex, so that item must be added with this same
        /// translated text.
        /// </summary>
        [Translatable] private static string rsNever = "Never";
        [Translatable] private static string rsAllways = "Always";
        [Translatable] private static string rsAPBFunctionAvailableInFirmware50 = "The anti-passback functions are available in firmware 5.0 and later.";
        [Translatable] private static string rsAPBFunctionIsNotSupportedInLiftModules = "The anti-passback functions are not supported in lift modules.";
        [Translatable] private static string rsCommError = "Communication error";
        [Translatable] private static string rsConnected = "Connected";
        [Translatable] private static string rsDisconnected = "Disconnected";
        [Translatable] private static string rsTimedOut = "Timed out";
        [Translatable] private static string rsNotFound = "Not found";
        [Translatable] private static string rsUsersCount = "Users:";
        [Translatable] private static string rsSetAddress = "Set address";
        [Translatable] private static string rsTest485 = "Test RS485 line";
        [Translatable] private static string rsSerialNumber = "Serial number: {0}";
        [Translatable] private static string rsFirmware = "Firmware: {0}";
        [Translatable] private static string rsNotConnected = "The module is not connected.";
        [Translatable] private static string rsCannotConnect = "Cannot connect: {0}";

        /// <summary>
        /// The highest firmware version (major * 256 + minor) whose settings this window knows;
        /// 5.11 is the newest one device_DeviceSettingRead tests for.
        /// </summary>
        private int _maxSupportedFirmwareVersion = 5 * 256 + 11;
        /// <summary>
        /// Time of the last event the window took in; it starts at DateTime.MinValue until an event
        /// arrives.
        /// </summary>
        private DateTime _lastEventDateTime = DateTime.MinValue;
        /// <summary>
        /// Row styles for the event list, one background per severity; the constructor gives each
        /// its colour.
        /// </summary>
        private DataGridViewCellStyle _csInformation = new DataGridViewCellStyle();
        private DataGridViewCellStyle _csValid = new DataGridViewCellStyle();
        private DataGridViewCellStyle _csWarning = new DataGridViewCellStyle();
        private DataGridViewCellStyle _csAlarm = new DataGridViewCellStyle();
        /// <summary>
        /// Opened in MainWindow_Load and closed in MainWindow_FormClosing; EnableHWSettings writes
        /// the module's identity into its active session.
        /// </summary>
        private EventsArchiveManager _eventsArchiveManager = new EventsArchiveManager();
        /// <summary>
        /// Users listed before a download; device_CardRecordRead takes their names back by card code.
        /// </summary>
        private List<User> _oldUsers = new List<User>();
        /// <summary>
        /// Holds DoorMonitoring until a module's setting says otherwise.
        /// </summary>
        private DeviceSetting.FirstInputFunctionSettings _connectedDeviceFirstInputFunction = DeviceSetting.FirstInputFunctionSettings.DoorMonitoring;
        /// <summary>
        /// The settings last read from the module; CfgUpload writes them back with the form's values.
        /// </summary>
        private DeviceSetting _connectedDeviceSetting = null;
        /// <summary>
        /// The card and key code last used to open the door; the dialog starts from it, and it is
        /// saved to and loaded from the configuration section.
        /// </summary>
        private OpenDoorArgs _lastOpenDoorArgs = new OpenDoorArgs();
        /// <summary>
        /// Serialises appends to the communication log, because packet events may arrive while
        /// another append is still writing.
        /// </summary>
        private object _logLock = new object();

        public MainWindow(string[] args)
        {
            // The command line arguments are kept for use after start-up.
            _args = args;
            // The Mono runtime defines the type Mono.Runtime, so a non-null lookup means the
            // window runs on Mono.
            _runningOnMono = Type.GetType("Mono.Runtime") != null;

            // The image lists are created by InitializeComponent, so the lamps can only be added
            // after it has run.
            InitializeComponent();

            // The order sets the indices: imageList2 gets 0 gray, 1 firebrick, 2 green.
            // device_DeviceStatusChanged shows 2 for a released lock and 1 otherwise.
            AddIndicatorImages(imageList2, Color.Gray, Color.Firebrick, Color.ForestGreen);
            // Thirteen lamps, indices 0 to 12; for each state device_DeviceStatusChanged picks an
            // odd/even pair. For example, 1 green is a closed door and 2 orange an open one.
            AddIndicatorImages(imageList3, Color.Gray, Color.ForestGreen, Color.Orange, Color.Gray, Color.Orange, Color.Gray, Color.Red,
                Color.Gray, Color.Red, Color.Gray, Color.ForestGreen, Color.Gray, Color.RoyalBlue);
            AddIndicatorImages(imageList5, Color.Gray, Color.Orange);

            _csInformation.BackColor = Color.White;
            _csValid.BackColor = Color.PaleGreen;
            _csWarning.BackColor = Color.LightYellow;
            _csAlarm.BackColor = Color.LightSalmon;

            // Runs last, so the translated texts replace the default ones only after all controls
            // exist.
            LoadStrings();
        }

        /// <summary>
        /// The indicator images: a round lamp of each colour, in the order the code indexes them.
        /// </summary>
        private static void AddIndicatorImages(ImageList imageList, params Color[] colors)
        {
            // Each colour adds one image, so the list index of a lamp equals its position among
            // the arguments.
            foreach (Color color in colors)
            {
                Bitmap bitmap = new Bitmap(imageList.ImageSize.Width, imageList.ImageSize.Height);
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Brush brush = new SolidBrush(color))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    // Inset by 2 pixels and shrunk by 5, so for a 16 by 16 list the ellipse spans
                    // 2 to 13 and its one-pixel outline stays inside the bitmap.
                    g.FillEllipse(brush, 2, 2, bitmap.Width - 5, bitmap.Height - 5);
                    g.DrawEllipse(Pens.DimGray, 2, 2, bitmap.Width - 5, bitmap.Height - 5);
                }
                imageList.Images.Add(bitmap);
            }
        }

        /// <summary>
        /// Part of ITranslatable: the TranslationManager lists the names of this window's
        /// translatable texts.
        /// </summary>
        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        /// <summary>
        /// Part of ITranslatable: fills this window's translatable members from the active
        /// translation.
        /// </summary>
        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this, this);
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            // The ports offered are those present when the window loads; a name can still be typed
            // into comboBox5.
            foreach (string port in SerialLine.GetPortNames())
                comboBox5.Items.Add(port);
            // Addresses 1 to 255 fill the byte range except 0. They are added as int, which
            // ShowConnection and GetConnection depend on.
            for (int address = 1; address < 256; address++)
                comboBox3.Items.Add(address);

            // Returns the values this window saved at its last closing; a missing key yields null,
            // and then the defaults stay.
            NameValueCollection section = ConfigurationXml.GetSection(this, Name);

            Connection connection = new Connection();
            // Without a saved connection, a new Connection with its own defaults is shown.
            if (section["Connection"] != null)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(section["Connection"]);
                connection.LoadFromXml(doc.DocumentElement);
            }
            ShowConnection(connection);

            // FromCfg runs twice: once to check that the saved text parses, and once to take the
            // result. A text that fails to parse keeps the default OpenDoorArgs.
            if (section["OpenDoorArgs"] != null && OpenDoorArgs.FromCfg(section["OpenDoorArgs"]) != null)
                _lastOpenDoorArgs = OpenDoorArgs.FromCfg(section["OpenDoorArgs"]);

            // The archive must be open before any module connects, because EnableHWSettings writes
            // into its active session.
            _eventsArchiveManager.Open();

            // Disconnect is what a failed Connect also calls, so the window starts from the same
            // state that a failed connection attempt leaves.
            Disconnect();
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The module's events stop reaching the window before its line closes, so none arrives
            // at a window that is gone.
            if (_line != null)
            {
                foreach (Device device in _line.Devices)
                {
                    device.DeviceInfoRead -= new Device.DeviceInfoEventHandler(device_DeviceInfoRead);
                    device.DeviceSettingRead -= new Device.DeviceSettingEventHandler(device_DeviceSettingKeep);
                    device.DeviceSettingRead -= new Device.DeviceSettingEventHandler(device_DeviceSettingRead);
                    device.DeviceStatusChanged -= new Device.DeviceStatusEventHandler(device_DeviceStatusChanged);
                    device.DeviceEventRead -= new Device.DeviceEventEventHandler(device_DeviceEventRead);
                    device.CardRecordRead -= new Device.CardRecordReadEventHandler(device_CardRecordRead);
                    device.CommTimeout -= new Device.DeviceEventHandler(device_CommTimeout);
                    device.CommError -= new Device.DeviceEventHandler(device_CommError);
                }
            }

            // Runs after the handlers are removed and before the settings are saved, so the saved
            // connection is read from the controls as they are at closing.
            Disconnect();

            XmlDocument doc = new XmlDocument();
            NameValueCollection section = new NameValueCollection();
            // The connection is saved from the controls, not from the open line, so edits made
            // while disconnected are kept too.
            section.Add("Connection", GetConnection().SaveToXml(doc).OuterXml);
            section.Add("OpenDoorArgs", _lastOpenDoorArgs.ToCfg());
            ConfigurationXml.SetSection(this, Name, section);

            // Closed last, after Disconnect, so no event is archived into a closed manager.
            _eventsArchiveManager.Close();
        }

        /// <summary>
        /// Puts the connection settings into the controls of groupBox2.
        /// </summary>
        private void ShowConnection(Connection connection)
        {
            // Both radio buttons are set explicitly, so a stored type that is neither leaves both
            // unchecked.
            radioButton1.Checked = connection.ConnetionType == Connection.ConnectionTypes.SerialLine;
            radioButton2.Checked = connection.ConnetionType == Connection.ConnectionTypes.NetworkLine;
            comboBox5.Text = connection.PortName;
            textBox5.Text = connection.HostAddress;
            // Cast to int because the list holds boxed ints; a boxed byte would never equal one of
            // them. Address 0 matches no item.
            comboBox3.SelectedItem = (int)connection.Address;
            textBox2.Text = connection.Timeout.ToString();
            checkBox1.Checked = connection.DownloadEventsArchive;
        }

        /// <summary>
        /// The connection settings as the controls of groupBox2 show them.
        /// </summary>
        private Connection GetConnection()
        {
            Connection connection = new Connection();
            // Anything but a checked network button counts as a serial line.
            connection.ConnetionType = radioButton2.Checked ? Connection.ConnectionTypes.NetworkLine : Connection.ConnectionTypes.SerialLine;
            connection.PortName = comboBox5.Text;
            connection.HostAddress = textBox5.Text;
            // With no address selected, the Connection keeps its default address.
            if (comboBox3.SelectedItem != null)
                connection.Address = (byte)(int)comboBox3.SelectedItem;
            int timeout;
            // A timeout that does not parse as an integer, for example "2s", keeps the
            // Connection's default rather than failing.
            if (int.TryParse(textBox2.Text, out timeout))
                connection.Timeout = timeout;
            connection.DownloadEventsArchive = checkBox1.Checked;
            return connection;
        }

        /// <summary>
        /// The two radio buttons flip together, so one CheckedChanged handler is enough to refresh
        /// both fields.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            EnableCommunicationSettingControls();
        }

        /// <summary>
        /// Of the serial port and the network host, only the chosen one can be edited.
        /// </summary>
        private void EnableCommunicationSettingControls()
        {
            // Connect disables the radio buttons, so while connected neither field can be edited
            // whatever is checked.
            comboBox5.Enabled = radioButton1.Enabled && radioButton1.Checked;
            textBox5.Enabled = radioButton2.Enabled && radioButton2.Checked;
        }

        /// <summary>
        /// Opens the serial port or the network connection of the settings with one module at the
        /// set address; the wait dialog stays until the module's device info is read.
        /// </summary>
        private void Connect()
        {
            // The line is built from what the controls show now, not from the saved settings.
            Connection connection = GetConnection();

            try
            {
                // Every failure in this block, such as a host with no address or a port that is
                // not a number, is handled once by the catch below.
                if (connection.ConnetionType == Connection.ConnectionTypes.NetworkLine)
                {
                    // host:port, as the default "192.168.1.253:10001"
                    string[] parts = connection.HostAddress.Split(':');
                    IPAddress address;
                    // A literal IP is used as typed; otherwise the first address DNS returns is
                    // taken, and an empty result throws into the catch.
                    if (!IPAddress.TryParse(parts[0], out address))
                        address = Dns.GetHostAddresses(parts[0])[0];
                    // Without a ":port" part the line uses port 10001; "host:abc" makes int.Parse
                    // throw.
                    _line = new NetworkLine(address, parts.Length > 1 ? int.Parse(parts[1]) : 10001);
                }
                else
                    _line = new SerialLine(connection.PortName);

                // The timeout from the form is applied before any packet is sent.
                _line.ResponseTimeout = connection.Timeout;

                Device device = new Device(connection.Address, connection.DownloadEventsArchive, false);
                device.DeviceInfoRead += new Device.DeviceInfoEventHandler(device_DeviceInfoRead);
                // Multicast delegates run in subscription order, so device_DeviceSettingKeep
                // stores the setting in _connectedDeviceSetting before device_DeviceSettingRead
                // runs.
                device.DeviceSettingRead += new Device.DeviceSettingEventHandler(device_DeviceSettingKeep);
                device.DeviceSettingRead += new Device.DeviceSettingEventHandler(device_DeviceSettingRead);
                device.DeviceStatusChanged += new Device.DeviceStatusEventHandler(device_DeviceStatusChanged);
                device.DeviceEventRead += new Device.DeviceEventEventHandler(device_DeviceEventRead);
                device.CardRecordRead += new Device.CardRecordReadEventHandler(device_CardRecordRead);
                device.CommTimeout += new Device.DeviceEventHandler(device_CommTimeout);
                device.CommError += new Device.DeviceEventHandler(device_CommError);
                // Only one device is bound, which is why the rest of the window always addresses
                // Devices[0].
                _line.Bind(device);

                // The line handlers are attached before Open, so the first packets and status
                // changes are already logged and shown.
                _line.StatusChanged += new CommunicationLine.CommunicationLineEventHandler(_line_StatusChanged);
                _line.RestartRequest += new CommunicationLine.CommunicationLineEventHandler(_line_RestartRequest);
                _line.PacketAfterTimeout += new CommunicationLine.PacketEvent(_line_PacketAfterTimeout);
                _line.PacketBeforeSend += new CommunicationLine.PacketEvent(_line_PacketBeforeSend);
                _line.PacketAfterReceived += new CommunicationLine.PacketEvent(_line_PacketAfterReceived);

                // Each new connection starts counting restart requests from zero.
                _lineRestartCounter = 0;

                // While the line is in use, connect and every connection setting are locked, and
                // only disconnect stays available.
                toolStripButton1.Enabled = false;
                connectToolStripMenuItem.Enabled = false;
                toolStripButton2.Enabled = true;
                disconnectToolStripMenuItem.Enabled = true;
                radioButton1.Enabled = false;
                radioButton2.Enabled = false;
                comboBox5.Enabled = false;
                textBox5.Enabled = false;
                label5.Enabled = false;
                comboBox3.Enabled = false;
                label22.Enabled = false;
                textBox2.Enabled = false;
                checkBox1.Enabled = false;
                button5.Enabled = false;

                // Open may throw, for example on a busy port. The controls were already locked
                // above, so the catch must restore them through Disconnect.
                _line.Open();

                // The wait dialog is shown only after Open succeeded; a failed open never shows
                // it.
                _waitDialog = new WaitForDataTransferDlg();
                _waitDialog.Show(this);
            }
            catch (Exception ex)
            {
                // Disconnect runs before the message box, so the controls are usable again when
                // the user reads the error.
                Disconnect();
                MessageBox.Show(this, string.Format(rsCannotConnect, ex.Message), DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the module the device info describes and starts the archive session for it.
        /// </summary>
        private void EnableHWSettings(DeviceInfo deviceInfo)
        {
            // Reaching this point means the module answered, so the restart count starts again
            // from zero.
            _lineRestartCounter = 0;
            _connectedDeviceInfo = deviceInfo;
            // The firmware version is kept in the major * 256 + minor form that EnableIO3 compares
            // against.
            _connectedDeviceFirmwareVersion = deviceInfo.FirmwareVersion;
            _isHiT = deviceInfo.LicenseHiT;

            string name = deviceInfo.HardwareType.ToString();
            // If BusinessName throws, the name stays the hardware type's enum name.
            try { name = deviceInfo.BusinessName; }
            catch { }

            label18.Text = name;
            label19.Text = string.Format(rsSerialNumber, deviceInfo.SerialNumberHex);
            label20.Text = string.Format(rsFirmware, deviceInfo.FirmwareVersionString);
            label24.Text = deviceInfo.LicenseString;
            label24.Visible = true;
            contextMenuStrip5.Enabled = true;

            // The archive session is labelled with the same name shown in label18, so archived
            // events name the module as the window does.
            EventsSession session = _eventsArchiveManager.ActiveSession;
            session.Sn = deviceInfo.SerialNumber;
            session.HardwareType = name;
            session.LicenseInfo = deviceInfo.LicenseString;
        }

        private void device_DeviceSettingKeep(Device sender, DeviceSetting deviceSetting)
        {
            // Only stores the setting; CfgUpload needs it as the base for a write and refuses to
            // write while it is null.
            _connectedDeviceSetting = deviceSetting;
        }

        /// <summary>
        /// Shows the door, input, tamper and card state of the module with the indicator lamps.
        /// </summary>
        private void device_DeviceStatusChanged(Device sender, DeviceStatus deviceStatus)
        {
            // Status may arrive on the line's thread; Invoke runs this method again on the UI
            // thread and waits for it to finish.
            if (this.InvokeRequired)
            {
                this.Invoke(new Device.DeviceStatusEventHandler(device_DeviceStatusChanged), new object[] { sender, deviceStatus });
                return;
            }

            // Stored before the lamps are drawn, so other handlers see the same status the lamps
            // show.
            _lastStatus = deviceStatus;

            // Index 2 is green, for a released lock, and index 1 is firebrick, for a locked door.
            pictureBox1.Image = imageList2.Images[deviceStatus.DoorLockReleased ? 2 : 1];
            // Closed is green (1) and open is orange (2); the next rows pair a gray off-lamp with
            // a coloured on-lamp: ajar 4 orange, forced 6 red, tamper 8 red, input 2 at 10 green.
            pictureBox2.Image = imageList3.Images[deviceStatus.DoorClosed ? 1 : 2];
            pictureBox3.Image = imageList3.Images[deviceStatus.DoorAjar ? 4 : 3];
            pictureBox4.Image = imageList3.Images[deviceStatus.ForcedDoor ? 6 : 5];
            pictureBox6.Image = imageList3.Images[deviceStatus.TamperActive ? 8 : 7];
            pictureBox7.Image = imageList3.Images[deviceStatus.Input2On ? 10 : 9];
            // No card gives 11 gray; any other card status gives 12 royal blue.
            pictureBox10.Image = imageList3.Images[deviceStatus.CardStatus == DeviceStatus.CardStatuses.CS_NONE ? 11 : 12];
        }

        /// <summary>
        /// Module operating mode: the Wiegand widths belong to the Wiegand output, the pulse and
        /// status control to the IDS control.
        /// </summary>
        private void moduleOperatingModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is Wiegand output and index 2 is IDS control. Any other index disables both
            // option panels.
            moduleOperatingModeOptionsWiegandPanel.Enabled = moduleOperatingModeComboBox.SelectedIndex == 1;
            moduleOperatingModeOptionsIDSPanel.Enabled = moduleOperatingModeComboBox.SelectedIndex == 2;
        }

        /// <summary>
        /// Wiegand input mode: the user data bits can be set only when the input is used.
        /// </summary>
        private void wiegandOperatingModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label follows the combo box's own Enabled state as well, so it greys out when
            // the whole mode is locked.
            label29.Enabled = wiegandOperatingModeComboBox.Enabled && wiegandOperatingModeComboBox.SelectedIndex > 0;
            wgUserConfigurationEnabledCheckBox.Enabled = wiegandOperatingModeComboBox.SelectedIndex > 0;
            // The reverse check box is computed first, and the two bit fields copy its state, so
            // all three follow the user configuration check box.
            wgReverseDataBytesCheckBox.Enabled = wgUserConfigurationEnabledCheckBox.Checked && wgUserConfigurationEnabledCheckBox.Enabled;
            wgFirstDataBitNumericUpDown.Enabled = wgReverseDataBytesCheckBox.Enabled;
            wgLastDataBitNumericUpDown.Enabled = wgReverseDataBytesCheckBox.Enabled;
        }

        private void comboBoxInput3Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableIO3();
        }

        /// <summary>
        /// Input 3 is set from firmware 5.8; its synchronization mode from 5.9, when the input
        /// synchronizes reading.
        /// </summary>
        private void EnableIO3()
        {
            // 1288 is 5 * 256 + 8 in the major * 256 + minor form, so firmware 5.8; 1289 below is
            // 5.9.
            bool io3 = _connectedDeviceFirmwareVersion >= 1288;
            comboBoxInput3Function.Enabled = io3;
            comboBoxInput3Logic.Enabled = io3;
            // The sync mode needs firmware 5.9 and an input 3 function other than the first entry.
            comboBoxIO3SyncMode.Enabled = _connectedDeviceFirmwareVersion >= 1289 && comboBoxInput3Function.SelectedIndex > 0;
            // This check box is always disabled here, whatever the firmware.
            checkBoxMDEMReadingSynchronizeMaster.Enabled = false;
        }

        /// <summary>
        /// Writes the settings shown in the form to the module; the module's settings are then read
        /// back into the form.
        /// </summary>
        private void CfgUpload()
        {
            // Needs a line, a bound device and a setting already read, since the write is built on
            // that setting.
            if (_line == null || _line.Devices.Length == 0 || _connectedDeviceSetting == null)
            {
                MessageBox.Show(this, rsNotConnected, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Each row of the configuration bytes is a key/value pair. The dictionary keeps one
            // value per key, so a key that appears twice keeps its last value.
            Dictionary<byte, byte> bytes = new Dictionary<byte, byte>();
            byte[,] read = _connectedDeviceSetting.GetConfigurationBytes();
            for (int i = 0; i < read.GetLength(0); i++)
                bytes[read[i, 0]] = read[i, 1];
            DeviceSetting old = _connectedDeviceSetting;
            // `s` starts as a copy of the module's current bytes, so every setting below that is
            // not touched keeps the module's value. `old` decides how to leave a special value.
            DeviceSetting s = new DeviceSetting(bytes);

            if (groupBox1.Enabled)
            {
                // The pattern used below: the form's entry sets a value. The default entry moves
                // back to a base value only if the old value was one the form can show; any other
                // old value is kept. For example, index 0 with an old RelayPermanentlyActivated
                // gives DoorLock.
                if (comboBox4.SelectedIndex == 1)
                    s.DoorLockControl = DeviceSetting.DoorLockControlSettings.RelayPermanentlyActivated;
                else if (old.DoorLockControl == DeviceSetting.DoorLockControlSettings.RelayPermanentlyActivated)
                    s.DoorLockControl = DeviceSetting.DoorLockControlSettings.DoorLock;

                if (comboBox8.Enabled)
                {
                    if (comboBox8.SelectedIndex == 1)
                        s.DoorLockMode = DeviceSetting.DoorLockModeSetting.TimeControlMode;
                    else if (comboBox8.SelectedIndex == 2)
                        s.DoorLockMode = DeviceSetting.DoorLockModeSetting.PulseMode;
                    else if (old.DoorLockMode == DeviceSetting.DoorLockModeSetting.TimeControlMode || old.DoorLockMode == DeviceSetting.DoorLockModeSetting.PulseMode)
                        s.DoorLockMode = DeviceSetting.DoorLockModeSetting.StandardMode;
                }

                s.DoorLockReleaseTime = (byte)numericUpDown1.Value;
                // The control is in units ten times those stored. For example, 250 gives 25, and
                // 255 gives 25, since the cast truncates. A quotient above 255 would make the byte
                // cast throw, so the control's range must keep within it.
                s.DoorLockPulseWidth = (byte)(numericUpDown10.Value / 10);
                s.PermanentDoorLockRelease_ScheduleIndex = GetScheduleIndex(comboBox7, old.PermanentDoorLockRelease_ScheduleIndex);
                s.SuppressPINForDisarm_ScheduleIndex = GetScheduleIndex(comboBoxSuppressPINForDisarm, old.SuppressPINForDisarm_ScheduleIndex);
                // The first entry of comboBox2 switches the acoustic signal on.
                s.DoorLockAcousticSignalForRelease = comboBox2.SelectedIndex == 0;

                // Settings whose control is disabled keep the module's value, because `s` already
                // holds it.
                if (numericUpDown2.Enabled)
                    s.DoorAjarTime = (byte)numericUpDown2.Value;

                if (comboBox1.Enabled)
                {
                    // Entries 1 to 3 pick a function. Entry 0 reverts one of those three to
                    // RequestToExitButton and leaves any other old function alone.
                    if (comboBox1.SelectedIndex == 1)
                        s.SecondInputFunction = DeviceSetting.SecondInputFunctionSettings.IDSAlarmConfirmation;
                    else if (comboBox1.SelectedIndex == 2)
                        s.SecondInputFunction = DeviceSetting.SecondInputFunctionSettings.CloseDoorAndReleaseRelay;
                    else if (comboBox1.SelectedIndex == 3)
                        s.SecondInputFunction = DeviceSetting.SecondInputFunctionSettings.StatusMonitoring;
                    else if (old.SecondInputFunction == DeviceSetting.SecondInputFunctionSettings.IDSAlarmConfirmation || old.SecondInputFunction == DeviceSetting.SecondInputFunctionSettings.CloseDoorAndReleaseRelay || old.SecondInputFunction == DeviceSetting.SecondInputFunctionSettings.StatusMonitoring)
                        s.SecondInputFunction = DeviceSetting.SecondInputFunctionSettings.RequestToExitButton;
                }
            }

            // Each group is written only while enabled; a group disabled for this module or
            // firmware keeps the module's bytes.
            if (groupBoxAlarmSetting.Enabled)
            {
                s.TamperAlarmAcousticSignalizationTime = (byte)numericUpDown3.Value;
                s.ForcedDoorAcousticSignalizationTime = (byte)numericUpDown4.Value;
                s.DoorAjarAcousticSignalizationTime = (byte)numericUpDown5.Value;
            }

            if (groupBox7.Enabled)
            {
                s.EAS_DoorOpenedEnabled = checkBox2.Checked;
                s.EAS_DoorClosedEnabled = checkBox3.Checked;
                // The input 2 events are written only while their check boxes are enabled.
                if (checkBox4.Enabled)
                    s.EAS_Input2OnEnabled = checkBox4.Checked;
                if (checkBox5.Enabled)
                    s.EAS_Input2OffEnabled = checkBox5.Checked;
                s.EAS_StrikeReleasedEnabled = checkBox6.Checked;
                s.EAS_StrikeClosedEnabled = checkBox7.Checked;
            }

            if (groupBox8.Enabled)
            {
                s.AutoAdjustSummerTimeEnabled = checkBox9.Checked;
                if (checkBox13.Enabled)
                    s.AdvancedFunction = checkBox13.Checked;
                if (checkBox14.Enabled)
                    s.YellowLEDIndicatesDoorLockStatus = checkBox14.Checked;
            }

            // The anti-passback panel is written as one block; comboBox10 index 1 selects IDS, and
            // anything else reverts IDS to APBZone.
            if (panel6.Enabled)
            {
                s.APBZoneOfflineEnabled = checkBox16.Checked;
                if (comboBox10.SelectedIndex == 1)
                    s.APBCommonSetFlagMode = DeviceSetting.APBCommonSetFlagModes.IDS;
                else if (old.APBCommonSetFlagMode == DeviceSetting.APBCommonSetFlagModes.IDS)
                    s.APBCommonSetFlagMode = DeviceSetting.APBCommonSetFlagModes.APBZone;
                s.APBZoneSetFlagEnabled = checkBox19.Checked;
                s.APBZoneOpenDoorAfterAlarm = checkBox15.Checked;
                s.APBZoneClearOpositeFlag = checkBox11.Checked;
                s.APBZoneSetOpositeFlagAfterAPBAlarm = checkBox10.Checked;
                s.APBTimeInitialTimerValue = (byte)numericUpDown7.Value;
                s.APBTimeOpenDoorAfterAlarm = checkBox18.Checked;
                s.APBTimeResetTimerAfterIDReadOnExitReader = checkBox17.Checked;
            }
            // These two settings are outside the panel and follow their own controls' Enabled
            // state.
            if (numericUpDown6.Enabled)
                s.APBAlarmAcousticSignalizationTime = (byte)numericUpDown6.Value;
            if (numericUpDown9.Enabled)
                s.CardAlarmTime = (byte)numericUpDown9.Value;

            // Always written, from members kept outside the form's controls.
            s.EMSingleNibbleBitsMirroring = EMSingleNibbleBitsMirroring;
            s.EMBytesMirroring = EMBytesMirroring;
            s.EMSingleByteNibblesMirroring = EMSingleByteNibblesMirroring;
            s.EMDisableCrosspointCodeInterpretation = EMDisableCrosspointCodeInterpretation;

            if (groupBoxOnlineAuthorization.Enabled)
            {
                // The control counts in units a hundred times those stored, so 1500 becomes 15.
                s.OnlineAuthorizationTimeout = (byte)(numericUpDownOnlineAuthorizationTimeout.Value / 100);
                s.StandaloneAuthorizationEnabledAfterOnlineTimeout = checkBoxStandaloneAutorizationAfterOnlineTimeoutEnabled.Checked;
            }

            if (keypadFunctionGroupBox.Enabled)
            {
                // Neither radio button checked means the keypad function; an old ID or PIN reader
                // setting then reverts to Keypad.
                if (idRadioButton.Checked)
                    s.KeypadFunctionSetting = DeviceSetting.KeypadFunctionSettings.IDReader;
                else if (pinRadioButton.Checked)
                    s.KeypadFunctionSetting = DeviceSetting.KeypadFunctionSettings.PINReader;
                else if (old.KeypadFunctionSetting == DeviceSetting.KeypadFunctionSettings.IDReader || old.KeypadFunctionSetting == DeviceSetting.KeypadFunctionSettings.PINReader)
                    s.KeypadFunctionSetting = DeviceSetting.KeypadFunctionSettings.Keypad;
                if (numericUpDown8.Enabled)
                    s.KeypadLockTime = (byte)(numericUpDown8.Value / 10);
                if (comboBox6.Enabled)
                    s.SuppressPINDemand_ScheduleIndex = GetScheduleIndex(comboBox6, old.SuppressPINDemand_ScheduleIndex);
            }

            // GetWiegandOutputSetting reads several groups, so it runs only while the operating
            // mode group is enabled.
            if (operatingModeGroupBox.Enabled)
                s.WiegandOutputSetting = GetWiegandOutputSetting(old.WiegandOutputSetting);
            // The pulse width is written only in IDS control mode and is stored in hundredths: 500
            // becomes 5.
            if (moduleOperatingModeComboBox.SelectedIndex == 2)
                s.IDSControlPulseWidth = (byte)(pulseWidthNumericUpDown.Value / 100);

            if (wiegandInputGroupBox.Enabled)
            {
                // The Qbit and lift types read their Wiegand input with the WDI bits, the others
                // with the auxiliary ones.
                if (_connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Qbit || _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Qbit_PP || _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.Elevator)
                {
                    s.WDI_Enabled = wgUserConfigurationEnabledCheckBox.Checked;
                    s.WDI_Reverse = wgReverseDataBytesCheckBox.Checked;
                    s.WDI_FirstDataBit = (byte)wgFirstDataBitNumericUpDown.Value;
                    s.WDI_LastDataBit = (byte)wgLastDataBitNumericUpDown.Value;
                }
                else
                {
                    s.WDI_Aux_Enabled = wgUserConfigurationEnabledCheckBox.Checked;
                    s.WDI_Aux_Reverse = wgReverseDataBytesCheckBox.Checked;
                    s.WDI_Aux_FirstDataBit = (byte)wgFirstDataBitNumericUpDown.Value;
                    s.WDI_Aux_LastDataBit = (byte)wgLastDataBitNumericUpDown.Value;
                }
            }

            // This group also writes WDI_Enabled and the WDI bits. When it is enabled alongside a
            // Qbit or lift Wiegand input, its values are written last and are the ones sent.
            if (internalReaderConfigurationGroupBox.Enabled)
            {
                s.WDI_Enabled = emUserConfigurationEnabledCheckBox.Checked;
                s.WDI_FirstDataBit = (byte)emFirstDataBitNumericUpDown.Value;
                s.WDI_LastDataBit = (byte)emLastDataBitNumericUpDown.Value;
                // No EM radio button checked means HID. An old value at or below EM44 falls back
                // to HID, and any other old value is kept.
                if (em24RadioButton.Checked)
                    s.EMFormatSetting = DeviceSetting.EMFormatSettings.EM24;
                else if (em32RadioButton.Checked)
                    s.EMFormatSetting = DeviceSetting.EMFormatSettings.EM32;
                else if (em40RadioButton.Checked)
                    s.EMFormatSetting = DeviceSetting.EMFormatSettings.EM40;
                else if (em44RadioButton.Checked)
                    s.EMFormatSetting = DeviceSetting.EMFormatSettings.EM44;
                else if (old.EMFormatSetting <= DeviceSetting.EMFormatSettings.EM44)
                    s.EMFormatSetting = DeviceSetting.EMFormatSettings.HID;
            }

            // GetIOStatus keeps an old enabled status when the logic combo shows an enabled entry.
            if (comboBoxInput2Logic.Enabled)
                s.Input2DisableStatus = GetIOStatus(comboBoxInput2Logic, old.Input2DisableStatus);
            if (comboBoxInput3Function.Enabled)
            {
                s.Input3DisableStatus = GetIOStatus(comboBoxInput3Logic, old.Input3DisableStatus);
                // Index 2 is master for synchronization and 1 is reading synchronization. Index 0
                // reverts either of them to Tamper.
                if (comboBoxInput3Function.SelectedIndex == 2)
                    s.ThirdInputFunction = DeviceSetting.ThirdInputFunctionSettings.OperateAsMasterModuleForSynchronization;
                else if (comboBoxInput3Function.SelectedIndex == 1)
                    s.ThirdInputFunction = DeviceSetting.ThirdInputFunctionSettings.ReadingSynchronization;
                else if (old.ThirdInputFunction == DeviceSetting.ThirdInputFunctionSettings.OperateAsMasterModuleForSynchronization || old.ThirdInputFunction == DeviceSetting.ThirdInputFunctionSettings.ReadingSynchronization)
                    s.ThirdInputFunction = DeviceSetting.ThirdInputFunctionSettings.Tamper;
            }
            if (comboBoxIO3SyncMode.Enabled)
            {
                // Only entry 0 is mapped: it selects TF. Another entry moves an old TF to Master
                // and keeps any other mode.
                if (comboBoxIO3SyncMode.SelectedIndex == 0)
                    s.ReadingSynchronizationMode = DeviceSetting.ReadingSynchronizationModes.TF;
                else if (old.ReadingSynchronizationMode == DeviceSetting.ReadingSynchronizationModes.TF)
                    s.ReadingSynchronizationMode = DeviceSetting.ReadingSynchronizationModes.Master;
            }
            if (comboBoxInput1Function.Enabled)
            {
                if (comboBoxInput1Function.SelectedIndex == 1)
                    s.FirstInputFunction = DeviceSetting.FirstInputFunctionSettings.IDSAlarmConfirmation;
                else if (old.FirstInputFunction == DeviceSetting.FirstInputFunctionSettings.IDSAlarmConfirmation)
                    s.FirstInputFunction = DeviceSetting.FirstInputFunctionSettings.DoorMonitoring;
            }
            if (checkBoxReleaseLockWithREXButtonWhileTamperEnabled.Enabled)
                s.ReleaseLockWithREXButtonWhileTamperEnabled = checkBoxReleaseLockWithREXButtonWhileTamperEnabled.Checked;
            if (groupBoxAperioInterface.Enabled)
                s.AperioAutoDetectSectorData = !checkBoxDisableMifareSectorDataAutodection.Checked;

            // The write goes to the only bound device; what the module then reads back reaches the
            // form through the setting handlers.
            _line.Devices[0].WriteDeviceSetting(s);
        }

        /// <summary>
        /// The schedule index a schedule combo box shows: 0 for the first entry (never), 255 for
        /// "always", the Id of a chosen schedule, or the number typed in.
        /// </summary>
        private static byte GetScheduleIndex(ComboBox comboBox, byte oldIndex)
        {
            // The checks run in a fixed order, so the first entry always gives 0 even when it is a
            // Schedule or reads "always".
            byte index;
            if (comboBox.SelectedIndex == 0)
                return 0;
            if (comboBox.SelectedItem is Schedule)
                return ((Schedule)comboBox.SelectedItem).Id;
            // Compares the item with the current translation of rsAllways; an item added under
            // another text would not match.
            if (rsAllways.Equals(comboBox.SelectedItem))
                return 255;
            // A typed number is used when it fits a byte. "300" or an empty text keeps oldIndex.
            if (byte.TryParse(comboBox.Text, out index))
                return index;
            return oldIndex;
        }

        private static DeviceSetting.IOStatuses GetIOStatus(ComboBox comboBox, DeviceSetting.IOStatuses oldStatus)
        {
            // Entry 0 disables the input. Any other entry only leaves the disabled status, so an
            // old disabled input becomes CelkoveBeep_Otevreno, and another enabled status is kept.
            if (comboBox.SelectedIndex == 0)
                return DeviceSetting.IOStatuses.DisabledSignalIsLow;
            if (oldStatus == DeviceSetting.IOStatuses.DisabledSignalIsLow)
                return DeviceSetting.IOStatuses.CelkoveBeep_Otevreno;
            return oldStatus;
        }

        /// <summary>
        /// The Wiegand output the module operating mode shows: a width (with synchronization) for
        /// the Wiegand output, pulse or status control for the IDS control, and the Wiegand input
        /// mode otherwise.
        /// </summary>
        private DeviceSetting.WiegandOutputSettings GetWiegandOutputSetting(DeviceSetting.WiegandOutputSettings oldSetting)
        {
            if (moduleOperatingModeComboBox.SelectedIndex == 1)
            {
                // The widths map to 0 to 3, and synchronization adds 4. For example, 42 bits with
                // synchronization gives 2 + 4 = 6, cast straight to the enum.
                int width = wg32RadioButton.Checked ? 1 : wg42RadioButton.Checked ? 2 : wg44RadioButton.Checked ? 3 : 0;
                if (checkBoxSendReadingSynchronizationCommandsToController.Checked)
                    width += 4;
                return (DeviceSetting.WiegandOutputSettings)width;
            }
            if (moduleOperatingModeComboBox.SelectedIndex == 2)
                return statusControlRadioButton.Checked ? DeviceSetting.WiegandOutputSettings.StatusControl : DeviceSetting.WiegandOutputSettings.PulseControl;
            // The Wiegand input modes count only when the input group is enabled; otherwise a
            // hidden selection is ignored.
            if (wiegandInputGroupBox.Enabled && wiegandOperatingModeComboBox.SelectedIndex == 1)
                return DeviceSetting.WiegandOutputSettings.ControllerMode;
            if (wiegandInputGroupBox.Enabled && wiegandOperatingModeComboBox.SelectedIndex == 2)
                return DeviceSetting.WiegandOutputSettings.ControllerWithSyncSeparatedModeAPB;
            // An old setting that the form could have shown falls back to Card when nothing above
            // applies; any other old setting is kept.
            if (oldSetting <= DeviceSetting.WiegandOutputSettings.WG44SYNC || oldSetting == DeviceSetting.WiegandOutputSettings.ControllerMode || oldSetting == DeviceSetting.WiegandOutputSettings.ControllerWithSyncSeparatedModeAPB
                || oldSetting == DeviceSetting.WiegandOutputSettings.PulseControl || oldSetting == DeviceSetting.WiegandOutputSettings.StatusControl)
                return DeviceSetting.WiegandOutputSettings.Card;
            return oldSetting;
        }

        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CfgUpload();
        }

        /// <summary>
        /// Reads the card records of the module into the users list; the users listed so far keep
        /// their names through _oldUsers.
        /// </summary>
        private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Needs the device info, because its MaxIDsCount bounds the positions read.
            if (_line == null || _line.Devices.Length == 0 || _connectedDeviceInfo == null)
            {
                MessageBox.Show(this, rsNotConnected, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The shown users are appended to _oldUsers without clearing it, so each download adds
            // to what earlier ones left there.
            foreach (ListViewItem item in listView1.Items)
                _oldUsers.Add((User)item.Tag);
            // The list is emptied first; rows come back one by one as device_CardRecordRead
            // handles each record.
            listView1.Items.Clear();

            Device device = _line.Devices[0];
            // Card positions count from 1 up to MaxIDsCount inclusive. Each call only requests a
            // record, and the answers arrive later as events.
            for (int position = 1; position <= _connectedDeviceInfo.MaxIDsCount; position++)
                device.ReadCardRecord((ushort)position);
        }

        /// <summary>
        /// The users list row of a user: name, access (the schedule the user's plan points to),
        /// card ID, description and expiration.
        /// </summary>
        private ListViewItem CreateListViewItem(User user, List<Schedule> schedules)
        {
            // Without a matching schedule, the plan number itself is shown; the first schedule
            // whose Id matches supplies the description.
            string access = user.Plan.ToString();
            foreach (Schedule schedule in schedules)
            {
                if (schedule.Id == user.Plan)
                {
                    access = schedule.Description;
                    break;
                }
            }

            // DateTime.MinValue means no expiration and shows as "Never".
            string expiration = user.Expiration == DateTime.MinValue ? rsNever : user.Expiration.ToShortDateString();

            // The columns follow the order of listView1: name, access, card code, description,
            // expiration.
            ListViewItem item = new ListViewItem(new string[] { user.Name, access, user.Code.ToString(), user.Description, expiration });
            // The user is kept in Tag; the download and the open-door dialog take it back from
            // there.
            item.Tag = user;
            // Disabled users stay listed but are greyed out.
            if (!user.Enabled)
                item.ForeColor = SystemColors.GrayText;
            return item;
        }

        private void openDoorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing when no module is bound; no message is shown.
            if (_line == null || _line.Devices.Length == 0)
                return;

            _line.Devices[0].OpenDoor();
        }

        /// <summary>
        /// Opens the door with a card ID and key code, chosen from the users list or typed in.
        /// </summary>
        private void openDoorselectOrCardIdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_line == null || _line.Devices.Length == 0)
                return;

            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem item in listView1.Items)
            {
                // Copies are handed to the dialog, and their selection is cleared, so choosing in
                // the dialog does not change listView1.
                ListViewItem copy = (ListViewItem)item.Clone();
                copy.Selected = false;
                items.Add(copy);
            }

            OpenDoorArgs args = SelectOrEnterCardAndKeyCodeDialog.ShowDialog(items, _lastOpenDoorArgs, null, this);
            // A cancelled or empty choice leaves the remembered arguments as they were.
            if (OpenDoorArgs.IsNullOrEmpty(args))
                return;

            // Remembered for the next dialog and saved at closing.
            _lastOpenDoorArgs = args;
            CardRecord card = new CardRecord();
            // The card ID is the bytes of args.Id in the machine's byte order.
            card.CardId = BitConverter.GetBytes(args.Id);
            _line.Devices[0].OpenDoorWithCard(card, args.KeyCode);
        }

        private void _line_PacketBeforeSend(object sender, Packet packet)
        {
            // Every packet the line sends, receives or times out on goes through LogPacket, tagged
            // by what happened to it.
            LogPacket("TX", packet);
        }

        private void _line_PacketAfterReceived(object sender, Packet packet)
        {
            LogPacket("RX", packet);
        }

        private void _line_PacketAfterTimeout(object sender, Packet packet)
        {
            LogPacket("TIMEOUT", packet);
        }

        /// <summary>
        /// Writes the packet to the day's communication log in LogPath while logging is on.
        /// </summary>
        private void LogPacket(string direction, Packet packet)
        {
            // With logging off, nothing is written and no lock is taken.
            if (!_logCommunication)
                return;

            // One file per day, named with the date as yyyyMMdd. LogPath is joined by plain
            // concatenation, so it must end with a path separator. Each line holds the time to the
            // millisecond, the direction and the packet's text.
            lock (_logLock)
                File.AppendAllText(LogPath + "Communication-" + DateTime.Now.ToString("yyyyMMdd") + ".log",
                    string.Format("{0:HH:mm:ss.fff} {1} {2}{3}", DateTime.Now, direction, packet, Environment.NewLine));
        }
    }
}
