/*
 * Holds the hardware control's command handlers for default settings, line resets, the "do not
 * connect now" flag and reader configuration import and export. Selection-based commands read the
 * Reader or Line stored in a tree node's Tag and change it. They then assign it back to whichever
 * detail control already shows it, so that control's setter runs again with the new values.
 * Commands that change a network line or talk to a line directly are refused while _online is set.
 * Reader configuration moves to and from text files of "Setting[index] = value;" lines, and
 * _lastConfigurationFile remembers the last path for both file dialogs.
 */
namespace RenvaRex.Controls
{
    using JalvoNix.ELDARA;
    using RenvaRex.Classes;
    using RenvaRex.Dialogs;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using RALLARIO.Winform.Translations;    
    using RALLARIO.Winform.Dialogs;    

    /// <summary>
    /// Hardware control.
    /// </summary>    
    public partial class HardwareControl : UserControl, IHiTControl, ITranslatable
    {
        #region Set default setting
        /// <summary>
        /// Resets the one selected reader, or the one selected network line, to defaults after the
        /// user confirms. Any other selection, including a serial line or more than one node, does
        /// nothing.
        /// </summary>
        private void SetDefaultSetting()
        {
            if (this.treeViewHardware.SelectedNodes.Count == 1)
            {
                if (this.treeViewHardware.SelectedNodes[0].Tag is Reader)
                {
                    // The question is asked with the second button as default, and only a Yes
                    // result applies the reset.
                    if (HiTMessageBox.Question(rsReallySetDefaultReaderSetting, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        try
                        {                            
                            Reader reader = (Reader)this.treeViewHardware.SelectedNodes[0].Tag;
                            // The base defaults are applied first, and the type-specific values
                            // below then override some of them.
                            reader.InitializePropertyDefaultValues();

                            if (reader.HardwareType == DeviceInfo.HardwareTypes.AdvancedFunction)
                            {
                                reader.AdvancedFunction = true;
                                
                                // The firmware comparison picks the Input2 function. For example,
                                // firmware 1290 gets AdditionKeypadForReasonCode and 1291 or
                                // higher gets Undefined.
                                if (reader.FirmwareVersion < 1291)
                                {
                                    reader.Input2Function = Reader.Input2Functions.AdditionKeypadForReasonCode;
                                }
                                else
                                {
                                    reader.Input2Function = Reader.Input2Functions.Undefined;
                                }
                            }
                            else
                            {
                                reader.AdvancedFunction = false;                                
                            }

                            // This check runs after the advanced-function branch, so keypad-input
                            // and entry readers always end with Input2Function Undefined, whatever
                            // that branch set.
                            if (reader.HardwareType == DeviceInfo.HardwareTypes.KeypadInput || reader.HardwareType == DeviceInfo.HardwareTypes.EntryReader)
                            {
                                reader.Input2Function = Reader.Input2Functions.Undefined;
                            }

                            // These output and strike values are the same for every hardware type.
                            reader.StrikeControlType = Reader.StrikeControlTypes.Simple;
                            reader.Output2Function = DeviceSetting.Output2Functions.NormalOutput;
                            reader.Output2PulseTime = 2;
                            reader.Output2FunctionResponseSignal = DeviceSetting.Output2FunctionResponseSignals.PurposedForAlarmMode;
                            reader.Output2FunctionTriggerKeyCode = 254;

                            // Reassigning the same instance runs the Reader setter of the control
                            // already showing this reader. A reader shown by neither control is
                            // left alone.
                            if (this._advancedReaderControl.Reader == reader)
                            {
                                this._advancedReaderControl.Reader = reader;
                            }
                            else if (this._readerControl.Reader == reader)
                            {
                                this._readerControl.Reader = reader;
                            }

                            // Readers with a reason or bell keypad get a digits-only keypad type,
                            // and all others keep the value set by
                            // InitializePropertyDefaultValues.
                            if (reader.HasReasonKeypad || reader.HasBellKeypad)
                            {
                                reader.KeypadType = Reader.KeypadTypes.OnlyDigits;
                            }

                            reader.EntryReaderKeypadType = Reader.KeypadTypes.DMFKeypad;
                        }
                        catch (Exception ex)
                        {
                            HiTMessageBox.Exception(ex);
                        }
                    }
                }
                else if (this.treeViewHardware.SelectedNodes[0].Tag is Line && ((Line)this.treeViewHardware.SelectedNodes[0].Tag).LineType == Line.LineTypes.Network)
                {
                    // Changing a network line is blocked while the system is online, before any
                    // question is asked.
                    if (this._online)
                    {
                        HiTMessageBox.Warning(rsHardwareStructureCannotBeChangedWhileSystemIsOnline);
                        return;
                    }
                    if (HiTMessageBox.Question(rsReallySetDefaultCommunicationLineSetting, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        try
                        {
                            Line line = (Line)this.treeViewHardware.SelectedNodes[0].Tag;
                            // After the defaults are applied, the line is pushed back into the
                            // network line control only if that control already shows this line.
                            line.InitializePropertyDefaultValues();

                            if (this._networkLineControl.Line == line)
                            {
                                this._networkLineControl.Line = line; 
                            }

                            // Runs the tree-text timer's tick handler directly, passing this
                            // control as the sender.
                            this.timerTreeViewHardwareTextChanged_Tick(this, EventArgs.Empty);
                        }
                        catch (Exception ex)
                        {
                            HiTMessageBox.Exception(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This menu item and the one below share SetDefaultSetting.
        /// </summary>
        private void defaultSettingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.SetDefaultSetting();
        }

        private void defaultSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetDefaultSetting();
        }
        #endregion

        private void HardwareControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends a reset broadcast on the single selected serial or network line through a
        /// temporary connection opened only for this call. If the selected node is not a line, a
        /// prompt to select one is shown, and with zero or several nodes selected nothing happens.
        /// </summary>
        private void resetallConnectedDevicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.treeViewHardware.SelectedNodes.Count == 1)
            {
                if (this.treeViewHardware.SelectedNodes[0].Tag is Line)
                {
                    // The line is opened directly, so the command is refused while the system is
                    // connected.
                    if (this._online)
                    {
                        HiTMessageBox.Warning(rsCannotTestCommunicationLineSystemIsConnected);
                        return;
                    }
                    try
                    {                        
                        TreeNode node = this.treeViewHardware.SelectedNodes[0];
                        Line line = (Line)this.treeViewHardware.SelectedNodes[0].Tag;
                        // Only the Type of settingsLine is set in this method.
                        JalvoNix.Home.BaseClasses.Line settingsLine = new JalvoNix.Home.BaseClasses.Line();
                        CommunicationLine communicationLine = null;
                        switch (line.LineType)
                        { 
                            case Line.LineTypes.Serial:
                                settingsLine.Type = JalvoNix.Home.BaseClasses.Line.LineTypes.Serial;
                                List<string> arrayOfPortNames = SerialLine.GetPortNames();
                                string comPortName = String.Empty;
                                foreach (string portName in arrayOfPortNames)
                                {   
                                    // Port names are matched without regard to case against "COM"
                                    // plus the port number. For example, port 3 matches "com3",
                                    // and the name as listed by GetPortNames is the one used.
                                    if (String.Compare(portName, "COM" + line.Port.ToString(), true) == 0)
                                    {
                                        comPortName = portName;
                                        break;
                                    }
                                }
                                // When no listed port matches, the user is warned and nothing is
                                // opened.
                                if (comPortName != String.Empty)
                                {
                                    communicationLine = new SerialLine(comPortName);
                                }
                                else
                                {
                                    HiTMessageBox.Warning(rsSerialPortDoesNotExist);
                                    return;
                                }
                                break;
                            case Line.LineTypes.Network:
                                settingsLine.Type = JalvoNix.Home.BaseClasses.Line.LineTypes.Network;
                                IPAddress ipAddress = IPAddress.Loopback;
                                // An address that does not parse shows a warning and stops before
                                // any connection is created.
                                if (!IPAddress.TryParse(line.Address, out ipAddress))
                                {
                                    HiTMessageBox.Warning(String.Format(rsValueIsNotValidIPv4Address, line.Address));
                                    return;
                                }
                                communicationLine = new NetworkLine(ipAddress, line.Port);
                                break;
                            default:
                                // Any other line type throws, and the exception is reported by the
                                // catch below.
                                throw new NotSupportedException();
                        }
                        if (communicationLine != null)
                        {
                            // The broadcast is sent with an empty payload.
                            communicationLine.Open();
                            communicationLine.SendBroadcast(BroadcastTypes.Reset, new byte[] { });

                            // Keeps the line open for about 500 ms, polling the clock every 10 ms,
                            // before closing it. This blocks the calling thread for that time.
                            DateTime dt = DateTime.Now.AddMilliseconds(500);

                            while (DateTime.Now < dt)
                            {
                                Thread.Sleep(10);
                            }

                            communicationLine.Close();
                            MessageBox.Show("Reset broadcast was sent");
                        }
                    }
                    catch (Exception ex)
                    {
                        HiTMessageBox.Exception(ex);
                    }
                }
                else
                {
                    MessageBox.Show("Select communication line, please.");
                }
            }
        }

        private void resetallDevicesConnectedToCommunicationLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forwards to the reset handler with this control as sender, so both menu items behave
            // the same.
            this.resetallConnectedDevicesToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void enableReadingEventsArchiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both archive menu items call EnableReadingEventsArchive, differing only in the flag
            // they pass.
            this.EnableReadingEventsArchive(true);
        }

        private void disableReadingEventsArchiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EnableReadingEventsArchive(false);
        }

        public void Closing()
        {
        }

        /// <summary>
        /// Reads a configuration text file into a byte-to-byte map and installs it as a new
        /// DeviceSetting on the reader of each reader control that has one. Errors while reading or
        /// applying it are shown in a plain message box, and errors while preparing the dialog go
        /// to HiTMessageBox.
        /// </summary>
        private void importConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.FileName = this._lastConfigurationFile;
                openFileDialog.Title = "Open text file";
                openFileDialog.DefaultExt = "*.txt";
                openFileDialog.Filter = "Text files (*.txt)|*.txt";
                // The dialog opens in the last file's folder when that file still exists, and
                // otherwise on the desktop.
                if (System.IO.File.Exists(this._lastConfigurationFile))
                {
                    openFileDialog.InitialDirectory = Path.GetDirectoryName(this._lastConfigurationFile);
                }
                else
                {
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }

                Dictionary<byte, byte> setting = new Dictionary<byte, byte>();

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        this._lastConfigurationFile = openFileDialog.FileName;
                        // Splitting on newline characters with empty entries removed also drops
                        // blank lines, so CR/LF pairs produce no empty items.
                        string[] linesSetting = File.ReadAllText(this._lastConfigurationFile).Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                        foreach (string lineSetting in linesSetting)
                        {
                            // Splitting on brackets, '=', space and ';' turns "Setting[12] = 5;"
                            // into "Setting", "12" and "5", so the tokens at index 1 and 2 are the
                            // key and the value.
                            string[] lineSettingArray = lineSetting.Split("[]= ;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            // A repeated key, a number above 255 or a line with fewer than three
                            // tokens throws. The inner catch then shows the message and no reader
                            // is changed, because the map is only applied after every line has
                            // parsed.
                            setting.Add(Byte.Parse(lineSettingArray[1]), Byte.Parse(lineSettingArray[2]));
                        }

                        // Each control gets its own DeviceSetting built from the same map, and
                        // reassigning the Reader runs the control's setter with the new setting.
                        if (this.ReaderControl != null && this.ReaderControl.Reader != null)
                        {
                            this.ReaderControl.Reader.DeviceSetting = new DeviceSetting(setting);
                            this.ReaderControl.Reader = this.ReaderControl.Reader;                            
                        }

                        if (this.AdvancedReaderControl != null && this.AdvancedReaderControl.Reader != null)
                        {
                            this.AdvancedReaderControl.Reader.DeviceSetting = new DeviceSetting(setting);
                            this.AdvancedReaderControl.Reader = this.AdvancedReaderControl.Reader;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// Writes the shown reader's configuration bytes to a text file in the same "Setting[index]
        /// = value;" format that the import handler reads.
        /// </summary>
        private void exportConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = null;
                if (this.ReaderControl != null && this.ReaderControl.Reader != null)
                {
                    reader = this.ReaderControl.Reader;
                }
                // The advanced control is checked second, so when both controls hold a reader the
                // advanced control's reader is exported.
                if (this.AdvancedReaderControl != null && this.AdvancedReaderControl.Reader != null)
                {
                    reader = this.AdvancedReaderControl.Reader;
                }                
                if (reader != null)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.FileName = this._lastConfigurationFile;
                    saveFileDialog.Title = "Save text file";
                    saveFileDialog.DefaultExt = "*.txt";
                    saveFileDialog.Filter = "Text files (*.txt)|*.txt";
                    if (System.IO.File.Exists(this._lastConfigurationFile))
                    {
                        saveFileDialog.InitialDirectory = Path.GetDirectoryName(this._lastConfigurationFile);
                    }
                    else
                    {
                        saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    }

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen path is stored before writing, so it is remembered even if
                        // the write then fails.
                        this._lastConfigurationFile = saveFileDialog.FileName;
                        string lines = string.Empty;
                        try
                        {
                            // Each row of the returned two-column array is one setting: column 0
                            // is the index and column 1 is the value.
                            byte[,] result = reader.DeviceSetting.GetConfigurationBytes();

                            for (int i = 0; i < result.GetLength(0); i++)
                            {
                                // Every line ends with Environment.NewLine, which the import split
                                // then discards.
                                lines += String.Format("Setting[{0}] = {1};{2}", result[i, 0], result[i, 1], Environment.NewLine);
                            }

                            System.IO.File.WriteAllText(this._lastConfigurationFile, lines);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("There is not selected reader.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// While online, each tick scans every reader on every line and requests a door opening for
        /// any reader whose Id equals the fixed Guid. While offline, a tick does nothing.
        /// </summary>
        private void timerOpenDoor_Tick(object sender, EventArgs e)
        {
            if (this._online)
            {
                foreach (Line line in this.Lines)
                {
                    foreach (Reader reader in line.Readers)
                    {
                        if (reader.Id == new Guid("6f54865e-fc49-4baf-bb50-35526f5bf124"))
                        {
                            this.OpenDoorRequested(reader, new object[] { });
                        }                        
                    }
                }
            }
        }

        private void connectNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetDoNotConnectNow(false);            
        }

        private void doNotConnectNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetDoNotConnectNow(true);            
        }

        /// <summary>
        /// Asks one confirmation for the whole selection and then applies the flag to each selected
        /// node and its descendants. True disables and false enables.
        /// </summary>
        private void SetDoNotConnectNow(bool value)
        {
            try
            {
                DialogResult result = DialogResult.None;
                if (value)
                {
                    result = HiTMessageBox.Question(rsReallySetDoNotConnectNowFlagForSelectedReaders, MessageBoxDefaultButton.Button2);
                }
                else
                {
                    result = HiTMessageBox.Question(rsReallyResetDoNotConnectNowFlagForSelectedReaders, MessageBoxDefaultButton.Button2);
                }
                if (result == DialogResult.Yes)
                {
                    // Each selected node is processed on its own, so a reader selected together
                    // with its line is handled twice, with the same result.
                    foreach (TreeNode node in this.treeViewHardware.SelectedNodes)
                    {
                        this.SetDoNotConnectNow(node, value);
                    }
                }
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// Recursive worker. Reader nodes are leaves, while line nodes and line-list nodes pass the
        /// flag down to all their child nodes.
        /// </summary>
        private void SetDoNotConnectNow(TreeNode treeNode, bool value)
        {
            if (treeNode.Tag is Reader)
            {
                Reader reader = (Reader)treeNode.Tag;
                // The flag is stored inverted, so "do not connect now" means Enabled is false.
                reader.Enabled = !value;
                if (this._advancedReaderControl.Reader == reader)
                {
                    this._advancedReaderControl.Reader = reader;
                }
                else if (this._readerControl.Reader == reader)
                {
                    this._readerControl.Reader = reader;
                }
            }
            else if (treeNode.Tag is Line || treeNode.Tag is BindingList<Line>)
            {
                // A line-list node has no Enabled flag of its own and only passes the call down to
                // its children.
                if (treeNode.Tag is Line)
                {
                    ((Line)treeNode.Tag).Enabled = !value;
                    // Both line controls are checked independently, and each one is refreshed only
                    // if it already shows this line.
                    if (this._serialLineControl.Line == (Line)treeNode.Tag)
                    {
                        this._serialLineControl.Line = (Line)treeNode.Tag;
                    }
                    if (this._networkLineControl.Line == (Line)treeNode.Tag)
                    {
                        this._networkLineControl.Line = (Line)treeNode.Tag;
                    }
                }

                foreach (TreeNode node in treeNode.Nodes)
                {
                    this.SetDoNotConnectNow(node, value);
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when it exists, and only during an
            // explicit dispose, before the base control releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
