using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.ELDARA;
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    /// <summary>
    /// Reader control.
    /// </summary>
    public class ReaderControl : UserControl, ITranslatable
    {
        /// <summary>
        /// Used reader.
        /// </summary>
        private Reader _reader;

        /// <summary>
        /// Parent line (for refresh addresses).
        /// </summary>
        private Line _line;

        /// <summary>
        /// Is device online?
        /// </summary>
        private bool _online;

        private IContainer components;
        private Label labelHardwareAddress;
        private ComboBox comboBoxHardwareAddress;
        private Label labelName;
        private TextBox textBoxName;
        private TextBox textBoxShortcut;
        private Label labelShortName;
        private CheckBox checkBoxDoNotUseNow;
        private Label labelStrikeReleaseTime;
        private NumericUpDown numericUpDownStrikeTime;
        private ComboBox comboBoxStrikeControl;
        private CheckBox checkBoxBeepOnStrikeRelease;
        private Label labelStrikeControl;
        private Label labelInput2Function;
        private ComboBox comboBoxInput2Function;
        private CheckBox checkBoxUseReaderForNewIDsRegistration;
        private TableLayoutPanel tableLayoutPanelHardware;
        private ToolTip toolTipHardware;
        private CheckBox checkBoxReadEventsArchive;
        private Label labelNote;
        private TextBox textBoxNote;
        private TableLayoutPanel tableLayoutPanelBeepAndLed;
        private CheckBox checkBoxLEDOnStrikeRelease;
        private Label labelSignalization;
        private Label labelAddressesCount;
        private ComboBox comboBoxAddressesCount;
        private Panel panelInput2Function;
        private Label labelInput2NotAvailable;
        private Panel panelStrikeReleaseTime;
        private Label labelStrikeIsControllerByAperio;
        private Panel panelStrikeLogicControl;
        private Label labelControlledByAperio2;
        private Panel panelBeepAndLed;
        private Label labelControlledByAperio3;

        [Translatable] private static string rsDirect = "Direct";
        [Translatable] private static string rsReverse = "Reverse";
        [Translatable] private static string rsRequestToExitButton = "Request to exit button";
        [Translatable] private static string rsNone = "None";
        [Translatable] private static string rsInput2Function = "Input 2 function";
        [Translatable] private static string rsInput1Function = "Input 1 function";
        [Translatable] private static string rsHintName = "Name of the reader – shown in the hardware structure";
        [Translatable] private static string rsHintReadEventsArchive = "Events archive of the Reader will be saved";
        [Translatable] private static string rsHintShortName = "Shortcut of the reader – if set, it is shown in the column header in the Users working panel";
        [Translatable] private static string rsHintUseForNewIdsRegistration = "Reader will be used for new IDs registration";
        [Translatable] private static string rsHintNote = "Various note describing the reader";
        [Translatable] private static string rsHintHardwareAddress = "Hardware address of the reader on the communication line";
        [Translatable] private static string rsHintDoNotConnectNow = "Reader will be ignored when the connection with the communication line is being established – reader will not get current configuration neither access permissions";
        [Translatable] private static string rsHintStrikeRelease = "Maximal time of the door lock release after a valid identification";
        [Translatable] private static string rsHintBeep = "Acoustic signalization when the door lock is released";
        [Translatable] private static string rsHintStrikeControlLogic = "Setting of the strike logic according to installed type of the door lock or door opener";
        [Translatable] private static string rsHintInput2Function = "Optional function of the second input – set it according to installation";
        [Translatable] private static string rsHintInput1Function = "Input for Request to exit button – set it according to installation";
        [Translatable] private static string rsHintLED = "Optic signalization when the door lock is released";
        [Translatable] private static string rsHintAddressesCount = "Count of hardware addresses (\"BOX\" module versions).";

        /// <summary>
        /// Reader
        /// </summary>
        public Reader Reader
        {
            get
            {
                return _reader;
            }

            set
            {
                _reader = null;
                if (value == null)
                {
                    textBoxName.Text = string.Empty;
                    textBoxShortcut.Text = string.Empty;
                    checkBoxDoNotUseNow.Checked = false;
                    numericUpDownStrikeTime.Value = 5;
                    checkBoxBeepOnStrikeRelease.Checked = true;
                    checkBoxLEDOnStrikeRelease.Checked = false;
                    comboBoxStrikeControl.SelectedIndex = 0;
                    checkBoxUseReaderForNewIDsRegistration.Checked = false;
                    checkBoxReadEventsArchive.Checked = true;
                    checkBoxReadEventsArchive.Enabled = true;
                    textBoxNote.Text = string.Empty;
                    Enabled = false;
                }
                else if ((!value.LicenseSystemReader) || (value.HardwareType == DeviceInfo.HardwareTypes.WallSwitch))
                {
                    textBoxName.Text = string.Empty;
                    textBoxShortcut.Text = string.Empty;
                    checkBoxDoNotUseNow.Checked = false;
                    numericUpDownStrikeTime.Value = 5;
                    checkBoxBeepOnStrikeRelease.Checked = true;
                    checkBoxLEDOnStrikeRelease.Checked = false;
                    comboBoxStrikeControl.SelectedIndex = 0;
                    checkBoxUseReaderForNewIDsRegistration.Checked = false;
                    checkBoxReadEventsArchive.Checked = true;
                    checkBoxReadEventsArchive.Enabled = true;
                    textBoxNote.Text = string.Empty;
                    Enabled = false;
                }
                else
                {
                    textBoxName.Text = value.Name;
                    textBoxShortcut.Text = value.Shortcut;
                    checkBoxDoNotUseNow.Checked = !value.Enabled;
                    numericUpDownStrikeTime.Value = value.StrikeTime;
                    checkBoxBeepOnStrikeRelease.Checked = value.BeepOnStrikeRelease;
                    checkBoxLEDOnStrikeRelease.Checked = value.LedOnStrikeRelease;
                    checkBoxUseReaderForNewIDsRegistration.Checked = value.UseForNewIDsRegistration;
                    checkBoxReadEventsArchive.Checked = value.ReadEventsArchive && value.EventsArchiveLicensed;
                    checkBoxReadEventsArchive.Enabled = value.EventsArchiveLicensed && (!_online);
                    textBoxNote.Text = value.Note;
                    if (value.StrikeControl == Reader.StrikeControls.Reverse)
                    {
                        comboBoxStrikeControl.SelectedIndex = 1;
                    }
                    else
                    {
                        comboBoxStrikeControl.SelectedIndex = 0;
                    }

                    if (value.Input2Function == Reader.Input2Functions.RequestToExit)
                    {
                        comboBoxInput2Function.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBoxInput2Function.SelectedIndex = 1;
                    }

                    Enabled = true;
                }

                if (value != null && (JalvoNix.ELDARA.DeviceInfo.IsBox(value.HardwareSubType) || JalvoNix.ELDARA.DeviceInfo.IsAperioController(value.HardwareSubType)))
                {
                    labelAddressesCount.Visible = true;
                    comboBoxAddressesCount.Visible = true;
                    labelAddressesCount.Enabled = (!_online);
                    comboBoxAddressesCount.Enabled = (!_online);
                    comboBoxAddressesCount.SelectedIndex = (byte)(value.AddressesCount - 1);
                }
                else
                {
                    labelAddressesCount.Enabled = false;
                    comboBoxAddressesCount.Enabled = false;
                    comboBoxAddressesCount.SelectedIndex = 0;
                    labelAddressesCount.Visible = false;
                    comboBoxAddressesCount.Visible = false;
                }

                _reader = value;
                RefreshAddressComboBox();
                RefreshInput2FunctionControls();
                RefreshStrikeControls();
                RefreshSignalizationControls();

                if (_reader == null)
                {
                    return;
                }

                if ((_reader.HardwareType != DeviceInfo.HardwareTypes.Nothing) && (_reader.HardwareType != DeviceInfo.HardwareTypes.Empty))
                {
                    _reader.AdvancedFunction = _reader.HardwareType == DeviceInfo.HardwareTypes.Aperio;
                    if (_reader.HardwareType == DeviceInfo.HardwareTypes.Aperio)
                    {
                        if (_reader.FirmwareVersion >= 1290)
                        {
                            _reader.Input1Function = Reader.Input1Functions.RequestToExitButton;
                        }
                        else
                        {
                            _reader.Input1Function = Reader.Input1Functions.DigitalInput;
                        }
                    }
                    else
                    {
                        _reader.Input1Function = Reader.Input1Functions.DigitalInput;
                    }
                }

                _reader.DoorAjarAlarmTime = 0;
                _reader.DoorAjarTime = 0;
                _reader.StrikeControlType = Reader.StrikeControlTypes.ElectricStrike;
                _reader.ForcedDoorAlarmTime = 0;
                _reader.Input2DisabledStatus = Reader.IOStatuses.Close;
                _reader.IO3DisabledStatus = Reader.IOStatuses.Close;
                _reader.KeypadType = Reader.KeypadTypes.Numeric;
                _reader.KeypadLockTime = 10;
                _reader.SuppressPINScheduleIndex = 0;
                _reader.TamperAlarmTime = 0;
                _reader.IO3Function = Reader.IO3Functions.None;
                _reader.WiegandInterfaceFunction = Reader.WiegandInterfaceFunctions.IDOnly;
                _reader.PermanentStrikeReleaseScheduleIndex = 0;
                _reader.Output1OverloadBlankingFilter = Reader.OutputOverloadBlankingFilter.OverloadBlankingF6;
                _reader.Output2OverloadBlankingFilter = Reader.OutputOverloadBlankingFilter.OverloadBlankingF6;
                _reader.OutputOverloadAlarmTime = 30;
                _reader.Output2Function = JalvoNix.ELDARA.DeviceSetting.Output2Functions.None;
                _reader.Output2FunctionResponseSignal = JalvoNix.ELDARA.DeviceSetting.Output2FunctionResponseSignals.Strobe;
                _reader.Output2FunctionTriggerKeyCode = 255;
                _reader.Output2PulseTime = 2;
            }
        }

        /// <summary>
        /// Line for refresh list of addresses.
        /// </summary>
        public Line Line
        {
            get
            {
                return _line;
            }

            set
            {
                _line = value;
                RefreshAddressComboBox();
            }
        }

        public bool Online
        {
            set
            {
                _online = value;
                labelHardwareAddress.Enabled = !_online;
                comboBoxHardwareAddress.Enabled = labelHardwareAddress.Enabled;
                checkBoxDoNotUseNow.Enabled = labelHardwareAddress.Enabled;
                checkBoxReadEventsArchive.Enabled = labelHardwareAddress.Enabled;
                if (_reader != null)
                {
                    if (JalvoNix.ELDARA.DeviceInfo.IsBox(_reader.HardwareSubType) ||
                        JalvoNix.ELDARA.DeviceInfo.IsAperioController(_reader.HardwareSubType))
                    {
                        labelAddressesCount.Enabled = !_online;
                        comboBoxAddressesCount.Enabled = !_online;
                    }
                    else
                    {
                        labelAddressesCount.Enabled = false;
                        comboBoxAddressesCount.Enabled = false;
                    }
                }
                else
                {
                    labelAddressesCount.Enabled = false;
                    comboBoxAddressesCount.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ReaderControl()
        {
            InitializeComponent();
            LoadStrings();
            TranslationManager.Manager.ActiveLanguageChanged += Manager_ActiveLanguageChanged;
            RefreshInput2FunctionControls();
            for(int i = 0; i < 32; i++)
            {
                comboBoxAddressesCount.Items.Add((i + 1).ToString());
            }
        }

        void Manager_ActiveLanguageChanged(object sender, EventArgs e)
        {
            LoadStrings();
        }

        /// <summary>
        /// Load controlindependent strings.
        /// </summary>
        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this, this);

            int index = comboBoxStrikeControl.SelectedIndex;
            comboBoxStrikeControl.Items.Clear();
            comboBoxStrikeControl.Items.Add(rsDirect);
            comboBoxStrikeControl.Items.Add(rsReverse);
            comboBoxStrikeControl.SelectedIndex = index;

            index = comboBoxInput2Function.SelectedIndex;
            comboBoxInput2Function.Items.Clear();
            comboBoxInput2Function.Items.Add(rsRequestToExitButton);
            comboBoxInput2Function.Items.Add(rsNone);
            comboBoxInput2Function.SelectedIndex = index;

            toolTipHardware.ToolTipTitle = DiaText.INFORMATION;
            toolTipHardware.SetToolTip(labelName, rsHintName);
            toolTipHardware.SetToolTip(textBoxName, rsHintName);
            toolTipHardware.SetToolTip(checkBoxReadEventsArchive, rsHintReadEventsArchive);
            toolTipHardware.SetToolTip(labelShortName, rsHintShortName);
            toolTipHardware.SetToolTip(textBoxShortcut, rsHintShortName);
            toolTipHardware.SetToolTip(checkBoxUseReaderForNewIDsRegistration, rsHintUseForNewIdsRegistration);
            toolTipHardware.SetToolTip(labelNote, rsHintNote);
            toolTipHardware.SetToolTip(textBoxNote, rsHintNote);
            toolTipHardware.SetToolTip(labelHardwareAddress, rsHintHardwareAddress);
            toolTipHardware.SetToolTip(comboBoxHardwareAddress, rsHintHardwareAddress);
            toolTipHardware.SetToolTip(checkBoxDoNotUseNow, rsHintDoNotConnectNow);
            toolTipHardware.SetToolTip(labelStrikeReleaseTime, rsHintStrikeRelease);
            toolTipHardware.SetToolTip(numericUpDownStrikeTime, rsHintStrikeRelease);
            toolTipHardware.SetToolTip(checkBoxBeepOnStrikeRelease, rsHintBeep);
            toolTipHardware.SetToolTip(checkBoxLEDOnStrikeRelease, rsHintLED);
            toolTipHardware.SetToolTip(labelStrikeControl, rsHintStrikeControlLogic);
            toolTipHardware.SetToolTip(comboBoxStrikeControl, rsHintStrikeControlLogic);
            toolTipHardware.SetToolTip(comboBoxAddressesCount, rsHintAddressesCount);

            labelStrikeIsControllerByAperio.Visible = false;
            labelControlledByAperio2.Text = labelStrikeIsControllerByAperio.Text;
            labelControlledByAperio3.Text = labelStrikeIsControllerByAperio.Text;

            RefreshInput2FunctionControls();
        }

        /// <summary>
        /// Get names of controls for translation.
        /// </summary>
        /// <returns>Dictionary of names.</returns>
        public NameValueCollection GetNames()
        {
            NameValueCollection result = TranslationManager.GetNames(this);
            result.Remove(labelInput2Function.Name); //remove this label because names will be set in language reader strings
            result.Remove(labelControlledByAperio2.Name);
            result.Remove(labelControlledByAperio3.Name);
            return result;
        }

        /// <summary>
        /// Refresh combobox with hardware addresses.
        /// </summary>
        private void RefreshAddressComboBox()
        {
            comboBoxHardwareAddress.SelectedIndexChanged -= comboBoxHardwareAddress_SelectedIndexChanged;

            System.Collections.Generic.List<byte> hardwareAdresses = new System.Collections.Generic.List<byte>();

            comboBoxHardwareAddress.DataSource = null;
            if (_line != null && _reader != null)
            {
                hardwareAdresses.Add(_reader.HWAddress);

                if (_line.Readers.Contains(_reader))
                {
                    foreach (byte freeAddress in Line.FreeAddresses)
                    {
                        hardwareAdresses.Add(freeAddress);
                    }
                }

                hardwareAdresses.Sort(delegate (byte byteX, byte byteY)
                {
                    return byteX.CompareTo(byteY);
                });

                comboBoxHardwareAddress.DataSource = hardwareAdresses;
                comboBoxHardwareAddress.SelectedItem = _reader.HWAddress;
            }

            comboBoxHardwareAddress.SelectedIndexChanged += comboBoxHardwareAddress_SelectedIndexChanged;
        }

        /// <summary>
        /// TextChanged event for textboxName control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                _reader.Name = textBoxName.Text;
            }
        }

        /// <summary>
        /// TextChanged event for textBoxShortName control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxShortcut_TextChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                _reader.Shortcut = textBoxShortcut.Text;
            }
        }

        /// <summary>
        /// SelectedIndexChanged event for comboBoxHardwareAddress control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxHardwareAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_reader != null && comboBoxHardwareAddress.SelectedItem is byte)
            {
                _reader.HWAddress = (byte)comboBoxHardwareAddress.SelectedItem;
            }
        }

        /// <summary>
        /// CheckedChanged event for checkBoxTemporarilyDisconnect control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxTemporarilyDisconnect_CheckedChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                _reader.Enabled = !checkBoxDoNotUseNow.Checked;
            }
        }

        /// <summary>
        /// ValueChanged event for numericUpDownStrikeTime control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownStrikeTime_ValueChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                _reader.StrikeTime = (byte)numericUpDownStrikeTime.Value;
            }
        }

        /// <summary>
        /// CheckedChanged event for checkBoxBeepOnStrikeRelease control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxBeepOnStrikeRelease_CheckedChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                _reader.BeepOnStrikeRelease = checkBoxBeepOnStrikeRelease.Checked;
            }
        }

        /// <summary>
        /// SelectedIndexChanged event for comboBoxStrikeControl control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxStrikeControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                if (comboBoxStrikeControl.SelectedIndex == 1)
                {
                    _reader.StrikeControl = Reader.StrikeControls.Reverse;
                }
                else
                {
                    _reader.StrikeControl = Reader.StrikeControls.Direct;
                }
            }
        }

        /// <summary>
        /// Handles SelectedIndexChanged event of comboBoxInput2Function control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxInput2Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                if (comboBoxInput2Function.SelectedIndex == 0)
                {
                    _reader.Input2Function = Reader.Input2Functions.RequestToExit;
                }
                else
                {
                    _reader.Input2Function = Reader.Input2Functions.None;
                }
            }
        }

        /// <summary>
        /// CheckedChanged event for checkBoxUseReaderForNewIDsRegistration control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxUseReaderForNewIDsRegistration_CheckedChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                _reader.UseForNewIDsRegistration = checkBoxUseReaderForNewIDsRegistration.Checked;
            }
        }

        /// <summary>
        /// Refresh visible input2 controls.
        /// </summary>
        private void RefreshInput2FunctionControls()
        {
            if (_reader == null)
            {
                labelInput2Function.Text = rsInput2Function;
                labelInput2Function.Enabled = true;
                comboBoxInput2Function.Enabled = true;
                labelInput2NotAvailable.Visible = false;
                comboBoxInput2Function.Visible = true;
                toolTipHardware.SetToolTip(labelInput2Function, rsHintInput2Function);
                toolTipHardware.SetToolTip(comboBoxInput2Function, rsHintInput2Function);
            }
            else
            {
                if (!_reader.SupportsInput2)
                {
                    labelInput2NotAvailable.Visible = true;
                    comboBoxInput2Function.Visible = false;
                    labelInput2Function.Text = rsInput2Function;
                    panelInput2Function.Padding = new Padding(3, 0, 0, 0);
                }
                else
                {
                    panelInput2Function.Padding = new Padding(3, 7, 0, 0);
                    labelInput2NotAvailable.Visible = false;
                    comboBoxInput2Function.Visible = true;
                    if (Reader.HardwareType == DeviceInfo.HardwareTypes.Aperio)
                    {
                        labelInput2Function.Text = rsInput1Function;
                        toolTipHardware.SetToolTip(labelInput2Function, rsHintInput1Function);
                        toolTipHardware.SetToolTip(comboBoxInput2Function, rsHintInput1Function);
                        if (Reader.FirmwareVersion < 1291)
                        {
                            comboBoxInput2Function.SelectedItem = comboBoxInput2Function.Items[1];
                        }
                        else
                        {
                            comboBoxInput2Function.SelectedItem = comboBoxInput2Function.Items[0];
                        }

                        labelInput2Function.Enabled = false;
                        comboBoxInput2Function.Enabled = false;
                    }
                    else
                    {
                        labelInput2Function.Enabled = true;
                        comboBoxInput2Function.Enabled = true;
                        labelInput2Function.Text = rsInput2Function;
                        toolTipHardware.SetToolTip(labelInput2Function, rsHintInput2Function);
                        toolTipHardware.SetToolTip(comboBoxInput2Function, rsHintInput2Function);
                    }
                }
            }
        }

        /// <summary>
        /// Handles TextChanged event of textBoxNote control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxNote_TextChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                _reader.Note = textBoxNote.Text;
            }
        }

        /// <summary>
        /// Handles CheckedChanged event of checkBoxReadEventsArchive control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReadEventsArchive_CheckedChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                _reader.ReadEventsArchive = checkBoxReadEventsArchive.Checked;
            }
        }

        /// <summary>
        /// Handles CheckedChanged event of checkBoxLEDOnStrikeRelease control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxLEDOnStrikeRelease_CheckedChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                _reader.LedOnStrikeRelease = checkBoxLEDOnStrikeRelease.Checked;
            }
        }

        private void comboBoxAddressesCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                try
                {
                    _reader.AddressesCount = (byte)(comboBoxAddressesCount.SelectedIndex + 1);
                }
                catch (Exception exception)
                {
                    HiTMessageBox.Exception(exception);
                }
            }
        }

        /// <summary>
        /// Refresh controls depending on Aperio reader selection for strike.
        /// </summary>
        private void RefreshStrikeControls()
        {
            if (_reader != null)
            {
                if (_reader.IsAperioController)
                {
                    panelStrikeReleaseTime.Padding = new Padding(3, 0, 0, 0);
                    numericUpDownStrikeTime.Visible = true;
                    labelStrikeIsControllerByAperio.Visible = false;
                    panelStrikeLogicControl.Padding = new Padding(0, 0, 0, 0);
                    comboBoxStrikeControl.Visible = false;
                    labelControlledByAperio2.Visible = true;
                }
                else
                {
                    panelStrikeReleaseTime.Padding = new Padding(3, 7, 0, 0);
                    numericUpDownStrikeTime.Visible = true;
                    labelStrikeIsControllerByAperio.Visible = false;
                    panelStrikeLogicControl.Padding = new Padding(0, 7, 0, 0);
                    comboBoxStrikeControl.Visible = true;
                    labelControlledByAperio2.Visible = false;
                }
            }
        }
        /// <summary>
        /// Refresh controls depending on Aperio reader selection for signalization.
        /// </summary>
        private void RefreshSignalizationControls()
        {
            if (_reader != null && _reader.IsAperioController)
            {
                tableLayoutPanelBeepAndLed.Visible = false;
                labelControlledByAperio3.Visible = true;
            }
            else
            {
                tableLayoutPanelBeepAndLed.Visible = true;
                labelControlledByAperio3.Visible = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer support method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelHardwareAddress = new Label();
            this.comboBoxHardwareAddress = new ComboBox();
            this.labelName = new Label();
            this.textBoxName = new TextBox();
            this.textBoxShortcut = new TextBox();
            this.labelShortName = new Label();
            this.checkBoxDoNotUseNow = new CheckBox();
            this.labelStrikeReleaseTime = new Label();
            this.numericUpDownStrikeTime = new NumericUpDown();
            this.comboBoxStrikeControl = new ComboBox();
            this.checkBoxBeepOnStrikeRelease = new CheckBox();
            this.labelStrikeControl = new Label();
            this.labelInput2Function = new Label();
            this.comboBoxInput2Function = new ComboBox();
            this.checkBoxUseReaderForNewIDsRegistration = new CheckBox();
            this.tableLayoutPanelHardware = new TableLayoutPanel();
            this.checkBoxReadEventsArchive = new CheckBox();
            this.textBoxNote = new TextBox();
            this.labelNote = new Label();
            this.labelSignalization = new Label();
            this.labelAddressesCount = new Label();
            this.comboBoxAddressesCount = new ComboBox();
            this.panelInput2Function = new Panel();
            this.labelInput2NotAvailable = new Label();
            this.panelStrikeReleaseTime = new Panel();
            this.labelStrikeIsControllerByAperio = new Label();
            this.panelStrikeLogicControl = new Panel();
            this.labelControlledByAperio2 = new Label();
            this.panelBeepAndLed = new Panel();
            this.labelControlledByAperio3 = new Label();
            this.tableLayoutPanelBeepAndLed = new TableLayoutPanel();
            this.checkBoxLEDOnStrikeRelease = new CheckBox();
            this.toolTipHardware = new ToolTip(this.components);
            ((ISupportInitialize)(this.numericUpDownStrikeTime)).BeginInit();
            this.tableLayoutPanelHardware.SuspendLayout();
            this.panelInput2Function.SuspendLayout();
            this.panelStrikeReleaseTime.SuspendLayout();
            this.panelStrikeLogicControl.SuspendLayout();
            this.panelBeepAndLed.SuspendLayout();
            this.tableLayoutPanelBeepAndLed.SuspendLayout();
            this.SuspendLayout();
            //
            // labelHardwareAddress
            //
            this.labelHardwareAddress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelHardwareAddress.Location = new Point(3, 86);
            this.labelHardwareAddress.Name = "labelHardwareAddress";
            this.labelHardwareAddress.Size = new Size(134, 43);
            this.labelHardwareAddress.TabIndex = 7;
            this.labelHardwareAddress.Text = "Hardware address";
            this.labelHardwareAddress.TextAlign = ContentAlignment.MiddleLeft;
            //
            // comboBoxHardwareAddress
            //
            this.comboBoxHardwareAddress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxHardwareAddress.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxHardwareAddress.FormattingEnabled = true;
            this.comboBoxHardwareAddress.IntegralHeight = false;
            this.comboBoxHardwareAddress.Location = new Point(143, 93);
            this.comboBoxHardwareAddress.Margin = new Padding(3, 7, 3, 3);
            this.comboBoxHardwareAddress.MaxDropDownItems = 6;
            this.comboBoxHardwareAddress.Name = "comboBoxHardwareAddress";
            this.comboBoxHardwareAddress.Size = new Size(134, 25);
            this.comboBoxHardwareAddress.TabIndex = 8;
            this.comboBoxHardwareAddress.SelectedIndexChanged += new EventHandler(this.comboBoxHardwareAddress_SelectedIndexChanged);
            //
            // labelName
            //
            this.labelName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelName.Location = new Point(3, 0);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(134, 43);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name";
            this.labelName.TextAlign = ContentAlignment.MiddleLeft;
            //
            // textBoxName
            //
            this.textBoxName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelHardware.SetColumnSpan(this.textBoxName, 2);
            this.textBoxName.Location = new Point(143, 7);
            this.textBoxName.Margin = new Padding(3, 7, 3, 3);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(274, 25);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.TextChanged += new EventHandler(this.textBoxName_TextChanged);
            //
            // textBoxShortcut
            //
            this.textBoxShortcut.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxShortcut.Location = new Point(143, 50);
            this.textBoxShortcut.Margin = new Padding(3, 7, 3, 3);
            this.textBoxShortcut.Name = "textBoxShortcut";
            this.textBoxShortcut.Size = new Size(134, 25);
            this.textBoxShortcut.TabIndex = 4;
            this.textBoxShortcut.TextChanged += new EventHandler(this.textBoxShortcut_TextChanged);
            //
            // labelShortName
            //
            this.labelShortName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelShortName.Location = new Point(3, 43);
            this.labelShortName.Name = "labelShortName";
            this.labelShortName.Size = new Size(134, 43);
            this.labelShortName.TabIndex = 3;
            this.labelShortName.Text = "Short name";
            this.labelShortName.TextAlign = ContentAlignment.MiddleLeft;
            //
            // checkBoxDoNotUseNow
            //
            this.checkBoxDoNotUseNow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.checkBoxDoNotUseNow.Location = new Point(423, 46);
            this.checkBoxDoNotUseNow.Name = "checkBoxDoNotUseNow";
            this.checkBoxDoNotUseNow.Size = new Size(136, 37);
            this.checkBoxDoNotUseNow.TabIndex = 6;
            this.checkBoxDoNotUseNow.Text = "Do not use now";
            this.checkBoxDoNotUseNow.UseVisualStyleBackColor = true;
            this.checkBoxDoNotUseNow.CheckedChanged += new EventHandler(this.checkBoxTemporarilyDisconnect_CheckedChanged);
            //
            // labelStrikeReleaseTime
            //
            this.labelStrikeReleaseTime.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelStrikeReleaseTime.Location = new Point(3, 129);
            this.labelStrikeReleaseTime.Name = "labelStrikeReleaseTime";
            this.labelStrikeReleaseTime.Size = new Size(134, 43);
            this.labelStrikeReleaseTime.TabIndex = 11;
            this.labelStrikeReleaseTime.Text = "Strike release time [s]";
            this.labelStrikeReleaseTime.TextAlign = ContentAlignment.MiddleLeft;
            //
            // numericUpDownStrikeTime
            //
            this.numericUpDownStrikeTime.Dock = DockStyle.Fill;
            this.numericUpDownStrikeTime.Location = new Point(0, 7);
            this.numericUpDownStrikeTime.Margin = new Padding(0);
            this.numericUpDownStrikeTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownStrikeTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownStrikeTime.Name = "numericUpDownStrikeTime";
            this.numericUpDownStrikeTime.Size = new Size(140, 25);
            this.numericUpDownStrikeTime.TabIndex = 12;
            this.numericUpDownStrikeTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownStrikeTime.ValueChanged += new EventHandler(this.numericUpDownStrikeTime_ValueChanged);
            //
            // comboBoxStrikeControl
            //
            this.comboBoxStrikeControl.Dock = DockStyle.Fill;
            this.comboBoxStrikeControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStrikeControl.FormattingEnabled = true;
            this.comboBoxStrikeControl.Location = new Point(0, 0);
            this.comboBoxStrikeControl.Margin = new Padding(3, 7, 3, 3);
            this.comboBoxStrikeControl.Name = "comboBoxStrikeControl";
            this.comboBoxStrikeControl.Size = new Size(142, 25);
            this.comboBoxStrikeControl.TabIndex = 14;
            this.comboBoxStrikeControl.SelectedIndexChanged += new EventHandler(this.comboBoxStrikeControl_SelectedIndexChanged);
            //
            // checkBoxBeepOnStrikeRelease
            //
            this.checkBoxBeepOnStrikeRelease.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.checkBoxBeepOnStrikeRelease.Location = new Point(0, 0);
            this.checkBoxBeepOnStrikeRelease.Margin = new Padding(0);
            this.checkBoxBeepOnStrikeRelease.Name = "checkBoxBeepOnStrikeRelease";
            this.checkBoxBeepOnStrikeRelease.Padding = new Padding(3, 0, 0, 0);
            this.checkBoxBeepOnStrikeRelease.Size = new Size(71, 43);
            this.checkBoxBeepOnStrikeRelease.TabIndex = 0;
            this.checkBoxBeepOnStrikeRelease.Text = "Beep";
            this.checkBoxBeepOnStrikeRelease.UseVisualStyleBackColor = true;
            this.checkBoxBeepOnStrikeRelease.CheckedChanged += new EventHandler(this.checkBoxBeepOnStrikeRelease_CheckedChanged);
            //
            // labelStrikeControl
            //
            this.labelStrikeControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelStrikeControl.Location = new Point(283, 129);
            this.labelStrikeControl.Name = "labelStrikeControl";
            this.labelStrikeControl.Size = new Size(134, 43);
            this.labelStrikeControl.TabIndex = 13;
            this.labelStrikeControl.Text = "Strike control";
            this.labelStrikeControl.TextAlign = ContentAlignment.MiddleLeft;
            //
            // labelInput2Function
            //
            this.labelInput2Function.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelInput2Function.Location = new Point(3, 172);
            this.labelInput2Function.Name = "labelInput2Function";
            this.labelInput2Function.Size = new Size(134, 43);
            this.labelInput2Function.TabIndex = 15;
            this.labelInput2Function.Text = "Input 2 function";
            this.labelInput2Function.TextAlign = ContentAlignment.MiddleLeft;
            //
            // comboBoxInput2Function
            //
            this.comboBoxInput2Function.Dock = DockStyle.Fill;
            this.comboBoxInput2Function.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxInput2Function.FormattingEnabled = true;
            this.comboBoxInput2Function.Location = new Point(0, 0);
            this.comboBoxInput2Function.Name = "comboBoxInput2Function";
            this.comboBoxInput2Function.Size = new Size(140, 25);
            this.comboBoxInput2Function.TabIndex = 16;
            this.comboBoxInput2Function.SelectedIndexChanged += new EventHandler(this.comboBoxInput2Function_SelectedIndexChanged);
            //
            // checkBoxUseReaderForNewIDsRegistration
            //
            this.checkBoxUseReaderForNewIDsRegistration.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.checkBoxUseReaderForNewIDsRegistration.Location = new Point(283, 46);
            this.checkBoxUseReaderForNewIDsRegistration.Name = "checkBoxUseReaderForNewIDsRegistration";
            this.checkBoxUseReaderForNewIDsRegistration.Size = new Size(134, 37);
            this.checkBoxUseReaderForNewIDsRegistration.TabIndex = 5;
            this.checkBoxUseReaderForNewIDsRegistration.Text = "Use for new IDs registration";
            this.checkBoxUseReaderForNewIDsRegistration.UseVisualStyleBackColor = true;
            this.checkBoxUseReaderForNewIDsRegistration.CheckedChanged += new EventHandler(this.checkBoxUseReaderForNewIDsRegistration_CheckedChanged);
            //
            // tableLayoutPanelHardware
            //
            this.tableLayoutPanelHardware.ColumnCount = 4;
            this.tableLayoutPanelHardware.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanelHardware.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanelHardware.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanelHardware.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanelHardware.Controls.Add(this.labelName, 0, 0);
            this.tableLayoutPanelHardware.Controls.Add(this.checkBoxUseReaderForNewIDsRegistration, 2, 1);
            this.tableLayoutPanelHardware.Controls.Add(this.textBoxName, 1, 0);
            this.tableLayoutPanelHardware.Controls.Add(this.labelShortName, 0, 1);
            this.tableLayoutPanelHardware.Controls.Add(this.textBoxShortcut, 1, 1);
            this.tableLayoutPanelHardware.Controls.Add(this.labelHardwareAddress, 0, 2);
            this.tableLayoutPanelHardware.Controls.Add(this.comboBoxHardwareAddress, 1, 2);
            this.tableLayoutPanelHardware.Controls.Add(this.labelStrikeReleaseTime, 0, 3);
            this.tableLayoutPanelHardware.Controls.Add(this.checkBoxReadEventsArchive, 3, 0);
            this.tableLayoutPanelHardware.Controls.Add(this.textBoxNote, 1, 5);
            this.tableLayoutPanelHardware.Controls.Add(this.labelStrikeControl, 2, 3);
            this.tableLayoutPanelHardware.Controls.Add(this.checkBoxDoNotUseNow, 3, 1);
            this.tableLayoutPanelHardware.Controls.Add(this.labelInput2Function, 0, 4);
            this.tableLayoutPanelHardware.Controls.Add(this.labelNote, 0, 5);
            this.tableLayoutPanelHardware.Controls.Add(this.labelSignalization, 2, 4);
            this.tableLayoutPanelHardware.Controls.Add(this.labelAddressesCount, 2, 2);
            this.tableLayoutPanelHardware.Controls.Add(this.comboBoxAddressesCount, 3, 2);
            this.tableLayoutPanelHardware.Controls.Add(this.panelInput2Function, 1, 4);
            this.tableLayoutPanelHardware.Controls.Add(this.panelStrikeReleaseTime, 1, 3);
            this.tableLayoutPanelHardware.Controls.Add(this.panelStrikeLogicControl, 3, 3);
            this.tableLayoutPanelHardware.Controls.Add(this.panelBeepAndLed, 3, 4);
            this.tableLayoutPanelHardware.Dock = DockStyle.Fill;
            this.tableLayoutPanelHardware.Location = new Point(0, 0);
            this.tableLayoutPanelHardware.Name = "tableLayoutPanelHardware";
            this.tableLayoutPanelHardware.RowCount = 6;
            this.tableLayoutPanelHardware.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanelHardware.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanelHardware.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanelHardware.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanelHardware.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanelHardware.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanelHardware.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelHardware.Size = new Size(562, 263);
            this.tableLayoutPanelHardware.TabIndex = 17;
            //
            // checkBoxReadEventsArchive
            //
            this.checkBoxReadEventsArchive.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.checkBoxReadEventsArchive.Location = new Point(423, 3);
            this.checkBoxReadEventsArchive.Name = "checkBoxReadEventsArchive";
            this.checkBoxReadEventsArchive.Size = new Size(136, 37);
            this.checkBoxReadEventsArchive.TabIndex = 2;
            this.checkBoxReadEventsArchive.Text = "Read events archive";
            this.checkBoxReadEventsArchive.UseVisualStyleBackColor = true;
            this.checkBoxReadEventsArchive.CheckedChanged += new EventHandler(this.checkBoxReadEventsArchive_CheckedChanged);
            //
            // textBoxNote
            //
            this.textBoxNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelHardware.SetColumnSpan(this.textBoxNote, 3);
            this.textBoxNote.Location = new Point(143, 222);
            this.textBoxNote.Margin = new Padding(3, 7, 3, 3);
            this.textBoxNote.Multiline = true;
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new Size(416, 38);
            this.textBoxNote.TabIndex = 20;
            this.textBoxNote.WordWrap = false;
            this.textBoxNote.TextChanged += new EventHandler(this.textBoxNote_TextChanged);
            //
            // labelNote
            //
            this.labelNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelNote.Location = new Point(3, 215);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new Size(134, 48);
            this.labelNote.TabIndex = 19;
            this.labelNote.Text = "Note";
            this.labelNote.TextAlign = ContentAlignment.MiddleLeft;
            //
            // labelSignalization
            //
            this.labelSignalization.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelSignalization.AutoSize = true;
            this.labelSignalization.Location = new Point(283, 172);
            this.labelSignalization.Name = "labelSignalization";
            this.labelSignalization.Size = new Size(134, 43);
            this.labelSignalization.TabIndex = 17;
            this.labelSignalization.Text = "Signalization";
            this.labelSignalization.TextAlign = ContentAlignment.MiddleLeft;
            //
            // labelAddressesCount
            //
            this.labelAddressesCount.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelAddressesCount.AutoSize = true;
            this.labelAddressesCount.Location = new Point(283, 86);
            this.labelAddressesCount.Name = "labelAddressesCount";
            this.labelAddressesCount.Size = new Size(134, 43);
            this.labelAddressesCount.TabIndex = 9;
            this.labelAddressesCount.Text = "Addresses count";
            this.labelAddressesCount.TextAlign = ContentAlignment.MiddleLeft;
            //
            // comboBoxAddressesCount
            //
            this.comboBoxAddressesCount.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxAddressesCount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAddressesCount.FormattingEnabled = true;
            this.comboBoxAddressesCount.Location = new Point(423, 93);
            this.comboBoxAddressesCount.Margin = new Padding(3, 7, 3, 3);
            this.comboBoxAddressesCount.Name = "comboBoxAddressesCount";
            this.comboBoxAddressesCount.Size = new Size(136, 25);
            this.comboBoxAddressesCount.TabIndex = 10;
            this.comboBoxAddressesCount.SelectedIndexChanged += new EventHandler(this.comboBoxAddressesCount_SelectedIndexChanged);
            //
            // panelInput2Function
            //
            this.panelInput2Function.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelInput2Function.Controls.Add(this.labelInput2NotAvailable);
            this.panelInput2Function.Controls.Add(this.comboBoxInput2Function);
            this.panelInput2Function.Location = new Point(140, 172);
            this.panelInput2Function.Margin = new Padding(0);
            this.panelInput2Function.Name = "panelInput2Function";
            this.panelInput2Function.Size = new Size(140, 43);
            this.panelInput2Function.TabIndex = 21;
            //
            // labelInput2NotAvailable
            //
            this.labelInput2NotAvailable.Dock = DockStyle.Fill;
            this.labelInput2NotAvailable.Location = new Point(0, 0);
            this.labelInput2NotAvailable.Name = "labelInput2NotAvailable";
            this.labelInput2NotAvailable.Size = new Size(140, 43);
            this.labelInput2NotAvailable.TabIndex = 17;
            this.labelInput2NotAvailable.Text = "Input 2 not available";
            this.labelInput2NotAvailable.TextAlign = ContentAlignment.MiddleLeft;
            //
            // panelStrikeReleaseTime
            //
            this.panelStrikeReleaseTime.Controls.Add(this.labelStrikeIsControllerByAperio);
            this.panelStrikeReleaseTime.Controls.Add(this.numericUpDownStrikeTime);
            this.panelStrikeReleaseTime.Dock = DockStyle.Fill;
            this.panelStrikeReleaseTime.Location = new Point(140, 129);
            this.panelStrikeReleaseTime.Margin = new Padding(0);
            this.panelStrikeReleaseTime.Name = "panelStrikeReleaseTime";
            this.panelStrikeReleaseTime.Padding = new Padding(0, 7, 0, 0);
            this.panelStrikeReleaseTime.Size = new Size(140, 43);
            this.panelStrikeReleaseTime.TabIndex = 22;
            //
            // labelStrikeIsControllerByAperio
            //
            this.labelStrikeIsControllerByAperio.Dock = DockStyle.Fill;
            this.labelStrikeIsControllerByAperio.Location = new Point(0, 7);
            this.labelStrikeIsControllerByAperio.Margin = new Padding(0);
            this.labelStrikeIsControllerByAperio.Name = "labelStrikeIsControllerByAperio";
            this.labelStrikeIsControllerByAperio.Size = new Size(140, 36);
            this.labelStrikeIsControllerByAperio.TabIndex = 13;
            this.labelStrikeIsControllerByAperio.Text = "Controlled by Aperio";
            this.labelStrikeIsControllerByAperio.TextAlign = ContentAlignment.MiddleLeft;
            //
            // panelStrikeLogicControl
            //
            this.panelStrikeLogicControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelStrikeLogicControl.Controls.Add(this.labelControlledByAperio2);
            this.panelStrikeLogicControl.Controls.Add(this.comboBoxStrikeControl);
            this.panelStrikeLogicControl.Location = new Point(420, 129);
            this.panelStrikeLogicControl.Margin = new Padding(0);
            this.panelStrikeLogicControl.Name = "panelStrikeLogicControl";
            this.panelStrikeLogicControl.Size = new Size(142, 43);
            this.panelStrikeLogicControl.TabIndex = 23;
            //
            // labelControlledByAperio2
            //
            this.labelControlledByAperio2.Dock = DockStyle.Fill;
            this.labelControlledByAperio2.Location = new Point(0, 0);
            this.labelControlledByAperio2.Margin = new Padding(0);
            this.labelControlledByAperio2.Name = "labelControlledByAperio2";
            this.labelControlledByAperio2.Size = new Size(142, 43);
            this.labelControlledByAperio2.TabIndex = 15;
            this.labelControlledByAperio2.Text = "Controlled by Aperio";
            this.labelControlledByAperio2.TextAlign = ContentAlignment.MiddleLeft;
            //
            // panelBeepAndLed
            //
            this.panelBeepAndLed.Controls.Add(this.labelControlledByAperio3);
            this.panelBeepAndLed.Controls.Add(this.tableLayoutPanelBeepAndLed);
            this.panelBeepAndLed.Dock = DockStyle.Fill;
            this.panelBeepAndLed.Location = new Point(420, 172);
            this.panelBeepAndLed.Margin = new Padding(0);
            this.panelBeepAndLed.Name = "panelBeepAndLed";
            this.panelBeepAndLed.Size = new Size(142, 43);
            this.panelBeepAndLed.TabIndex = 24;
            //
            // labelControlledByAperio3
            //
            this.labelControlledByAperio3.Dock = DockStyle.Fill;
            this.labelControlledByAperio3.Location = new Point(0, 0);
            this.labelControlledByAperio3.Margin = new Padding(0);
            this.labelControlledByAperio3.Name = "labelControlledByAperio3";
            this.labelControlledByAperio3.Size = new Size(142, 43);
            this.labelControlledByAperio3.TabIndex = 19;
            this.labelControlledByAperio3.Text = "ControlledByAperio";
            this.labelControlledByAperio3.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tableLayoutPanelBeepAndLed
            //
            this.tableLayoutPanelBeepAndLed.ColumnCount = 2;
            this.tableLayoutPanelBeepAndLed.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelBeepAndLed.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelBeepAndLed.Controls.Add(this.checkBoxLEDOnStrikeRelease, 1, 0);
            this.tableLayoutPanelBeepAndLed.Controls.Add(this.checkBoxBeepOnStrikeRelease, 0, 0);
            this.tableLayoutPanelBeepAndLed.Dock = DockStyle.Fill;
            this.tableLayoutPanelBeepAndLed.Location = new Point(0, 0);
            this.tableLayoutPanelBeepAndLed.Margin = new Padding(0);
            this.tableLayoutPanelBeepAndLed.Name = "tableLayoutPanelBeepAndLed";
            this.tableLayoutPanelBeepAndLed.RowCount = 1;
            this.tableLayoutPanelBeepAndLed.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelBeepAndLed.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanelBeepAndLed.Size = new Size(142, 43);
            this.tableLayoutPanelBeepAndLed.TabIndex = 18;
            //
            // checkBoxLEDOnStrikeRelease
            //
            this.checkBoxLEDOnStrikeRelease.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.checkBoxLEDOnStrikeRelease.Location = new Point(71, 0);
            this.checkBoxLEDOnStrikeRelease.Margin = new Padding(0);
            this.checkBoxLEDOnStrikeRelease.Name = "checkBoxLEDOnStrikeRelease";
            this.checkBoxLEDOnStrikeRelease.Size = new Size(71, 43);
            this.checkBoxLEDOnStrikeRelease.TabIndex = 1;
            this.checkBoxLEDOnStrikeRelease.Text = "LED";
            this.checkBoxLEDOnStrikeRelease.UseVisualStyleBackColor = true;
            this.checkBoxLEDOnStrikeRelease.CheckedChanged += new EventHandler(this.checkBoxLEDOnStrikeRelease_CheckedChanged);
            //
            // toolTipHardware
            //
            this.toolTipHardware.ToolTipIcon = ToolTipIcon.Info;
            //
            // ReaderControl
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanelHardware);
            this.Font = new Font("Segoe UI", 9.75F);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ReaderControl";
            this.Padding = new Padding(0, 0, 6, 6);
            this.Size = new Size(568, 269);
            ((ISupportInitialize)(this.numericUpDownStrikeTime)).EndInit();
            this.tableLayoutPanelHardware.ResumeLayout(false);
            this.tableLayoutPanelHardware.PerformLayout();
            this.panelInput2Function.ResumeLayout(false);
            this.panelStrikeReleaseTime.ResumeLayout(false);
            this.panelStrikeLogicControl.ResumeLayout(false);
            this.panelBeepAndLed.ResumeLayout(false);
            this.tableLayoutPanelBeepAndLed.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
