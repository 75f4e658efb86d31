/*
 * Builds the setting page and passes each user action to HiTApplicationControls or its
 * HiTApplication: the desk reader port, the card polling flags, the interface level, the file and
 * hardware passwords, the connection, programming the system and leaving the program. The
 * controller pushes state back through MicroReaderSerialPort, MicroreaderSerialNumberRead and
 * CommunicationStatusChanged, which may run on another thread and pass the call to the UI thread
 * with BeginInvoke. The update check downloads an XML list, offers the first newer product entry,
 * downloads its installer to the temp folder, starts it and raises CloseRequested.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using RALLARIO.Winform.Dialogs;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    /// <summary>
    /// Setting page: desk reader port, interface level, passwords, connecting and programming the
    /// system, updates and leaving the program.
    /// </summary>
    public class SettingControl : UserControl, IHiTControl, ITranslatable
    {
        [Translatable] private static string rsTopButtonText = "Setting";
        [Translatable] private static string rsTopButtonHint = "Program setting page";
        [Translatable] private static string rsTopButtonHeaderText = "Setting";
        [Translatable] private static string rsMicroreaderPort = "Desk reader port (COM, 0 = none):";
        [Translatable] private static string rsMicroreaderNotConnected = "Desk reader not connected";
        [Translatable] private static string rsEMPolling = "Read 125 kHz cards";
        [Translatable] private static string rsMFPolling = "Read 13.56 MHz cards";
        [Translatable] private static string rsInterfaceLevel = "Interface level:";
        [Translatable] private static string rsFilePassword = "File password...";
        [Translatable] private static string rsHardwarePassword = "Hardware setting password...";
        [Translatable] private static string rsConnect = "Connect";
        [Translatable] private static string rsDisconnect = "Disconnect";
        [Translatable] private static string rsProgramSystem = "Program the system";
        [Translatable] private static string rsCheckForUpdates = "Check for updates";
        [Translatable] private static string rsExit = "Exit";
        [Translatable] private static string rsPasswordChanged = "The password was changed.";
        [Translatable] private static string rsDuplicateCardIDs = "Some users share a card ID; it is sent for none of them.";
        [Translatable] private static string rsDataSent = "The data were sent to the system.";
        [Translatable] private static string rsNoNewVersion = "No newer version is available.";
        [Translatable] private static string rsSystemIsOffline = "The system is not connected.";

        private readonly HiTApplicationControls _applicationControls;
        private readonly Form _mainWindow;
        private readonly Button _topButton = new Button();
        private readonly Label labelMicroreaderPort = new Label();
        private readonly NumericUpDown numericUpDownMicroreaderPort = new NumericUpDown();
        private readonly Label labelMicroreaderSerialNumber = new Label();
        private readonly CheckBox checkBoxEMPolling = new CheckBox();
        private readonly CheckBox checkBoxMFPolling = new CheckBox();
        private readonly Label labelInterfaceLevel = new Label();
        private readonly ComboBox comboBoxInterfaceLevel = new ComboBox();
        private readonly Button buttonFilePassword = new Button();
        private readonly Button buttonHardwarePassword = new Button();
        private readonly Button buttonConnect = new Button();
        private readonly Button buttonProgramSystem = new Button();
        private readonly Button buttonCheckForUpdates = new Button();
        private readonly Button buttonExit = new Button();
        /// <summary>
        /// Replaced as a whole by the Setting setter and never null after it.
        /// </summary>
        private Dictionary<string, string> _setting = new Dictionary<string, string>();
        /// <summary>
        /// Last reported connection state; the connect button caption is built from it both on a
        /// status change and on a language change.
        /// </summary>
        private bool _online;

        public event DisplayControlRequiredEventHandler OnDisplayControlRequired;
        public event EventHandler CloseRequested;
        public event EventHandler OnRefreshUIRequested;

        public SettingControl(HiTApplicationControls applicationControls, Form mainWindow)
        {
            _applicationControls = applicationControls;
            _mainWindow = mainWindow;
            InitializeComponent();
            LoadStrings();
        }

        /// <summary>
        /// Builds the page in code as one top-down, scrolling flow panel. The polling boxes are
        /// checked before their handler is attached, so the initial state raises no event. The port
        /// box runs from 0 to 255, with 0 meaning no reader. The level list holds every
        /// InterfaceLevels value. Every control except the combo box and the numeric box sizes
        /// itself.
        /// </summary>
        private void InitializeComponent()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            numericUpDownMicroreaderPort.Maximum = 255;
            numericUpDownMicroreaderPort.ValueChanged += numericUpDownMicroreaderPort_ValueChanged;
            checkBoxEMPolling.Checked = true;
            checkBoxMFPolling.Checked = true;
            checkBoxEMPolling.CheckedChanged += checkBoxPolling_CheckedChanged;
            checkBoxMFPolling.CheckedChanged += checkBoxPolling_CheckedChanged;
            comboBoxInterfaceLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxInterfaceLevel.DataSource = Enum.GetValues(typeof(HiTApplication.InterfaceLevels));
            comboBoxInterfaceLevel.SelectionChangeCommitted += comboBoxInterfaceLevel_SelectionChangeCommitted;
            buttonFilePassword.Click += buttonFilePassword_Click;
            buttonHardwarePassword.Click += buttonHardwarePassword_Click;
            buttonConnect.Click += buttonConnect_Click;
            buttonProgramSystem.Click += buttonProgramSystem_Click;
            buttonCheckForUpdates.Click += buttonCheckForUpdates_Click;
            buttonExit.Click += buttonExit_Click;
            foreach (Control c in new Control[] { labelMicroreaderPort, numericUpDownMicroreaderPort, labelMicroreaderSerialNumber, checkBoxEMPolling, checkBoxMFPolling,
                labelInterfaceLevel, comboBoxInterfaceLevel, buttonFilePassword, buttonHardwarePassword, buttonConnect, buttonProgramSystem, buttonCheckForUpdates, buttonExit })
            {
                c.AutoSize = !(c is ComboBox || c is NumericUpDown);
                panel.Controls.Add(c);
            }
            Controls.Add(panel);
            Dock = DockStyle.Fill;
        }

        public Button TopButton
        {
            get { return _topButton; }
        }

        /// <summary>
        /// Shows the port the controller polls; set by HiTApplicationControls.
        /// </summary>
        public int MicroReaderSerialPort
        {
            // Assigning Value raises ValueChanged, which writes the port back to the controller,
            // so the value is set only when it differs, and only on the UI thread. Values outside
            // 0 to 255 do not fit the box.
            set
            {
                if (InvokeRequired)
                    BeginInvoke((Action)(() => MicroReaderSerialPort = value));
                else if (numericUpDownMicroreaderPort.Value != value)
                    numericUpDownMicroreaderPort.Value = value;
            }
        }

        /// <summary>
        /// Shows the desk reader's answer; empty while it is being opened. Called from the
        /// controller's thread.
        /// </summary>
        public void MicroreaderSerialNumberRead(string serialNumber)
        {
            // Without a window handle BeginInvoke cannot post, so a call made from another thread
            // before the handle exists is dropped.
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                    BeginInvoke((Action<string>)MicroreaderSerialNumberRead, serialNumber);
                return;
            }

            // Null or empty means no answer, so the not-connected text is shown instead.
            labelMicroreaderSerialNumber.Text = string.IsNullOrEmpty(serialNumber) ? rsMicroreaderNotConnected : serialNumber;
        }

        public Dictionary<string, string> Setting
        {
            get { return _setting; }
            set
            {
                // A null dictionary becomes an empty one; the combo box is then synced to the
                // application's current level.
                _setting = value ?? new Dictionary<string, string>();
                comboBoxInterfaceLevel.SelectedItem = _applicationControls.Application.InterfaceLevel;
            }
        }

        private void numericUpDownMicroreaderPort_ValueChanged(object sender, EventArgs e)
        {
            // Every change, whether typed or pushed by MicroReaderSerialPort with a new value,
            // reaches the controller; Value is a decimal and is cast to int.
            _applicationControls.MicroReaderSerialConnectorPort = (int)numericUpDownMicroreaderPort.Value;
        }

        private void checkBoxPolling_CheckedChanged(object sender, EventArgs e)
        {
            // Both flags are written whatever box changed, so the controller always holds the pair
            // as shown.
            _applicationControls.EMPolling = checkBoxEMPolling.Checked;
            _applicationControls.MFPolling = checkBoxMFPolling.Checked;
        }

        private void comboBoxInterfaceLevel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Fires only for a user choice, so RefreshUI's own assignment of SelectedItem does not
            // loop back here; the other pages are then asked to redraw for the new level.
            _applicationControls.Application.InterfaceLevel = (HiTApplication.InterfaceLevels)comboBoxInterfaceLevel.SelectedItem;
            OnRefreshUIRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A new password needs the old one, unless none is set.
        /// </summary>
        private void buttonFilePassword_Click(object sender, EventArgs e)
        {
            HiTApplication app = _applicationControls.Application;
            // When no password is set, null is passed instead of a verifier, so no old password is
            // asked for. The button text serves as the dialog caption, and a null result means the
            // user cancelled, which leaves the password unchanged.
            string password = PasswordDialog.EnterNewPassword(app.FilePasswordEmpty ? null : app.VerifyOpenFilePasswords, buttonFilePassword.Text);
            if (password != null)
            {
                app.SetFilePassword(password);
                HiTMessageBox.Information(rsPasswordChanged);
            }
        }

        private void buttonHardwarePassword_Click(object sender, EventArgs e)
        {
            HiTApplication app = _applicationControls.Application;
            // Same flow as the file password, for the hardware setting password.
            string password = PasswordDialog.EnterNewPassword(app.HardwarePasswordEmpty ? null : app.VerifyHardwareConfigurationPasswords, buttonHardwarePassword.Text);
            if (password != null)
            {
                app.SetHardwarePassword(password);
                HiTMessageBox.Information(rsPasswordChanged);
            }
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            try
            {
                Communication communication = _applicationControls.Application.Communication;
                // Toggles the connection; the button caption is not changed here but when
                // CommunicationStatusChanged reports the new state. A failing open or close is
                // shown as a message.
                if (communication.Active)
                    communication.Close();
                else
                    communication.Open();
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// Uploads users, permissions, schedules and holidays; readers not responding are bypassed.
        /// </summary>
        private void buttonProgramSystem_Click(object sender, EventArgs e)
        {
            try
            {
                HiTApplication app = _applicationControls.Application;
                // Nothing is built or sent while offline.
                if (!app.Communication.Active)
                {
                    HiTMessageBox.Information(rsSystemIsOffline);
                    return;
                }

                PermissionUploadData data = new PermissionUploadData(app);
                // Duplicate card IDs only warn; the upload continues.
                if (data.DuplicateUids.Count > 0)
                    HiTMessageBox.Warning(rsDuplicateCardIDs);

                // Collects, over all lines, the readers whose last status is NotResponding and
                // passes them as bypassed together with the data.
                List<Reader> bypassed = app.Lines.SelectMany(l => l.Readers).Where(r => r.CommunicationStatus == Reader.CommunicationStatuses.NotResponding).ToList();
                _applicationControls.WriteConfiguration(data, bypassed);
                // Reached only if WriteConfiguration returned without an exception; any failure
                // goes to the catch and the success message is skipped.
                HiTMessageBox.Information(rsDataSent);
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        private void buttonCheckForUpdates_Click(object sender, EventArgs e)
        {
            CheckForUpdates();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            CloseRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Starts the downloaded installer and asks the program to close.
        /// </summary>
        public void InstallNewVersion(string installerPath)
        {
            try
            {
                // CloseRequested is raised only after the installer started; if Process.Start
                // throws, the program stays open and the error is shown.
                Process.Start(installerPath);
                CloseRequested?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// Reads the update list (product elements with name, version, link and filename) and
        /// offers a newer version of this program.
        /// </summary>
        public void CheckForUpdates()
        {
            try
            {
                // With XmlResolver null, no DTD or external entity referenced by the list is
                // fetched while loading.
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                using (WebClient client = new WebClient())
                    doc.LoadXml(client.DownloadString(HiTApplicationControls.rsUpgradeLink));

                Version current = new Version(System.Windows.Forms.Application.ProductVersion);
                foreach (XmlElement product in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
                {
                    // Element and product names compare case-insensitively, and the first entry
                    // with a version above the running one wins, even if a later entry is newer:
                    // running 2.1 with entries 2.0, 2.3, 2.5 offers 2.3. A missing or malformed
                    // version attribute makes Version throw, which ends the check in the catch.
                    if (string.Compare(product.Name, "product", true) == 0 && string.Compare(product.GetAttribute("name"), System.Windows.Forms.Application.ProductName, true) == 0
                        && new Version(product.GetAttribute("version")) > current)
                    {
                        UpdateInfo info = new UpdateInfo(new Version(product.GetAttribute("version")), product.GetAttribute("link"), product.GetAttribute("filename"));
                        if (UpdateInfoDlg.ShowUpdateInfo(info) == DialogResult.OK)
                        {
                            // The installer is saved in the temp folder under the list's filename
                            // attribute and overwrites a file of that name.
                            string path = Path.Combine(Path.GetTempPath(), product.GetAttribute("filename"));
                            using (WebClient client = new WebClient())
                                client.DownloadFile(product.GetAttribute("link"), path);
                            InstallNewVersion(path);
                        }
                        // Returns whether the offer was accepted or declined, so the
                        // no-newer-version message appears only when no entry qualified.
                        return;
                    }
                }

                HiTMessageBox.Information(rsNoNewVersion);
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// Card reads need no action on this page.
        /// </summary>
        public void IDRead(object sender, ulong id)
        {
        }

        public void CommunicationStatusChanged(object sender, bool online)
        {
            // May be called from another thread; without a handle the state is dropped, and
            // LoadStrings then builds the caption from the earlier _online.
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                    BeginInvoke((Action<object, bool>)CommunicationStatusChanged, sender, online);
                return;
            }

            _online = online;
            buttonConnect.Text = _online ? rsDisconnect : rsConnect;
        }

        public void MicroreaderStatusChanged(object sender, bool connected)
        {
        }

        /// <summary>
        /// Resyncs the level box with the application, for example after another page changed the
        /// level.
        /// </summary>
        public void RefreshUI()
        {
            comboBoxInterfaceLevel.SelectedItem = _applicationControls.Application.InterfaceLevel;
        }

        public void UploadDataCommandSent()
        {
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            _topButton.Text = rsTopButtonText;
            labelMicroreaderPort.Text = rsMicroreaderPort;
            // Only an empty label gets the not-connected text, so a serial number already shown is
            // kept on a language change.
            if (string.IsNullOrEmpty(labelMicroreaderSerialNumber.Text))
                labelMicroreaderSerialNumber.Text = rsMicroreaderNotConnected;
            checkBoxEMPolling.Text = rsEMPolling;
            checkBoxMFPolling.Text = rsMFPolling;
            labelInterfaceLevel.Text = rsInterfaceLevel;
            buttonFilePassword.Text = rsFilePassword;
            buttonHardwarePassword.Text = rsHardwarePassword;
            // The caption follows the stored connection state rather than assuming the offline
            // one.
            buttonConnect.Text = _online ? rsDisconnect : rsConnect;
            buttonProgramSystem.Text = rsProgramSystem;
            buttonCheckForUpdates.Text = rsCheckForUpdates;
            buttonExit.Text = rsExit;
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }
    }
}
