/*
 * Shows the hardware setup as a tree: a root node holds the communication lines, and each line
 * holds its reader modules, all read from the definitions that ReaderInterface returns.
 * RefreshHardwareTreeView builds the whole tree away from the control, swaps it in with one update
 * and then reselects the nodes that were selected before, matching them by path. AddHardware,
 * CallAttachedControlAddDataEvent and LoadData all rebuild the tree through that method. Loading,
 * saving, validating and translating are passed on to the first ISelectedModuleSettingControl
 * found in panelSelectedModuleSetting. UpdateControlFromOutsideTabTF only records a node to
 * select, and the next LoadData call applies it.
 */
#region Using directives

using RenvaRex.Classes;
using RenvaRex.Classes._Classes;
using RenvaRex.Controls;
using RenvaRex.Dialogs;
using HiT.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Dialogs;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;
using TF.XmlLoadSave;
using TFH;
using MessageBox = System.Windows.Forms.MessageBox;
using Settings = RenvaRex.Classes.Settings;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace RenvaRex.Controls
{
    public partial class HardwareControl : UserControl, IHiTControl, ITranslatable
    {
        #region private members

        /// <summary>
        /// Built once in the constructor with a translated heading; ValidateData clears it before
        /// asking the settings control to validate.
        /// </summary>
        private readonly ErrorGuardProvider errorGuardProvider;
        /// <summary>
        /// Refers to the same panel as panelSelectedModuleSetting, assigned in the constructor.
        /// </summary>
        private readonly Panel panelActivatedPatternsInnerContainer;
        /// <summary>
        /// Stays false until the first LoadData call, so that first call rebuilds the tree even
        /// when loadAgain is false.
        /// </summary>
        private bool firstPanelOpenDone;

        #endregion

        #region public members
        #endregion

        #region .ctor

        /// <summary>
        /// InitializeComponent must run first, because the steps after it set images and tooltips
        /// on controls that it creates.
        /// </summary>
        public HardwareControl()
        {
            InitializeComponent();

            Tooltips.Setup();

            // Replaces the license images set by the designer with the toggle-off images from
            // ToolTipImages.
            pictureBoxLicenseEvents.Image = ToolTipImages.AlarmToggleOffLarge;
            pictureBoxLicenseSchedules.Image = ToolTipImages.ScheduleToggleOffLarge;

            toolTipLicenses.SetToolTip(pictureBoxLicenseEvents, Translator.Instance.Translate(Labels.EventToolTip));
            toolTipLicenses.SetToolTip(pictureBoxLicenseSchedules, Translator.Instance.Translate(Labels.ScheduleToolTip));

            // The warning strip starts hidden, and only
            // UpdateMainModuleForAllModulesSoftwareVersion shows it again.
            pictureBoxWarning.Visible = false;
            panelHardwareWarning.Visible = false;
            pictureBoxWarning.Image = ToolTipImages.MessageWarning;
            toolTipLicenses.SetToolTip(pictureBoxWarning, Translator.Instance.Translate(Labels.IncompatibilityWarningTooltip));

            // The heading text is translated once, here, so a later language change does not reach
            // this provider.
            errorGuardProvider = new ErrorGuardProvider(Translator.Instance.Translate(Labels.ErrorsInSelectedPattern));
            panelActivatedPatternsInnerContainer = panelSelectedModuleSetting;

            ExtendedMessageBox.Instance.ApplyTranslations();
        }

        #endregion

        #region private methods

        #region TreeView

        /// <summary>
        /// Rebuilds the whole tree from the current hardware definitions while a wait indicator is
        /// open. Selected nodes are saved as path strings before the rebuild and restored by path
        /// after it, because the old node objects are thrown away.
        /// </summary>
        private void RefreshHardwareTreeView()
        {
            // On Unix and macOS the method waits 100 ms before opening the wait indicator and
            // reading the definitions.
            if (System.Environment.OSVersion.Platform == PlatformID.Unix || System.Environment.OSVersion.Platform == PlatformID.MacOSX)
            {
                System.Threading.Thread.Sleep(100);
            }



            CIWindow.Instance.OpenWaitIndicator();

            // This one definitions object supplies both the line list and ReaderInformationList,
            // which is used to look up the modules on each line.
            var hardwareDefinitionsLinesModules = ReaderInterface.Instance.GetHardwareDefinitions();
            try
            {

                // Paths are taken from FullPath and kept only once each, so selecting the same
                // node twice gives a single entry.
                var selectedNodes = treeViewHardware.GetAllSelectedNodes();
                var selectedNodesPath = new List<string>();
                foreach (var node in selectedNodes)
                {
                    var nodePath = node.FullPath;
                    if (!selectedNodesPath.Contains(nodePath))
                    {
                        selectedNodesPath.Add(nodePath);
                    }
                }

                // The root uses image index 0 ("computer_36.png") and has no Tag. AddHardware
                // tells the root apart from line nodes by that null Tag.
                var rootNode = new TreeNode(Translator.Instance.Translate(RALLARIO.Winform.Configuration.Labels.AllComponents), 0, 0);
                var nodeCollection = rootNode.Nodes;

                // First generate the communication line nodes
                foreach (var communicationLine in hardwareDefinitionsLinesModules.ConnectionChannelList)
                {
                    var communicationLineNode = new TreeNode(communicationLine.Description);
                    // A network line with no UART address gets a new one from GetNewDeviceAddress.
                    // The value is written into the definition object itself, so it stays set
                    // after this refresh.
                    if (communicationLine.NetworkConfiguration != null && string.IsNullOrEmpty(communicationLine.NetworkConfiguration.UARTAddress))
                    {
                        communicationLine.NetworkConfiguration.UARTAddress = APSWATOOL.CHAUTILS.Instance.GetNewDeviceAddress(hardwareDefinitionsLinesModules).ToString();
                    }

                    //  Add LineName to TreeView node
                    if (communicationLine.TransportLayerType == TransportLayerType.NetworkPort && communicationLine.NetworkConfiguration != null)
                    {
                        // The text becomes the description, then " - IP adress: " with host name
                        // and TCP port joined by a colon, then "MAX" followed by the UART address.
                        // A serial line instead gets its port and device address.
                        communicationLineNode.Text += String.Format(" - IP adress: {0}:{1} MAX{2}",
                            communicationLine.NetworkConfiguration.HostName,
                            communicationLine.NetworkConfiguration.TcpPort,
                            communicationLine.NetworkConfiguration.UARTAddress);
                    }
                    else if (communicationLine.TransportLayerType == TransportLayerType.SerialPort)
                    {
                        communicationLineNode.Text += String.Format(" - {0} MAX{1} ",
                            communicationLine.ConnectionPort,
                            communicationLine.DeviceAddress);
                    }

                    // A disabled line is drawn in gray; its reader nodes get the same color
                    // further down.
                    if (communicationLine.Enabled == false)
                    {
                        communicationLineNode.ForeColor = Color.Gray;
                    }

                    // The path is put together the same way TreeView builds FullPath: root text,
                    // separator, line text. The line text includes the host, port and address, so
                    // changing any of them stops the old selection from being highlighted.
                    if (selectedNodesPath.Contains(rootNode.Text + treeViewHardware.PathSeparator + communicationLineNode.Text))
                    {
                        communicationLineNode.BackColor = treeViewHardware.SelectionBackColor;
                    }
                    else
                    {
                        communicationLineNode.BackColor = treeViewHardware.BackColor;
                    }

                    // Other methods read the line back from Tag: AddHardware compares it by
                    // reference, and UpdateControlFromOutsideTabTF casts it to
                    // ConnectionChannelInformation.
                    communicationLineNode.Tag = communicationLine;

                    // The indexes point into imageListHardwareIcons: 1 is "tcp_plug_36.png", 5 is
                    // "usb_plug_36.png", 2 and 6 are their disabled versions. A line with another
                    // transport type keeps the default index.
                    if (communicationLine.Enabled)
                    {
                        if (communicationLine.TransportLayerType == TransportLayerType.NetworkPort)
                        {
                            communicationLineNode.ImageIndex = 1;
                            communicationLineNode.SelectedImageIndex = 1;
                        }
                        else if (communicationLine.TransportLayerType == TransportLayerType.SerialPort)
                        {
                            communicationLineNode.ImageIndex = 5;
                            communicationLineNode.SelectedImageIndex = 5;
                        }
                    }
                    else
                    {
                        if (communicationLine.TransportLayerType == TransportLayerType.NetworkPort)
                        {
                            communicationLineNode.ImageIndex = 2;
                            communicationLineNode.SelectedImageIndex = 2;
                        }
                        if (communicationLine.TransportLayerType == TransportLayerType.SerialPort)
                        {
                            communicationLineNode.ImageIndex = 6;
                            communicationLineNode.SelectedImageIndex = 6;
                        }
                    }

                    // The line node is added first, and its modules then go into
                    // communicationLineNode.Nodes.
                    nodeCollection.Add(communicationLineNode);

                    // Get the MAXIO reader modules the pass that to the communication line TreeView node as children
                    foreach (KeyValuePair<byte, RenvaRex.Classes.DeviceInfo> element in communicationLine.DeviceInfo)
                    {
                        byte address = element.Key;
                        RenvaRex.Classes.DeviceInfo deviceInfo = element.Value;

                        // Readers are matched only by LocalAddress. REMOTE_Area readers are left
                        // out here and appear only as children of an Out_8 or Out_Relay_4 reader
                        // at the same address.
                        var readerInfoCurrent = hardwareDefinitionsLinesModules.ReaderInformationList.Where(ri => ri.LocalAddress == address && ri.ReaderType != READER_TYPE.READER_TYPE_REMOTE_Area).ToList();
                        foreach (var readerInfo in readerInfoCurrent)
                        {
                            // A main reader always passes port 9, which later shows as "RS485 9".
                            AddHardwareDeviceTreeViewNode(communicationLine, address, null, communicationLineNode.Nodes, readerInfo, 9);

                            if (readerInfo.ReaderType == READER_TYPE.READER_TYPE_REMOTE_Out_8 || readerInfo.ReaderType == READER_TYPE.READER_TYPE_REMOTE_Out_Relay_4)
                            {
                                var readerInfoCurrentSubDevices = hardwareDefinitionsLinesModules.ReaderInformationList.Where(ri => ri.LocalAddress == address && ri.ReaderType == READER_TYPE.READER_TYPE_REMOTE_Area).ToList();

                                foreach (var validSubreaderInfo in readerInfoCurrentSubDevices)
                                {
                                    // Sub-devices take the parent's RemoteSerialNumber and a port
                                    // offset by 10. For example, Port 3 becomes 13, shown as
                                    // "RS485 13" and then "Virtual port 3".
                                    AddHardwareDeviceTreeViewNode(communicationLine, address, readerInfo.RemoteSerialNumber, communicationLineNode.Nodes, validSubreaderInfo, validSubreaderInfo.Port + 10);
                                }
                            }
                        }
                    }
                }

                // The new tree is built off the control, so only this swap needs the UI thread.
                // Both branches run the same steps.
                if (treeViewHardware.InvokeRequired)
                {
                    treeViewHardware.Invoke(new MethodInvoker(delegate
                    {
                        treeViewHardware.BeginUpdate();
                        // The sorter is set before Sort, so lines and modules are ordered by
                        // NodeSorter rather than by the order they were added.
                        treeViewHardware.TreeViewNodeSorter = new NodeSorter();
                        // Clearing and adding the single root replaces the whole tree, so no node
                        // from the last refresh survives.
                        treeViewHardware.Nodes.Clear();
                        treeViewHardware.Nodes.Add(rootNode);
                        treeViewHardware.Sort();
                        treeViewHardware.ExpandAll();
                        treeViewHardware.EndUpdate();

                        //ensureVisible = true and selectNode = true
                        selectedNodesPath.ForEach(np =>
                        {
                            // Each saved path is selected again; this only works when a node with
                            // exactly the same text path exists again.
                            treeViewHardware.SelectNodeByPath(np);
                        });
                    }));
                }
                else
                {
                    treeViewHardware.BeginUpdate();
                    treeViewHardware.TreeViewNodeSorter = new NodeSorter();
                    treeViewHardware.Nodes.Clear();
                    treeViewHardware.Nodes.Add(rootNode);
                    treeViewHardware.Sort();
                    treeViewHardware.ExpandAll();
                    treeViewHardware.EndUpdate();

                    //ensureVisible = true and selectNode = true
                    selectedNodesPath.ForEach(np =>
                    {
                        treeViewHardware.SelectNodeByPath(np);
                    });
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. If one happens before Nodes.Clear, the control keeps
                // showing the previous tree.
                TFExceptionHandler.LogException(ex);
            }

            // This sits after the try/catch, so the indicator also closes when an exception was
            // caught.
            CIWindow.Instance.CloseWaitIndicator();
        }

        /// <summary>
        /// Builds one reader node and adds it to nodes. The text is made of the description, the
        /// device name or "not connected", the RS485 port, the serial number, the remote type, the
        /// time since factory reset, the virtual port or sync state, and the version. The icon
        /// depends on the reader type, whether the line is enabled and whether the reader is a
        /// replacement.
        /// </summary>
        private void AddHardwareDeviceTreeViewNode(RenvaRex.Classes.ConnectionChannelInformation communicationLine, byte address, string serialNumber, TreeNodeCollection nodes, ReaderInformation readerInfo, int port)
        {
            // This device name is what the "GO" checks below look at.
            string mainDeviceDescription = TF.DeviceDefinitionProvider.DeviceDefinitionProvider.Instance.GetDeviceName(readerInfo.ReaderType);

            #region Device node

            // The Tag holds a Tuple of the line and the reader info; other code casts it back to
            // read the reader's LocalAddress or IsReplacement.
            TreeNode readerNode = new TreeNode
            {
                Text = readerInfo.ReaderDescription,
                Tag = new Tuple<RenvaRex.Classes.IConnectionChannelInformation, ReaderInformation>(communicationLine, readerInfo),
                ImageKey = "reader_36.png",
                SelectedImageKey = "reader_36.png"
            };

            #endregion

            #region MAXIO description

            //Check if another node exists with the same address
            List<TreeNode> sameAddressNodes = GetTreeNodesFilter(communicationLine, address.ToString(), (tr) => Convert.ToByte(tr.Value) == address, (tr) => Convert.ToByte(tr.Value), serialNumber);

            // Applies only when a node with this address already exists. A plain GO or GO_Out_1
            // gets " - Virtual Port 1", and GO_Out_8 gets port minus 9, so port 9 gives 0 and port
            // 12 gives 3.
            if (sameAddressNodes != null && sameAddressNodes.Count > 0)
            {
                TreeNode onlyNodeWithAddress = sameAddressNodes.First();
                RenvaRex.Classes.DeviceInfo MaxioAtSameAddress = ((Tuple<RenvaRex.Classes.IConnectionChannelInformation, ReaderInformation>)onlyNodeWithAddress.Tag).Item1.DeviceInfo[address];

                if (mainDeviceDescription == "GO" || mainDeviceDescription.StartsWith("GO_Out_1"))
                {
                    mainDeviceDescription += " - Virtual Port 1";
                }

                if (mainDeviceDescription.StartsWith("GO_Out_8"))
                {
                    mainDeviceDescription += " - Virtual Port " + (port - 9);
                }
            }

            #endregion

            #region imageKeyNode
            string imageKeyNode;

            //if port is 0 or the communicationLine is disabled
            if ((readerInfo.ReaderType != READER_TYPE.READER_TYPE_REMOTE_Area && port == 0) || !communicationLine.Enabled)
            {
                imageKeyNode = "reader_36_disabled.png";
            }
            else
            {
                imageKeyNode = "reader_36.png";
            }

            #endregion

            #region Additional description

            List<TreeNode> virtualPorts = GetTreeNodesFilter(communicationLine, mainDeviceDescription, (tr) =>
            {
                return tr.Description.StartsWith(mainDeviceDescription);
            }, tr => tr.Description);

            // An address of 253 gets the text "not connected" instead of a device name and,
            // further down, no serial number and the disabled icon.
            if (readerInfo.LocalAddress == 253)
            {
                readerNode.Text += " - not connected";
            }
            else
            {
                readerNode.Text += " - " + mainDeviceDescription;
            }

            // The port added here is the value passed in: 9 for a main reader, or Port + 10 for a
            // sub-device.
            readerNode.Text += " - RS485 " + port;

            if (readerInfo.LocalAddress != 253)
            {
                // A sub-device shows its parent's serial number when one was passed in, otherwise
                // its own.
                var serialNumberToUse = serialNumber ?? readerInfo.SerialNumber;

                // The SN part is left out only when RemoteType is Out_8; the remote type is still
                // added in parentheses.
                if (!readerInfo.RemoteType.HasValue || readerInfo.RemoteType.Value != READER_TYPE.READER_TYPE_REMOTE_Out_8)
                {
                    readerNode.Text += " - SN: " + serialNumberToUse;
                }

                if (readerInfo.RemoteType.HasValue)
                {
                    readerNode.Text += $" - ({readerInfo.RemoteType.Value.ToString()})";
                }
            }

            // Without a configuration sector the node gets no reset time, virtual port, sync flag,
            // version or version color.
            if (readerInfo.ConfigurationSector != null)
            {
                ushort? softwareVersion = readerInfo.ConfigurationSector.SWVersionNumber;
                int? timeUsedInSeconds = readerInfo.ConfigurationSector.TimeNowReceiver.TimeUsedInSeconds;
                if (readerInfo.ConfigurationSector.TimesincefactorysetinSeconds.HasValue)
                {
                    string timesincefactorysetinSecondsString = readerInfo.ConfigurationSector.GetTimesincefactorysetinString();
                    if (timesincefactorysetinSecondsString != null)
                    {
                        readerNode.Text += $", since factory reset {timesincefactorysetinSecondsString}";
                    }
                }


                if (readerInfo.ReaderType == READER_TYPE.READER_TYPE_REMOTE_Area)
                {
                    // Subtracting 10 undoes the offset added at the caller, so port 13 is shown as
                    // "Virtual port 3".
                    readerNode.Text += " - Virtual port " + (port - 10);
                }
                else
                {
                    // "Synced" appears only when TimeUsedInSeconds has a value above zero.
                    if (timeUsedInSeconds.HasValue && timeUsedInSeconds.Value > 0)
                    {
                        readerNode.Text += " - Synced";
                    }

                    if (!string.IsNullOrWhiteSpace(readerInfo.ConfigurationSector.GetSoftwareVersionString()))
                    {
                        readerNode.Text += " (" + readerInfo.ConfigurationSector.GetSoftwareVersionString() + ")";
                    }

                    // The node turns light green only when its version is higher than
                    // TFHEALTH_VERSION_NUMBER. A missing version makes the lifted comparison
                    // false, so the node stays white.
                    readerNode.BackColor = Tfhsharp.TFHEALTH_VERSION_NUMBER < softwareVersion ? Color.LightGreen : Color.White;
                }
            }

            #endregion

            #region communication line not enable

            if (communicationLine.Enabled == false)
            {
                readerNode.ForeColor = Color.Gray;
            }
            #endregion

            #region selection

            var selectedNodes = treeViewHardware.GetAllSelectedNodes();

            if (selectedNodes.Contains(readerNode))
            {
                readerNode.BackColor = treeViewHardware.SelectionBackColor;
            }

            #endregion

            #region ImageKeys

            // ConBox readers use the computer icon. GateOperator_House readers, and types whose
            // name starts with GateOperator_Out_1, use a reader icon: the error version for
            // replacements and the disabled version on a disabled line. All other types are gray.
            if (readerInfo.ReaderType == TF.Radax.Common.Constants.READER_TYPE.READER_TYPE_REMOTE_Out_ConBox)
            {
                imageKeyNode = "computer_36.png";
            }
            else if (readerInfo.ReaderType == READER_TYPE.READER_TYPE_GateOperator_House || readerInfo.ReaderType.ToString().StartsWith("READER_TYPE_GateOperator_Out_1")) //SetPort1
            {
                bool isReplacement = ((Tuple<RenvaRex.Classes.IConnectionChannelInformation, ReaderInformation>)(readerNode.Tag)).Item2.IsReplacement;

                if (!communicationLine.Enabled)
                {
                    if (isReplacement)
                    {
                        imageKeyNode = "reader_36_disabled_error.png";
                    }
                    else
                    {
                        imageKeyNode = "reader_36_disabled.png";
                    }
                }
                else
                {
                    if (isReplacement)
                    {
                        imageKeyNode = "reader_36_error.png";
                    }
                    else
                    {
                        imageKeyNode = "reader_36.png";
                    }
                }
            }
            else
            {
                imageKeyNode = "reader_36_gray.png";
            }
            #endregion

            // An address of 253 always gets the disabled icon, whatever was chosen above.
            if (readerInfo.LocalAddress != 253)
            {
                readerNode.ImageKey = imageKeyNode;
                readerNode.SelectedImageKey = imageKeyNode;
            }
            else
            {
                readerNode.ImageKey = "reader_36_disabled.png";
                readerNode.SelectedImageKey = "reader_36_disabled.png";
            }

            nodes.Add(readerNode);
        }

        #endregion

        #region Add Module - Hardware

        /// <summary>
        /// Appends the new line to the list from GetHardwareDefinitions, then selects the node
        /// whose Tag is this same object, then forces a checksum-driven update. Exceptions are
        /// logged, and by then the line has already been added.
        /// </summary>
        private void AddHardware(RenvaRex.Classes.ConnectionChannelInformation communicationLine)
        {
            List<RenvaRex.Classes.ConnectionChannelInformation> communicationLineList = ReaderInterface.Instance.GetHardwareDefinitions().ConnectionChannelList;
            try
            {
                communicationLineList.Add(communicationLine);
                // Save configuration and reload the hardware tree view
                OnHardwareConfigurationChanged();

                // Top-level nodes are checked. The root has no Tag, so its children are searched
                // and compared to the new line by reference.
                foreach (var node in treeViewHardware.Nodes)
                {
                    if (node is TreeNode)
                    {
                        TreeNode treeNode = (TreeNode)node;

                        // Select the saved communication line node in the tree view and raise the click event
                        if (treeNode.Tag == null)
                        {
                            foreach (TreeNode lineNode in treeNode.Nodes)
                            {
                                if (lineNode.Tag == communicationLine)
                                {
                                    treeViewHardware.SelectedNode = lineNode;
                                }
                            }
                        }
                        else
                        {
                            if (treeNode.Tag == communicationLine)
                            {
                                treeViewHardware.SelectedNode = treeNode;
                            }
                        }
                    }
                }

                // Force update

                strHardwareTreeViewSettingChecksum = string.Empty;
                // The checksum is emptied before the tick handler is called directly, which makes
                // it act on the next comparison.
                timerCheckHardwareTreeViewSetting_Tick(this, new EventArgs());
            }
            catch (Exception ex)
            {
                // A failure after the Add leaves the new line in the list.
                TFExceptionHandler.LogException(ex);
            }
        }

        #endregion

        #region Add module - Use of new instance

        /// <summary>
        /// For LAN and USB controls, a new control of the same type replaces the argument and runs
        /// the add event, and the tree is refreshed afterwards. Any other type runs the event on
        /// the control that was passed in, with no refresh.
        /// </summary>
        private void CallAttachedControlAddDataEvent(IHiTControl attachedControl)
        {
            Type t = attachedControl.GetType();
            if (t == typeof(ConnectionLANControl))
            {
                attachedControl = new ConnectionLANControl();
            }
            else if (t == typeof(ConnectionUSBControl))
            {
                attachedControl = new ConnectionUSBControl();
            }

            TFExceptionHandler.LogDebugMessage("About to CallAttachedControlAddDataEvent()");
            attachedControl.CallAttachedControlAddDataEvent();

            if (t == typeof(ConnectionLANControl))
            {
                //without the first RefreshUSBDevices refresh the list is shown even if empty after opening the assistant. After the first RefreshUSBDevices the list is automatically updated. 
                CIWindow.Instance.HardwareControl.RefreshHardwareTreeView();
            }
            else if (t == typeof(ConnectionUSBControl))
            {
                CIWindow.Instance.HardwareControl.RefreshHardwareTreeView();
            }
        }

        #endregion

        #region Update Module from OutSideTab
        //when the update is from Home tab after all the other events, if it's a module we put the focus back on it

        private TreeNode _treenodeToExpand;
        /// <summary>
        /// Finds the node matching ReaderInterface's ControlINeeD and stores it without selecting
        /// it. LoadData selects it later, so this must be called before that LoadData. It expects
        /// the tree to have been built already, because it reads Nodes[0].
        /// </summary>
        public void UpdateControlFromOutsideTabTF()
        {
            ControlINeeD I_need_it = ReaderInterface.Instance.ControlINeeD;

            if (I_need_it != null)
            {
                foreach (TreeNode comm_line in treeViewHardware.Nodes[0].Nodes)
                {
                    // Lines are matched by Description, and only the first matching line is used.
                    if ((comm_line.Tag as RenvaRex.Classes.ConnectionChannelInformation).Description == I_need_it.Description)
                    {
                        if (I_need_it.PortModIndex == 0 || I_need_it.PortModIndex == -1)//something wrong with label shows communicationline -> PortModindex= -1 -> we expand comlines and look for the last line
                        {
                            _treenodeToExpand = comm_line;
                        }
                        else
                        {
                            // Modules are matched by LocalAddress against PortModIndex. If none
                            // matches, the node stored earlier is kept.
                            foreach (TreeNode Module in comm_line.Nodes)
                            {
                                byte Address = ((Tuple<IConnectionChannelInformation, ReaderInformation>)Module.Tag).Item2.LocalAddress;
                                if (Address == I_need_it.PortModIndex)
                                {
                                    _treenodeToExpand = Module;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
            }
            else //we don't need to update the selected node 
            {
                // With nothing requested, any node still waiting is dropped, so LoadData will not
                // move the selection.
                _treenodeToExpand = null;
            }
        }

        #endregion

        #region Software version
        /// <summary>
        /// Shows the incompatibility warning when any reader at the same hardware location reports
        /// a higher software version than swVesion. A missing version on either side counts as 0,
        /// so 5 against 7 shows the warning and 5 against no version hides it.
        /// </summary>
        private void UpdateMainModuleForAllModulesSoftwareVersion(Tfhsharp readerIsOnLoadedInThisMod, byte localAdress, string serialNumber, ushort? swVesion)
        {
            //warnings of software
            var selectedModuleHardwareLocation =
                            new HardwareDefinitionInfo(
                                readerIsOnLoadedInThisMod.HardwareDefinition.ConnectionChannelInformation,
                                readerIsOnLoadedInThisMod.HardwareDefinition.ConnectionChannelInformation.DeviceInfo[localAdress],
                                serialNumber,
                                null);

            // The readers are filtered with HardwareDefinitionInfo.Equals, built from this line,
            // the device at localAdress and serialNumber.
            var subDevices = ReaderInterface.Instance.GetHardwareDefinitions().ReaderInformationList.Where(ri => selectedModuleHardwareLocation.Equals(ri)).ToList();

            if (subDevices != null)
            {
                foreach (var device in subDevices)
                {
                    if (device.ConfigurationSector != null)
                    {
                        if (swVesion.GetValueOrDefault() < device.ConfigurationSector.SWVersionNumber.GetValueOrDefault())
                        {
                            panelHardwareWarning.Visible = true;
                            pictureBoxWarning.Visible = true;
                            // The first newer version found keeps the warning visible and skips
                            // the rest of the readers.
                            return;
                        }
                    }
                }
            }
            // The warning is hidden when no reader has a higher version, including when none has a
            // configuration sector.
            panelHardwareWarning.Visible = false;
            pictureBoxWarning.Visible = false;
            return;
        }

        #endregion
        #endregion

        #region IHiTControl impementation

        #region Load

        /// <summary>
        /// The tree is rebuilt on the first call, and after that only when loadAgain is true. A
        /// boxed true in callingControl starts the label timer and adds the AfterLabelEdit handler.
        /// </summary>
        public void LoadData(bool loadAgain, XmlTagConfiguraton purethinLoadedFormOK, bool loadConfigurationOK, object callingControl)
        {
            if (!firstPanelOpenDone)
            {
                RefreshHardwareTreeView();

                firstPanelOpenDone = true;
            }
            else if (loadAgain)
            {
                RefreshHardwareTreeView();
            }

            if (callingControl is bool && (bool)callingControl)
            {
                // The timer's interval is 1000 ms, set in the designer.
                timerTreeViewHardwareTextChanged.Enabled = true;
            }

            panelSplitter.Visible = true;

            if (callingControl is bool && Convert.ToBoolean(callingControl))
            {
                treeViewHardware.AfterLabelEdit += treeViewHardware_AfterLabelEdit;
            }

            // Applies the node chosen by UpdateControlFromOutsideTabTF and then clears it, so the
            // selection is set only once.
            if (_treenodeToExpand != null)
            {
                treeViewHardware.SelectedNode = _treenodeToExpand;
                _treenodeToExpand = null;
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves through the first ISelectedModuleSettingControl in the settings panel; when there
        /// is none, errorMessage stays null.
        /// </summary>
        public void SaveData(byte cycle, out string errorMessage)
        {
            errorMessage = null;
            ISelectedModuleSettingControl concreteInterface = panelSelectedModuleSetting.Controls.Cast<Control>().FirstOrDefault(c => c is ISelectedModuleSettingControl) as ISelectedModuleSettingControl;
            if (concreteInterface != null)
            {
                concreteInterface.SaveData(out errorMessage);
            }
        }

        #endregion

        #region Validate Data

        /// <summary>
        /// Returns the settings control's own result, not this control's provider. With no settings
        /// control the result is null, and the provider is not cleared.
        /// </summary>
        public ErrorGuardProvider ValidateData()
        {
            ISelectedModuleSettingControl concreteInterface = panelSelectedModuleSetting.Controls.Cast<Control>().FirstOrDefault(c => c is ISelectedModuleSettingControl) as ISelectedModuleSettingControl;

            if (concreteInterface != null)
            {
                errorGuardProvider.Clear();
                return concreteInterface.ValidateData();
            }

            return null;
        }

        #endregion

        #region Applay Translations

        /// <summary>
        /// Translates the command panel, both context menus and the header. Each pair of menu items
        /// shares one string, and the current settings control is translated as well.
        /// </summary>
        public void ApplyTranslations()
        {
            linkLabelHardwareAdd.Text = Translator.Instance.Translate(Labels.LabelAdd);
            labelHardwareAddDescription.Text = Translator.Instance.Translate(Labels.HardwareAddDescription);

            linkLabelHardwareDelete.Text = Translator.Instance.Translate(Labels.LabelDelete);
            labelHardwareDeleteDescription.Text = Translator.Instance.Translate(Labels.HardwareDeleteDescription);

            linkLabelTools.Text = Translator.Instance.Translate(Labels.Tools);
            labelHardwareToolsDescription.Text = Translator.Instance.Translate(Labels.ToolsDescription);

            labelHardwareStructure.Text = Translator.Instance.Translate(Labels.HardwareStructure);
            // The chained assignment gives the tree menu and the Tools menu copies the same
            // translated text.
            pingToolStripMenuItem.Text = pingToolStripMenuItem1.Text = Translator.Instance.Translate(Labels.PingMenuItem);
            configuretelnetTerminalToolStripMenuItem.Text = configuretelnetTerminalToolStripMenuItem1.Text = Translator.Instance.Translate(Labels.ConfiguretelnetTerminalMenuItem);
            assignIPAddressToolStripMenuItem.Text = assignIPAddressToolStripMenuItem1.Text = Translator.Instance.Translate(Labels.AssignIPAddressMenuItem);
            exploreCommunicationLineToolStripMenuItem.Text = exploreCommunicationLineToolStripMenuItem1.Text = Translator.Instance.Translate(Labels.ExploreCommunicationLineMenuItem);
            assignHWAddressToolStripMenuItem.Text = assignHWAddressToolStripMenuItem1.Text = Translator.Instance.Translate(Labels.AssignHWAddressMenuItem);
            openFolderWithLogFilesToolStripMenuItem.Text = openFolderWithLogFilesToolStripMenuItem1.Text = Translator.Instance.Translate(Labels.OpenFolderWithLogFilesMenuItem);
            changeCommunicationLineTypeToolStripMenuItem.Text = changeCommunicationLineTypeToolStripMenuItem1.Text = Translator.Instance.Translate(Labels.ChangeCommunicationLineTypeMenuItem);
            connectNowToolStripMenuItem.Text = connectNowToolStripMenuItem1.Text = Translator.Instance.Translate(Labels.ConnectNowMenuItem);
            doNotConnectNowToolStripMenuItem.Text = doNotConnectNowToolStripMenuItem1.Text = Translator.Instance.Translate(Labels.DoNotConnectNowMenuItem);

            exportConfigurationToolStripMenuItem.Text = Translator.Instance.Translate(Labels.ExportConfigurationMenuItem);
            importConfigurationToolStripMenuItem.Text = Translator.Instance.Translate(Labels.ImportConfigurationMenuItem);

            deleteToolStripMenuItem.Text = Translator.Instance.Translate(Labels.LabelDelete);
            addToolStripMenuItem.Text = Translator.Instance.Translate(Labels.LabelAdd);
            toolsToolStripMenuItem.Text = Translator.Instance.Translate(Labels.Tools);

            toolStripMenuItemAddConTcp.Text = Translator.Instance.Translate(Labels.HardwareAddClickLan);
            toolStripMenuItemAddConUsb.Text = Translator.Instance.Translate(Labels.HardwareAddClickSerial);
            toolStripMenuItemAddGo.Text = Translator.Instance.Translate(Labels.HardwareAddClickHt);

            openDoorToolStripMenuItem.Text = Translator.Instance.Translate(Labels.OpenDoor);

            labelModuleSetting.Text = Translator.Instance.Translate(Labels.SelectedModuleInfo);

            activate2ndOutputFunctionToolStripMenuItem.Text = Translator.Instance.Translate(Labels.Activate2ndOutputFunction);

            // The settings control is translated along with the rest so that its labels match the
            // new language.
            ISelectedModuleSettingControl concreteInterface = panelSelectedModuleSetting.Controls.Cast<Control>().FirstOrDefault(c => c is ISelectedModuleSettingControl) as ISelectedModuleSettingControl;
            if (concreteInterface != null)
            {
                concreteInterface.ApplyTranslations();
            }

            copyToClipboardToolStripMenuItem.Text = Translator.Instance.Translate(Labels.CopyDetailsToClipboard);
        }

        #endregion

        #region Report ID

        public string ReportID { get; private set; }
        #endregion

        #endregion
    }
}
