namespace RenvaRex.Controls {
partial class AdvancedReaderControl {
    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        labelHardwareAddress = new System.Windows.Forms.Label();
        comboBoxHardwareAddress = new System.Windows.Forms.ComboBox();
        labelName = new System.Windows.Forms.Label();
        textBoxName = new System.Windows.Forms.TextBox();
        textBoxShortcut = new System.Windows.Forms.TextBox();
        labelShortName = new System.Windows.Forms.Label();
        checkBoxDoNotUseNow = new System.Windows.Forms.CheckBox();
        labelNote = new System.Windows.Forms.Label();
        textBoxNote = new System.Windows.Forms.TextBox();
        checkBoxUseReaderForNewIDsRegistration = new System.Windows.Forms.CheckBox();
        tableLayoutBasic = new System.Windows.Forms.TableLayoutPanel();
        checkBoxReadEventsArchive = new System.Windows.Forms.CheckBox();
        comboBoxAddressCount = new System.Windows.Forms.ComboBox();
        labelAddressCount = new System.Windows.Forms.Label();
        toolTipHardware = new System.Windows.Forms.ToolTip(components);
        panelSwitchContainer = new System.Windows.Forms.Panel();
        panelSwitchInner = new System.Windows.Forms.Panel();
        panelButtonSpring = new System.Windows.Forms.Panel();
        linkLabelSpring = new System.Windows.Forms.LinkLabel();
        panelButtonPws = new System.Windows.Forms.Panel();
        linkLabelPws = new System.Windows.Forms.LinkLabel();
        panelButtonAdvanced = new System.Windows.Forms.Panel();
        linkLabelAdvanced = new System.Windows.Forms.LinkLabel();
        panelButtonKeypad = new System.Windows.Forms.Panel();
        linkLabelKeypad = new System.Windows.Forms.LinkLabel();
        panelButtonAlarms = new System.Windows.Forms.Panel();
        linkLabelAlarms = new System.Windows.Forms.LinkLabel();
        panelButtonDoorControl = new System.Windows.Forms.Panel();
        linkLabelDootControl = new System.Windows.Forms.LinkLabel();
        panelButtonBasic = new System.Windows.Forms.Panel();
        linkLabelBasic = new System.Windows.Forms.LinkLabel();
        tableLayoutDoorControl = new System.Windows.Forms.TableLayoutPanel();
        labelOutput2FunctionResponse = new System.Windows.Forms.Label();
        labelStrikeControlType = new System.Windows.Forms.Label();
        comboBoxStrikeControlType = new System.Windows.Forms.ComboBox();
        comboBoxStrikeControlLogic = new System.Windows.Forms.ComboBox();
        labelStrikeControlLogic = new System.Windows.Forms.Label();
        labelStrikeReleaseTime = new System.Windows.Forms.Label();
        labelStrikePermanentRelease = new System.Windows.Forms.Label();
        comboBoxPermanentDoorLockRelease = new System.Windows.Forms.ComboBox();
        labelInput2DisabledStatus = new System.Windows.Forms.Label();
        comboBoxInput2DislabledStatus = new System.Windows.Forms.ComboBox();
        panelInput3DisabledStatus = new System.Windows.Forms.Panel();
        comboBoxIO3SynchronizationRole = new System.Windows.Forms.ComboBox();
        comboBoxIO3DisabledStatus = new System.Windows.Forms.ComboBox();
        panelIO3Function = new System.Windows.Forms.Panel();
        checkBoxIO3SynchronizeReadingMaster = new System.Windows.Forms.CheckBox();
        labelIO3UsedForEntryReaderBeepControl = new System.Windows.Forms.Label();
        labelDeviceHasNotIO3 = new System.Windows.Forms.Label();
        comboBoxIO3FunctionsComplete = new System.Windows.Forms.ComboBox();
        comboBoxIO3FunctionsInputOnly = new System.Windows.Forms.ComboBox();
        labelInput3ControllerTamper = new System.Windows.Forms.Label();
        panelInput2Function = new System.Windows.Forms.Panel();
        labelInput2NotAvailable = new System.Windows.Forms.Label();
        comboBoxInput2Function = new System.Windows.Forms.ComboBox();
        labelIO3DisabledStatus = new System.Windows.Forms.Label();
        panelInput1Function = new System.Windows.Forms.Panel();
        labelInput1NotAvailable = new System.Windows.Forms.Label();
        comboBoxInput1Function = new System.Windows.Forms.ComboBox();
        labelIO3Function = new System.Windows.Forms.Label();
        labelInput2Function = new System.Windows.Forms.Label();
        labelInput1Function = new System.Windows.Forms.Label();
        labelOutput2Function = new System.Windows.Forms.Label();
        comboBoxOutput2Function = new System.Windows.Forms.ComboBox();
        labelOutput2PulseTime = new System.Windows.Forms.Label();
        numericUpDownOutput2PulseTime = new System.Windows.Forms.NumericUpDown();
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        checkBoxLEDOnStrikeRelease = new System.Windows.Forms.CheckBox();
        checkBoxBeepOnStrikeRelease = new System.Windows.Forms.CheckBox();
        panelStrikeControlTime = new System.Windows.Forms.Panel();
        panelStrikeTime = new System.Windows.Forms.Panel();
        numericUpDownStrikeTime = new System.Windows.Forms.NumericUpDown();
        panelPulseWidth = new System.Windows.Forms.Panel();
        numericUpDownPulseWidth = new System.Windows.Forms.NumericUpDown();
        tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        labelOutput2FunctionKeyCode = new System.Windows.Forms.Label();
        comboBoxOutput2FunctionKeyCode = new System.Windows.Forms.ComboBox();
        tableLayoutPanelOutput2FunctionConfirmation = new System.Windows.Forms.TableLayoutPanel();
        checkBoxOutput2ResponseSignalAcousticConfirmation = new System.Windows.Forms.CheckBox();
        checkBoxOutput2ResponseSignalOpticalConfirmation = new System.Windows.Forms.CheckBox();
        panelPaddingLeft = new System.Windows.Forms.Panel();
        tableLayoutPanelAlarms = new System.Windows.Forms.TableLayoutPanel();
        numericUpDownOutputOverloadAlarm = new System.Windows.Forms.NumericUpDown();
        labelOutputOverloadAlarm = new System.Windows.Forms.Label();
        labelTamperAlarm = new System.Windows.Forms.Label();
        labelForcedDoorAlarm = new System.Windows.Forms.Label();
        labelDoorAjarAlarm = new System.Windows.Forms.Label();
        numericUpDownForcedDoorAlarm = new System.Windows.Forms.NumericUpDown();
        numericUpDownTamperAlarm = new System.Windows.Forms.NumericUpDown();
        numericUpDownDoorAjarAlarm = new System.Windows.Forms.NumericUpDown();
        checkBoxEnableREXButtonWhileTamperIsActive = new System.Windows.Forms.CheckBox();
        labelDoorAjarTime = new System.Windows.Forms.Label();
        numericUpDownDoorAjarTime = new System.Windows.Forms.NumericUpDown();
        tableLayoutPanelInternalAndExternalKeypad = new System.Windows.Forms.TableLayoutPanel();
        labelKeypadLockTime = new System.Windows.Forms.Label();
        labelKeypadSuppressPIN = new System.Windows.Forms.Label();
        radioButtonKeypadKeyCode = new System.Windows.Forms.RadioButton();
        radioButtonKeypadPIN = new System.Windows.Forms.RadioButton();
        radioButtonKeypadID = new System.Windows.Forms.RadioButton();
        numericUpDownKeypadLockTime = new System.Windows.Forms.NumericUpDown();
        panelKeypadNotAvailable = new System.Windows.Forms.Panel();
        labelKeypadNotAvailable = new System.Windows.Forms.Label();
        pictureBoxKeypadInformation = new System.Windows.Forms.PictureBox();
        comboBoxKeypadSuppressPIN = new System.Windows.Forms.ComboBox();
        labelInrenalAndExternalKeypad = new System.Windows.Forms.Label();
        tableLayoutPanelAdvanced = new System.Windows.Forms.TableLayoutPanel();
        checkBoxAdvancedFunction = new System.Windows.Forms.CheckBox();
        labelWiegandInterfaceFunction = new System.Windows.Forms.Label();
        comboBoxWiegandInterfaceFunction = new System.Windows.Forms.ComboBox();
        labelOutput1BlankingFilter = new System.Windows.Forms.Label();
        labelOutput2BlankingFilter = new System.Windows.Forms.Label();
        comboBoxOutput1BlankingFilter = new System.Windows.Forms.ComboBox();
        comboBoxOutput2BlankingFilter = new System.Windows.Forms.ComboBox();
        checkBoxDoNotWriteIDFormatConfiguration = new System.Windows.Forms.CheckBox();
        tableLayoutPanelKeypad = new System.Windows.Forms.TableLayoutPanel();
        tableLayoutPanelEntryReaderKeypad = new System.Windows.Forms.TableLayoutPanel();
        numericUpDownEntryReaderKeypadLockTime = new System.Windows.Forms.NumericUpDown();
        labelEntryReaderKeypadSuppressPIN = new System.Windows.Forms.Label();
        radioButtonEntryReaderKeypadPIN = new System.Windows.Forms.RadioButton();
        radioButtonEntryReaderKeypadKeyCode = new System.Windows.Forms.RadioButton();
        labelEntryReaderKeypad = new System.Windows.Forms.Label();
        radioButtonEntryReaderKeypadID = new System.Windows.Forms.RadioButton();
        labelEntryReaderKeypadLockTime = new System.Windows.Forms.Label();
        panelEntryReaderNotAvailable = new System.Windows.Forms.Panel();
        labelSelectedReaderCannotConnectEntryReader = new System.Windows.Forms.Label();
        pictureBoxSelectedReaderCannotConnectEntryReader = new System.Windows.Forms.PictureBox();
        comboBoxEntryReaderKeypadSuppressPIN = new System.Windows.Forms.ComboBox();
        tableLayoutPanelPws = new System.Windows.Forms.TableLayoutPanel();
        labelComponentsToSleep = new System.Windows.Forms.Label();
        checkBoxPwsKeypadBacklight = new System.Windows.Forms.CheckBox();
        checkBoxPwsReader125kHz = new System.Windows.Forms.CheckBox();
        checkBoxPwsLogoBacklight = new System.Windows.Forms.CheckBox();
        checkBoxPwsLedbar = new System.Windows.Forms.CheckBox();
        checkBoxPwsKeypadFunction = new System.Windows.Forms.CheckBox();
        checkBoxPwsReader1356MHz = new System.Windows.Forms.CheckBox();
        checkBoxPwsLockKeyBacklight = new System.Windows.Forms.CheckBox();
        labelWakeupTriggers = new System.Windows.Forms.Label();
        checkBoxPwsMediaDetected = new System.Windows.Forms.CheckBox();
        checkBoxPwsWiegandMedia = new System.Windows.Forms.CheckBox();
        checkBoxPwsKeyPressed = new System.Windows.Forms.CheckBox();
        checkBoxPwsWiegandKeyPressed = new System.Windows.Forms.CheckBox();
        comboBoxAlsSensitivity = new System.Windows.Forms.ComboBox();
        labelAlsSensitivity = new System.Windows.Forms.Label();
        labelPowerSaveIdleTime = new System.Windows.Forms.Label();
        comboBoxPwsIdleTime = new System.Windows.Forms.ComboBox();
        linkLabelPwsRecommendedSetting = new System.Windows.Forms.LinkLabel();
        tableLayoutBasic.SuspendLayout();
        panelSwitchContainer.SuspendLayout();
        panelSwitchInner.SuspendLayout();
        panelButtonSpring.SuspendLayout();
        panelButtonPws.SuspendLayout();
        panelButtonAdvanced.SuspendLayout();
        panelButtonKeypad.SuspendLayout();
        panelButtonAlarms.SuspendLayout();
        panelButtonDoorControl.SuspendLayout();
        panelButtonBasic.SuspendLayout();
        tableLayoutDoorControl.SuspendLayout();
        panelInput3DisabledStatus.SuspendLayout();
        panelIO3Function.SuspendLayout();
        panelInput2Function.SuspendLayout();
        panelInput1Function.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numericUpDownOutput2PulseTime).BeginInit();
        tableLayoutPanel1.SuspendLayout();
        panelStrikeControlTime.SuspendLayout();
        panelStrikeTime.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numericUpDownStrikeTime).BeginInit();
        panelPulseWidth.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numericUpDownPulseWidth).BeginInit();
        tableLayoutPanel2.SuspendLayout();
        tableLayoutPanelOutput2FunctionConfirmation.SuspendLayout();
        tableLayoutPanelAlarms.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numericUpDownOutputOverloadAlarm).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numericUpDownForcedDoorAlarm).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numericUpDownTamperAlarm).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numericUpDownDoorAjarAlarm).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numericUpDownDoorAjarTime).BeginInit();
        tableLayoutPanelInternalAndExternalKeypad.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numericUpDownKeypadLockTime).BeginInit();
        panelKeypadNotAvailable.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBoxKeypadInformation).BeginInit();
        tableLayoutPanelAdvanced.SuspendLayout();
        tableLayoutPanelKeypad.SuspendLayout();
        tableLayoutPanelEntryReaderKeypad.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numericUpDownEntryReaderKeypadLockTime).BeginInit();
        panelEntryReaderNotAvailable.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBoxSelectedReaderCannotConnectEntryReader).BeginInit();
        tableLayoutPanelPws.SuspendLayout();
        SuspendLayout();
        // 
        // labelHardwareAddress
        // 
        labelHardwareAddress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelHardwareAddress.Location = new System.Drawing.Point(3, 42);
        labelHardwareAddress.Name = "labelHardwareAddress";
        labelHardwareAddress.Size = new System.Drawing.Size(88, 21);
        labelHardwareAddress.TabIndex = 7;
        labelHardwareAddress.Text = "Hardware address";
        labelHardwareAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxHardwareAddress
        // 
        comboBoxHardwareAddress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxHardwareAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxHardwareAddress.FormattingEnabled = true;
        comboBoxHardwareAddress.IntegralHeight = false;
        comboBoxHardwareAddress.Location = new System.Drawing.Point(97, 51);
        comboBoxHardwareAddress.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
        comboBoxHardwareAddress.MaxDropDownItems = 6;
        comboBoxHardwareAddress.Name = "comboBoxHardwareAddress";
        comboBoxHardwareAddress.Size = new System.Drawing.Size(88, 25);
        comboBoxHardwareAddress.TabIndex = 8;
        comboBoxHardwareAddress.SelectedIndexChanged += comboBoxHardwareAddress_SelectedIndexChanged;
        // 
        // labelName
        // 
        labelName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelName.Location = new System.Drawing.Point(3, 0);
        labelName.Name = "labelName";
        labelName.Size = new System.Drawing.Size(88, 21);
        labelName.TabIndex = 0;
        labelName.Text = "Name";
        labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // textBoxName
        // 
        textBoxName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutBasic.SetColumnSpan(textBoxName, 2);
        textBoxName.Location = new System.Drawing.Point(97, 9);
        textBoxName.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
        textBoxName.Name = "textBoxName";
        textBoxName.Size = new System.Drawing.Size(182, 25);
        textBoxName.TabIndex = 1;
        textBoxName.TextChanged += textBoxName_TextChanged;
        // 
        // textBoxShortcut
        // 
        textBoxShortcut.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        textBoxShortcut.Location = new System.Drawing.Point(97, 30);
        textBoxShortcut.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
        textBoxShortcut.Name = "textBoxShortcut";
        textBoxShortcut.Size = new System.Drawing.Size(88, 25);
        textBoxShortcut.TabIndex = 0;
        textBoxShortcut.TextChanged += textBoxShortcut_TextChanged;
        // 
        // labelShortName
        // 
        labelShortName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelShortName.Location = new System.Drawing.Point(3, 21);
        labelShortName.Name = "labelShortName";
        labelShortName.Size = new System.Drawing.Size(88, 21);
        labelShortName.TabIndex = 3;
        labelShortName.Text = "Short name";
        labelShortName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // checkBoxDoNotUseNow
        // 
        checkBoxDoNotUseNow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxDoNotUseNow.Location = new System.Drawing.Point(285, 24);
        checkBoxDoNotUseNow.Name = "checkBoxDoNotUseNow";
        checkBoxDoNotUseNow.Size = new System.Drawing.Size(91, 15);
        checkBoxDoNotUseNow.TabIndex = 6;
        checkBoxDoNotUseNow.Text = "Do not use now";
        checkBoxDoNotUseNow.UseVisualStyleBackColor = true;
        checkBoxDoNotUseNow.CheckedChanged += checkBoxTemporarilyDisconnect_CheckedChanged;
        // 
        // labelNote
        // 
        labelNote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelNote.Location = new System.Drawing.Point(3, 63);
        labelNote.Name = "labelNote";
        labelNote.Size = new System.Drawing.Size(88, 21);
        labelNote.TabIndex = 11;
        labelNote.Text = "Note";
        labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // textBoxNote
        // 
        textBoxNote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutBasic.SetColumnSpan(textBoxNote, 3);
        textBoxNote.Location = new System.Drawing.Point(97, 66);
        textBoxNote.Multiline = true;
        textBoxNote.Name = "textBoxNote";
        tableLayoutBasic.SetRowSpan(textBoxNote, 2);
        textBoxNote.Size = new System.Drawing.Size(279, 40);
        textBoxNote.TabIndex = 12;
        textBoxNote.WordWrap = false;
        textBoxNote.TextChanged += textBoxNote_TextChanged;
        // 
        // checkBoxUseReaderForNewIDsRegistration
        // 
        checkBoxUseReaderForNewIDsRegistration.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxUseReaderForNewIDsRegistration.Location = new System.Drawing.Point(191, 24);
        checkBoxUseReaderForNewIDsRegistration.Name = "checkBoxUseReaderForNewIDsRegistration";
        checkBoxUseReaderForNewIDsRegistration.Size = new System.Drawing.Size(88, 15);
        checkBoxUseReaderForNewIDsRegistration.TabIndex = 5;
        checkBoxUseReaderForNewIDsRegistration.Text = "Use for new IDs registration";
        checkBoxUseReaderForNewIDsRegistration.UseVisualStyleBackColor = true;
        checkBoxUseReaderForNewIDsRegistration.CheckedChanged += checkBoxUseReaderForNewIDsRegistration_CheckedChanged;
        // 
        // tableLayoutBasic
        // 
        tableLayoutBasic.ColumnCount = 4;
        tableLayoutBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutBasic.Controls.Add(labelName, 0, 0);
        tableLayoutBasic.Controls.Add(textBoxName, 1, 0);
        tableLayoutBasic.Controls.Add(labelShortName, 0, 1);
        tableLayoutBasic.Controls.Add(textBoxShortcut, 1, 1);
        tableLayoutBasic.Controls.Add(labelHardwareAddress, 0, 2);
        tableLayoutBasic.Controls.Add(comboBoxHardwareAddress, 1, 2);
        tableLayoutBasic.Controls.Add(checkBoxUseReaderForNewIDsRegistration, 2, 1);
        tableLayoutBasic.Controls.Add(checkBoxReadEventsArchive, 3, 0);
        tableLayoutBasic.Controls.Add(checkBoxDoNotUseNow, 3, 1);
        tableLayoutBasic.Controls.Add(comboBoxAddressCount, 3, 2);
        tableLayoutBasic.Controls.Add(labelAddressCount, 2, 2);
        tableLayoutBasic.Controls.Add(labelNote, 0, 3);
        tableLayoutBasic.Controls.Add(textBoxNote, 1, 3);
        tableLayoutBasic.Location = new System.Drawing.Point(21, 3);
        tableLayoutBasic.Name = "tableLayoutBasic";
        tableLayoutBasic.RowCount = 5;
        tableLayoutBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutBasic.Size = new System.Drawing.Size(379, 109);
        tableLayoutBasic.TabIndex = 0;
        // 
        // checkBoxReadEventsArchive
        // 
        checkBoxReadEventsArchive.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxReadEventsArchive.Location = new System.Drawing.Point(285, 3);
        checkBoxReadEventsArchive.Name = "checkBoxReadEventsArchive";
        checkBoxReadEventsArchive.Size = new System.Drawing.Size(91, 15);
        checkBoxReadEventsArchive.TabIndex = 2;
        checkBoxReadEventsArchive.Text = "Read events archive";
        checkBoxReadEventsArchive.UseVisualStyleBackColor = true;
        checkBoxReadEventsArchive.CheckedChanged += checkBoxReadEventsArchive_CheckedChanged;
        // 
        // comboBoxAddressCount
        // 
        comboBoxAddressCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxAddressCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxAddressCount.FormattingEnabled = true;
        comboBoxAddressCount.IntegralHeight = false;
        comboBoxAddressCount.Location = new System.Drawing.Point(285, 51);
        comboBoxAddressCount.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
        comboBoxAddressCount.MaxDropDownItems = 6;
        comboBoxAddressCount.Name = "comboBoxAddressCount";
        comboBoxAddressCount.Size = new System.Drawing.Size(91, 25);
        comboBoxAddressCount.TabIndex = 10;
        comboBoxAddressCount.SelectedIndexChanged += comboBoxAddressCount_SelectedIndexChanged;
        // 
        // labelAddressCount
        // 
        labelAddressCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelAddressCount.AutoSize = true;
        labelAddressCount.Location = new System.Drawing.Point(191, 42);
        labelAddressCount.Name = "labelAddressCount";
        labelAddressCount.Size = new System.Drawing.Size(88, 21);
        labelAddressCount.TabIndex = 9;
        labelAddressCount.Text = "Počet adres";
        labelAddressCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // toolTipHardware
        // 
        toolTipHardware.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
        // 
        // panelSwitchContainer
        // 
        panelSwitchContainer.BackColor = System.Drawing.Color.LightSteelBlue;
        panelSwitchContainer.Controls.Add(panelSwitchInner);
        panelSwitchContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
        panelSwitchContainer.Location = new System.Drawing.Point(0, 553);
        panelSwitchContainer.Name = "panelSwitchContainer";
        panelSwitchContainer.Size = new System.Drawing.Size(1658, 33);
        panelSwitchContainer.TabIndex = 19;
        // 
        // panelSwitchInner
        // 
        panelSwitchInner.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
        panelSwitchInner.Controls.Add(panelButtonSpring);
        panelSwitchInner.Controls.Add(panelButtonPws);
        panelSwitchInner.Controls.Add(panelButtonAdvanced);
        panelSwitchInner.Controls.Add(panelButtonKeypad);
        panelSwitchInner.Controls.Add(panelButtonAlarms);
        panelSwitchInner.Controls.Add(panelButtonDoorControl);
        panelSwitchInner.Controls.Add(panelButtonBasic);
        panelSwitchInner.Cursor = System.Windows.Forms.Cursors.Hand;
        panelSwitchInner.Dock = System.Windows.Forms.DockStyle.Fill;
        panelSwitchInner.Location = new System.Drawing.Point(0, 0);
        panelSwitchInner.Name = "panelSwitchInner";
        panelSwitchInner.Size = new System.Drawing.Size(1658, 33);
        panelSwitchInner.TabIndex = 0;
        // 
        // panelButtonSpring
        // 
        panelButtonSpring.BackColor = System.Drawing.Color.LightSteelBlue;
        panelButtonSpring.Controls.Add(linkLabelSpring);
        panelButtonSpring.Dock = System.Windows.Forms.DockStyle.Fill;
        panelButtonSpring.Location = new System.Drawing.Point(702, 0);
        panelButtonSpring.Name = "panelButtonSpring";
        panelButtonSpring.Padding = new System.Windows.Forms.Padding(0, 1, 1, 0);
        panelButtonSpring.Size = new System.Drawing.Size(956, 33);
        panelButtonSpring.TabIndex = 4;
        // 
        // linkLabelSpring
        // 
        linkLabelSpring.ActiveLinkColor = System.Drawing.Color.Red;
        linkLabelSpring.BackColor = System.Drawing.Color.White;
        linkLabelSpring.Cursor = System.Windows.Forms.Cursors.Default;
        linkLabelSpring.Dock = System.Windows.Forms.DockStyle.Fill;
        linkLabelSpring.Font = new System.Drawing.Font("Segoe UI", 11.75F);
        linkLabelSpring.LinkColor = System.Drawing.Color.RoyalBlue;
        linkLabelSpring.Location = new System.Drawing.Point(0, 1);
        linkLabelSpring.Name = "linkLabelSpring";
        linkLabelSpring.Size = new System.Drawing.Size(955, 32);
        linkLabelSpring.TabIndex = 0;
        linkLabelSpring.Tag = "";
        linkLabelSpring.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // panelButtonPws
        // 
        panelButtonPws.BackColor = System.Drawing.Color.LightSteelBlue;
        panelButtonPws.Controls.Add(linkLabelPws);
        panelButtonPws.Dock = System.Windows.Forms.DockStyle.Left;
        panelButtonPws.Location = new System.Drawing.Point(585, 0);
        panelButtonPws.Name = "panelButtonPws";
        panelButtonPws.Padding = new System.Windows.Forms.Padding(0, 1, 1, 0);
        panelButtonPws.Size = new System.Drawing.Size(117, 33);
        panelButtonPws.TabIndex = 6;
        // 
        // linkLabelPws
        // 
        linkLabelPws.ActiveLinkColor = System.Drawing.Color.Red;
        linkLabelPws.BackColor = System.Drawing.Color.White;
        linkLabelPws.Dock = System.Windows.Forms.DockStyle.Fill;
        linkLabelPws.Font = new System.Drawing.Font("Segoe UI", 11.75F);
        linkLabelPws.LinkColor = System.Drawing.Color.RoyalBlue;
        linkLabelPws.Location = new System.Drawing.Point(0, 1);
        linkLabelPws.Name = "linkLabelPws";
        linkLabelPws.Size = new System.Drawing.Size(116, 32);
        linkLabelPws.TabIndex = 0;
        linkLabelPws.TabStop = true;
        linkLabelPws.Tag = "";
        linkLabelPws.Text = "Powersaving";
        linkLabelPws.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        linkLabelPws.Click += LinkPageClick;
        linkLabelPws.MouseEnter += linkLabelMouseEnter;
        linkLabelPws.MouseLeave += linkLabelMouseLeave;
        // 
        // panelButtonAdvanced
        // 
        panelButtonAdvanced.BackColor = System.Drawing.Color.LightSteelBlue;
        panelButtonAdvanced.Controls.Add(linkLabelAdvanced);
        panelButtonAdvanced.Dock = System.Windows.Forms.DockStyle.Left;
        panelButtonAdvanced.Location = new System.Drawing.Point(468, 0);
        panelButtonAdvanced.Name = "panelButtonAdvanced";
        panelButtonAdvanced.Padding = new System.Windows.Forms.Padding(0, 1, 1, 0);
        panelButtonAdvanced.Size = new System.Drawing.Size(117, 33);
        panelButtonAdvanced.TabIndex = 5;
        // 
        // linkLabelAdvanced
        // 
        linkLabelAdvanced.ActiveLinkColor = System.Drawing.Color.Red;
        linkLabelAdvanced.BackColor = System.Drawing.Color.White;
        linkLabelAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
        linkLabelAdvanced.Font = new System.Drawing.Font("Segoe UI", 11.75F);
        linkLabelAdvanced.LinkColor = System.Drawing.Color.RoyalBlue;
        linkLabelAdvanced.Location = new System.Drawing.Point(0, 1);
        linkLabelAdvanced.Name = "linkLabelAdvanced";
        linkLabelAdvanced.Size = new System.Drawing.Size(116, 32);
        linkLabelAdvanced.TabIndex = 0;
        linkLabelAdvanced.TabStop = true;
        linkLabelAdvanced.Tag = "";
        linkLabelAdvanced.Text = "Advanced";
        linkLabelAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        linkLabelAdvanced.Click += LinkPageClick;
        linkLabelAdvanced.MouseEnter += linkLabelMouseEnter;
        linkLabelAdvanced.MouseLeave += linkLabelMouseLeave;
        // 
        // panelButtonKeypad
        // 
        panelButtonKeypad.BackColor = System.Drawing.Color.LightSteelBlue;
        panelButtonKeypad.Controls.Add(linkLabelKeypad);
        panelButtonKeypad.Dock = System.Windows.Forms.DockStyle.Left;
        panelButtonKeypad.Location = new System.Drawing.Point(351, 0);
        panelButtonKeypad.Name = "panelButtonKeypad";
        panelButtonKeypad.Padding = new System.Windows.Forms.Padding(0, 1, 1, 0);
        panelButtonKeypad.Size = new System.Drawing.Size(117, 33);
        panelButtonKeypad.TabIndex = 3;
        // 
        // linkLabelKeypad
        // 
        linkLabelKeypad.ActiveLinkColor = System.Drawing.Color.Red;
        linkLabelKeypad.BackColor = System.Drawing.Color.White;
        linkLabelKeypad.Dock = System.Windows.Forms.DockStyle.Fill;
        linkLabelKeypad.Font = new System.Drawing.Font("Segoe UI", 11.75F);
        linkLabelKeypad.LinkColor = System.Drawing.Color.RoyalBlue;
        linkLabelKeypad.Location = new System.Drawing.Point(0, 1);
        linkLabelKeypad.Name = "linkLabelKeypad";
        linkLabelKeypad.Size = new System.Drawing.Size(116, 32);
        linkLabelKeypad.TabIndex = 0;
        linkLabelKeypad.TabStop = true;
        linkLabelKeypad.Tag = "";
        linkLabelKeypad.Text = "Keypad";
        linkLabelKeypad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        linkLabelKeypad.Click += LinkPageClick;
        linkLabelKeypad.MouseEnter += linkLabelMouseEnter;
        linkLabelKeypad.MouseLeave += linkLabelMouseLeave;
        // 
        // panelButtonAlarms
        // 
        panelButtonAlarms.BackColor = System.Drawing.Color.LightSteelBlue;
        panelButtonAlarms.Controls.Add(linkLabelAlarms);
        panelButtonAlarms.Dock = System.Windows.Forms.DockStyle.Left;
        panelButtonAlarms.Location = new System.Drawing.Point(234, 0);
        panelButtonAlarms.Name = "panelButtonAlarms";
        panelButtonAlarms.Padding = new System.Windows.Forms.Padding(0, 1, 1, 0);
        panelButtonAlarms.Size = new System.Drawing.Size(117, 33);
        panelButtonAlarms.TabIndex = 2;
        // 
        // linkLabelAlarms
        // 
        linkLabelAlarms.ActiveLinkColor = System.Drawing.Color.Red;
        linkLabelAlarms.BackColor = System.Drawing.Color.White;
        linkLabelAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
        linkLabelAlarms.Font = new System.Drawing.Font("Segoe UI", 11.75F);
        linkLabelAlarms.LinkColor = System.Drawing.Color.RoyalBlue;
        linkLabelAlarms.Location = new System.Drawing.Point(0, 1);
        linkLabelAlarms.Name = "linkLabelAlarms";
        linkLabelAlarms.Size = new System.Drawing.Size(116, 32);
        linkLabelAlarms.TabIndex = 0;
        linkLabelAlarms.TabStop = true;
        linkLabelAlarms.Tag = "";
        linkLabelAlarms.Text = "Alarms";
        linkLabelAlarms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        linkLabelAlarms.Click += LinkPageClick;
        linkLabelAlarms.MouseEnter += linkLabelMouseEnter;
        linkLabelAlarms.MouseLeave += linkLabelMouseLeave;
        // 
        // panelButtonDoorControl
        // 
        panelButtonDoorControl.BackColor = System.Drawing.Color.LightSteelBlue;
        panelButtonDoorControl.Controls.Add(linkLabelDootControl);
        panelButtonDoorControl.Dock = System.Windows.Forms.DockStyle.Left;
        panelButtonDoorControl.Location = new System.Drawing.Point(117, 0);
        panelButtonDoorControl.Name = "panelButtonDoorControl";
        panelButtonDoorControl.Padding = new System.Windows.Forms.Padding(0, 1, 1, 0);
        panelButtonDoorControl.Size = new System.Drawing.Size(117, 33);
        panelButtonDoorControl.TabIndex = 1;
        // 
        // linkLabelDootControl
        // 
        linkLabelDootControl.ActiveLinkColor = System.Drawing.Color.Red;
        linkLabelDootControl.BackColor = System.Drawing.Color.White;
        linkLabelDootControl.Dock = System.Windows.Forms.DockStyle.Fill;
        linkLabelDootControl.Font = new System.Drawing.Font("Segoe UI", 11.75F);
        linkLabelDootControl.LinkColor = System.Drawing.Color.RoyalBlue;
        linkLabelDootControl.Location = new System.Drawing.Point(0, 1);
        linkLabelDootControl.Name = "linkLabelDootControl";
        linkLabelDootControl.Size = new System.Drawing.Size(116, 32);
        linkLabelDootControl.TabIndex = 0;
        linkLabelDootControl.TabStop = true;
        linkLabelDootControl.Tag = "";
        linkLabelDootControl.Text = "Door control";
        linkLabelDootControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        linkLabelDootControl.Click += LinkPageClick;
        linkLabelDootControl.MouseEnter += linkLabelMouseEnter;
        linkLabelDootControl.MouseLeave += linkLabelMouseLeave;
        // 
        // panelButtonBasic
        // 
        panelButtonBasic.BackColor = System.Drawing.Color.LightSteelBlue;
        panelButtonBasic.Controls.Add(linkLabelBasic);
        panelButtonBasic.Dock = System.Windows.Forms.DockStyle.Left;
        panelButtonBasic.Location = new System.Drawing.Point(0, 0);
        panelButtonBasic.Name = "panelButtonBasic";
        panelButtonBasic.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
        panelButtonBasic.Size = new System.Drawing.Size(117, 33);
        panelButtonBasic.TabIndex = 0;
        // 
        // linkLabelBasic
        // 
        linkLabelBasic.BackColor = System.Drawing.Color.White;
        linkLabelBasic.Dock = System.Windows.Forms.DockStyle.Fill;
        linkLabelBasic.Font = new System.Drawing.Font("Segoe UI", 11.75F);
        linkLabelBasic.LinkColor = System.Drawing.Color.RoyalBlue;
        linkLabelBasic.Location = new System.Drawing.Point(0, 0);
        linkLabelBasic.Name = "linkLabelBasic";
        linkLabelBasic.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
        linkLabelBasic.Size = new System.Drawing.Size(116, 33);
        linkLabelBasic.TabIndex = 0;
        linkLabelBasic.TabStop = true;
        linkLabelBasic.Tag = "";
        linkLabelBasic.Text = "Basic";
        linkLabelBasic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        linkLabelBasic.Click += LinkPageClick;
        linkLabelBasic.MouseEnter += linkLabelMouseEnter;
        linkLabelBasic.MouseLeave += linkLabelMouseLeave;
        // 
        // tableLayoutDoorControl
        // 
        tableLayoutDoorControl.ColumnCount = 4;
        tableLayoutDoorControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutDoorControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutDoorControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutDoorControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutDoorControl.Controls.Add(labelOutput2FunctionResponse, 2, 3);
        tableLayoutDoorControl.Controls.Add(labelStrikeControlType, 0, 0);
        tableLayoutDoorControl.Controls.Add(comboBoxStrikeControlType, 1, 0);
        tableLayoutDoorControl.Controls.Add(comboBoxStrikeControlLogic, 3, 0);
        tableLayoutDoorControl.Controls.Add(labelStrikeControlLogic, 2, 0);
        tableLayoutDoorControl.Controls.Add(labelStrikeReleaseTime, 0, 1);
        tableLayoutDoorControl.Controls.Add(labelStrikePermanentRelease, 2, 1);
        tableLayoutDoorControl.Controls.Add(comboBoxPermanentDoorLockRelease, 3, 1);
        tableLayoutDoorControl.Controls.Add(labelInput2DisabledStatus, 2, 5);
        tableLayoutDoorControl.Controls.Add(comboBoxInput2DislabledStatus, 3, 5);
        tableLayoutDoorControl.Controls.Add(panelInput3DisabledStatus, 3, 6);
        tableLayoutDoorControl.Controls.Add(panelIO3Function, 1, 6);
        tableLayoutDoorControl.Controls.Add(panelInput2Function, 1, 5);
        tableLayoutDoorControl.Controls.Add(labelIO3DisabledStatus, 2, 6);
        tableLayoutDoorControl.Controls.Add(panelInput1Function, 1, 4);
        tableLayoutDoorControl.Controls.Add(labelIO3Function, 0, 6);
        tableLayoutDoorControl.Controls.Add(labelInput2Function, 0, 5);
        tableLayoutDoorControl.Controls.Add(labelInput1Function, 0, 4);
        tableLayoutDoorControl.Controls.Add(labelOutput2Function, 0, 2);
        tableLayoutDoorControl.Controls.Add(comboBoxOutput2Function, 1, 2);
        tableLayoutDoorControl.Controls.Add(labelOutput2PulseTime, 2, 2);
        tableLayoutDoorControl.Controls.Add(numericUpDownOutput2PulseTime, 3, 2);
        tableLayoutDoorControl.Controls.Add(tableLayoutPanel1, 1, 1);
        tableLayoutDoorControl.Controls.Add(tableLayoutPanel2, 0, 3);
        tableLayoutDoorControl.Controls.Add(tableLayoutPanelOutput2FunctionConfirmation, 3, 3);
        tableLayoutDoorControl.Location = new System.Drawing.Point(411, 6);
        tableLayoutDoorControl.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutDoorControl.Name = "tableLayoutDoorControl";
        tableLayoutDoorControl.RowCount = 7;
        tableLayoutDoorControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
        tableLayoutDoorControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
        tableLayoutDoorControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
        tableLayoutDoorControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
        tableLayoutDoorControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
        tableLayoutDoorControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
        tableLayoutDoorControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
        tableLayoutDoorControl.Size = new System.Drawing.Size(662, 279);
        tableLayoutDoorControl.TabIndex = 1;
        tableLayoutDoorControl.VisibleChanged += tableLayoutDoorControl_VisibleChanged;
        // 
        // labelOutput2FunctionResponse
        // 
        labelOutput2FunctionResponse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelOutput2FunctionResponse.Location = new System.Drawing.Point(333, 117);
        labelOutput2FunctionResponse.Name = "labelOutput2FunctionResponse";
        labelOutput2FunctionResponse.Size = new System.Drawing.Size(159, 39);
        labelOutput2FunctionResponse.TabIndex = 11;
        labelOutput2FunctionResponse.Text = "Output 2 function confirmation";
        labelOutput2FunctionResponse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelStrikeControlType
        // 
        labelStrikeControlType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelStrikeControlType.Location = new System.Drawing.Point(3, 0);
        labelStrikeControlType.Name = "labelStrikeControlType";
        labelStrikeControlType.Size = new System.Drawing.Size(159, 39);
        labelStrikeControlType.TabIndex = 0;
        labelStrikeControlType.Text = "Strike control type";
        labelStrikeControlType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxStrikeControlType
        // 
        comboBoxStrikeControlType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxStrikeControlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxStrikeControlType.FormattingEnabled = true;
        comboBoxStrikeControlType.Location = new System.Drawing.Point(168, 3);
        comboBoxStrikeControlType.Name = "comboBoxStrikeControlType";
        comboBoxStrikeControlType.Size = new System.Drawing.Size(159, 25);
        comboBoxStrikeControlType.TabIndex = 1;
        comboBoxStrikeControlType.SelectedIndexChanged += comboBoxStrikeControlType_SelectedIndexChanged;
        // 
        // comboBoxStrikeControlLogic
        // 
        comboBoxStrikeControlLogic.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxStrikeControlLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxStrikeControlLogic.FormattingEnabled = true;
        comboBoxStrikeControlLogic.Location = new System.Drawing.Point(498, 3);
        comboBoxStrikeControlLogic.Name = "comboBoxStrikeControlLogic";
        comboBoxStrikeControlLogic.Size = new System.Drawing.Size(161, 25);
        comboBoxStrikeControlLogic.TabIndex = 3;
        comboBoxStrikeControlLogic.SelectedIndexChanged += comboBoxStrikeControl_SelectedIndexChanged;
        // 
        // labelStrikeControlLogic
        // 
        labelStrikeControlLogic.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelStrikeControlLogic.Location = new System.Drawing.Point(333, 0);
        labelStrikeControlLogic.Name = "labelStrikeControlLogic";
        labelStrikeControlLogic.Size = new System.Drawing.Size(159, 39);
        labelStrikeControlLogic.TabIndex = 2;
        labelStrikeControlLogic.Text = "Strike control logic";
        labelStrikeControlLogic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelStrikeReleaseTime
        // 
        labelStrikeReleaseTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelStrikeReleaseTime.Location = new System.Drawing.Point(3, 39);
        labelStrikeReleaseTime.Name = "labelStrikeReleaseTime";
        labelStrikeReleaseTime.Size = new System.Drawing.Size(159, 39);
        labelStrikeReleaseTime.TabIndex = 4;
        labelStrikeReleaseTime.Text = "Strike release time [s]";
        labelStrikeReleaseTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelStrikePermanentRelease
        // 
        labelStrikePermanentRelease.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelStrikePermanentRelease.Location = new System.Drawing.Point(333, 39);
        labelStrikePermanentRelease.Name = "labelStrikePermanentRelease";
        labelStrikePermanentRelease.Size = new System.Drawing.Size(159, 39);
        labelStrikePermanentRelease.TabIndex = 5;
        labelStrikePermanentRelease.Text = "Permanently release when";
        labelStrikePermanentRelease.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxPermanentDoorLockRelease
        // 
        comboBoxPermanentDoorLockRelease.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxPermanentDoorLockRelease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxPermanentDoorLockRelease.FormattingEnabled = true;
        comboBoxPermanentDoorLockRelease.Location = new System.Drawing.Point(498, 42);
        comboBoxPermanentDoorLockRelease.Name = "comboBoxPermanentDoorLockRelease";
        comboBoxPermanentDoorLockRelease.Size = new System.Drawing.Size(161, 25);
        comboBoxPermanentDoorLockRelease.TabIndex = 6;
        comboBoxPermanentDoorLockRelease.SelectedIndexChanged += comboBoxPermanentDoorLockRelease_SelectedIndexChanged;
        // 
        // labelInput2DisabledStatus
        // 
        labelInput2DisabledStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelInput2DisabledStatus.Location = new System.Drawing.Point(333, 195);
        labelInput2DisabledStatus.Name = "labelInput2DisabledStatus";
        labelInput2DisabledStatus.Size = new System.Drawing.Size(159, 39);
        labelInput2DisabledStatus.TabIndex = 14;
        labelInput2DisabledStatus.Text = "Disabled when";
        labelInput2DisabledStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxInput2DislabledStatus
        // 
        comboBoxInput2DislabledStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxInput2DislabledStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxInput2DislabledStatus.FormattingEnabled = true;
        comboBoxInput2DislabledStatus.Location = new System.Drawing.Point(498, 198);
        comboBoxInput2DislabledStatus.Name = "comboBoxInput2DislabledStatus";
        comboBoxInput2DislabledStatus.Size = new System.Drawing.Size(161, 25);
        comboBoxInput2DislabledStatus.TabIndex = 15;
        comboBoxInput2DislabledStatus.SelectedIndexChanged += comboBoxInput2DislabledStatus_SelectedIndexChanged;
        // 
        // panelInput3DisabledStatus
        // 
        panelInput3DisabledStatus.Controls.Add(comboBoxIO3SynchronizationRole);
        panelInput3DisabledStatus.Controls.Add(comboBoxIO3DisabledStatus);
        panelInput3DisabledStatus.Dock = System.Windows.Forms.DockStyle.Fill;
        panelInput3DisabledStatus.Location = new System.Drawing.Point(498, 237);
        panelInput3DisabledStatus.Name = "panelInput3DisabledStatus";
        panelInput3DisabledStatus.Size = new System.Drawing.Size(161, 39);
        panelInput3DisabledStatus.TabIndex = 18;
        // 
        // comboBoxIO3SynchronizationRole
        // 
        comboBoxIO3SynchronizationRole.Dock = System.Windows.Forms.DockStyle.Fill;
        comboBoxIO3SynchronizationRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxIO3SynchronizationRole.FormattingEnabled = true;
        comboBoxIO3SynchronizationRole.Location = new System.Drawing.Point(0, 0);
        comboBoxIO3SynchronizationRole.Name = "comboBoxIO3SynchronizationRole";
        comboBoxIO3SynchronizationRole.Size = new System.Drawing.Size(161, 25);
        comboBoxIO3SynchronizationRole.TabIndex = 0;
        comboBoxIO3SynchronizationRole.SelectedIndexChanged += comboBoxIO3SynchronizationRole_SelectedIndexChanged;
        // 
        // comboBoxIO3DisabledStatus
        // 
        comboBoxIO3DisabledStatus.Dock = System.Windows.Forms.DockStyle.Fill;
        comboBoxIO3DisabledStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxIO3DisabledStatus.FormattingEnabled = true;
        comboBoxIO3DisabledStatus.Location = new System.Drawing.Point(0, 0);
        comboBoxIO3DisabledStatus.Name = "comboBoxIO3DisabledStatus";
        comboBoxIO3DisabledStatus.Size = new System.Drawing.Size(161, 25);
        comboBoxIO3DisabledStatus.TabIndex = 29;
        comboBoxIO3DisabledStatus.SelectedIndexChanged += comboBoxIO3DisabledStatus_SelectedIndexChanged;
        // 
        // panelIO3Function
        // 
        panelIO3Function.Controls.Add(checkBoxIO3SynchronizeReadingMaster);
        panelIO3Function.Controls.Add(labelIO3UsedForEntryReaderBeepControl);
        panelIO3Function.Controls.Add(labelDeviceHasNotIO3);
        panelIO3Function.Controls.Add(comboBoxIO3FunctionsComplete);
        panelIO3Function.Controls.Add(comboBoxIO3FunctionsInputOnly);
        panelIO3Function.Controls.Add(labelInput3ControllerTamper);
        panelIO3Function.Dock = System.Windows.Forms.DockStyle.Fill;
        panelIO3Function.Location = new System.Drawing.Point(168, 237);
        panelIO3Function.Name = "panelIO3Function";
        panelIO3Function.Size = new System.Drawing.Size(159, 39);
        panelIO3Function.TabIndex = 18;
        // 
        // checkBoxIO3SynchronizeReadingMaster
        // 
        checkBoxIO3SynchronizeReadingMaster.Dock = System.Windows.Forms.DockStyle.Fill;
        checkBoxIO3SynchronizeReadingMaster.Location = new System.Drawing.Point(0, 0);
        checkBoxIO3SynchronizeReadingMaster.Name = "checkBoxIO3SynchronizeReadingMaster";
        checkBoxIO3SynchronizeReadingMaster.Size = new System.Drawing.Size(159, 39);
        checkBoxIO3SynchronizeReadingMaster.TabIndex = 0;
        checkBoxIO3SynchronizeReadingMaster.Text = "Synchronizing (master)";
        checkBoxIO3SynchronizeReadingMaster.UseVisualStyleBackColor = true;
        checkBoxIO3SynchronizeReadingMaster.CheckedChanged += checkBoxIO3SynchronizeReadingMaster_CheckedChanged;
        // 
        // labelIO3UsedForEntryReaderBeepControl
        // 
        labelIO3UsedForEntryReaderBeepControl.Dock = System.Windows.Forms.DockStyle.Fill;
        labelIO3UsedForEntryReaderBeepControl.Location = new System.Drawing.Point(0, 0);
        labelIO3UsedForEntryReaderBeepControl.Name = "labelIO3UsedForEntryReaderBeepControl";
        labelIO3UsedForEntryReaderBeepControl.Size = new System.Drawing.Size(159, 39);
        labelIO3UsedForEntryReaderBeepControl.TabIndex = 17;
        labelIO3UsedForEntryReaderBeepControl.Text = "Used for entry reader beep control";
        labelIO3UsedForEntryReaderBeepControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelDeviceHasNotIO3
        // 
        labelDeviceHasNotIO3.Dock = System.Windows.Forms.DockStyle.Fill;
        labelDeviceHasNotIO3.Location = new System.Drawing.Point(0, 0);
        labelDeviceHasNotIO3.Name = "labelDeviceHasNotIO3";
        labelDeviceHasNotIO3.Size = new System.Drawing.Size(159, 39);
        labelDeviceHasNotIO3.TabIndex = 16;
        labelDeviceHasNotIO3.Text = "Device has not input/output 3";
        labelDeviceHasNotIO3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        labelDeviceHasNotIO3.Visible = false;
        // 
        // comboBoxIO3FunctionsComplete
        // 
        comboBoxIO3FunctionsComplete.Dock = System.Windows.Forms.DockStyle.Fill;
        comboBoxIO3FunctionsComplete.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxIO3FunctionsComplete.FormattingEnabled = true;
        comboBoxIO3FunctionsComplete.Location = new System.Drawing.Point(0, 0);
        comboBoxIO3FunctionsComplete.Name = "comboBoxIO3FunctionsComplete";
        comboBoxIO3FunctionsComplete.Size = new System.Drawing.Size(159, 25);
        comboBoxIO3FunctionsComplete.TabIndex = 15;
        comboBoxIO3FunctionsComplete.SelectedIndexChanged += comboBoxInput3Function_SelectedIndexChanged;
        // 
        // comboBoxIO3FunctionsInputOnly
        // 
        comboBoxIO3FunctionsInputOnly.Dock = System.Windows.Forms.DockStyle.Fill;
        comboBoxIO3FunctionsInputOnly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxIO3FunctionsInputOnly.FormattingEnabled = true;
        comboBoxIO3FunctionsInputOnly.Location = new System.Drawing.Point(0, 0);
        comboBoxIO3FunctionsInputOnly.Name = "comboBoxIO3FunctionsInputOnly";
        comboBoxIO3FunctionsInputOnly.Size = new System.Drawing.Size(159, 25);
        comboBoxIO3FunctionsInputOnly.TabIndex = 15;
        comboBoxIO3FunctionsInputOnly.SelectedIndexChanged += comboBoxInput3Function_SelectedIndexChanged;
        // 
        // labelInput3ControllerTamper
        // 
        labelInput3ControllerTamper.Dock = System.Windows.Forms.DockStyle.Fill;
        labelInput3ControllerTamper.Location = new System.Drawing.Point(0, 0);
        labelInput3ControllerTamper.Name = "labelInput3ControllerTamper";
        labelInput3ControllerTamper.Size = new System.Drawing.Size(159, 39);
        labelInput3ControllerTamper.TabIndex = 17;
        labelInput3ControllerTamper.Text = "Tamper";
        labelInput3ControllerTamper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // panelInput2Function
        // 
        panelInput2Function.Controls.Add(labelInput2NotAvailable);
        panelInput2Function.Controls.Add(comboBoxInput2Function);
        panelInput2Function.Dock = System.Windows.Forms.DockStyle.Fill;
        panelInput2Function.Location = new System.Drawing.Point(168, 198);
        panelInput2Function.Name = "panelInput2Function";
        panelInput2Function.Size = new System.Drawing.Size(159, 33);
        panelInput2Function.TabIndex = 19;
        // 
        // labelInput2NotAvailable
        // 
        labelInput2NotAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
        labelInput2NotAvailable.Location = new System.Drawing.Point(0, 0);
        labelInput2NotAvailable.Name = "labelInput2NotAvailable";
        labelInput2NotAvailable.Size = new System.Drawing.Size(159, 33);
        labelInput2NotAvailable.TabIndex = 0;
        labelInput2NotAvailable.Text = "Input 2 is not available (module controls 2 doors)";
        labelInput2NotAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxInput2Function
        // 
        comboBoxInput2Function.Dock = System.Windows.Forms.DockStyle.Fill;
        comboBoxInput2Function.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxInput2Function.FormattingEnabled = true;
        comboBoxInput2Function.Location = new System.Drawing.Point(0, 0);
        comboBoxInput2Function.Name = "comboBoxInput2Function";
        comboBoxInput2Function.Size = new System.Drawing.Size(159, 25);
        comboBoxInput2Function.TabIndex = 0;
        comboBoxInput2Function.SelectedIndexChanged += comboBoxInput2Function_SelectedIndexChanged;
        // 
        // labelIO3DisabledStatus
        // 
        labelIO3DisabledStatus.Dock = System.Windows.Forms.DockStyle.Fill;
        labelIO3DisabledStatus.Location = new System.Drawing.Point(333, 234);
        labelIO3DisabledStatus.Name = "labelIO3DisabledStatus";
        labelIO3DisabledStatus.Size = new System.Drawing.Size(159, 45);
        labelIO3DisabledStatus.TabIndex = 17;
        labelIO3DisabledStatus.Text = "Disabled when";
        labelIO3DisabledStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // panelInput1Function
        // 
        panelInput1Function.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        panelInput1Function.Controls.Add(labelInput1NotAvailable);
        panelInput1Function.Controls.Add(comboBoxInput1Function);
        panelInput1Function.Location = new System.Drawing.Point(168, 159);
        panelInput1Function.Name = "panelInput1Function";
        panelInput1Function.Size = new System.Drawing.Size(159, 33);
        panelInput1Function.TabIndex = 21;
        // 
        // labelInput1NotAvailable
        // 
        labelInput1NotAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
        labelInput1NotAvailable.Location = new System.Drawing.Point(0, 0);
        labelInput1NotAvailable.Name = "labelInput1NotAvailable";
        labelInput1NotAvailable.Size = new System.Drawing.Size(159, 33);
        labelInput1NotAvailable.TabIndex = 0;
        labelInput1NotAvailable.Text = "Input 1 is not available";
        labelInput1NotAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxInput1Function
        // 
        comboBoxInput1Function.Dock = System.Windows.Forms.DockStyle.Fill;
        comboBoxInput1Function.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxInput1Function.FormattingEnabled = true;
        comboBoxInput1Function.Location = new System.Drawing.Point(0, 0);
        comboBoxInput1Function.Name = "comboBoxInput1Function";
        comboBoxInput1Function.Size = new System.Drawing.Size(159, 25);
        comboBoxInput1Function.TabIndex = 9;
        comboBoxInput1Function.SelectedIndexChanged += comboBoxInput1Function_SelectedIndexChanged;
        // 
        // labelIO3Function
        // 
        labelIO3Function.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelIO3Function.Location = new System.Drawing.Point(3, 234);
        labelIO3Function.Name = "labelIO3Function";
        labelIO3Function.Size = new System.Drawing.Size(159, 45);
        labelIO3Function.TabIndex = 16;
        labelIO3Function.Text = "Input/output 3 function";
        labelIO3Function.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelInput2Function
        // 
        labelInput2Function.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelInput2Function.Location = new System.Drawing.Point(3, 195);
        labelInput2Function.Name = "labelInput2Function";
        labelInput2Function.Size = new System.Drawing.Size(159, 39);
        labelInput2Function.TabIndex = 13;
        labelInput2Function.Text = "Input 2 function";
        labelInput2Function.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelInput1Function
        // 
        labelInput1Function.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelInput1Function.Location = new System.Drawing.Point(3, 156);
        labelInput1Function.Name = "labelInput1Function";
        labelInput1Function.Size = new System.Drawing.Size(159, 39);
        labelInput1Function.TabIndex = 12;
        labelInput1Function.Text = "Input 1 function";
        labelInput1Function.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelOutput2Function
        // 
        labelOutput2Function.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelOutput2Function.Location = new System.Drawing.Point(3, 78);
        labelOutput2Function.Name = "labelOutput2Function";
        labelOutput2Function.Size = new System.Drawing.Size(159, 39);
        labelOutput2Function.TabIndex = 7;
        labelOutput2Function.Text = "Output 2 function";
        labelOutput2Function.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxOutput2Function
        // 
        comboBoxOutput2Function.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxOutput2Function.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxOutput2Function.FormattingEnabled = true;
        comboBoxOutput2Function.Location = new System.Drawing.Point(168, 81);
        comboBoxOutput2Function.Name = "comboBoxOutput2Function";
        comboBoxOutput2Function.Size = new System.Drawing.Size(159, 25);
        comboBoxOutput2Function.TabIndex = 8;
        comboBoxOutput2Function.SelectedIndexChanged += comboBoxOutput2Function_SelectedIndexChanged;
        // 
        // labelOutput2PulseTime
        // 
        labelOutput2PulseTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelOutput2PulseTime.Location = new System.Drawing.Point(333, 78);
        labelOutput2PulseTime.Name = "labelOutput2PulseTime";
        labelOutput2PulseTime.Size = new System.Drawing.Size(159, 39);
        labelOutput2PulseTime.TabIndex = 9;
        labelOutput2PulseTime.Text = "Output 2 pulse time [s]";
        labelOutput2PulseTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // numericUpDownOutput2PulseTime
        // 
        numericUpDownOutput2PulseTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        numericUpDownOutput2PulseTime.Location = new System.Drawing.Point(498, 81);
        numericUpDownOutput2PulseTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        numericUpDownOutput2PulseTime.Name = "numericUpDownOutput2PulseTime";
        numericUpDownOutput2PulseTime.Size = new System.Drawing.Size(161, 25);
        numericUpDownOutput2PulseTime.TabIndex = 10;
        numericUpDownOutput2PulseTime.ValueChanged += numericUpDownOutput2PulseTime_ValueChanged;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanel1.ColumnCount = 3;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
        tableLayoutPanel1.Controls.Add(checkBoxLEDOnStrikeRelease, 2, 0);
        tableLayoutPanel1.Controls.Add(checkBoxBeepOnStrikeRelease, 1, 0);
        tableLayoutPanel1.Controls.Add(panelStrikeControlTime, 0, 0);
        tableLayoutPanel1.Location = new System.Drawing.Point(165, 39);
        tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.Size = new System.Drawing.Size(165, 39);
        tableLayoutPanel1.TabIndex = 26;
        // 
        // checkBoxLEDOnStrikeRelease
        // 
        checkBoxLEDOnStrikeRelease.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxLEDOnStrikeRelease.Location = new System.Drawing.Point(108, 3);
        checkBoxLEDOnStrikeRelease.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        checkBoxLEDOnStrikeRelease.Name = "checkBoxLEDOnStrikeRelease";
        checkBoxLEDOnStrikeRelease.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
        checkBoxLEDOnStrikeRelease.Size = new System.Drawing.Size(57, 33);
        checkBoxLEDOnStrikeRelease.TabIndex = 1;
        checkBoxLEDOnStrikeRelease.Text = "LED";
        checkBoxLEDOnStrikeRelease.UseVisualStyleBackColor = true;
        checkBoxLEDOnStrikeRelease.CheckedChanged += checkBoxLEDOnStrikeRelease_CheckedChanged;
        // 
        // checkBoxBeepOnStrikeRelease
        // 
        checkBoxBeepOnStrikeRelease.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxBeepOnStrikeRelease.Location = new System.Drawing.Point(-12, 3);
        checkBoxBeepOnStrikeRelease.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        checkBoxBeepOnStrikeRelease.Name = "checkBoxBeepOnStrikeRelease";
        checkBoxBeepOnStrikeRelease.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
        checkBoxBeepOnStrikeRelease.Size = new System.Drawing.Size(120, 33);
        checkBoxBeepOnStrikeRelease.TabIndex = 0;
        checkBoxBeepOnStrikeRelease.Text = "Beep";
        checkBoxBeepOnStrikeRelease.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        checkBoxBeepOnStrikeRelease.UseVisualStyleBackColor = true;
        checkBoxBeepOnStrikeRelease.CheckedChanged += checkBoxBeepOnStrikeRelease_CheckedChanged;
        // 
        // panelStrikeControlTime
        // 
        panelStrikeControlTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        panelStrikeControlTime.Controls.Add(panelStrikeTime);
        panelStrikeControlTime.Controls.Add(panelPulseWidth);
        panelStrikeControlTime.Location = new System.Drawing.Point(0, 0);
        panelStrikeControlTime.Margin = new System.Windows.Forms.Padding(0);
        panelStrikeControlTime.Name = "panelStrikeControlTime";
        panelStrikeControlTime.Size = new System.Drawing.Size(1, 39);
        panelStrikeControlTime.TabIndex = 21;
        // 
        // panelStrikeTime
        // 
        panelStrikeTime.Controls.Add(numericUpDownStrikeTime);
        panelStrikeTime.Dock = System.Windows.Forms.DockStyle.Fill;
        panelStrikeTime.Location = new System.Drawing.Point(0, 0);
        panelStrikeTime.Margin = new System.Windows.Forms.Padding(0);
        panelStrikeTime.Name = "panelStrikeTime";
        panelStrikeTime.Padding = new System.Windows.Forms.Padding(2, 3, 0, 0);
        panelStrikeTime.Size = new System.Drawing.Size(1, 39);
        panelStrikeTime.TabIndex = 0;
        // 
        // numericUpDownStrikeTime
        // 
        numericUpDownStrikeTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        numericUpDownStrikeTime.Dock = System.Windows.Forms.DockStyle.Fill;
        numericUpDownStrikeTime.Location = new System.Drawing.Point(2, 3);
        numericUpDownStrikeTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        numericUpDownStrikeTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numericUpDownStrikeTime.Name = "numericUpDownStrikeTime";
        numericUpDownStrikeTime.Size = new System.Drawing.Size(0, 25);
        numericUpDownStrikeTime.TabIndex = 0;
        numericUpDownStrikeTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
        numericUpDownStrikeTime.ValueChanged += numericUpDownStrikeTime_ValueChanged;
        // 
        // panelPulseWidth
        // 
        panelPulseWidth.Controls.Add(numericUpDownPulseWidth);
        panelPulseWidth.Dock = System.Windows.Forms.DockStyle.Fill;
        panelPulseWidth.Location = new System.Drawing.Point(0, 0);
        panelPulseWidth.Margin = new System.Windows.Forms.Padding(0);
        panelPulseWidth.Name = "panelPulseWidth";
        panelPulseWidth.Padding = new System.Windows.Forms.Padding(2, 3, 0, 0);
        panelPulseWidth.Size = new System.Drawing.Size(1, 39);
        panelPulseWidth.TabIndex = 1;
        // 
        // numericUpDownPulseWidth
        // 
        numericUpDownPulseWidth.AutoSize = true;
        numericUpDownPulseWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        numericUpDownPulseWidth.Dock = System.Windows.Forms.DockStyle.Fill;
        numericUpDownPulseWidth.Increment = new decimal(new int[] { 10, 0, 0, 0 });
        numericUpDownPulseWidth.Location = new System.Drawing.Point(2, 3);
        numericUpDownPulseWidth.Maximum = new decimal(new int[] { 1270, 0, 0, 0 });
        numericUpDownPulseWidth.Name = "numericUpDownPulseWidth";
        numericUpDownPulseWidth.Size = new System.Drawing.Size(0, 25);
        numericUpDownPulseWidth.TabIndex = 0;
        numericUpDownPulseWidth.Value = new decimal(new int[] { 5, 0, 0, 0 });
        numericUpDownPulseWidth.ValueChanged += numericUpDownPulseWidth_ValueChanged;
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanel2.ColumnCount = 2;
        tableLayoutDoorControl.SetColumnSpan(tableLayoutPanel2, 2);
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
        tableLayoutPanel2.Controls.Add(labelOutput2FunctionKeyCode, 0, 0);
        tableLayoutPanel2.Controls.Add(comboBoxOutput2FunctionKeyCode, 1, 0);
        tableLayoutPanel2.Location = new System.Drawing.Point(0, 117);
        tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 1;
        tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel2.Size = new System.Drawing.Size(330, 39);
        tableLayoutPanel2.TabIndex = 28;
        // 
        // labelOutput2FunctionKeyCode
        // 
        labelOutput2FunctionKeyCode.Dock = System.Windows.Forms.DockStyle.Fill;
        labelOutput2FunctionKeyCode.Location = new System.Drawing.Point(3, 0);
        labelOutput2FunctionKeyCode.Name = "labelOutput2FunctionKeyCode";
        labelOutput2FunctionKeyCode.Size = new System.Drawing.Size(225, 39);
        labelOutput2FunctionKeyCode.TabIndex = 0;
        labelOutput2FunctionKeyCode.Text = "Output 2 function key code";
        labelOutput2FunctionKeyCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxOutput2FunctionKeyCode
        // 
        comboBoxOutput2FunctionKeyCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxOutput2FunctionKeyCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxOutput2FunctionKeyCode.FormattingEnabled = true;
        comboBoxOutput2FunctionKeyCode.Location = new System.Drawing.Point(234, 3);
        comboBoxOutput2FunctionKeyCode.Name = "comboBoxOutput2FunctionKeyCode";
        comboBoxOutput2FunctionKeyCode.Size = new System.Drawing.Size(93, 25);
        comboBoxOutput2FunctionKeyCode.TabIndex = 1;
        comboBoxOutput2FunctionKeyCode.SelectedIndexChanged += comboBoxOutput2FunctionKeyCode_SelectedIndexChanged;
        // 
        // tableLayoutPanelOutput2FunctionConfirmation
        // 
        tableLayoutPanelOutput2FunctionConfirmation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelOutput2FunctionConfirmation.ColumnCount = 2;
        tableLayoutPanelOutput2FunctionConfirmation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanelOutput2FunctionConfirmation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanelOutput2FunctionConfirmation.Controls.Add(checkBoxOutput2ResponseSignalAcousticConfirmation, 0, 0);
        tableLayoutPanelOutput2FunctionConfirmation.Controls.Add(checkBoxOutput2ResponseSignalOpticalConfirmation, 0, 0);
        tableLayoutPanelOutput2FunctionConfirmation.Location = new System.Drawing.Point(495, 117);
        tableLayoutPanelOutput2FunctionConfirmation.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanelOutput2FunctionConfirmation.Name = "tableLayoutPanelOutput2FunctionConfirmation";
        tableLayoutPanelOutput2FunctionConfirmation.RowCount = 1;
        tableLayoutPanelOutput2FunctionConfirmation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanelOutput2FunctionConfirmation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
        tableLayoutPanelOutput2FunctionConfirmation.Size = new System.Drawing.Size(167, 39);
        tableLayoutPanelOutput2FunctionConfirmation.TabIndex = 30;
        // 
        // checkBoxOutput2ResponseSignalAcousticConfirmation
        // 
        checkBoxOutput2ResponseSignalAcousticConfirmation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxOutput2ResponseSignalAcousticConfirmation.BackColor = System.Drawing.Color.Transparent;
        checkBoxOutput2ResponseSignalAcousticConfirmation.Location = new System.Drawing.Point(86, 3);
        checkBoxOutput2ResponseSignalAcousticConfirmation.Name = "checkBoxOutput2ResponseSignalAcousticConfirmation";
        checkBoxOutput2ResponseSignalAcousticConfirmation.Size = new System.Drawing.Size(78, 33);
        checkBoxOutput2ResponseSignalAcousticConfirmation.TabIndex = 1;
        checkBoxOutput2ResponseSignalAcousticConfirmation.Text = "Acoustic";
        checkBoxOutput2ResponseSignalAcousticConfirmation.UseVisualStyleBackColor = false;
        checkBoxOutput2ResponseSignalAcousticConfirmation.CheckedChanged += checkBoxOutput2ResponseSignalAcousticConfirmation_CheckedChanged;
        // 
        // checkBoxOutput2ResponseSignalOpticalConfirmation
        // 
        checkBoxOutput2ResponseSignalOpticalConfirmation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxOutput2ResponseSignalOpticalConfirmation.Location = new System.Drawing.Point(3, 3);
        checkBoxOutput2ResponseSignalOpticalConfirmation.Name = "checkBoxOutput2ResponseSignalOpticalConfirmation";
        checkBoxOutput2ResponseSignalOpticalConfirmation.Size = new System.Drawing.Size(77, 33);
        checkBoxOutput2ResponseSignalOpticalConfirmation.TabIndex = 0;
        checkBoxOutput2ResponseSignalOpticalConfirmation.Text = "Optical";
        checkBoxOutput2ResponseSignalOpticalConfirmation.UseVisualStyleBackColor = true;
        checkBoxOutput2ResponseSignalOpticalConfirmation.CheckedChanged += checkBoxOutput2ResponseSignalOpticalConfirmation_CheckedChanged;
        // 
        // panelPaddingLeft
        // 
        panelPaddingLeft.Dock = System.Windows.Forms.DockStyle.Right;
        panelPaddingLeft.Location = new System.Drawing.Point(1652, 0);
        panelPaddingLeft.Name = "panelPaddingLeft";
        panelPaddingLeft.Size = new System.Drawing.Size(6, 553);
        panelPaddingLeft.TabIndex = 21;
        // 
        // tableLayoutPanelAlarms
        // 
        tableLayoutPanelAlarms.ColumnCount = 4;
        tableLayoutPanelAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutPanelAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutPanelAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutPanelAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutPanelAlarms.Controls.Add(numericUpDownOutputOverloadAlarm, 1, 3);
        tableLayoutPanelAlarms.Controls.Add(labelOutputOverloadAlarm, 0, 3);
        tableLayoutPanelAlarms.Controls.Add(labelTamperAlarm, 0, 0);
        tableLayoutPanelAlarms.Controls.Add(labelForcedDoorAlarm, 0, 1);
        tableLayoutPanelAlarms.Controls.Add(labelDoorAjarAlarm, 0, 2);
        tableLayoutPanelAlarms.Controls.Add(numericUpDownForcedDoorAlarm, 1, 1);
        tableLayoutPanelAlarms.Controls.Add(numericUpDownTamperAlarm, 1, 0);
        tableLayoutPanelAlarms.Controls.Add(numericUpDownDoorAjarAlarm, 1, 2);
        tableLayoutPanelAlarms.Controls.Add(checkBoxEnableREXButtonWhileTamperIsActive, 0, 4);
        tableLayoutPanelAlarms.Controls.Add(labelDoorAjarTime, 2, 2);
        tableLayoutPanelAlarms.Controls.Add(numericUpDownDoorAjarTime, 3, 2);
        tableLayoutPanelAlarms.Location = new System.Drawing.Point(18, 134);
        tableLayoutPanelAlarms.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanelAlarms.Name = "tableLayoutPanelAlarms";
        tableLayoutPanelAlarms.RowCount = 5;
        tableLayoutPanelAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanelAlarms.Size = new System.Drawing.Size(379, 109);
        tableLayoutPanelAlarms.TabIndex = 2;
        // 
        // numericUpDownOutputOverloadAlarm
        // 
        numericUpDownOutputOverloadAlarm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        numericUpDownOutputOverloadAlarm.AutoSize = true;
        numericUpDownOutputOverloadAlarm.Location = new System.Drawing.Point(97, 70);
        numericUpDownOutputOverloadAlarm.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
        numericUpDownOutputOverloadAlarm.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        numericUpDownOutputOverloadAlarm.Name = "numericUpDownOutputOverloadAlarm";
        numericUpDownOutputOverloadAlarm.Size = new System.Drawing.Size(45, 25);
        numericUpDownOutputOverloadAlarm.TabIndex = 10;
        numericUpDownOutputOverloadAlarm.Value = new decimal(new int[] { 5, 0, 0, 0 });
        numericUpDownOutputOverloadAlarm.ValueChanged += numericUpDownOutputOverloadAlarm_ValueChanged;
        // 
        // labelOutputOverloadAlarm
        // 
        labelOutputOverloadAlarm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelOutputOverloadAlarm.Location = new System.Drawing.Point(3, 63);
        labelOutputOverloadAlarm.Name = "labelOutputOverloadAlarm";
        labelOutputOverloadAlarm.Size = new System.Drawing.Size(88, 21);
        labelOutputOverloadAlarm.TabIndex = 9;
        labelOutputOverloadAlarm.Text = "Output overload [s]";
        labelOutputOverloadAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelTamperAlarm
        // 
        labelTamperAlarm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelTamperAlarm.Location = new System.Drawing.Point(3, 0);
        labelTamperAlarm.Name = "labelTamperAlarm";
        labelTamperAlarm.Size = new System.Drawing.Size(88, 21);
        labelTamperAlarm.TabIndex = 0;
        labelTamperAlarm.Text = "Tamper alarm [s]";
        labelTamperAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelForcedDoorAlarm
        // 
        labelForcedDoorAlarm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelForcedDoorAlarm.Location = new System.Drawing.Point(3, 21);
        labelForcedDoorAlarm.Name = "labelForcedDoorAlarm";
        labelForcedDoorAlarm.Size = new System.Drawing.Size(88, 21);
        labelForcedDoorAlarm.TabIndex = 2;
        labelForcedDoorAlarm.Text = "Forced door alarm [s]";
        labelForcedDoorAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelDoorAjarAlarm
        // 
        labelDoorAjarAlarm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelDoorAjarAlarm.Location = new System.Drawing.Point(3, 42);
        labelDoorAjarAlarm.Name = "labelDoorAjarAlarm";
        labelDoorAjarAlarm.Size = new System.Drawing.Size(88, 21);
        labelDoorAjarAlarm.TabIndex = 4;
        labelDoorAjarAlarm.Text = "Door ajar alarm [s]";
        labelDoorAjarAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // numericUpDownForcedDoorAlarm
        // 
        numericUpDownForcedDoorAlarm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        numericUpDownForcedDoorAlarm.AutoSize = true;
        numericUpDownForcedDoorAlarm.Location = new System.Drawing.Point(97, 28);
        numericUpDownForcedDoorAlarm.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
        numericUpDownForcedDoorAlarm.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        numericUpDownForcedDoorAlarm.Name = "numericUpDownForcedDoorAlarm";
        numericUpDownForcedDoorAlarm.Size = new System.Drawing.Size(45, 25);
        numericUpDownForcedDoorAlarm.TabIndex = 3;
        numericUpDownForcedDoorAlarm.Value = new decimal(new int[] { 5, 0, 0, 0 });
        numericUpDownForcedDoorAlarm.ValueChanged += numericUpDownForcedDoorAlarm_ValueChanged;
        // 
        // numericUpDownTamperAlarm
        // 
        numericUpDownTamperAlarm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        numericUpDownTamperAlarm.AutoSize = true;
        numericUpDownTamperAlarm.Location = new System.Drawing.Point(97, 7);
        numericUpDownTamperAlarm.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
        numericUpDownTamperAlarm.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        numericUpDownTamperAlarm.Name = "numericUpDownTamperAlarm";
        numericUpDownTamperAlarm.Size = new System.Drawing.Size(45, 25);
        numericUpDownTamperAlarm.TabIndex = 1;
        numericUpDownTamperAlarm.Value = new decimal(new int[] { 5, 0, 0, 0 });
        numericUpDownTamperAlarm.ValueChanged += numericUpDownTamperAlarm_ValueChanged;
        // 
        // numericUpDownDoorAjarAlarm
        // 
        numericUpDownDoorAjarAlarm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        numericUpDownDoorAjarAlarm.AutoSize = true;
        numericUpDownDoorAjarAlarm.Location = new System.Drawing.Point(97, 49);
        numericUpDownDoorAjarAlarm.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
        numericUpDownDoorAjarAlarm.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        numericUpDownDoorAjarAlarm.Name = "numericUpDownDoorAjarAlarm";
        numericUpDownDoorAjarAlarm.Size = new System.Drawing.Size(45, 25);
        numericUpDownDoorAjarAlarm.TabIndex = 5;
        numericUpDownDoorAjarAlarm.Value = new decimal(new int[] { 5, 0, 0, 0 });
        numericUpDownDoorAjarAlarm.ValueChanged += numericUpDownDoorAjarAlarm_ValueChanged;
        // 
        // checkBoxEnableREXButtonWhileTamperIsActive
        // 
        checkBoxEnableREXButtonWhileTamperIsActive.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelAlarms.SetColumnSpan(checkBoxEnableREXButtonWhileTamperIsActive, 4);
        checkBoxEnableREXButtonWhileTamperIsActive.Location = new System.Drawing.Point(3, 87);
        checkBoxEnableREXButtonWhileTamperIsActive.Name = "checkBoxEnableREXButtonWhileTamperIsActive";
        checkBoxEnableREXButtonWhileTamperIsActive.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
        checkBoxEnableREXButtonWhileTamperIsActive.Size = new System.Drawing.Size(373, 19);
        checkBoxEnableREXButtonWhileTamperIsActive.TabIndex = 6;
        checkBoxEnableREXButtonWhileTamperIsActive.Text = "Enable request to exit button while tamper is active";
        checkBoxEnableREXButtonWhileTamperIsActive.UseVisualStyleBackColor = true;
        checkBoxEnableREXButtonWhileTamperIsActive.CheckedChanged += checkBoxEnableREXButtonWhileTamperIsActive_CheckedChanged;
        // 
        // labelDoorAjarTime
        // 
        labelDoorAjarTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelDoorAjarTime.Location = new System.Drawing.Point(191, 42);
        labelDoorAjarTime.Name = "labelDoorAjarTime";
        labelDoorAjarTime.Size = new System.Drawing.Size(88, 21);
        labelDoorAjarTime.TabIndex = 7;
        labelDoorAjarTime.Text = "Door ajar time [s]";
        labelDoorAjarTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // numericUpDownDoorAjarTime
        // 
        numericUpDownDoorAjarTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        numericUpDownDoorAjarTime.AutoSize = true;
        numericUpDownDoorAjarTime.Location = new System.Drawing.Point(285, 49);
        numericUpDownDoorAjarTime.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
        numericUpDownDoorAjarTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        numericUpDownDoorAjarTime.Name = "numericUpDownDoorAjarTime";
        numericUpDownDoorAjarTime.Size = new System.Drawing.Size(45, 25);
        numericUpDownDoorAjarTime.TabIndex = 8;
        numericUpDownDoorAjarTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
        numericUpDownDoorAjarTime.ValueChanged += numericUpDownDoorAjarTime_ValueChanged;
        // 
        // tableLayoutPanelInternalAndExternalKeypad
        // 
        tableLayoutPanelInternalAndExternalKeypad.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelInternalAndExternalKeypad.ColumnCount = 4;
        tableLayoutPanelInternalAndExternalKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelInternalAndExternalKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelInternalAndExternalKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
        tableLayoutPanelInternalAndExternalKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelInternalAndExternalKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanelInternalAndExternalKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanelInternalAndExternalKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanelInternalAndExternalKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanelInternalAndExternalKeypad.Controls.Add(labelKeypadLockTime, 2, 3);
        tableLayoutPanelInternalAndExternalKeypad.Controls.Add(labelKeypadSuppressPIN, 2, 2);
        tableLayoutPanelInternalAndExternalKeypad.Controls.Add(radioButtonKeypadKeyCode, 0, 1);
        tableLayoutPanelInternalAndExternalKeypad.Controls.Add(radioButtonKeypadPIN, 0, 2);
        tableLayoutPanelInternalAndExternalKeypad.Controls.Add(radioButtonKeypadID, 0, 3);
        tableLayoutPanelInternalAndExternalKeypad.Controls.Add(numericUpDownKeypadLockTime, 3, 3);
        tableLayoutPanelInternalAndExternalKeypad.Controls.Add(panelKeypadNotAvailable, 0, 5);
        tableLayoutPanelInternalAndExternalKeypad.Controls.Add(comboBoxKeypadSuppressPIN, 3, 2);
        tableLayoutPanelInternalAndExternalKeypad.Controls.Add(labelInrenalAndExternalKeypad, 0, 0);
        tableLayoutPanelInternalAndExternalKeypad.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanelInternalAndExternalKeypad.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanelInternalAndExternalKeypad.Name = "tableLayoutPanelInternalAndExternalKeypad";
        tableLayoutPanelInternalAndExternalKeypad.RowCount = 6;
        tableLayoutPanelInternalAndExternalKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        tableLayoutPanelInternalAndExternalKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        tableLayoutPanelInternalAndExternalKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        tableLayoutPanelInternalAndExternalKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        tableLayoutPanelInternalAndExternalKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        tableLayoutPanelInternalAndExternalKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        tableLayoutPanelInternalAndExternalKeypad.Size = new System.Drawing.Size(263, 239);
        tableLayoutPanelInternalAndExternalKeypad.TabIndex = 3;
        // 
        // labelKeypadLockTime
        // 
        labelKeypadLockTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelKeypadLockTime.Location = new System.Drawing.Point(107, 117);
        labelKeypadLockTime.Name = "labelKeypadLockTime";
        labelKeypadLockTime.Size = new System.Drawing.Size(99, 39);
        labelKeypadLockTime.TabIndex = 5;
        labelKeypadLockTime.Text = "Lock time";
        labelKeypadLockTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelKeypadSuppressPIN
        // 
        labelKeypadSuppressPIN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelKeypadSuppressPIN.Location = new System.Drawing.Point(107, 78);
        labelKeypadSuppressPIN.Name = "labelKeypadSuppressPIN";
        labelKeypadSuppressPIN.Size = new System.Drawing.Size(99, 39);
        labelKeypadSuppressPIN.TabIndex = 2;
        labelKeypadSuppressPIN.Text = "Suppress when";
        labelKeypadSuppressPIN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // radioButtonKeypadKeyCode
        // 
        radioButtonKeypadKeyCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelInternalAndExternalKeypad.SetColumnSpan(radioButtonKeypadKeyCode, 4);
        radioButtonKeypadKeyCode.Location = new System.Drawing.Point(3, 42);
        radioButtonKeypadKeyCode.Name = "radioButtonKeypadKeyCode";
        radioButtonKeypadKeyCode.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
        radioButtonKeypadKeyCode.Size = new System.Drawing.Size(257, 33);
        radioButtonKeypadKeyCode.TabIndex = 0;
        radioButtonKeypadKeyCode.TabStop = true;
        radioButtonKeypadKeyCode.Text = "Key code (Time && Attendance,...) or without keypad";
        radioButtonKeypadKeyCode.UseVisualStyleBackColor = true;
        radioButtonKeypadKeyCode.CheckedChanged += radioButtonKeyCode_CheckedChanged;
        // 
        // radioButtonKeypadPIN
        // 
        radioButtonKeypadPIN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelInternalAndExternalKeypad.SetColumnSpan(radioButtonKeypadPIN, 2);
        radioButtonKeypadPIN.Location = new System.Drawing.Point(3, 81);
        radioButtonKeypadPIN.Name = "radioButtonKeypadPIN";
        radioButtonKeypadPIN.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
        radioButtonKeypadPIN.Size = new System.Drawing.Size(98, 33);
        radioButtonKeypadPIN.TabIndex = 1;
        radioButtonKeypadPIN.TabStop = true;
        radioButtonKeypadPIN.Text = "PIN keypad";
        radioButtonKeypadPIN.UseVisualStyleBackColor = true;
        radioButtonKeypadPIN.CheckedChanged += radioButtonKeypadPIN_CheckedChanged;
        // 
        // radioButtonKeypadID
        // 
        radioButtonKeypadID.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelInternalAndExternalKeypad.SetColumnSpan(radioButtonKeypadID, 2);
        radioButtonKeypadID.Location = new System.Drawing.Point(3, 120);
        radioButtonKeypadID.Name = "radioButtonKeypadID";
        radioButtonKeypadID.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
        radioButtonKeypadID.Size = new System.Drawing.Size(98, 33);
        radioButtonKeypadID.TabIndex = 4;
        radioButtonKeypadID.TabStop = true;
        radioButtonKeypadID.Text = "ID (code) keypad";
        radioButtonKeypadID.UseVisualStyleBackColor = true;
        radioButtonKeypadID.CheckedChanged += radioButtonKeypadID_CheckedChanged;
        // 
        // numericUpDownKeypadLockTime
        // 
        numericUpDownKeypadLockTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        numericUpDownKeypadLockTime.Increment = new decimal(new int[] { 10, 0, 0, 0 });
        numericUpDownKeypadLockTime.Location = new System.Drawing.Point(212, 120);
        numericUpDownKeypadLockTime.Maximum = new decimal(new int[] { 2550, 0, 0, 0 });
        numericUpDownKeypadLockTime.Name = "numericUpDownKeypadLockTime";
        numericUpDownKeypadLockTime.Size = new System.Drawing.Size(48, 25);
        numericUpDownKeypadLockTime.TabIndex = 6;
        numericUpDownKeypadLockTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
        numericUpDownKeypadLockTime.ValueChanged += numericUpDownKeypadLockTime_ValueChanged;
        numericUpDownKeypadLockTime.Leave += numericUpDownKeypadLockTime_Leave;
        // 
        // panelKeypadNotAvailable
        // 
        panelKeypadNotAvailable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelInternalAndExternalKeypad.SetColumnSpan(panelKeypadNotAvailable, 4);
        panelKeypadNotAvailable.Controls.Add(labelKeypadNotAvailable);
        panelKeypadNotAvailable.Controls.Add(pictureBoxKeypadInformation);
        panelKeypadNotAvailable.Location = new System.Drawing.Point(6, 198);
        panelKeypadNotAvailable.Margin = new System.Windows.Forms.Padding(6, 3, 0, 3);
        panelKeypadNotAvailable.Name = "panelKeypadNotAvailable";
        panelKeypadNotAvailable.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
        panelKeypadNotAvailable.Size = new System.Drawing.Size(257, 38);
        panelKeypadNotAvailable.TabIndex = 7;
        // 
        // labelKeypadNotAvailable
        // 
        labelKeypadNotAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
        labelKeypadNotAvailable.Location = new System.Drawing.Point(19, 0);
        labelKeypadNotAvailable.Name = "labelKeypadNotAvailable";
        labelKeypadNotAvailable.Size = new System.Drawing.Size(238, 38);
        labelKeypadNotAvailable.TabIndex = 23;
        labelKeypadNotAvailable.Text = "Selected reader does not contain keypad";
        labelKeypadNotAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // pictureBoxKeypadInformation
        // 
        pictureBoxKeypadInformation.Dock = System.Windows.Forms.DockStyle.Left;
        pictureBoxKeypadInformation.Image = Properties.Resources.information_16;
        pictureBoxKeypadInformation.Location = new System.Drawing.Point(3, 0);
        pictureBoxKeypadInformation.Name = "pictureBoxKeypadInformation";
        pictureBoxKeypadInformation.Size = new System.Drawing.Size(16, 38);
        pictureBoxKeypadInformation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        pictureBoxKeypadInformation.TabIndex = 0;
        pictureBoxKeypadInformation.TabStop = false;
        // 
        // comboBoxKeypadSuppressPIN
        // 
        comboBoxKeypadSuppressPIN.Dock = System.Windows.Forms.DockStyle.Fill;
        comboBoxKeypadSuppressPIN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxKeypadSuppressPIN.FormattingEnabled = true;
        comboBoxKeypadSuppressPIN.Location = new System.Drawing.Point(212, 81);
        comboBoxKeypadSuppressPIN.Name = "comboBoxKeypadSuppressPIN";
        comboBoxKeypadSuppressPIN.Size = new System.Drawing.Size(48, 25);
        comboBoxKeypadSuppressPIN.TabIndex = 3;
        comboBoxKeypadSuppressPIN.SelectedIndexChanged += comboBoxKeypadSuppressPIN_SelectedIndexChanged;
        // 
        // labelInrenalAndExternalKeypad
        // 
        labelInrenalAndExternalKeypad.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelInternalAndExternalKeypad.SetColumnSpan(labelInrenalAndExternalKeypad, 4);
        labelInrenalAndExternalKeypad.Location = new System.Drawing.Point(3, 0);
        labelInrenalAndExternalKeypad.Name = "labelInrenalAndExternalKeypad";
        labelInrenalAndExternalKeypad.Size = new System.Drawing.Size(257, 39);
        labelInrenalAndExternalKeypad.TabIndex = 8;
        labelInrenalAndExternalKeypad.Text = "Internal && external keypad";
        labelInrenalAndExternalKeypad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tableLayoutPanelAdvanced
        // 
        tableLayoutPanelAdvanced.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelAdvanced.ColumnCount = 4;
        tableLayoutPanelAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutPanelAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutPanelAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutPanelAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutPanelAdvanced.Controls.Add(checkBoxAdvancedFunction, 0, 4);
        tableLayoutPanelAdvanced.Controls.Add(labelWiegandInterfaceFunction, 0, 0);
        tableLayoutPanelAdvanced.Controls.Add(comboBoxWiegandInterfaceFunction, 1, 0);
        tableLayoutPanelAdvanced.Controls.Add(labelOutput1BlankingFilter, 0, 1);
        tableLayoutPanelAdvanced.Controls.Add(labelOutput2BlankingFilter, 0, 2);
        tableLayoutPanelAdvanced.Controls.Add(comboBoxOutput1BlankingFilter, 1, 1);
        tableLayoutPanelAdvanced.Controls.Add(comboBoxOutput2BlankingFilter, 1, 2);
        tableLayoutPanelAdvanced.Controls.Add(checkBoxDoNotWriteIDFormatConfiguration, 0, 3);
        tableLayoutPanelAdvanced.Location = new System.Drawing.Point(18, 267);
        tableLayoutPanelAdvanced.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanelAdvanced.Name = "tableLayoutPanelAdvanced";
        tableLayoutPanelAdvanced.RowCount = 5;
        tableLayoutPanelAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanelAdvanced.Size = new System.Drawing.Size(379, 233);
        tableLayoutPanelAdvanced.TabIndex = 22;
        // 
        // checkBoxAdvancedFunction
        // 
        checkBoxAdvancedFunction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelAdvanced.SetColumnSpan(checkBoxAdvancedFunction, 4);
        checkBoxAdvancedFunction.Location = new System.Drawing.Point(3, 187);
        checkBoxAdvancedFunction.Name = "checkBoxAdvancedFunction";
        checkBoxAdvancedFunction.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
        checkBoxAdvancedFunction.Size = new System.Drawing.Size(373, 43);
        checkBoxAdvancedFunction.TabIndex = 18;
        checkBoxAdvancedFunction.Text = "Advanced function";
        checkBoxAdvancedFunction.UseVisualStyleBackColor = true;
        checkBoxAdvancedFunction.CheckedChanged += checkBoxAdvancedFunction_CheckedChanged;
        // 
        // labelWiegandInterfaceFunction
        // 
        labelWiegandInterfaceFunction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelWiegandInterfaceFunction.Location = new System.Drawing.Point(3, 0);
        labelWiegandInterfaceFunction.Name = "labelWiegandInterfaceFunction";
        labelWiegandInterfaceFunction.Size = new System.Drawing.Size(88, 46);
        labelWiegandInterfaceFunction.TabIndex = 0;
        labelWiegandInterfaceFunction.Text = "Wiegand interface";
        labelWiegandInterfaceFunction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxWiegandInterfaceFunction
        // 
        comboBoxWiegandInterfaceFunction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxWiegandInterfaceFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxWiegandInterfaceFunction.FormattingEnabled = true;
        comboBoxWiegandInterfaceFunction.Location = new System.Drawing.Point(97, 3);
        comboBoxWiegandInterfaceFunction.Name = "comboBoxWiegandInterfaceFunction";
        comboBoxWiegandInterfaceFunction.Size = new System.Drawing.Size(88, 25);
        comboBoxWiegandInterfaceFunction.TabIndex = 16;
        comboBoxWiegandInterfaceFunction.SelectedIndexChanged += comboBoxWiegandInterfaceFunction_SelectedIndexChanged;
        // 
        // labelOutput1BlankingFilter
        // 
        labelOutput1BlankingFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelOutput1BlankingFilter.AutoSize = true;
        labelOutput1BlankingFilter.Location = new System.Drawing.Point(3, 46);
        labelOutput1BlankingFilter.Name = "labelOutput1BlankingFilter";
        labelOutput1BlankingFilter.Size = new System.Drawing.Size(88, 46);
        labelOutput1BlankingFilter.TabIndex = 19;
        labelOutput1BlankingFilter.Text = "Output 1 blanking filter";
        labelOutput1BlankingFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelOutput2BlankingFilter
        // 
        labelOutput2BlankingFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelOutput2BlankingFilter.AutoSize = true;
        labelOutput2BlankingFilter.Location = new System.Drawing.Point(3, 92);
        labelOutput2BlankingFilter.Name = "labelOutput2BlankingFilter";
        labelOutput2BlankingFilter.Size = new System.Drawing.Size(88, 46);
        labelOutput2BlankingFilter.TabIndex = 20;
        labelOutput2BlankingFilter.Text = "Output 2 blanking filter";
        labelOutput2BlankingFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxOutput1BlankingFilter
        // 
        comboBoxOutput1BlankingFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxOutput1BlankingFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxOutput1BlankingFilter.FormattingEnabled = true;
        comboBoxOutput1BlankingFilter.Location = new System.Drawing.Point(97, 49);
        comboBoxOutput1BlankingFilter.Name = "comboBoxOutput1BlankingFilter";
        comboBoxOutput1BlankingFilter.Size = new System.Drawing.Size(88, 25);
        comboBoxOutput1BlankingFilter.TabIndex = 21;
        comboBoxOutput1BlankingFilter.SelectedIndexChanged += comboBoxOutput1BlankingFilter_SelectedIndexChanged;
        // 
        // comboBoxOutput2BlankingFilter
        // 
        comboBoxOutput2BlankingFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxOutput2BlankingFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxOutput2BlankingFilter.FormattingEnabled = true;
        comboBoxOutput2BlankingFilter.Location = new System.Drawing.Point(97, 95);
        comboBoxOutput2BlankingFilter.Name = "comboBoxOutput2BlankingFilter";
        comboBoxOutput2BlankingFilter.Size = new System.Drawing.Size(88, 25);
        comboBoxOutput2BlankingFilter.TabIndex = 22;
        comboBoxOutput2BlankingFilter.SelectedIndexChanged += comboBoxOutput2BlankingFilter_SelectedIndexChanged;
        // 
        // checkBoxDoNotWriteIDFormatConfiguration
        // 
        checkBoxDoNotWriteIDFormatConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxDoNotWriteIDFormatConfiguration.AutoSize = true;
        tableLayoutPanelAdvanced.SetColumnSpan(checkBoxDoNotWriteIDFormatConfiguration, 4);
        checkBoxDoNotWriteIDFormatConfiguration.Location = new System.Drawing.Point(3, 141);
        checkBoxDoNotWriteIDFormatConfiguration.Name = "checkBoxDoNotWriteIDFormatConfiguration";
        checkBoxDoNotWriteIDFormatConfiguration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
        checkBoxDoNotWriteIDFormatConfiguration.Size = new System.Drawing.Size(373, 40);
        checkBoxDoNotWriteIDFormatConfiguration.TabIndex = 23;
        checkBoxDoNotWriteIDFormatConfiguration.Text = "Do not overwrite ID format configuration";
        checkBoxDoNotWriteIDFormatConfiguration.UseVisualStyleBackColor = true;
        checkBoxDoNotWriteIDFormatConfiguration.CheckedChanged += checkBoxDoNotWriteIDFormatConfiguration_CheckedChanged;
        // 
        // tableLayoutPanelKeypad
        // 
        tableLayoutPanelKeypad.ColumnCount = 2;
        tableLayoutPanelKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanelKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanelKeypad.Controls.Add(tableLayoutPanelInternalAndExternalKeypad, 0, 0);
        tableLayoutPanelKeypad.Controls.Add(tableLayoutPanelEntryReaderKeypad, 1, 0);
        tableLayoutPanelKeypad.Location = new System.Drawing.Point(1119, 9);
        tableLayoutPanelKeypad.Name = "tableLayoutPanelKeypad";
        tableLayoutPanelKeypad.RowCount = 1;
        tableLayoutPanelKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanelKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 239F));
        tableLayoutPanelKeypad.Size = new System.Drawing.Size(527, 239);
        tableLayoutPanelKeypad.TabIndex = 23;
        // 
        // tableLayoutPanelEntryReaderKeypad
        // 
        tableLayoutPanelEntryReaderKeypad.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelEntryReaderKeypad.ColumnCount = 4;
        tableLayoutPanelEntryReaderKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelEntryReaderKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelEntryReaderKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
        tableLayoutPanelEntryReaderKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
        tableLayoutPanelEntryReaderKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanelEntryReaderKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanelEntryReaderKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanelEntryReaderKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanelEntryReaderKeypad.Controls.Add(numericUpDownEntryReaderKeypadLockTime, 3, 3);
        tableLayoutPanelEntryReaderKeypad.Controls.Add(labelEntryReaderKeypadSuppressPIN, 2, 2);
        tableLayoutPanelEntryReaderKeypad.Controls.Add(radioButtonEntryReaderKeypadPIN, 0, 2);
        tableLayoutPanelEntryReaderKeypad.Controls.Add(radioButtonEntryReaderKeypadKeyCode, 0, 1);
        tableLayoutPanelEntryReaderKeypad.Controls.Add(labelEntryReaderKeypad, 0, 0);
        tableLayoutPanelEntryReaderKeypad.Controls.Add(radioButtonEntryReaderKeypadID, 0, 3);
        tableLayoutPanelEntryReaderKeypad.Controls.Add(labelEntryReaderKeypadLockTime, 2, 3);
        tableLayoutPanelEntryReaderKeypad.Controls.Add(panelEntryReaderNotAvailable, 0, 5);
        tableLayoutPanelEntryReaderKeypad.Controls.Add(comboBoxEntryReaderKeypadSuppressPIN, 3, 2);
        tableLayoutPanelEntryReaderKeypad.Location = new System.Drawing.Point(263, 0);
        tableLayoutPanelEntryReaderKeypad.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanelEntryReaderKeypad.Name = "tableLayoutPanelEntryReaderKeypad";
        tableLayoutPanelEntryReaderKeypad.RowCount = 6;
        tableLayoutPanelEntryReaderKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        tableLayoutPanelEntryReaderKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        tableLayoutPanelEntryReaderKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        tableLayoutPanelEntryReaderKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        tableLayoutPanelEntryReaderKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        tableLayoutPanelEntryReaderKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        tableLayoutPanelEntryReaderKeypad.Size = new System.Drawing.Size(264, 239);
        tableLayoutPanelEntryReaderKeypad.TabIndex = 5;
        // 
        // numericUpDownEntryReaderKeypadLockTime
        // 
        numericUpDownEntryReaderKeypadLockTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        numericUpDownEntryReaderKeypadLockTime.Increment = new decimal(new int[] { 10, 0, 0, 0 });
        numericUpDownEntryReaderKeypadLockTime.Location = new System.Drawing.Point(212, 120);
        numericUpDownEntryReaderKeypadLockTime.Maximum = new decimal(new int[] { 2550, 0, 0, 0 });
        numericUpDownEntryReaderKeypadLockTime.Name = "numericUpDownEntryReaderKeypadLockTime";
        numericUpDownEntryReaderKeypadLockTime.Size = new System.Drawing.Size(49, 25);
        numericUpDownEntryReaderKeypadLockTime.TabIndex = 16;
        numericUpDownEntryReaderKeypadLockTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
        numericUpDownEntryReaderKeypadLockTime.ValueChanged += numericUpDownEntryReaderKeypadLockTime_ValueChanged;
        numericUpDownEntryReaderKeypadLockTime.Leave += numericUpDownEntryReaderKeypadLockTime_Leave;
        // 
        // labelEntryReaderKeypadSuppressPIN
        // 
        labelEntryReaderKeypadSuppressPIN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelEntryReaderKeypadSuppressPIN.Location = new System.Drawing.Point(107, 78);
        labelEntryReaderKeypadSuppressPIN.Name = "labelEntryReaderKeypadSuppressPIN";
        labelEntryReaderKeypadSuppressPIN.Size = new System.Drawing.Size(99, 39);
        labelEntryReaderKeypadSuppressPIN.TabIndex = 13;
        labelEntryReaderKeypadSuppressPIN.Text = "Suppress when";
        labelEntryReaderKeypadSuppressPIN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // radioButtonEntryReaderKeypadPIN
        // 
        radioButtonEntryReaderKeypadPIN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelEntryReaderKeypad.SetColumnSpan(radioButtonEntryReaderKeypadPIN, 2);
        radioButtonEntryReaderKeypadPIN.Location = new System.Drawing.Point(3, 81);
        radioButtonEntryReaderKeypadPIN.Name = "radioButtonEntryReaderKeypadPIN";
        radioButtonEntryReaderKeypadPIN.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
        radioButtonEntryReaderKeypadPIN.Size = new System.Drawing.Size(98, 33);
        radioButtonEntryReaderKeypadPIN.TabIndex = 11;
        radioButtonEntryReaderKeypadPIN.Text = "PIN keypad";
        radioButtonEntryReaderKeypadPIN.UseVisualStyleBackColor = true;
        radioButtonEntryReaderKeypadPIN.CheckedChanged += radioButtonEntryReaderKeypadPIN_CheckedChanged;
        // 
        // radioButtonEntryReaderKeypadKeyCode
        // 
        radioButtonEntryReaderKeypadKeyCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelEntryReaderKeypad.SetColumnSpan(radioButtonEntryReaderKeypadKeyCode, 4);
        radioButtonEntryReaderKeypadKeyCode.Location = new System.Drawing.Point(3, 42);
        radioButtonEntryReaderKeypadKeyCode.Name = "radioButtonEntryReaderKeypadKeyCode";
        radioButtonEntryReaderKeypadKeyCode.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
        radioButtonEntryReaderKeypadKeyCode.Size = new System.Drawing.Size(258, 33);
        radioButtonEntryReaderKeypadKeyCode.TabIndex = 10;
        radioButtonEntryReaderKeypadKeyCode.Text = "Key code (Time && Attendance,...) or without keypad";
        radioButtonEntryReaderKeypadKeyCode.UseVisualStyleBackColor = true;
        radioButtonEntryReaderKeypadKeyCode.CheckedChanged += radioButtonEntryReaderKeypadKeyCode_CheckedChanged;
        // 
        // labelEntryReaderKeypad
        // 
        labelEntryReaderKeypad.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelEntryReaderKeypad.AutoSize = true;
        tableLayoutPanelEntryReaderKeypad.SetColumnSpan(labelEntryReaderKeypad, 4);
        labelEntryReaderKeypad.Location = new System.Drawing.Point(3, 0);
        labelEntryReaderKeypad.Name = "labelEntryReaderKeypad";
        labelEntryReaderKeypad.Size = new System.Drawing.Size(258, 39);
        labelEntryReaderKeypad.TabIndex = 9;
        labelEntryReaderKeypad.Text = "Entry reader keypad";
        labelEntryReaderKeypad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // radioButtonEntryReaderKeypadID
        // 
        radioButtonEntryReaderKeypadID.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelEntryReaderKeypad.SetColumnSpan(radioButtonEntryReaderKeypadID, 2);
        radioButtonEntryReaderKeypadID.Location = new System.Drawing.Point(3, 120);
        radioButtonEntryReaderKeypadID.Name = "radioButtonEntryReaderKeypadID";
        radioButtonEntryReaderKeypadID.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
        radioButtonEntryReaderKeypadID.Size = new System.Drawing.Size(98, 33);
        radioButtonEntryReaderKeypadID.TabIndex = 12;
        radioButtonEntryReaderKeypadID.Text = "ID (code) keypad";
        radioButtonEntryReaderKeypadID.UseVisualStyleBackColor = true;
        radioButtonEntryReaderKeypadID.CheckedChanged += radioButtonEntryReaderKeypadID_CheckedChanged;
        // 
        // labelEntryReaderKeypadLockTime
        // 
        labelEntryReaderKeypadLockTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelEntryReaderKeypadLockTime.Location = new System.Drawing.Point(107, 117);
        labelEntryReaderKeypadLockTime.Name = "labelEntryReaderKeypadLockTime";
        labelEntryReaderKeypadLockTime.Size = new System.Drawing.Size(99, 39);
        labelEntryReaderKeypadLockTime.TabIndex = 14;
        labelEntryReaderKeypadLockTime.Text = "Lock time";
        labelEntryReaderKeypadLockTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // panelEntryReaderNotAvailable
        // 
        panelEntryReaderNotAvailable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanelEntryReaderKeypad.SetColumnSpan(panelEntryReaderNotAvailable, 4);
        panelEntryReaderNotAvailable.Controls.Add(labelSelectedReaderCannotConnectEntryReader);
        panelEntryReaderNotAvailable.Controls.Add(pictureBoxSelectedReaderCannotConnectEntryReader);
        panelEntryReaderNotAvailable.Location = new System.Drawing.Point(6, 198);
        panelEntryReaderNotAvailable.Margin = new System.Windows.Forms.Padding(6, 3, 0, 3);
        panelEntryReaderNotAvailable.Name = "panelEntryReaderNotAvailable";
        panelEntryReaderNotAvailable.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
        panelEntryReaderNotAvailable.Size = new System.Drawing.Size(258, 38);
        panelEntryReaderNotAvailable.TabIndex = 17;
        // 
        // labelSelectedReaderCannotConnectEntryReader
        // 
        labelSelectedReaderCannotConnectEntryReader.Dock = System.Windows.Forms.DockStyle.Fill;
        labelSelectedReaderCannotConnectEntryReader.Location = new System.Drawing.Point(19, 0);
        labelSelectedReaderCannotConnectEntryReader.Name = "labelSelectedReaderCannotConnectEntryReader";
        labelSelectedReaderCannotConnectEntryReader.Size = new System.Drawing.Size(239, 38);
        labelSelectedReaderCannotConnectEntryReader.TabIndex = 23;
        labelSelectedReaderCannotConnectEntryReader.Text = "Selected reader cannot connect entry reader";
        labelSelectedReaderCannotConnectEntryReader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // pictureBoxSelectedReaderCannotConnectEntryReader
        // 
        pictureBoxSelectedReaderCannotConnectEntryReader.Dock = System.Windows.Forms.DockStyle.Left;
        pictureBoxSelectedReaderCannotConnectEntryReader.Image = Properties.Resources.information_16;
        pictureBoxSelectedReaderCannotConnectEntryReader.Location = new System.Drawing.Point(3, 0);
        pictureBoxSelectedReaderCannotConnectEntryReader.Name = "pictureBoxSelectedReaderCannotConnectEntryReader";
        pictureBoxSelectedReaderCannotConnectEntryReader.Size = new System.Drawing.Size(16, 38);
        pictureBoxSelectedReaderCannotConnectEntryReader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        pictureBoxSelectedReaderCannotConnectEntryReader.TabIndex = 0;
        pictureBoxSelectedReaderCannotConnectEntryReader.TabStop = false;
        // 
        // comboBoxEntryReaderKeypadSuppressPIN
        // 
        comboBoxEntryReaderKeypadSuppressPIN.Dock = System.Windows.Forms.DockStyle.Fill;
        comboBoxEntryReaderKeypadSuppressPIN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxEntryReaderKeypadSuppressPIN.FormattingEnabled = true;
        comboBoxEntryReaderKeypadSuppressPIN.Location = new System.Drawing.Point(212, 81);
        comboBoxEntryReaderKeypadSuppressPIN.Name = "comboBoxEntryReaderKeypadSuppressPIN";
        comboBoxEntryReaderKeypadSuppressPIN.Size = new System.Drawing.Size(49, 25);
        comboBoxEntryReaderKeypadSuppressPIN.TabIndex = 18;
        comboBoxEntryReaderKeypadSuppressPIN.SelectedIndexChanged += comboBoxEntryReaderKeypadSuppressPIN_SelectedIndexChanged;
        // 
        // tableLayoutPanelPws
        // 
        tableLayoutPanelPws.ColumnCount = 3;
        tableLayoutPanelPws.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        tableLayoutPanelPws.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
        tableLayoutPanelPws.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
        tableLayoutPanelPws.Controls.Add(labelComponentsToSleep, 0, 0);
        tableLayoutPanelPws.Controls.Add(checkBoxPwsKeypadBacklight, 0, 1);
        tableLayoutPanelPws.Controls.Add(checkBoxPwsReader125kHz, 0, 2);
        tableLayoutPanelPws.Controls.Add(checkBoxPwsLogoBacklight, 0, 3);
        tableLayoutPanelPws.Controls.Add(checkBoxPwsLedbar, 0, 4);
        tableLayoutPanelPws.Controls.Add(checkBoxPwsKeypadFunction, 1, 1);
        tableLayoutPanelPws.Controls.Add(checkBoxPwsReader1356MHz, 1, 2);
        tableLayoutPanelPws.Controls.Add(checkBoxPwsLockKeyBacklight, 1, 3);
        tableLayoutPanelPws.Controls.Add(labelWakeupTriggers, 0, 5);
        tableLayoutPanelPws.Controls.Add(checkBoxPwsMediaDetected, 0, 6);
        tableLayoutPanelPws.Controls.Add(checkBoxPwsWiegandMedia, 0, 7);
        tableLayoutPanelPws.Controls.Add(checkBoxPwsKeyPressed, 1, 6);
        tableLayoutPanelPws.Controls.Add(checkBoxPwsWiegandKeyPressed, 1, 7);
        tableLayoutPanelPws.Controls.Add(comboBoxAlsSensitivity, 2, 3);
        tableLayoutPanelPws.Controls.Add(labelAlsSensitivity, 2, 2);
        tableLayoutPanelPws.Controls.Add(labelPowerSaveIdleTime, 2, 0);
        tableLayoutPanelPws.Controls.Add(comboBoxPwsIdleTime, 2, 1);
        tableLayoutPanelPws.Controls.Add(linkLabelPwsRecommendedSetting, 2, 7);
        tableLayoutPanelPws.Location = new System.Drawing.Point(1119, 254);
        tableLayoutPanelPws.Name = "tableLayoutPanelPws";
        tableLayoutPanelPws.RowCount = 8;
        tableLayoutPanelPws.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        tableLayoutPanelPws.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        tableLayoutPanelPws.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        tableLayoutPanelPws.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        tableLayoutPanelPws.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        tableLayoutPanelPws.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        tableLayoutPanelPws.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        tableLayoutPanelPws.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        tableLayoutPanelPws.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanelPws.Size = new System.Drawing.Size(379, 197);
        tableLayoutPanelPws.TabIndex = 24;
        // 
        // labelComponentsToSleep
        // 
        labelComponentsToSleep.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelComponentsToSleep.Location = new System.Drawing.Point(3, 0);
        labelComponentsToSleep.Name = "labelComponentsToSleep";
        labelComponentsToSleep.Size = new System.Drawing.Size(120, 24);
        labelComponentsToSleep.TabIndex = 0;
        labelComponentsToSleep.Text = "Components to sleep";
        labelComponentsToSleep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // checkBoxPwsKeypadBacklight
        // 
        checkBoxPwsKeypadBacklight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxPwsKeypadBacklight.Location = new System.Drawing.Point(8, 24);
        checkBoxPwsKeypadBacklight.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
        checkBoxPwsKeypadBacklight.Name = "checkBoxPwsKeypadBacklight";
        checkBoxPwsKeypadBacklight.Size = new System.Drawing.Size(118, 24);
        checkBoxPwsKeypadBacklight.TabIndex = 1;
        checkBoxPwsKeypadBacklight.Text = "Keypad backlight";
        checkBoxPwsKeypadBacklight.UseVisualStyleBackColor = true;
        checkBoxPwsKeypadBacklight.CheckedChanged += checkBoxPwsKeypadBacklight_CheckedChanged;
        // 
        // checkBoxPwsReader125kHz
        // 
        checkBoxPwsReader125kHz.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxPwsReader125kHz.Location = new System.Drawing.Point(8, 48);
        checkBoxPwsReader125kHz.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
        checkBoxPwsReader125kHz.Name = "checkBoxPwsReader125kHz";
        checkBoxPwsReader125kHz.Size = new System.Drawing.Size(118, 24);
        checkBoxPwsReader125kHz.TabIndex = 3;
        checkBoxPwsReader125kHz.Text = "Reader 125 kHz";
        checkBoxPwsReader125kHz.UseVisualStyleBackColor = true;
        checkBoxPwsReader125kHz.CheckedChanged += checkBoxPwsReader125kHz_CheckedChanged;
        // 
        // checkBoxPwsLogoBacklight
        // 
        checkBoxPwsLogoBacklight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxPwsLogoBacklight.Location = new System.Drawing.Point(8, 72);
        checkBoxPwsLogoBacklight.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
        checkBoxPwsLogoBacklight.Name = "checkBoxPwsLogoBacklight";
        checkBoxPwsLogoBacklight.Size = new System.Drawing.Size(118, 24);
        checkBoxPwsLogoBacklight.TabIndex = 5;
        checkBoxPwsLogoBacklight.Text = "Logo backlight";
        checkBoxPwsLogoBacklight.UseVisualStyleBackColor = true;
        checkBoxPwsLogoBacklight.CheckedChanged += checkBoxPwsLogoBacklight_CheckedChanged;
        // 
        // checkBoxPwsLedbar
        // 
        checkBoxPwsLedbar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxPwsLedbar.Location = new System.Drawing.Point(8, 96);
        checkBoxPwsLedbar.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
        checkBoxPwsLedbar.Name = "checkBoxPwsLedbar";
        checkBoxPwsLedbar.Size = new System.Drawing.Size(118, 24);
        checkBoxPwsLedbar.TabIndex = 7;
        checkBoxPwsLedbar.Text = "LED bar";
        checkBoxPwsLedbar.UseVisualStyleBackColor = true;
        checkBoxPwsLedbar.CheckedChanged += checkBoxPwsLedbar_CheckedChanged;
        // 
        // checkBoxPwsKeypadFunction
        // 
        checkBoxPwsKeypadFunction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxPwsKeypadFunction.Location = new System.Drawing.Point(126, 24);
        checkBoxPwsKeypadFunction.Margin = new System.Windows.Forms.Padding(0);
        checkBoxPwsKeypadFunction.Name = "checkBoxPwsKeypadFunction";
        checkBoxPwsKeypadFunction.Size = new System.Drawing.Size(126, 24);
        checkBoxPwsKeypadFunction.TabIndex = 2;
        checkBoxPwsKeypadFunction.Text = "Keypad function";
        checkBoxPwsKeypadFunction.UseVisualStyleBackColor = true;
        checkBoxPwsKeypadFunction.CheckedChanged += checkBoxPwsKeypadFunction_CheckedChanged;
        // 
        // checkBoxPwsReader1356MHz
        // 
        checkBoxPwsReader1356MHz.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxPwsReader1356MHz.Location = new System.Drawing.Point(126, 48);
        checkBoxPwsReader1356MHz.Margin = new System.Windows.Forms.Padding(0);
        checkBoxPwsReader1356MHz.Name = "checkBoxPwsReader1356MHz";
        checkBoxPwsReader1356MHz.Size = new System.Drawing.Size(126, 24);
        checkBoxPwsReader1356MHz.TabIndex = 4;
        checkBoxPwsReader1356MHz.Text = "Reader 13,56 Mhz";
        checkBoxPwsReader1356MHz.UseVisualStyleBackColor = true;
        checkBoxPwsReader1356MHz.CheckedChanged += checkBoxPwsReader1356MHz_CheckedChanged;
        // 
        // checkBoxPwsLockKeyBacklight
        // 
        checkBoxPwsLockKeyBacklight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxPwsLockKeyBacklight.Location = new System.Drawing.Point(126, 72);
        checkBoxPwsLockKeyBacklight.Margin = new System.Windows.Forms.Padding(0);
        checkBoxPwsLockKeyBacklight.Name = "checkBoxPwsLockKeyBacklight";
        checkBoxPwsLockKeyBacklight.Size = new System.Drawing.Size(126, 24);
        checkBoxPwsLockKeyBacklight.TabIndex = 6;
        checkBoxPwsLockKeyBacklight.Text = "Lock key backlight";
        checkBoxPwsLockKeyBacklight.UseVisualStyleBackColor = true;
        checkBoxPwsLockKeyBacklight.CheckedChanged += checkBoxPwsLockKeyBacklight_CheckedChanged;
        // 
        // labelWakeupTriggers
        // 
        labelWakeupTriggers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelWakeupTriggers.Location = new System.Drawing.Point(3, 120);
        labelWakeupTriggers.Name = "labelWakeupTriggers";
        labelWakeupTriggers.Size = new System.Drawing.Size(120, 24);
        labelWakeupTriggers.TabIndex = 8;
        labelWakeupTriggers.Text = "Wakeup triggers";
        labelWakeupTriggers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // checkBoxPwsMediaDetected
        // 
        checkBoxPwsMediaDetected.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxPwsMediaDetected.Location = new System.Drawing.Point(8, 144);
        checkBoxPwsMediaDetected.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
        checkBoxPwsMediaDetected.Name = "checkBoxPwsMediaDetected";
        checkBoxPwsMediaDetected.Size = new System.Drawing.Size(118, 24);
        checkBoxPwsMediaDetected.TabIndex = 9;
        checkBoxPwsMediaDetected.Text = "Media detected";
        checkBoxPwsMediaDetected.UseVisualStyleBackColor = true;
        checkBoxPwsMediaDetected.CheckedChanged += checkBoxPwsMediaDetected_CheckedChanged;
        // 
        // checkBoxPwsWiegandMedia
        // 
        checkBoxPwsWiegandMedia.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxPwsWiegandMedia.Location = new System.Drawing.Point(8, 168);
        checkBoxPwsWiegandMedia.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
        checkBoxPwsWiegandMedia.Name = "checkBoxPwsWiegandMedia";
        checkBoxPwsWiegandMedia.Size = new System.Drawing.Size(118, 29);
        checkBoxPwsWiegandMedia.TabIndex = 11;
        checkBoxPwsWiegandMedia.Text = "Wiegand media";
        checkBoxPwsWiegandMedia.UseVisualStyleBackColor = true;
        checkBoxPwsWiegandMedia.CheckedChanged += checkBoxPwsWiegandMedia_CheckedChanged;
        // 
        // checkBoxPwsKeyPressed
        // 
        checkBoxPwsKeyPressed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxPwsKeyPressed.Location = new System.Drawing.Point(126, 144);
        checkBoxPwsKeyPressed.Margin = new System.Windows.Forms.Padding(0);
        checkBoxPwsKeyPressed.Name = "checkBoxPwsKeyPressed";
        checkBoxPwsKeyPressed.Size = new System.Drawing.Size(126, 24);
        checkBoxPwsKeyPressed.TabIndex = 10;
        checkBoxPwsKeyPressed.Text = "Key pressed";
        checkBoxPwsKeyPressed.UseVisualStyleBackColor = true;
        checkBoxPwsKeyPressed.CheckedChanged += checkBoxPwsKeyPressed_CheckedChanged;
        // 
        // checkBoxPwsWiegandKeyPressed
        // 
        checkBoxPwsWiegandKeyPressed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        checkBoxPwsWiegandKeyPressed.Location = new System.Drawing.Point(126, 168);
        checkBoxPwsWiegandKeyPressed.Margin = new System.Windows.Forms.Padding(0);
        checkBoxPwsWiegandKeyPressed.Name = "checkBoxPwsWiegandKeyPressed";
        checkBoxPwsWiegandKeyPressed.Size = new System.Drawing.Size(126, 29);
        checkBoxPwsWiegandKeyPressed.TabIndex = 12;
        checkBoxPwsWiegandKeyPressed.Text = "Wiegand key pressed";
        checkBoxPwsWiegandKeyPressed.UseVisualStyleBackColor = true;
        checkBoxPwsWiegandKeyPressed.CheckedChanged += checkBoxPwsWiegandKeyPressed_CheckedChanged;
        // 
        // comboBoxAlsSensitivity
        // 
        comboBoxAlsSensitivity.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxAlsSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxAlsSensitivity.FormattingEnabled = true;
        comboBoxAlsSensitivity.Location = new System.Drawing.Point(260, 72);
        comboBoxAlsSensitivity.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
        comboBoxAlsSensitivity.Name = "comboBoxAlsSensitivity";
        comboBoxAlsSensitivity.Size = new System.Drawing.Size(119, 25);
        comboBoxAlsSensitivity.TabIndex = 16;
        comboBoxAlsSensitivity.SelectedIndexChanged += comboBoxAlsSensitivity_SelectedIndexChanged;
        // 
        // labelAlsSensitivity
        // 
        labelAlsSensitivity.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelAlsSensitivity.Location = new System.Drawing.Point(255, 48);
        labelAlsSensitivity.Name = "labelAlsSensitivity";
        labelAlsSensitivity.Size = new System.Drawing.Size(121, 24);
        labelAlsSensitivity.TabIndex = 15;
        labelAlsSensitivity.Text = "Ambient light sensor sensitivity";
        labelAlsSensitivity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelPowerSaveIdleTime
        // 
        labelPowerSaveIdleTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelPowerSaveIdleTime.Location = new System.Drawing.Point(255, 0);
        labelPowerSaveIdleTime.Name = "labelPowerSaveIdleTime";
        labelPowerSaveIdleTime.Size = new System.Drawing.Size(121, 24);
        labelPowerSaveIdleTime.TabIndex = 13;
        labelPowerSaveIdleTime.Text = "Power save idle time";
        labelPowerSaveIdleTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxPwsIdleTime
        // 
        comboBoxPwsIdleTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        comboBoxPwsIdleTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxPwsIdleTime.FormattingEnabled = true;
        comboBoxPwsIdleTime.Location = new System.Drawing.Point(260, 24);
        comboBoxPwsIdleTime.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
        comboBoxPwsIdleTime.Name = "comboBoxPwsIdleTime";
        comboBoxPwsIdleTime.Size = new System.Drawing.Size(119, 25);
        comboBoxPwsIdleTime.TabIndex = 14;
        comboBoxPwsIdleTime.SelectedIndexChanged += comboBoxPwsIdleTime_SelectedIndexChanged;
        // 
        // linkLabelPwsRecommendedSetting
        // 
        linkLabelPwsRecommendedSetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        linkLabelPwsRecommendedSetting.Location = new System.Drawing.Point(255, 168);
        linkLabelPwsRecommendedSetting.Name = "linkLabelPwsRecommendedSetting";
        linkLabelPwsRecommendedSetting.Size = new System.Drawing.Size(121, 29);
        linkLabelPwsRecommendedSetting.TabIndex = 17;
        linkLabelPwsRecommendedSetting.TabStop = true;
        linkLabelPwsRecommendedSetting.Text = "Recommended setting";
        linkLabelPwsRecommendedSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        linkLabelPwsRecommendedSetting.LinkClicked += linkLabelPwsRecommendedSetting_LinkClicked;
        // 
        // AdvancedReaderControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        AutoSize = true;
        Controls.Add(tableLayoutPanelPws);
        Controls.Add(tableLayoutPanelKeypad);
        Controls.Add(tableLayoutPanelAdvanced);
        Controls.Add(tableLayoutPanelAlarms);
        Controls.Add(tableLayoutBasic);
        Controls.Add(tableLayoutDoorControl);
        Controls.Add(panelPaddingLeft);
        Controls.Add(panelSwitchContainer);
        Font = new System.Drawing.Font("Segoe UI", 9.75F);
        Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
        Name = "AdvancedReaderControl";
        Size = new System.Drawing.Size(1658, 586);
        tableLayoutBasic.ResumeLayout(false);
        tableLayoutBasic.PerformLayout();
        panelSwitchContainer.ResumeLayout(false);
        panelSwitchInner.ResumeLayout(false);
        panelButtonSpring.ResumeLayout(false);
        panelButtonPws.ResumeLayout(false);
        panelButtonAdvanced.ResumeLayout(false);
        panelButtonKeypad.ResumeLayout(false);
        panelButtonAlarms.ResumeLayout(false);
        panelButtonDoorControl.ResumeLayout(false);
        panelButtonBasic.ResumeLayout(false);
        tableLayoutDoorControl.ResumeLayout(false);
        panelInput3DisabledStatus.ResumeLayout(false);
        panelIO3Function.ResumeLayout(false);
        panelInput2Function.ResumeLayout(false);
        panelInput1Function.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)numericUpDownOutput2PulseTime).EndInit();
        tableLayoutPanel1.ResumeLayout(false);
        panelStrikeControlTime.ResumeLayout(false);
        panelStrikeTime.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)numericUpDownStrikeTime).EndInit();
        panelPulseWidth.ResumeLayout(false);
        panelPulseWidth.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)numericUpDownPulseWidth).EndInit();
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanelOutput2FunctionConfirmation.ResumeLayout(false);
        tableLayoutPanelAlarms.ResumeLayout(false);
        tableLayoutPanelAlarms.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)numericUpDownOutputOverloadAlarm).EndInit();
        ((System.ComponentModel.ISupportInitialize)numericUpDownForcedDoorAlarm).EndInit();
        ((System.ComponentModel.ISupportInitialize)numericUpDownTamperAlarm).EndInit();
        ((System.ComponentModel.ISupportInitialize)numericUpDownDoorAjarAlarm).EndInit();
        ((System.ComponentModel.ISupportInitialize)numericUpDownDoorAjarTime).EndInit();
        tableLayoutPanelInternalAndExternalKeypad.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)numericUpDownKeypadLockTime).EndInit();
        panelKeypadNotAvailable.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)pictureBoxKeypadInformation).EndInit();
        tableLayoutPanelAdvanced.ResumeLayout(false);
        tableLayoutPanelAdvanced.PerformLayout();
        tableLayoutPanelKeypad.ResumeLayout(false);
        tableLayoutPanelEntryReaderKeypad.ResumeLayout(false);
        tableLayoutPanelEntryReaderKeypad.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)numericUpDownEntryReaderKeypadLockTime).EndInit();
        panelEntryReaderNotAvailable.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)pictureBoxSelectedReaderCannotConnectEntryReader).EndInit();
        tableLayoutPanelPws.ResumeLayout(false);
        ResumeLayout(false);
    }
}
}
