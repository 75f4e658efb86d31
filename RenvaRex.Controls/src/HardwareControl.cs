/*
 * Keeps the hardware tree, the lines' reader lists and the user permissions in step, and turns
 * tree and menu actions into dialogs or into events for other code to handle. The tree has a root
 * node, then one node per communication line (Tag is a Line), then one node per reader on that
 * line (Tag is a Reader). Structural commands are refused while _online is set, and the line
 * commands first turn the selected Line into the communication library's line description. A timer
 * pass recomputes node texts, icons and duplicate-line flags; mouse hover shows per-node warnings.
 * The tffw method reads a file for the selected reader and raises firmware, card, configuration
 * and device-information requests in a fixed order, and _lastTFFWFolder remembers the folder it
 * last used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using JalvoNix.ELDARA;

using RenvaRex.Classes;
using RenvaRex.Dialogs;
using RenvaRex.Controls.Properties;

using RALLARIO.FirmwareTools;
using TF.SystemInfo;
using RALLARIO.Winform.Dialogs;
using RALLARIO.Winform.Translations;

using Line = RenvaRex.Classes.Line;

namespace RenvaRex.Controls
{
    public partial class HardwareControl : UserControl, IHiTControl, ITranslatable
    {
        /// <summary>
        /// Keeps every Reader that shares one module's SerialNumber on a line in step with that
        /// module's AddressesCount. A module with N addresses is held as N Reader entries with the
        /// same serial at consecutive HWAddress values. A larger count offers to add entries for
        /// the missing addresses, and a smaller one offers to delete the highest-addressed extras.
        /// Finally the new count is copied to every sibling. A rejected address range or a declined
        /// question still reaches that final copy, except when the range check returns early.
        /// </summary>
        private void Reader_OnAddressCountChanged(object sender, EventArgs e)
        {
            try
            {
                Reader reader = (Reader)sender;
                // A serial number of 0 gives no key to group siblings by, so nothing is
                // synchronized for such a reader.
                if (reader.SerialNumber == 0)
                {
                    return;
                }

                // The parent line node is needed both for its Line, whose Readers list gets
                // edited, and as the parent that new tree nodes go under.
                TreeNode rs485Node = FindParentNode(reader);
                if (rs485Node == null)
                {
                    throw new ArgumentException(rsCommunicationLineNotFound);
                }

                Line rs485 = (Line)rs485Node.Tag;

                List<Reader> previouslyAssignedReaders = new List<Reader>();
                List<byte> previouslyAssignedAddresses = new List<byte>();
                // The siblings are the readers with the sender's serial, plus every reader on the
                // line whose serial is 0. Their addresses are kept so that the growth step does
                // not add an entry for an address one of them already holds.
                foreach (Reader r in rs485.Readers)
                {
                    if (r.SerialNumber == ((Reader)sender).SerialNumber || r.SerialNumber == 0)
                    {
                        previouslyAssignedReaders.Add(r);
                        previouslyAssignedAddresses.Add(r.HWAddress);
                    }
                }

                // Sorting by address makes the shrink step drop the highest addresses. Example:
                // siblings at 5, 6, 7 and 8 with a new count of 2 leave 5 and 6, and 7 and 8 are
                // offered for removal.
                previouslyAssignedReaders = previouslyAssignedReaders.OrderBy(x => x.HWAddress).ToList();
                if (previouslyAssignedReaders.Count == 0)
                {
                    return;
                }

                if (previouslyAssignedReaders.Count < ((Reader)sender).AddressesCount)
                {
                    // The candidate bus addresses are 1 to 32: the loop runs i from 0 to 31 and
                    // adds i + 1.
                    List<byte> availableAddresses = new List<byte>();
                    for (byte i = 0; i < 32; i++)
                    {
                        availableAddresses.Add((byte)(i + 1));
                    }

                    // Addresses held by readers of other modules (a different, nonzero serial) are
                    // removed from the candidates. Addresses of siblings and of serial-0 readers
                    // stay available.
                    foreach (Reader r in rs485.Readers)
                    {
                        if (r.SerialNumber != reader.SerialNumber && r.SerialNumber != 0 && availableAddresses.Contains(r.HWAddress))
                        {
                            availableAddresses.Remove(r.HWAddress);
                        }
                    }

                    List<byte> newAddresses = new List<byte>();

                    // The module needs the block that starts at the sender's HWAddress and is
                    // AddressesCount long. Example: address 10 with count 3 needs 10, 11 and 12.
                    // If 11 already belongs to a sibling it is skipped. If 12 belongs to another
                    // module, or any address is above 32, the warning is shown and nothing is
                    // added.
                    for (byte i = 0; i < reader.AddressesCount; i++)
                    {
                        if (availableAddresses.Contains((byte)(i + reader.HWAddress)))
                        {
                            if (!previouslyAssignedAddresses.Contains((byte)(i + reader.HWAddress)))
                            {
                                newAddresses.Add((byte)(i + reader.HWAddress));
                            }
                        }
                        else
                        {
                            HiTMessageBox.Warning(rsAddressRangeError);
                            return;
                        }
                    }

                    // The question reports how many entries will be created. Yes is the default
                    // button here.
                    if (HiTMessageBox.Question(string.Format(rsXReadersCanBeAutomaticallyAddedToConfigurationDoYouWnatToContinue, newAddresses.Count), MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        rs485Node.Expand();
                        treeViewHardware.SelectedNodes.Clear();

                        // Each new entry copies the sender's identity, licence, firmware and
                        // strike settings, gets its own address, and starts disabled.
                        foreach (byte addr in newAddresses)
                        {
                            Reader r = new Reader();
                            r.HWAddress = addr;
                            r.HardwareType = reader.HardwareType;
                            r.HardwareSubType = reader.HardwareSubType;
                            r.SerialNumber = reader.SerialNumber;
                            r.Name = reader.Name;
                            r.LicenseMLE = reader.LicenseMLE;
                            r.LicenseMLC = reader.LicenseMLC;
                            r.FirmwareVersionMajor = reader.FirmwareVersionMajor;
                            r.FirmwareVersionMinor = reader.FirmwareVersionMinor;
                            r.StrikeControlType = reader.StrikeControlType;
                            r.StrikeTime = reader.StrikeTime;
                            r.Enabled = false;
                            // Every user of the application receives a Permission entry for the
                            // new reader's Id.
                            foreach (User user in _applicationControls.Application.Users)
                            {
                                user.Permissions.Add(new Permission(r.Id, 0xff));
                            }

                            TreeNode rsNode = new TreeNode(r.TreeViewText);
                            rsNode.Tag = r;

                            // The node goes in before the first child with a higher address, so
                            // the children stay ordered by address. Example: with children at 3
                            // and 7, a new node for 5 lands before 7. If no child is higher, the
                            // node is appended.
                            bool inserted = false;
                            foreach (TreeNode tn in rs485Node.Nodes)
                            {
                                if (((Reader)tn.Tag).HWAddress > r.HWAddress)
                                {
                                    rs485Node.Nodes.Insert(tn.Index, rsNode);
                                    inserted = true;
                                    break;
                                }
                            }
                            if (!inserted)
                            {
                                rs485Node.Nodes.Add(rsNode);
                            }

                            RefreshNodeImageIndex(rsNode);
                            treeViewHardware.SelectedNodes.Add(rsNode);
                            // The new reader is wired to the same handlers as existing readers, so
                            // its text changes, device info and later count changes also reach
                            // this control, including this method.
                            rs485.Readers.Add(r);
                            rsNode.EnsureVisible();
                            r.OnTreeViewTextChanged += new EventHandler(reader_OnTreeViewTextChanged);
                            r.OnTreeViewQuickInfoChanged += new EventHandler(reader_OnTreeViewQuickInfoChanged);
                            r.OnDeviceInfoRead += new EventHandler(reader_OnDeviceInfoRead);
                            r.OnUseReaderForNewIDsRegistrationChanged += new EventHandler(reader_OnUseReaderForNewIDsRegistrationChanged);
                            r.OnAddressCountChanged += new EventHandler(Reader_OnAddressCountChanged);
                        }

                        // The new entries exist only in the configuration at this point, and this
                        // message tells the user what to do next.
                        HiTMessageBox.Information(rsConfigurationWasChangedProgramTheSystemDisableTheDoNotConnectNowFlag);
                    }
                }
                else if (previouslyAssignedReaders.Count > ((Reader)sender).AddressesCount)
                {
                    // The last entry of the address-sorted list is removed until the count fits.
                    // Inserting at index 0 keeps removedReaders in ascending address order for the
                    // message.
                    List<Reader> removedReaders = new List<Reader>();
                    while (previouslyAssignedReaders.Count > ((Reader)sender).AddressesCount)
                    {
                        removedReaders.Insert(0, previouslyAssignedReaders[previouslyAssignedReaders.Count - 1]);
                        previouslyAssignedReaders.RemoveAt(previouslyAssignedReaders.Count - 1);
                    }

                    // Each module gets its own tab-indented line, with a comma between entries and
                    // a period after the last one.
                    string msg = rsFollowingModulesShouldBeRemoved;
                    for (int i = 0; i < removedReaders.Count; i++)
                    {
                        msg += i == 0 ? Environment.NewLine + "\t- " + removedReaders[i].ComboBoxString : "," + Environment.NewLine + "\t- " + removedReaders[i].ComboBoxString;
                    }
                    msg += ".";

                    // No is the default button because Yes deletes readers.
                    if (HiTMessageBox.Question(msg, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Every line node is scanned, and readers are matched by reference against
                        // removedReaders. The matching child nodes are gathered first and removed
                        // afterwards, because removing from tn.Nodes while enumerating it would
                        // break the enumeration.
                        foreach (TreeNode tn in treeViewHardware.Nodes[0].Nodes)
                        {
                            List<TreeNode> treeNodesToRemove = new List<TreeNode>();
                            foreach (TreeNode tn2 in tn.Nodes)
                            {
                                if (removedReaders.Contains((Reader)tn2.Tag))
                                {
                                    treeNodesToRemove.Add(tn2);
                                }
                            }

                            // For each removed reader the handlers are detached, the reader leaves
                            // its Line's list, ReaderDeleted is raised with the reader as sender,
                            // and the reader is recorded in DeletedReaders before its node goes.
                            // Detaching with a new EventHandler works because delegates compare by
                            // target and method.
                            foreach (TreeNode tn2 in treeNodesToRemove)
                            {
                                ((Reader)tn2.Tag).OnTreeViewTextChanged -= new EventHandler(reader_OnTreeViewTextChanged);
                                ((Reader)tn2.Tag).OnTreeViewQuickInfoChanged -= new EventHandler(reader_OnTreeViewQuickInfoChanged);
                                ((Reader)tn2.Tag).OnDeviceInfoRead -= new EventHandler(reader_OnDeviceInfoRead);
                                ((Reader)tn2.Tag).OnUseReaderForNewIDsRegistrationChanged -= new EventHandler(reader_OnUseReaderForNewIDsRegistrationChanged);
                                ((Reader)tn2.Tag).OnAddressCountChanged -= new EventHandler(Reader_OnAddressCountChanged);

                                ((Line)tn.Tag).Readers.Remove((Reader)tn2.Tag);
                                if (ReaderDeleted != null)
                                {
                                    ReaderDeleted((Reader)tn2.Tag, null);
                                }

                                _applicationControls.Application.DeletedReaders.Add((Reader)tn2.Tag);
                                tn.Nodes.Remove(tn2);
                            }
                        }
                    }
                }

                // Copies the count to every sibling, the sender included. The handler is detached
                // around the assignment, so that if the AddressesCount setter raises
                // OnAddressCountChanged, this method is not re-entered once per sibling.
                foreach (Reader r in rs485.Readers)
                {
                    if (r.SerialNumber == reader.SerialNumber)
                    {
                        r.OnAddressCountChanged -= new EventHandler(Reader_OnAddressCountChanged);
                        r.AddressesCount = ((Reader)sender).AddressesCount;
                        r.OnAddressCountChanged += new EventHandler(Reader_OnAddressCountChanged);
                    }
                }

                RefreshHardwareStructureDescription();
            }
            catch (Exception ex)
            {
                // Any failure, including a missing parent line node, ends up in an exception
                // message box instead of escaping the event handler.
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// Opens the line test dialog for exactly one selected line node. It refuses while online,
        /// and first converts the Line into the communication library's line description.
        /// </summary>
        private void testRS485ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (treeViewHardware.SelectedNodes.Count == 1 && treeViewHardware.SelectedNodes[0].Tag is Line)
            {
                if (_online)
                {
                    HiTMessageBox.Warning(rsCannotTestCommunicationLineSystemIsConnected);
                    return;
                }

                try
                {
                    Line rs485 = (Line)treeViewHardware.SelectedNodes[0].Tag;

                    JalvoNix.Home.BaseClasses.Line line = new JalvoNix.Home.BaseClasses.Line();

                    switch (rs485.LineType)
                    {
                        // A network line needs an Address that parses as an IP address. The parsed
                        // value's string form goes into Param0 and the port number into Param1.
                        case Classes.Line.LineTypes.NetworkLine:
                            line.Type = JalvoNix.Home.BaseClasses.Line.LineTypes.NetworkLine;

                            IPAddress parsedIPAddress;
                            if (!IPAddress.TryParse(rs485.Address, out parsedIPAddress))
                            {
                                HiTMessageBox.Warning(string.Format(rsValueIsNotValidIPv4Address, rs485.Address));
                                return;
                            }

                            line.Param0 = parsedIPAddress.ToString();
                            line.Param1 = rs485.Port.ToString();
                            break;
                        // For a serial line, Port n is looked up as "COMn" among the system's port
                        // names, ignoring case, and the name as the system spells it goes into
                        // Param0. Example: Port 3 matches "COM3". With no match, a warning is
                        // shown and no dialog opens.
                        case Classes.Line.LineTypes.SerialLine:
                            line.Type = JalvoNix.Home.BaseClasses.Line.LineTypes.SerialLine;

                            List<string> portNames = SerialLine.GetPortNames();
                            string portName = string.Empty;
                            foreach (string pn in portNames)
                            {
                                if (string.Compare(pn, "COM" + rs485.Port.ToString(), true) == 0)
                                {
                                    portName = pn;
                                    break;
                                }
                            }
                            if (portName != string.Empty)
                            {
                                line.Param0 = portName;
                                break;
                            }

                            HiTMessageBox.Warning(rsSerialPortDoesNotExist);
                            return;
                    }

                    TestRS485LineDlg.Show(line, Resources.aps_hit);
                }
                catch (Exception ex)
                {
                    HiTMessageBox.Exception(ex);
                }
            }
        }

        /// <summary>
        /// Starts the hardware-address dialog from either a selected line node or a selected reader
        /// node. For a reader, its current address and its hex serial (only when the serial is
        /// above 0) are passed in, and its parent node supplies the Line.
        /// </summary>
        private void assignHWAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewHardware.SelectedNodes.Count == 1)
            {
                if (_online)
                {
                    HiTMessageBox.Warning(rsCannotAssignHWAddressSystemIsConnected);
                    return;
                }

                Line rs485 = null;
                Reader reader = null;
                Dictionary<byte, string> existingReaders = new Dictionary<byte, string>();
                string readerSN = string.Empty;
                byte readerHWAddress = 0;
                // Any other selected node, such as the root, leaves without doing anything.
                if (treeViewHardware.SelectedNodes[0].Tag is Line)
                {
                    rs485 = (Line)treeViewHardware.SelectedNodes[0].Tag;
                }
                else if (treeViewHardware.SelectedNodes[0].Tag is Reader)
                {
                    reader = (Reader)treeViewHardware.SelectedNodes[0].Tag;
                    if (reader.SerialNumber > 0)
                    {
                        readerSN = reader.SerialNumberHex;
                    }

                    readerHWAddress = reader.HWAddress;

                    rs485 = (Line)treeViewHardware.SelectedNodes[0].Parent.Tag;
                }
                else
                {
                    return;
                }

                // The dictionary maps the address of every other reader on the line to its tree
                // text. When a line is selected, reader is null, so all of the line's readers are
                // included.
                foreach (Reader rd in rs485.Readers)
                {
                    if (rd != reader)
                    {
                        existingReaders.Add(rd.HWAddress, rd.TreeViewText);
                    }
                }

                // The communication line is built exactly as for the line test, with the same
                // serial-port lookup and IP-address check.
                JalvoNix.Home.BaseClasses.Line strCommunicationLine = new JalvoNix.Home.BaseClasses.Line();

                switch (rs485.LineType)
                {
                    case Classes.Line.LineTypes.SerialLine:
                        strCommunicationLine.Type = JalvoNix.Home.BaseClasses.Line.LineTypes.SerialLine;

                        List<string> portNames = SerialLine.GetPortNames();
                        string portName = string.Empty;
                        foreach (string pn in portNames)
                        {
                            if (string.Compare(pn, "COM" + rs485.Port.ToString(), true) == 0)
                            {
                                portName = pn;
                                break;
                            }
                        }
                        if (portName != string.Empty)
                        {
                            strCommunicationLine.Param0 = portName;
                            break;
                        }

                        HiTMessageBox.Warning(rsSerialPortDoesNotExist);
                        return;
                    case Classes.Line.LineTypes.NetworkLine:
                        strCommunicationLine.Type = JalvoNix.Home.BaseClasses.Line.LineTypes.NetworkLine;

                        IPAddress parsedIPAddress;
                        if (!IPAddress.TryParse(rs485.Address, out parsedIPAddress))
                        {
                            HiTMessageBox.Warning(string.Format(rsValueIsNotValidIPv4Address, rs485.Address));
                            return;
                        }

                        strCommunicationLine.Param0 = parsedIPAddress.ToString();
                        strCommunicationLine.Param1 = rs485.Port.ToString();
                        break;
                }

                RALLARIO.Winform.Dialogs.SetHWAddressDlg.Set(strCommunicationLine, readerSN, readerHWAddress, existingReaders, Resources.aps_hit);
            }
        }

        /// <summary>
        /// Administrator rights are checked before anything else, so a user without them gets the
        /// warning even if the selection would not qualify.
        /// </summary>
        private void assignIPAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!SystemInfo.IsAdministrator())
            {
                HiTMessageBox.Warning(rsAdminPrivilegeRequired);
                return;
            }

            if (treeViewHardware.SelectedNodes.Count == 1 && treeViewHardware.SelectedNodes[0].Tag is Line)
            {
                Line rs485 = (Line)treeViewHardware.SelectedNodes[0].Tag;
                // The dialog is used only for network lines. IPAddress.None is taken as no address
                // chosen and leaves the line unchanged. Otherwise the node text and the
                // network-line editor are refreshed with the new address.
                if (rs485.LineType == Classes.Line.LineTypes.NetworkLine)
                {
                    IPAddress ip = AssignIPAddressDlg.Assign();
                    if (ip != IPAddress.None)
                    {
                        rs485.Address = ip.ToString();
                        treeViewHardware.SelectedNodes[0].Text = rs485.TreeViewText;
                        _networkLineControl.Line = rs485;
                    }
                }
            }
        }

        /// <summary>
        /// Switches the single selected line between network and serial after a question whose
        /// default button is No. The two format arguments are swapped so the text names the current
        /// type first and the target type second.
        /// </summary>
        private void changeCommunicationLineTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewHardware.SelectedNodes.Count == 1 && treeViewHardware.SelectedNodes[0].Tag is Line)
            {
                if (_online)
                {
                    HiTMessageBox.Warning(rsHardwareStructureCannotBeChangedWhileSystemIsOnline);
                    return;
                }

                Line rs485 = (Line)treeViewHardware.SelectedNodes[0].Tag;
                if (HiTMessageBox.Question(rs485.LineType == Classes.Line.LineTypes.NetworkLine ?
                    string.Format(rsReallyChangeCommunicationLineTypeQuestion, rs485.TreeViewText, rsTCPIPCommunicationLine, rsSerialCommunicationLine) :
                    string.Format(rsReallyChangeCommunicationLineTypeQuestion, rs485.TreeViewText, rsSerialCommunicationLine, rsTCPIPCommunicationLine)
                    , MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Going from network to serial resets Port to 0. Going from serial to network
                    // sets a fixed default port and address. The selection handler is then run
                    // again, as if the selection had changed.
                    if (rs485.LineType == Classes.Line.LineTypes.NetworkLine)
                    {
                        rs485.LineType = Classes.Line.LineTypes.SerialLine;
                        rs485.Port = 0;
                    }
                    else
                    {
                        rs485.LineType = Classes.Line.LineTypes.NetworkLine;
                        rs485.Port = 10001;
                        rs485.Address = "192.168.1.253";
                    }

                    treeViewHardware_SelectionsChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Runs one pass per start, because the timer stops itself first. The pass visits each line
        /// node and its reader nodes, brings node texts in line with TreeViewText and refreshes the
        /// icons. Sorting and HardwareDescriptionChanged happen only when at least one text
        /// actually changed.
        /// </summary>
        private void timerTreeViewHardwareTextChanged_Tick(object sender, EventArgs e)
        {
            timerTreeViewHardwareTextChanged.Stop();
            bool change = false;
            if (treeViewHardware.Nodes.Count > 0)
            {
                foreach (TreeNode treeNode0 in treeViewHardware.Nodes[0].Nodes)
                {
                    ((Line)treeNode0.Tag).DuplicateConfiguration = FindDuplicateConfiguration(treeNode0);
                    if (treeNode0.Text != ((Line)treeNode0.Tag).TreeViewText)
                    {
                        treeNode0.Text = ((Line)treeNode0.Tag).TreeViewText;
                        change = true;
                    }

                    RefreshNodeImageIndex(treeNode0);
                    foreach (TreeNode treeNode1 in treeNode0.Nodes)
                    {
                        if (treeNode1.Text != ((Reader)treeNode1.Tag).TreeViewText)
                        {
                            treeNode1.Text = ((Reader)treeNode1.Tag).TreeViewText;
                            // When exactly one reader node is selected, labelModuleSetting gets
                            // the Name of the reader whose text just changed.
                            if (treeViewHardware.SelectedNodes.Count == 1 && treeViewHardware.SelectedNodes[0].Tag is Reader)
                            {
                                labelModuleSetting.Text = ((Reader)treeNode1.Tag).Name;
                            }
                            change = true;
                        }

                        RefreshNodeImageIndex(treeNode1);
                    }
                }
            }

            if (change)
            {
                // Sorting can move nodes, so the first selected node is scrolled back into view.
                treeViewHardware.Sort();
                if (treeViewHardware.SelectedNodes.Count > 0)
                {
                    treeViewHardware.SelectedNodes[0].EnsureVisible();
                }

                if (HardwareDescriptionChanged != null)
                {
                    HardwareDescriptionChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Builds the hover text for the node under the cursor. For a line, the problems found are
        /// added after " - " and joined with ", ". Example: a disabled line that duplicates another
        /// reads "text - not used, multiple use…". For a reader, its own disabled state is reported
        /// before its parent line's disabled state. The panel is shown only when some problem is
        /// listed.
        /// </summary>
        private void treeViewHardware_MouseMove(object sender, MouseEventArgs e)
        {
            string warning = string.Empty;
            bool hideWarning = true;
            TreeNode node = treeViewHardware.GetNodeAt(e.X, e.Y);
            if (node != null)
            {
                if (node.Tag != null)
                {
                    if (node.Tag is Line)
                    {
                        List<string> warnings = new List<string>();

                        Line rs485 = (Line)node.Tag;
                        if (!rs485.Enabled)
                        {
                            warnings.Add(rsNotUsed);
                        }

                        if (!rs485.Valid)
                        {
                            warnings.Add(rsInvalidConfiguration);
                        }

                        if (rs485.DuplicateConfiguration)
                        {
                            warnings.Add(rsMultipleUseOfTheSameCommunicationLine);
                        }

                        warning = rs485.TreeViewText;
                        if (warnings.Count > 0)
                        {
                            for (int i = 0; i < warnings.Count; i++)
                            {
                                warning = i == 0 ? warning + " - " + warnings[i] : warning + ", " + warnings[i];
                            }

                            hideWarning = false;
                        }
                    }
                    else if (node.Tag is Reader)
                    {
                        Reader rdr = (Reader)node.Tag;
                        warning = rdr.TreeViewText;
                        if (!rdr.Enabled)
                        {
                            warning = warning + " - " + rsNotUsed;
                            hideWarning = false;
                        }
                        else if (!((Line)node.Parent.Tag).Enabled)
                        {
                            warning = warning + " - " + rsCommunicationLineIsNotUsed;
                            hideWarning = false;
                        }
                    }
                }
            }

            // The label and panel are updated only when the text differs, which avoids redundant
            // updates on every mouse move over the same node.
            if (labelHardwareWarning.Text != warning)
            {
                if (hideWarning)
                {
                    labelHardwareWarning.Text = string.Empty;
                    panelHardwareWarning.Visible = false;
                }
                else
                {
                    panelHardwareWarning.Visible = true;
                    labelHardwareWarning.Text = warning;
                }
            }
        }

        /// <summary>
        /// Returns true when any other line node's Line has equal settings according to
        /// SettingEquals. The comparison skips the given node by reference, and an empty tree gives
        /// false.
        /// </summary>
        private bool FindDuplicateConfiguration(TreeNode lineNode)
        {
            Line line = (Line)lineNode.Tag;

            if (treeViewHardware.Nodes.Count > 0)
            {
                foreach (TreeNode treeNode0 in treeViewHardware.Nodes[0].Nodes)
                {
                    if (treeNode0 != lineNode)
                    {
                        if (line.SettingEquals((Line)treeNode0.Tag))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Depth-first search from parentNode for the node whose Tag is obj by reference. On the
        /// first match the selection is replaced with that node and the node is scrolled into view,
        /// and true stops the search.
        /// </summary>
        private bool SelectObjectNode(TreeNode parentNode, object obj)
        {
            if (parentNode.Tag == obj)
            {
                treeViewHardware.SelectedNodes.Clear();
                treeViewHardware.SelectedNodes.Add(parentNode);
                parentNode.EnsureVisible();
                return true;
            }

            foreach (TreeNode tn in parentNode.Nodes)
            {
                if (SelectObjectNode(tn, obj))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A null object selects the root node. If a non-null object is not found, the selection
        /// stays as it was, and an empty tree changes nothing.
        /// </summary>
        public void SelectObjectNode(object obj)
        {
            if (obj == null)
            {
                if (treeViewHardware.Nodes.Count > 0)
                {
                    treeViewHardware.SelectedNodes.Clear();
                    treeViewHardware.SelectedNodes.Add(treeViewHardware.Nodes[0]);
                    treeViewHardware.Nodes[0].EnsureVisible();
                }
            }
            else
            {
                if (treeViewHardware.Nodes.Count > 0)
                {
                    SelectObjectNode(treeViewHardware.Nodes[0], obj);
                }
            }
        }

        /// <summary>
        /// Only the panel is hidden here, and the label keeps its last text.
        /// </summary>
        private void treeViewHardware_MouseLeave(object sender, EventArgs e)
        {
            panelHardwareWarning.Visible = false;
        }

        /// <summary>
        /// Reads a .tffw file for the first selected reader and passes its parts on as requests. If
        /// the file's serial matches the reader's, it raises in this order: firmware upload when
        /// data is present, the plus card at position 0, the minus card at position 1, the
        /// configuration commands, and then a device-information read. Each request is raised only
        /// when it has a subscriber, because this method does no device communication itself.
        /// </summary>
        private void tffw()
        {
            OpenFileDialog saveFileDlg = new OpenFileDialog();
            saveFileDlg.CheckFileExists = true;
            saveFileDlg.CheckPathExists = true;
            saveFileDlg.Filter = DiaText.TFFWFilesFilter + "|*.tffw";

            // The first use starts on the desktop, and later uses start in the folder of the last
            // chosen file.
            if (_lastTFFWFolder == string.Empty)
            {
                saveFileDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            else
            {
                saveFileDlg.InitialDirectory = _lastTFFWFolder;
            }

            Reader rd = null;
            if (treeViewHardware.SelectedNodes.Count > 0 && treeViewHardware.SelectedNodes[0].Tag is Reader)
            {
                rd = (Reader)treeViewHardware.SelectedNodes[0].Tag;
            }

            // Without a selected reader the method returns before any dialog is shown.
            if (rd == null)
            {
                return;
            }

            // The file name is proposed from the reader's TFFWFileName inside the initial folder.
            saveFileDlg.FileName = saveFileDlg.InitialDirectory + Path.DirectorySeparatorChar + rd.TFFWFileName;

            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The folder is remembered as soon as a file is chosen, even if the file is
                    // then rejected.
                    _lastTFFWFolder = Path.GetDirectoryName(saveFileDlg.FileName);

                    XmlDocument doc = new XmlDocument();
                    doc.Load(saveFileDlg.FileName);
                    TFFWFile tffw = new TFFWFile();
                    tffw.Doc = doc;

                    // A serial mismatch stops the method before any request is raised.
                    if (rd.SerialNumber != tffw.SerialNumber.Value)
                    {
                        HiTMessageBox.Warning(rsUpgradeFileIsNotValidForConnectedDevice);
                        return;
                    }

                    if (tffw.FirmwareData.Length > 0)
                    {
                        if (UploadFirmwareRequested != null)
                        {
                            UploadFirmwareRequested(rd, tffw.FirmwareData);
                        }
                    }

                    CardRecord plusCard = null;
                    CardRecord minusCard = null;

                    // A card value of 0 means no card, so no record is built for it. BitConverter
                    // gives the value's bytes in the platform's byte order.
                    if (tffw.PlusCard > 0)
                    {
                        plusCard = new CardRecord();
                        plusCard.CardId = BitConverter.GetBytes(tffw.PlusCard);
                        plusCard.Position = 0;
                    }

                    if (tffw.MinusCard > 0)
                    {
                        minusCard = new CardRecord();
                        minusCard.CardId = BitConverter.GetBytes(tffw.MinusCard);
                        minusCard.Position = 1;
                    }

                    if (WriteCardRequested != null)
                    {
                        if (plusCard != null)
                        {
                            WriteCardRequested(rd, plusCard);
                        }
                        if (minusCard != null)
                        {
                            WriteCardRequested(rd, minusCard);
                        }
                    }

                    if (WriteConfigurationRequested != null)
                    {
                        WriteConfigurationRequested(rd, tffw.ConfigurationCommands);
                    }

                    if (ReadDeviceInformationRequested != null)
                    {
                        ReadDeviceInformationRequested(rd, null);
                    }
                }
                catch (Exception ex)
                {
                    HiTMessageBox.Exception(ex);
                }
            }
        }

        private void upgradeDeviceTFFWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tffw();
        }

        private void upgradeDeviceTFFWToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            tffw();
        }

        /// <summary>
        /// The log folder is created if it is missing, so that Process.Start has a directory to
        /// open in the shell.
        /// </summary>
        private void OpenFolderWithLogFiles()
        {
            try
            {
                if (!Directory.Exists(Classes.Communication.LogFilesDir))
                {
                    Directory.CreateDirectory(Classes.Communication.LogFilesDir);
                }
                Process.Start(Classes.Communication.LogFilesDir);
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        private void openFolderWithLogFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFolderWithLogFiles();
        }

        private void openFolderWithLogFilesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OpenFolderWithLogFiles();
        }

        /// <summary>
        /// Clipboard.SetText throws on an empty string, and that exception is shown in a message
        /// box.
        /// </summary>
        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Clipboard.SetText(labelSelectedModuleInfo.Text);
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// The context menu opens only while one of the two reader editors is visible.
        /// </summary>
        private void contextMenuStripReaderDescription_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !_readerControl.Visible && !_advancedReaderControl.Visible;
        }

        private void checkBoxAutomaticallyAdjustClockForSummertime_CheckedChanged(object sender, EventArgs e)
        {
            _applicationControls.Application.AutoAdjustClockForSummerTime = checkBoxAutomaticallyAdjustClockForSummertime.Checked;
        }

        /// <summary>
        /// Sets ReadEventsArchive on a reader node, or recurses through the children of a line node
        /// or of the root node, whose Tag is the BindingList of lines. Nodes with any other Tag are
        /// ignored. The editor currently showing the reader is given the reader again after the
        /// change.
        /// </summary>
        private void EnableReadingEventsArchive(TreeNode treeNode, bool enable)
        {
            if (treeNode.Tag is Reader)
            {
                Reader reader = (Reader)treeNode.Tag;
                reader.ReadEventsArchive = enable;
                if (_advancedReaderControl.Reader == reader)
                {
                    _advancedReaderControl.Reader = reader;
                }
                else if (_readerControl.Reader == reader)
                {
                    _readerControl.Reader = reader;
                }
            }
            else if (treeNode.Tag is Line || treeNode.Tag is BindingList<Line>)
            {
                foreach (TreeNode reader in treeNode.Nodes)
                {
                    EnableReadingEventsArchive(reader, enable);
                }
            }
        }

        /// <summary>
        /// Asks first, with No as the default button, and then applies the value to each selected
        /// node. Selecting the root covers every reader on every line. A reader selected together
        /// with its line is set twice, to the same value.
        /// </summary>
        private void EnableReadingEventsArchive(bool enable)
        {
            try
            {
                DialogResult answ = DialogResult.None;
                if (enable)
                {
                    answ = HiTMessageBox.Question(rsReallyEnableReadingEventsArchive, MessageBoxDefaultButton.Button2);
                }
                else
                {
                    answ = HiTMessageBox.Question(rsReallyDisableReadingEventsArchive, MessageBoxDefaultButton.Button2);
                }

                if (answ == DialogResult.Yes)
                {
                    foreach (TreeNode treeNode in treeViewHardware.SelectedNodes)
                    {
                        EnableReadingEventsArchive(treeNode, enable);
                    }
                }
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }
    }
}
