/*
 * Reacts to user actions on the hardware tree view. The root node holds lines (Tag is Line), and
 * each line node holds readers (Tag is Reader). The two Opening handlers recompute which
 * context-menu and tools-menu items are enabled, based on the current selection, the node's Tag
 * type, the line type and the shared _online flag. The click handlers then act on that same
 * selection: they ping or open a telnet session to a ConLan line, raise OpenDoorRequested or
 * ActivateSecondOutputFunctionRequested with the Reader stored in the menu item's Tag, or explore
 * a line while offline and merge the devices found into the tree and the line's Readers list. The
 * Insert and Delete keys reuse the add menu and the delete handler.
 */
using CodersLab.Windows.Controls;
using RenvaRex.Classes;
using RenvaRex.Controls.Properties;
using RenvaRex.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenvaRex.Controls
{
    public partial class HardwareControl : UserControl, IHiTControl, RALLARIO.Winform.Translations.ITranslatable
    {
        #region Event Handlers

        /// <summary>
        /// Handles the 'Opening' event of the 'contextMenuStripHardware' control - context menu 'ADD' item is enabled/disabled here
        /// </summary>
        private void contextMenuStripHardware_Opening(object sender, CancelEventArgs e)
        {
            // An empty tree leaves nothing to add to or act on, so the else branch switches every
            // item off. Otherwise Nodes[0] is the root, and its children are lines.
            if (treeViewHardware.Nodes.Count > 0)
            {
                // The root node is never offered for deletion, so Delete stays off whenever the
                // root is part of the selection, even together with other nodes. Otherwise Delete
                // needs at least one selected node.
                if (treeViewHardware.SelectedNodes.Contains(treeViewHardware.Nodes[0]))
                {
                    deleteToolStripMenuItem.Enabled = false;
                }
                else
                {
                    if (treeViewHardware.SelectedNodes.Count > 0)
                    {
                        deleteToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        deleteToolStripMenuItem.Enabled = false;
                    }
                }
                // Adding is possible as soon as a tree exists, whatever is selected, including the
                // two items that add a line of either type.
                addToolStripMenuItem.Enabled = true;
                cONLANTCPIPCommunicationLineToolStripMenuItem.Enabled = true;
                cONUSBserialCommunicationLineToolStripMenuItem.Enabled = true;
                // Node-specific actions are offered only for a single selection. A multi-selection
                // or an empty selection falls to the else branch, which disables them all and
                // clears the reader references held in the item Tags.
                if (treeViewHardware.SelectedNodes.Count == 1)
                {
                    // A hardware address can be assigned to a line or a reader, but not to the
                    // root.
                    if (treeViewHardware.SelectedNodes[0].Tag is Reader || treeViewHardware.SelectedNodes[0].Tag is Line)
                    {
                        assignHWAddressToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        assignHWAddressToolStripMenuItem.Enabled = false;
                    }
                    // Door and output actions need a live connection. When offline, or when the
                    // node is not a reader, their items are disabled and their Tags cleared.
                    if (treeViewHardware.SelectedNodes[0].Tag is Reader && _online)
                    {
                        Reader reader = (Reader)treeViewHardware.SelectedNodes[0].Tag;
                        // A reader node's parent is its line node, so the parent's Tag is cast to
                        // Line to check whether the line itself is enabled.
                        Line line = (Line)treeViewHardware.SelectedNodes[0].Parent.Tag;

                        // Opening a door requires the line, the reader and the reader's
                        // system-reader license all to be true. For example, a disabled line greys
                        // the item out even for an enabled, licensed reader.
                        openDoorToolStripMenuItem.Enabled = line.Enabled && reader.Enabled && reader.LicenseSystemReader;
                        // The chosen reader is stored in the item's Tag.
                        // openDoorToolStripMenuItem_Click reads it back from there rather than
                        // from the tree selection.
                        openDoorToolStripMenuItem.Tag = reader;
                        // Beyond the door conditions, the reader must support configuring its
                        // second output and have an Output2Function other than None.
                        activate2ndOutputFunctionToolStripMenuItem.Enabled = line.Enabled && reader.Enabled && reader.LicenseSystemReader && reader.SupportsOutput2FunctionConfiguration && reader.Output2Function != JalvoNix.ELDARA.DeviceSetting.Output2Functions.None;
                        activate2ndOutputFunctionToolStripMenuItem.Tag = reader;
                        // Firmware upgrade needs only an online, single selected reader; its
                        // enabled state and license are not checked.
                        upgradeDeviceTFFWToolStripMenuItem1.Enabled = true;
                    }
                    else
                    {
                        openDoorToolStripMenuItem.Enabled = false;
                        openDoorToolStripMenuItem.Tag = null;
                        activate2ndOutputFunctionToolStripMenuItem.Enabled = false;
                        activate2ndOutputFunctionToolStripMenuItem.Tag = null;
                        upgradeDeviceTFFWToolStripMenuItem1.Enabled = false;
                    }
                    // Ping, IP assignment and default settings apply only to ConLan lines, while
                    // exploring applies to a line of either type.
                    if (treeViewHardware.SelectedNodes[0].Tag is Line)
                    {
                        if (((Line)treeViewHardware.SelectedNodes[0].Tag).LineType == Line.LineTypes.ConLan)
                        {
                            pingToolStripMenuItem.Enabled = true;
                            assignIPAddressToolStripMenuItem.Enabled = true;
                            defaultSettingToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            pingToolStripMenuItem.Enabled = false;
                            assignIPAddressToolStripMenuItem.Enabled = false;
                            defaultSettingToolStripMenuItem.Enabled = false;
                        }
                        // The log files folder is never offered for a line.
                        exploreCommunicationLineToolStripMenuItem.Enabled = true;
                        openFolderWithLogFilesToolStripMenuItem1.Enabled = false;
                    }
                    else if (treeViewHardware.SelectedNodes[0].Tag is Reader)
                    {
                        pingToolStripMenuItem.Enabled = false;
                        exploreCommunicationLineToolStripMenuItem.Enabled = false;
                        assignIPAddressToolStripMenuItem.Enabled = false;
                        // For a reader, default settings follow its LicenseSystemReader flag.
                        defaultSettingToolStripMenuItem.Enabled = (((Reader)treeViewHardware.SelectedNodes[0].Tag).LicenseSystemReader);
                        openFolderWithLogFilesToolStripMenuItem1.Enabled = false;
                    }
                    else
                    {
                        // Any other single node, such as the root, gets the log files folder and
                        // none of the line actions.
                        pingToolStripMenuItem.Enabled = false;
                        exploreCommunicationLineToolStripMenuItem.Enabled = false;
                        assignIPAddressToolStripMenuItem.Enabled = false;
                        defaultSettingToolStripMenuItem.Enabled = false;
                        openFolderWithLogFilesToolStripMenuItem1.Enabled = true;
                    }
                }
                else
                {
                    openDoorToolStripMenuItem.Enabled = false;
                    openDoorToolStripMenuItem.Tag = null;
                    activate2ndOutputFunctionToolStripMenuItem.Enabled = false;
                    activate2ndOutputFunctionToolStripMenuItem.Tag = null;
                    pingToolStripMenuItem.Enabled = false;
                    exploreCommunicationLineToolStripMenuItem.Enabled = false;
                    assignHWAddressToolStripMenuItem.Enabled = false;
                    assignIPAddressToolStripMenuItem.Enabled = false;
                    upgradeDeviceTFFWToolStripMenuItem1.Enabled = false;
                    defaultSettingToolStripMenuItem.Enabled = false;
                    openFolderWithLogFilesToolStripMenuItem1.Enabled = false;
                }
            }
            else
            {
                addToolStripMenuItem.Enabled = false;
                cONLANTCPIPCommunicationLineToolStripMenuItem.Enabled = false;
                cONUSBserialCommunicationLineToolStripMenuItem.Enabled = false;
                openDoorToolStripMenuItem.Enabled = false;
                openDoorToolStripMenuItem.Tag = null;
                activate2ndOutputFunctionToolStripMenuItem.Enabled = false;
                activate2ndOutputFunctionToolStripMenuItem.Tag = null;
                pingToolStripMenuItem.Enabled = false;
                exploreCommunicationLineToolStripMenuItem.Enabled = false;
                assignHWAddressToolStripMenuItem.Enabled = false;
                assignIPAddressToolStripMenuItem.Enabled = false;
                upgradeDeviceTFFWToolStripMenuItem1.Enabled = false;
                defaultSettingToolStripMenuItem.Enabled = false;
                openFolderWithLogFilesToolStripMenuItem1.Enabled = false;
            }
            // These items mirror states computed above. Telnet configuration follows Ping, so it
            // needs one selected ConLan line. The RS485 test and the line type change follow
            // Explore, so they need one selected line.
            configuretelnetTerminalToolStripMenuItem.Enabled = pingToolStripMenuItem.Enabled;
            testRS485ToolStripMenuItem.Enabled = exploreCommunicationLineToolStripMenuItem.Enabled;
            changeCommunicationLineTypeToolStripMenuItem.Enabled = exploreCommunicationLineToolStripMenuItem.Enabled;
            // Archive reading and connect-now options can only be changed while the system is not
            // online.
            enableReadingEventsArchiveToolStripMenuItem1.Enabled = !_online;
            disableReadingEventsArchiveToolStripMenuItem1.Enabled = !_online;
            connectNowToolStripMenuItem1.Enabled = !_online;
            doNotConnectNowToolStripMenuItem1.Enabled = !_online;
            // Called on every opening of the menu, after all item states are settled.
            RefreshHardwareStructureDescription();
        } //contextMenuStripHardware_Opening

        /// <summary>
        /// Handles the 'KeyDown' event of the 'treeViewHardware' control - INSERT/DELETE keys context menu function hot-keys
        /// </summary>
        private void treeViewHardware_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the bare key acts. With Shift, Ctrl or Alt held, Modifiers is not None and the
            // key is ignored.
            if (e.KeyCode == Keys.Insert && e.Modifiers == Keys.None)
            { // INSERT key - ADD action
                // With no tree there is nothing to attach hardware to, so Insert does nothing.
                if (treeViewHardware.Nodes.Count > 0)
                { // Hardware exists in hardware tree view
                    if (treeViewHardware.SelectedNodes.Count > 0)
                    { // A hardware module selected
                        TreeNode node = treeViewHardware.SelectedNodes[0];
                        // The node is brought into view before its Bounds are used to place the
                        // menu just below it.
                        if (!node.IsVisible)
                        { // Node is not visible in treeview - scroll node to bring it to the view
                            node.EnsureVisible();
                        }
                        // The add menu opens just under the node, at the node's left edge and at
                        // its top plus its height, in coordinates of the tree view that raised the
                        // key event.
                        contextMenuStripHardwareAdd.Show((Control)sender, node.Bounds.Left, node.Bounds.Top + node.Bounds.Height);
                        // Select only highlights an entry in the opened add menu, so the user can
                        // still pick another one.
                        if ((node.Tag is Line || node.Tag is Reader))
                        { // Reader or Line - add a reader
                            toolStripMenuItemAddGo.Select();
                        }
                        else
                        { // Root of reader connection - add a line
                            toolStripMenuItemAddConUsb.Select();
                        }
                    }
                    else
                    { // No hardware module is selected - select root node and show context menu
                        // The root is added to the selection, so the menu opens with a selected
                        // node, the same state the branch above works from.
                        treeViewHardware.SelectedNodes.Add(treeViewHardware.Nodes[0]);
                        treeViewHardware.Nodes[0].EnsureVisible();
                        contextMenuStripHardwareAdd.Show((Control)sender, treeViewHardware.Nodes[0].Bounds.Left, treeViewHardware.Nodes[0].Bounds.Top + treeViewHardware.Nodes[0].Bounds.Height);
                    }
                }
            } //INSERT
            else if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.None)
            { // DELETE key - DELETE action for selected hardware node
                // Delete is routed to HardwareDeleteClick, with this control as sender and new
                // empty event arguments.
                HardwareDeleteClick(this, new EventArgs());
            } //DELETE
        } //treeViewHardware_KeyDown

        /// <summary>
        /// Handles the 'Click' event of the 'btnTools' control - hardware tools
        /// </summary>
        private void ToolsClick(object sender, EventArgs e)
        {
            // The tools menu drops down below the clicked button, at horizontal offset 0 and
            // vertical offset equal to the button's height.
            contextMenuStripHardwareTools.Show((Control)sender, 0, ((Control)sender).Height);
        }//ToolsClick

        /// <summary>
        /// Handles the 'Click' event of the 'openDoorToolStripMenuItem' control - generates a OpenDoorRequested event for a hardware module which 'Tag' property is referencing the hardware module
        /// </summary>
        private void openDoorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The reader comes from the item's Tag, which the Opening handler sets only when the
            // door action is allowed. With a null Tag or no subscribers nothing is raised.
            // Otherwise the reader is passed as sender, with null event args.
            if (((ToolStripMenuItem)sender).Tag is Reader && OpenDoorRequested != null)
            {
                OpenDoorRequested((Reader)((ToolStripMenuItem)sender).Tag, null);
            }
        }//openDoorToolStripMenuItem

        /// <summary>
        /// Handles the 'Click' event of the 'activate2ndOutputFunctionToolStripMenuItem' control - generates an ActivateSecondOutputFunctionRequested event for a hardware module which 'Tag' property is referencing the hardware module
        /// </summary>
        private void activate2ndOutputFunctionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern as opening a door: the Reader stored in the Tag is raised as the sender
            // of ActivateSecondOutputFunctionRequested, with null event args.
            if (((ToolStripMenuItem)sender).Tag is Reader && ActivateSecondOutputFunctionRequested != null)
            {
                ActivateSecondOutputFunctionRequested((Reader)((ToolStripMenuItem)sender).Tag, null);
            }
        }//activate2ndOutputFunctionToolStripMenuItem

        /// <summary>
        /// Handles the 'Click' event of the 'pingToolStripMenuItem' control - pings an Ethernet communication port
        /// </summary>
        private void pingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Net.IPAddress ip = System.Net.IPAddress.None;
            // The selection is checked again here. For anything other than a single selected
            // ConLan line, the click does nothing.
            if (treeViewHardware.SelectedNodes.Count == 1 && treeViewHardware.SelectedNodes[0].Tag is Line && ((Line)treeViewHardware.SelectedNodes[0].Tag).LineType == Line.LineTypes.ConLan)
            {
                // The line's Address must parse as an IP address to be pinged. A host name or
                // malformed text instead produces a warning that shows the rejected value.
                if (System.Net.IPAddress.TryParse(((Line)treeViewHardware.SelectedNodes[0].Tag).Address, out ip))
                {
                    RALLARIO.Winform.Dialogs.PingDlg.Ping(ip, Resources.aps_hit);
                }
                else
                {
                    HiTMessageBox.Warning(string.Format(rsValueIsNotValidIPv4Address, ((Line)treeViewHardware.SelectedNodes[0].Tag).Address));
                }
            }
        } //pingToolStripMenuItem_Click

        /// <summary>
        /// Handles the 'Opening' event of the 'contextMenuStripHardwareTools' control - enables/disables their items
        /// </summary>
        private void contextMenuStripHardwareTools_Opening(object sender, CancelEventArgs e)
        {
            // Applies to the tools button's menu the same selection rules as the tree context
            // menu, but without the add, open-door and output items, and without requiring a
            // non-empty tree.
            if (treeViewHardware.SelectedNodes.Count == 1)
            {
                if (treeViewHardware.SelectedNodes[0].Tag is Reader || treeViewHardware.SelectedNodes[0].Tag is Line)
                {
                    assignHWAddressToolStripMenuItem1.Enabled = true;
                }
                else
                {
                    assignHWAddressToolStripMenuItem1.Enabled = false;
                }
                // Firmware upgrade is offered for a single selected reader only while online.
                upgradeDeviceTFFWToolStripMenuItem.Enabled = treeViewHardware.SelectedNodes[0].Tag is Reader && _online;
                if (treeViewHardware.SelectedNodes[0].Tag is Line)
                {
                    exploreCommunicationLineToolStripMenuItem1.Enabled = true;
                    // Within a line, ping and default settings need the ConLan type, while
                    // exploring is enabled for both types.
                    if (((Line)treeViewHardware.SelectedNodes[0].Tag).LineType == Line.LineTypes.ConLan)
                    {
                        pingToolStripMenuItem1.Enabled = true;
                        defaultSettingToolStripMenuItem1.Enabled = true;
                    }
                    else
                    {
                        pingToolStripMenuItem1.Enabled = false;
                        defaultSettingToolStripMenuItem1.Enabled = false;
                    }
                    openFolderWithLogFilesToolStripMenuItem.Enabled = false;
                }
                else if (treeViewHardware.SelectedNodes[0].Tag is Reader)
                {
                    pingToolStripMenuItem1.Enabled = false;
                    exploreCommunicationLineToolStripMenuItem1.Enabled = false;
                    // As in the tree menu, a reader's default settings follow its
                    // LicenseSystemReader flag.
                    defaultSettingToolStripMenuItem1.Enabled = (((Reader)treeViewHardware.SelectedNodes[0].Tag).LicenseSystemReader);
                    openFolderWithLogFilesToolStripMenuItem.Enabled = false;
                }
                else
                {
                    pingToolStripMenuItem1.Enabled = false;
                    exploreCommunicationLineToolStripMenuItem1.Enabled = false;
                    defaultSettingToolStripMenuItem1.Enabled = false;
                    // Any other single node, such as the root, gets only the log files folder.
                    openFolderWithLogFilesToolStripMenuItem.Enabled = true;
                }
            }
            else
            {
                pingToolStripMenuItem1.Enabled = false;
                exploreCommunicationLineToolStripMenuItem1.Enabled = false;
                assignIPAddressToolStripMenuItem1.Enabled = false;
                defaultSettingToolStripMenuItem1.Enabled = false;
                openFolderWithLogFilesToolStripMenuItem.Enabled = false;
            }
            // Derived items: telnet and IP assignment follow Ping, so both need one selected
            // ConLan line. The RS485 test and line type change follow Explore, so they need one
            // selected line.
            configuretelnetTerminalToolStripMenuItem1.Enabled = pingToolStripMenuItem1.Enabled;
            assignIPAddressToolStripMenuItem1.Enabled = pingToolStripMenuItem1.Enabled;
            testRS485ToolStripMenuItem1.Enabled = exploreCommunicationLineToolStripMenuItem1.Enabled;
            changeCommunicationLineTypeToolStripMenuItem1.Enabled = exploreCommunicationLineToolStripMenuItem1.Enabled;
            // As in the tree menu, archive and connect settings are editable only while offline.
            enableReadingEventsArchiveToolStripMenuItem.Enabled = !_online;
            disableReadingEventsArchiveToolStripMenuItem.Enabled = !_online;
            connectNowToolStripMenuItem.Enabled = !_online;
            doNotConnectNowToolStripMenuItem.Enabled = !_online;
        } //contextMenuStripHardwareTools_Opening


        /// <summary>
        /// Handles the 'Click' event of the 'configuretelnetTerminalToolStripMenuItem' control - opens a telnet terminal at port 9999
        /// </summary>
        private void configuretelnetTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Net.IPAddress ip = System.Net.IPAddress.Loopback;
            // Acts only on a single selected ConLan line; otherwise the click does nothing.
            if (treeViewHardware.SelectedNodes.Count == 1 && treeViewHardware.SelectedNodes[0].Tag is Line && ((Line)treeViewHardware.SelectedNodes[0].Tag).LineType == Line.LineTypes.ConLan)
            {
                // TryParse only validates the address here. The original Address text, not the
                // parsed value, is passed to the telnet dialog, together with the fixed port 9999
                // and the parent form as owner.
                if (System.Net.IPAddress.TryParse(((Line)treeViewHardware.SelectedNodes[0].Tag).Address, out ip))
                {
                    RALLARIO.Winform.Dialogs.TelnetClientDlg.Open(((Line)treeViewHardware.SelectedNodes[0].Tag).Address, 9999, this.ParentForm, Resources.aps_hit);
                }
                else
                {
                    HiTMessageBox.Warning(string.Format(rsValueIsNotValidIPv4Address, ((Line)treeViewHardware.SelectedNodes[0].Tag).Address));
                }
            }
        } //configuretelnetTerminalToolStripMenuItem_Click

        /// <summary>
        /// Handles the 'Click' event of the 'exploreCommunicationLineToolStripMenuItem' control - runs a line explorer for the selected communication line and adds/updates the readers found
        /// </summary>
        private void exploreCommunicationLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exploring needs exactly one selected line and is refused with a warning while
            // online, so the tree is changed only while disconnected.
            if (treeViewHardware.SelectedNodes.Count == 1 && treeViewHardware.SelectedNodes[0].Tag is Line)
            {
                if (_online)
                {
                    HiTMessageBox.Warning(rsCannotExploreCommunicationLineSystemIsConnected);
                }
                else
                {
                    try
                    {
                        // lineNode is captured now because the selection is later replaced with
                        // the newly added reader nodes.
                        TreeNode lineNode = treeViewHardware.SelectedNodes[0];
                        Line oldLine = (Line)treeViewHardware.SelectedNodes[0].Tag;
                        // The explorer works on a separate line object of another class, built
                        // from the tree's Line. ConLan lines pass the parsed IP text and the port;
                        // serial lines pass the matching COM port name.
                        JalvoNix.Home.BaseClasses.Line newLine = new JalvoNix.Home.BaseClasses.Line();

                        switch (oldLine.LineType)
                        {
                            case Line.LineTypes.ConLan:
                                newLine.Type = JalvoNix.Home.BaseClasses.Line.LineTypes.ConLan;
                                System.Net.IPAddress ip = System.Net.IPAddress.Loopback;
                                // An unparsable address stops here, before the explorer runs, so
                                // the tree is left untouched.
                                if (!System.Net.IPAddress.TryParse(oldLine.Address, out ip))
                                {
                                    HiTMessageBox.Warning(string.Format(rsValueIsNotValidIPv4Address, oldLine.Address));
                                    return;
                                }
                                // Param0 receives the string form of the parsed address, and
                                // Param1 the port number as text.
                                newLine.Param0 = ip.ToString();
                                newLine.Param1 = oldLine.Port.ToString();
                                break;
                            case Line.LineTypes.ConUSBserial:
                                newLine.Type = JalvoNix.Home.BaseClasses.Line.LineTypes.ConUSBserial;
                                // The configured port number is matched case-insensitively against
                                // the ports present on this machine. For example, Port 3 builds
                                // "COM3", which matches a listed "com3"; the listed spelling is
                                // what gets passed on.
                                List<string> portNames = JalvoNix.ELDARA.SerialLine.GetPortNames();
                                string portName = string.Empty;
                                foreach (string pn in portNames)
                                {
                                    if (string.Compare(pn, "COM" + oldLine.Port, true) == 0)
                                    {
                                        portName = pn;
                                        break;
                                    } //if
                                } //foreach serial port names
                                // If no port matched, portName is still empty, and the explore is
                                // cancelled with a warning.
                                if (portName != string.Empty)
                                {
                                    newLine.Param0 = portName;
                                }
                                else
                                {
                                    HiTMessageBox.Warning(rsSerialPortDoesNotExist);
                                    return;
                                }
                                break;
                        }
                        // Explore shows the explorer dialog owned by the main window and returns
                        // the devices found. An empty list adds nothing, but the address-count
                        // pass below still runs over the line's readers.
                        List<JalvoNix.ELDARA.Device> AperioDevices = RALLARIO.Winform.Dialogs.LineExplorerDlg.Explore(newLine, Resources.aps_hit, _applicationControls.MainWindow);
                        List<TreeNode> newNodes = new List<TreeNode>();
                        for (int i = 0; i < AperioDevices.Count; i++)
                        { // Goes through all the readers found on the communication line
                            bool match = false; // We assume the reader does not exist in the treeview already
                            // Each found device is matched to an existing reader of this line by
                            // HWAddress. Every child of a line node is cast to Reader.
                            for (int j = 0; j < lineNode.Nodes.Count; j++)
                            { // Goes through all the readers in the communication line
                                if (((Reader)lineNode.Nodes[j].Tag).HWAddress == AperioDevices[i].HWAddress)
                                {
                                    match = true;
                                    // A known address whose device info could not be read counts
                                    // as matched but keeps its stored data, so no duplicate node
                                    // is created.
                                    if (!AperioDevices[i].DeviceInfoIsRead)
                                    {
                                        break;
                                    }

                                    ((Reader)lineNode.Nodes[j].Tag).HardwareType = AperioDevices[i].DeviceInfo.HardwareType;
                                    ((Reader)lineNode.Nodes[j].Tag).HardwareSubType = AperioDevices[i].DeviceInfo.HardwareSubType;
                                    ((Reader)lineNode.Nodes[j].Tag).SerialNumber = AperioDevices[i].DeviceInfo.SerialNumber;
                                    ((Reader)lineNode.Nodes[j].Tag).FirmwareVersionMajor = AperioDevices[i].DeviceInfo.FirmwareVersion_Major;
                                    ((Reader)lineNode.Nodes[j].Tag).FirmwareVersionMinor = AperioDevices[i].DeviceInfo.FirmwareVersion_Minor;
                                    ((Reader)lineNode.Nodes[j].Tag).LicenseHiT = AperioDevices[i].DeviceInfo.LicenseHiT;
                                    ((Reader)lineNode.Nodes[j].Tag).LicenseMLC = AperioDevices[i].DeviceInfo.Licence_MLC;
                                    ((Reader)lineNode.Nodes[j].Tag).LicenseMLE = AperioDevices[i].DeviceInfo.Licence_MLE;
                                    ((Reader)lineNode.Nodes[j].Tag).LicenseHEA = AperioDevices[i].DeviceInfo.LicenseHEA;
                                    ((Reader)lineNode.Nodes[j].Tag).LicenseHTP = AperioDevices[i].DeviceInfo.LicenseHTP;
                                    ((Reader)lineNode.Nodes[j].Tag).LicenseSystemReader = AperioDevices[i].DeviceInfo.LicenseSystemReader;
                                    ((Reader)lineNode.Nodes[j].Tag).MaxIDCount = AperioDevices[i].DeviceInfo.MaxIDsCount;
                                    // Only a reader still carrying the placeholder name
                                    // rsNewReader is renamed after its hardware type; any other
                                    // name is kept.
                                    if (((Reader)lineNode.Nodes[j].Tag).Name == rsNewReader)
                                    {
                                        ((Reader)lineNode.Nodes[j].Tag).Name = ((Reader)lineNode.Nodes[j].Tag).HardwareTypeString();
                                    }
                                    break;
                                } //if
                            } //foreach reader
                            // A device with an address not yet in the line becomes a new Reader,
                            // node and permission entry.
                            if (!match)
                            {
                                Reader newAperioReader = new Reader();
                                newAperioReader.HWAddress = AperioDevices[i].HWAddress;
                                // Device info is copied only if it was read. Otherwise the reader
                                // gets just its address and the placeholder name, which a later
                                // explore can replace through the matching branch above.
                                if (AperioDevices[i].DeviceInfoIsRead)
                                {
                                    newAperioReader.HardwareType = AperioDevices[i].DeviceInfo.HardwareType;
                                    newAperioReader.HardwareSubType = AperioDevices[i].DeviceInfo.HardwareSubType;
                                    newAperioReader.SerialNumber = AperioDevices[i].DeviceInfo.SerialNumber;
                                    newAperioReader.FirmwareVersionMajor = AperioDevices[i].DeviceInfo.FirmwareVersion_Major;
                                    newAperioReader.FirmwareVersionMinor = AperioDevices[i].DeviceInfo.FirmwareVersion_Minor;
                                    newAperioReader.LicenseHiT = AperioDevices[i].DeviceInfo.LicenseHiT;
                                    newAperioReader.LicenseMLC = AperioDevices[i].DeviceInfo.Licence_MLC;
                                    newAperioReader.LicenseMLE = AperioDevices[i].DeviceInfo.Licence_MLE;
                                    newAperioReader.LicenseHEA = AperioDevices[i].DeviceInfo.LicenseHEA;
                                    newAperioReader.LicenseHTP = AperioDevices[i].DeviceInfo.LicenseHTP;
                                    newAperioReader.LicenseSystemReader = AperioDevices[i].DeviceInfo.LicenseSystemReader;
                                    newAperioReader.MaxIDCount = AperioDevices[i].DeviceInfo.MaxIDsCount;
                                    newAperioReader.Name = newAperioReader.HardwareTypeString();
                                }
                                else
                                {
                                    newAperioReader.Name = rsNewReader;
                                }
                                TreeNode newNode = new TreeNode(newAperioReader.TreeViewText);
                                newNode.Tag = newAperioReader;
                                // Nodes stay ordered by HWAddress: the new node goes before the
                                // first reader with a higher address. For example, with readers at
                                // 2, 5 and 9, a device at 7 is inserted at index 2 before 9, while
                                // a device at 12 falls through and is appended.
                                bool isInTreeView = false; // We assume the added reader should be added at the end of the list - hardware address may however require it to be inserted before an existing reader
                                foreach (TreeNode tn in lineNode.Nodes)
                                { // Go through nodes and check if we have hardware address greater than we are adding
                                    if (((Reader)tn.Tag).HWAddress > newAperioReader.HWAddress)
                                    {
                                        lineNode.Nodes.Insert(tn.Index, newNode);
                                        isInTreeView = true;
                                        break;
                                    }
                                } //foreach tree node
                                if (!isInTreeView)
                                { // Add the hardware to end of the list
                                    lineNode.Nodes.Add(newNode);
                                } //if not exists
                                // Once placed, the node gets its image, is remembered for
                                // selection, has its reader appended to the line's Readers list,
                                // and is scrolled into view.
                                RefreshNodeImageIndex(newNode);
                                newNodes.Add(newNode);
                                oldLine.Readers.Add(newAperioReader);
                                newNode.EnsureVisible();

                                // These subscriptions let later changes to the new reader's text,
                                // quick info, device info, registration use or address count reach
                                // this control's handlers.
                                newAperioReader.OnTreeViewTextChanged += new EventHandler(reader_OnTreeViewTextChanged);
                                newAperioReader.OnTreeViewQuickInfoChanged += new EventHandler(reader_OnTreeViewQuickInfoChanged);
                                newAperioReader.OnDeviceInfoRead += new EventHandler(reader_OnDeviceInfoRead);
                                newAperioReader.OnUseReaderForNewIDsRegistrationChanged += new EventHandler(reader_OnUseReaderForNewIDsRegistrationChanged);
                                newAperioReader.OnAddressCountChanged += new EventHandler(Reader_OnAddressCountChanged);

                                //Add new reader to permissions table of all users
                                foreach (User user in _applicationControls.Application.Users) user.Permissions.Add(new Permission(newAperioReader.Id, (byte)255));
                            }
                        } //foreach reader
                        // If readers were added, the line is expanded, and the selection is
                        // replaced by exactly the new nodes, scrolling to the first one.
                        if (newNodes.Count > 0)
                        {
                            lineNode.Expand();
                            treeViewHardware.SelectedNodes.Clear();
                            foreach (TreeNode tn in newNodes) treeViewHardware.SelectedNodes.Add(tn);
                            newNodes[0].EnsureVisible();
                        }
                        //Update Readers' information if needed
                        Dictionary<uint, int> boxSerialdevicesCount = new Dictionary<uint, int>();
                        //first, count the addresses of modules sharing a serial number
                        foreach (TreeNode tn in lineNode.Nodes)
                        {
                            // Only box and Aperio controller subtypes are counted, keyed by serial
                            // number. For example, three such readers with serial 1200 and one
                            // with serial 1300 give counts of 3 and 1.
                            if (JalvoNix.ELDARA.DeviceInfo.IsBox(((Reader)tn.Tag).HardwareSubType) || JalvoNix.ELDARA.DeviceInfo.IsAperioController(((Reader)tn.Tag).HardwareSubType))
                            {
                                if (boxSerialdevicesCount.ContainsKey(((Reader)tn.Tag).SerialNumber))
                                {
                                    boxSerialdevicesCount[((Reader)tn.Tag).SerialNumber]++;
                                }
                                else
                                {
                                    boxSerialdevicesCount.Add(((Reader)tn.Tag).SerialNumber, 1);
                                }
                            }
                        }
                        //then update devices to match the serial device count
                        foreach (TreeNode tn in lineNode.Nodes)
                        {
                            // Every reader of the line whose serial number was counted, whatever
                            // its own subtype, gets that count as AddressesCount, cast to byte.
                            // Reader_OnAddressCountChanged is detached around the assignment and
                            // attached again afterwards, so if the setter raises
                            // OnAddressCountChanged, this control's handler is not run for this
                            // update.
                            if (boxSerialdevicesCount.ContainsKey(((Reader)tn.Tag).SerialNumber))
                            {
                                ((Reader)tn.Tag).OnAddressCountChanged -= new EventHandler(Reader_OnAddressCountChanged);
                                ((Reader)tn.Tag).AddressesCount = (byte)boxSerialdevicesCount[((Reader)tn.Tag).SerialNumber];
                                ((Reader)tn.Tag).OnAddressCountChanged += new EventHandler(Reader_OnAddressCountChanged);
                            }
                        } //foreach reader
                    }
                    catch (Exception ex)
                    {
                        // Any exception during exploring or merging is shown in a message box.
                        // Nodes and readers added before the failure remain in place.
                        HiTMessageBox.Exception(ex);
                    } //try-catch
                } //if
            } //if
        } //exploreCommunicationLineToolStripMenuItem_Click

        /// <summary>
        /// Goes through communication lines' readers' collections to locate a reader
        /// </summary>
        public TreeNode FindParentNode(Reader reader)
        {
            // Requires a root node at Nodes[0]. Only its children (lines) and their children
            // (readers) are searched, with Tag compared by reference. The line node holding the
            // reader is returned, or null if no line holds it.
            foreach (TreeNode ln in treeViewHardware.Nodes[0].Nodes)
            {
                foreach (TreeNode rn in ln.Nodes)
                {
                    if (rn.Tag == reader) return ln;
                } //foreach rn
            } //foreach ln
            return null;
        } //FindParentNode
        #endregion Event Handlers
    } //HardwareControl
} //HiT.Controls
