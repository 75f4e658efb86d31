/*
 * Builds and maintains the hardware page: a tree with this computer at the root, communication
 * lines below it and readers below each line. Each line or reader node carries its object in Tag.
 * Selecting a single node shows the matching setting control in panelSelectedModuleSetting and
 * hides the others. Adding or deleting lines and readers edits both _lines and the tree, refreshes
 * the icons and the count label, and raises HardwareDescriptionChanged; all such edits are refused
 * while _online is set. Reader events may arrive on another thread, so they are posted back with
 * BeginInvoke, and text changes are coalesced through a restarting timer.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;

namespace RenvaRex.Controls
{
    public partial class HardwareControl
    {
        // Image indexes of imageListHardwareIcons.
        private const int ImageComputer = 0, ImageNetworkLine = 1, ImageSerialLine = 5, ImageReader = 9;

        private readonly HiTApplicationControls _applicationControls;
        private readonly Button _topButton = new Button();
        private readonly ReaderControl _readerControl;
        private readonly AdvancedReaderControl _advancedReaderControl;
        private readonly NetworkLineControl _networkLineControl;
        private readonly SerialLineControl _serialLineControl;
        /// <summary>
        /// Kept in step with the tree: each Line here has one node under the root, and each of its
        /// Readers has one child node under that line node.
        /// </summary>
        private BindingList<Line> _lines = new BindingList<Line>();
        /// <summary>
        /// Set only by CommunicationStatusChanged; while it is true, adding and deleting hardware
        /// is refused.
        /// </summary>
        private bool _online;
        private string _lastConfigurationFile = string.Empty;
        private string _lastTFFWFolder = string.Empty;

        public event ReaderRequestEventHandler OpenDoorRequested;
        public event ReaderRequestEventHandler ActivateSecondOutputFunctionRequested;
        public event ReaderRequestEventHandler UploadFirmwareRequested;
        public event ReaderRequestEventHandler WriteCardRequested;
        public event ReaderRequestEventHandler WriteConfigurationRequested;
        public event ReaderRequestEventHandler ReadDeviceInformationRequested;
        public event ReaderRequestEventHandler ReaderDeleted;
        public event EventHandler HardwareDescriptionChanged;
        public event DisplayControlRequiredEventHandler OnDisplayControlRequired;

        public HardwareControl(HiTApplicationControls applicationControls)
        {
            _applicationControls = applicationControls;
            // Must run first, because the setting controls are added to
            // panelSelectedModuleSetting, which it creates.
            InitializeComponent();
            // The four setting controls are created once and reused; a change of selection only
            // swaps their Line and Reader and toggles their visibility.
            _readerControl = new ReaderControl();
            // The advanced control receives this page, so it can reach ApplicationControls and
            // this page's other public members.
            _advancedReaderControl = new AdvancedReaderControl(this);
            _networkLineControl = new NetworkLineControl();
            _serialLineControl = new SerialLineControl();
            foreach (Control c in new Control[] { _readerControl, _advancedReaderControl, _networkLineControl, _serialLineControl })
            {
                c.Dock = DockStyle.Fill;
                // All four start hidden; treeViewHardware_SelectionsChanged makes at most one of
                // them visible.
                c.Visible = false;
                panelSelectedModuleSetting.Controls.Add(c);
            }
            checkBoxAutomaticallyAdjustClockForSummertime.Checked = _applicationControls.Application.AutoAdjustClockForSummerTime;
            LoadStrings();
        }

        public HiTApplicationControls ApplicationControls
        {
            get { return _applicationControls; }
        }

        public ReaderControl ReaderControl
        {
            // Returns the control only while it is the one shown, so callers get null while the
            // advanced control or a line setting is displayed.
            get { return _readerControl.Visible ? _readerControl : null; }
        }

        public AdvancedReaderControl AdvancedReaderControl
        {
            get { return _advancedReaderControl.Visible ? _advancedReaderControl : null; }
        }

        public Button TopButton
        {
            get { return _topButton; }
        }

        /// <summary>
        /// Builds the tree: this computer, its lines and their readers.
        /// </summary>
        public BindingList<Line> Lines
        {
            get { return _lines; }
            set
            {
                // Handlers are detached from the old readers before the list is replaced, so
                // readers that are no longer shown cannot call back. A null value becomes an empty
                // list.
                foreach (Reader r in _lines.SelectMany(l => l.Readers))
                    Unsubscribe(r);
                _lines = value ?? new BindingList<Line>();

                // Suppresses repaints while the whole tree is rebuilt; EndUpdate below ends the
                // batch.
                treeViewHardware.BeginUpdate();
                treeViewHardware.SelectedNodes.Clear();
                treeViewHardware.Nodes.Clear();
                // The root node has no Tag, and both RefreshNodeImageIndex and the selection
                // handler treat such a node as the computer.
                TreeNode root = new TreeNode(string.Format(rsComputerWithName, Environment.MachineName));
                treeViewHardware.Nodes.Add(root);
                foreach (Line line in _lines)
                {
                    TreeNode lineNode = new TreeNode(line.TreeViewText) { Tag = line };
                    root.Nodes.Add(lineNode);
                    // Removing the handler before adding it keeps exactly one handler even when
                    // the same line object is assigned again.
                    line.OnTreeViewTextChanged -= reader_OnTreeViewTextChanged;
                    line.OnTreeViewTextChanged += reader_OnTreeViewTextChanged;
                    foreach (Reader reader in line.Readers)
                    {
                        lineNode.Nodes.Add(new TreeNode(reader.TreeViewText) { Tag = reader });
                        Subscribe(reader);
                    }
                }
                // Icons are set only after all nodes exist, because a reader's icon depends on the
                // addresses of its sibling readers.
                RefreshNodeImageIndex(root);
                root.ExpandAll();
                treeViewHardware.EndUpdate();
                // Selects the root and runs the handler explicitly, so the setting panel switches
                // to the computer properties for the new tree.
                treeViewHardware.SelectedNodes.Add(root);
                treeViewHardware_SelectionsChanged(this, EventArgs.Empty);
                RefreshHardwareStructureDescription();
            }
        }

        /// <summary>
        /// The page shown in the advanced reader setting (0..5; -1 while none is shown).
        /// </summary>
        public Dictionary<string, string> Setting
        {
            get
            {
                return new Dictionary<string, string> { { "SelectedPage", _advancedReaderControl.SelectedPage.ToString() } };
            }
            set
            {
                // Accepts only an integer from 0 to 5 under SelectedPage. A null value, a missing
                // key, text such as abc, or 7 all leave the page unchanged.
                if (value != null && value.TryGetValue("SelectedPage", out string page) && int.TryParse(page, out int index) && index >= 0 && index <= 5)
                    _advancedReaderControl.SelectedPage = index;
            }
        }

        private void Subscribe(Reader r)
        {
            // Detaching first makes Subscribe repeatable. Removing a handler that is not attached
            // does nothing, so a reader subscribed twice still gets each handler once.
            Unsubscribe(r);
            r.OnTreeViewTextChanged += reader_OnTreeViewTextChanged;
            r.OnTreeViewQuickInfoChanged += reader_OnTreeViewQuickInfoChanged;
            r.OnDeviceInfoRead += reader_OnDeviceInfoRead;
            r.OnUseReaderForNewIDsRegistrationChanged += reader_OnUseReaderForNewIDsRegistrationChanged;
            r.OnAddressCountChanged += Reader_OnAddressCountChanged;
        }

        private void Unsubscribe(Reader r)
        {
            r.OnTreeViewTextChanged -= reader_OnTreeViewTextChanged;
            r.OnTreeViewQuickInfoChanged -= reader_OnTreeViewQuickInfoChanged;
            r.OnDeviceInfoRead -= reader_OnDeviceInfoRead;
            r.OnUseReaderForNewIDsRegistrationChanged -= reader_OnUseReaderForNewIDsRegistrationChanged;
            r.OnAddressCountChanged -= Reader_OnAddressCountChanged;
        }

        /// <summary>
        /// Sets the icon of the node and of the nodes below it: disabled, invalid or both.
        /// </summary>
        private void RefreshNodeImageIndex(TreeNode node)
        {
            // Any node whose Tag is neither a Line nor a Reader, such as the root, gets the
            // computer icon.
            int index = ImageComputer;
            if (node.Tag is Line line)
            {
                bool error = !line.Valid || line.DuplicateConfiguration;
                // Line icons use four slots from the type's base: enabled 0, disabled 1, enabled
                // with error 2, disabled with error 3. For example, a disabled serial line with a
                // duplicate configuration gets 5 + 3 = 8.
                index = (line.LineType == Line.LineTypes.Network ? ImageNetworkLine : ImageSerialLine) + (line.Enabled ? (error ? 2 : 0) : (error ? 3 : 1));
            }
            else if (node.Tag is Reader reader)
            {
                // A reader whose parent node has no Line tag is treated as being on an enabled
                // line.
                bool lineEnabled = !(node.Parent?.Tag is Line parent) || parent.Enabled;
                // An error means another reader on the same line has the same HWAddress, so both
                // of those readers get an error icon.
                bool error = node.Parent != null && node.Parent.Nodes.Cast<TreeNode>().Any(n => n != node && n.Tag is Reader other && other.HWAddress == reader.HWAddress);
                // Offset 3 applies whenever the line is disabled. Otherwise an enabled reader gets
                // 0, or 2 with an error, and a disabled reader gets 1, or 4 with an error. For
                // example, a disabled reader sharing its address gets 9 + 4 = 13, and any reader
                // on a disabled line gets 12.
                index = ImageReader + (!lineEnabled ? 3 : reader.Enabled ? (error ? 2 : 0) : (error ? 4 : 1));
            }

            node.ImageIndex = index;
            node.SelectedImageIndex = index;
            // The recursion covers the whole subtree, so calling this on the root updates every
            // icon.
            foreach (TreeNode child in node.Nodes)
                RefreshNodeImageIndex(child);
        }

        private static string Count(int count, string one, string twoToFive, string more)
        {
            // Chooses the word by count: 1 takes one, 2 to 4 take twoToFive, and 0 or 5 and more
            // take more. For example, Count(3, ...) gives "3 " followed by twoToFive, and Count(0,
            // ...) gives "0 " followed by more.
            return count + " " + (count == 1 ? one : count > 1 && count < 5 ? twoToFive : more);
        }

        private void RefreshHardwareStructureDescription()
        {
            // For example, two lines holding 3 and 4 readers give 2 with the lines word for two to
            // four, then 7 with the readers word for many.
            int readers = _lines.Sum(l => l.Readers.Count);
            labelHardwareStructureInfo.Text = Count(_lines.Count, rsCommunicationLine, rsCommunicationLines2To5, rsCommunicationLines) + ", "
                + Count(readers, rsReaderModule, rsReaderModules2To5, rsReaderModules);
        }

        private void reader_OnTreeViewTextChanged(object sender, EventArgs e)
        {
            // Line and reader events may be raised on another thread, so the call is reposted to
            // the UI thread with the same arguments before the timer is touched.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(reader_OnTreeViewTextChanged), sender, e);
                return;
            }

            // Stopping and starting the timer restarts its interval, so a burst of text changes
            // leads to a single tick after the last change.
            timerTreeViewHardwareTextChanged.Stop();
            timerTreeViewHardwareTextChanged.Start();
        }

        private void reader_OnTreeViewQuickInfoChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(reader_OnTreeViewQuickInfoChanged), sender, e);
                return;
            }

            // The info label follows quick info only from the single selected reader; changes from
            // other readers are ignored here.
            if (treeViewHardware.SelectedNodes.Count == 1 && treeViewHardware.SelectedNodes[0].Tag == sender)
                labelSelectedModuleInfo.Text = ((Reader)sender).DeviceInfoString();
        }

        /// <summary>
        /// Device information read: the shown setting and the icons follow the hardware found.
        /// </summary>
        private void reader_OnDeviceInfoRead(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(reader_OnDeviceInfoRead), sender, e);
                return;
            }

            // Re-running the selection handler lets the page switch between the basic and advanced
            // controls once the device reports whether it supports advanced functions.
            if (treeViewHardware.SelectedNodes.Count == 1 && treeViewHardware.SelectedNodes[0].Tag == sender)
                treeViewHardware_SelectionsChanged(this, EventArgs.Empty);
            if (treeViewHardware.Nodes.Count > 0)
                RefreshNodeImageIndex(treeViewHardware.Nodes[0]);
            // Ends through the text-change path, so the node text is refreshed by the timer as
            // well.
            reader_OnTreeViewTextChanged(sender, e);
        }

        /// <summary>
        /// Only one reader collects new IDs.
        /// </summary>
        private void reader_OnUseReaderForNewIDsRegistrationChanged(object sender, EventArgs e)
        {
            // When a reader turns the flag on, every other reader on every line has it cleared.
            // Turning the flag off leaves the other readers alone.
            if (sender is Reader reader && reader.UseForNewIDsRegistration)
            {
                foreach (Reader r in _lines.SelectMany(l => l.Readers).Where(r => r != reader && r.UseForNewIDsRegistration))
                    r.UseForNewIDsRegistration = false;
            }
            reader_OnTreeViewTextChanged(sender, e);
        }

        /// <summary>
        /// Shows the setting of the single selected line or reader.
        /// </summary>
        private void treeViewHardware_SelectionsChanged(object sender, EventArgs e)
        {
            Control show = null;
            // Only a single selection picks a setting; with no node or several nodes selected,
            // selected stays null.
            object selected = treeViewHardware.SelectedNodes.Count == 1 ? treeViewHardware.SelectedNodes[0].Tag : null;
            if (selected is Reader reader)
            {
                // A reader node always sits under a line node in this tree, so its parent's Tag is
                // the reader's line.
                Line line = (Line)treeViewHardware.SelectedNodes[0].Parent.Tag;
                // The advanced control is used when the reader supports advanced functions or the
                // interface level is Advanced; otherwise the basic control is used.
                if (reader.SupportsAdvancedFunction || _applicationControls.Application.InterfaceLevel == HiTApplication.InterfaceLevels.Advanced)
                {
                    _advancedReaderControl.Line = line;
                    _advancedReaderControl.Reader = reader;
                    _advancedReaderControl.Online = _online;
                    show = _advancedReaderControl;
                }
                else
                {
                    _readerControl.Line = line;
                    _readerControl.Reader = reader;
                    _readerControl.Online = _online;
                    show = _readerControl;
                }
                labelModuleSetting.Text = reader.Name;
                labelSelectedModuleInfo.Text = reader.DeviceInfoString();
            }
            else if (selected is Line line)
            {
                if (line.LineType == Line.LineTypes.Network)
                {
                    _networkLineControl.Line = line;
                    show = _networkLineControl;
                    labelModuleSetting.Text = rsTCPIPLineSetting;
                }
                else
                {
                    _serialLineControl.Line = line;
                    show = _serialLineControl;
                    labelModuleSetting.Text = rsSerialLineSetting;
                }
                labelSelectedModuleInfo.Text = line.TreeViewText;
            }
            else
            {
                // When several nodes are selected, the title shows how many. With no selection, or
                // only the root selected, it shows the computer properties title.
                labelModuleSetting.Text = treeViewHardware.SelectedNodes.Count > 1 ? string.Format(rsModulesSelected, treeViewHardware.SelectedNodes.Count) : rsComputerProperties;
                labelSelectedModuleInfo.Text = string.Empty;
            }

            // Only the chosen control stays visible; when show is null, all four are hidden.
            foreach (Control c in new Control[] { _readerControl, _advancedReaderControl, _networkLineControl, _serialLineControl })
                c.Visible = c == show;
        }

        private void HardwareAddClick(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            // Drops the add menu just below the clicked control, aligned with its left edge.
            contextMenuStripHardwareAdd.Show(c, 0, c.Height);
        }

        private void AddLine(Line.LineTypes type)
        {
            if (_online)
            {
                HiTMessageBox.Warning(rsHardwareStructureCannotBeChangedWhileSystemIsOnline);
                return;
            }

            Line line = new Line { LineType = type, Name = type == Line.LineTypes.Network ? rsTCPIPCommunicationLine : rsSerialCommunicationLine };
            if (type == Line.LineTypes.Serial)
                line.Port = Line.SerialPortNumbers.FirstOrDefault();
            _lines.Add(line);
            // A line's text changes go through the same timer as the readers' changes.
            line.OnTreeViewTextChanged += reader_OnTreeViewTextChanged;
            TreeNode node = new TreeNode(line.TreeViewText) { Tag = line };
            // New line nodes are appended under the root, matching their order in _lines.
            treeViewHardware.Nodes[0].Nodes.Add(node);
            RefreshNodeImageIndex(node);
            treeViewHardware.SelectedNodes.Clear();
            treeViewHardware.SelectedNodes.Add(node);
            node.EnsureVisible();
            treeViewHardware_SelectionsChanged(this, EventArgs.Empty);
            RefreshHardwareStructureDescription();
            // Raised last, once both the data and the tree hold the new line.
            HardwareDescriptionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void networkLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLine(Line.LineTypes.Network);
        }

        private void serialLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLine(Line.LineTypes.Serial);
        }

        /// <summary>
        /// Adds a reader at the first free address of the selected line; every user gets the
        /// default permission for it.
        /// </summary>
        private void hiTReaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_online)
            {
                HiTMessageBox.Warning(rsHardwareStructureCannotBeChangedWhileSystemIsOnline);
                return;
            }

            if (_lines.Count == 0)
            {
                HiTMessageBox.Information(rsNoCommunicationLine);
                return;
            }

            TreeNode lineNode = null;
            // The target line is either the selected line itself or the parent of a selected
            // reader. A lone root selection yields no line and ends in the message below.
            if (treeViewHardware.SelectedNodes.Count == 1)
                lineNode = treeViewHardware.SelectedNodes[0].Tag is Line ? treeViewHardware.SelectedNodes[0] : treeViewHardware.SelectedNodes[0].Tag is Reader ? treeViewHardware.SelectedNodes[0].Parent : null;
            else if (treeViewHardware.SelectedNodes.Count == 0 || treeViewHardware.SelectedNodes[0] == treeViewHardware.Nodes[0])
                lineNode = _lines.Count == 1 ? treeViewHardware.Nodes[0].Nodes[0] : null;
            if (lineNode == null)
            {
                HiTMessageBox.Information(rsSelectSingleCommunicationLine);
                return;
            }

            Line line = (Line)lineNode.Tag;
            // A line with no free address cannot take another reader, so the user is told that a
            // new line is needed.
            if (line.FreeAddresses.Count == 0)
            {
                HiTMessageBox.Warning(string.Format(rsNoFreeAddressNewLineRequired, line.Name));
                return;
            }

            // Takes FreeAddresses[0], which the check above guarantees exists.
            Reader reader = new Reader { Name = rsNewReader, HWAddress = line.FreeAddresses[0] };
            // 255 grants and 0 denies. Every existing user gets an entry for the new reader's Id
            // before the reader joins the line.
            byte permission = (byte)(_applicationControls.Application.DefaultPermissionGranted ? 255 : 0);
            foreach (User user in _applicationControls.Application.Users)
                user.Permissions.Add(new Permission(reader.Id, permission));
            line.Readers.Add(reader);
            TreeNode node = new TreeNode(reader.TreeViewText) { Tag = reader };
            lineNode.Nodes.Add(node);
            Subscribe(reader);
            // Refreshing from the line node sets the new reader's icon and updates any
            // duplicate-address errors among its siblings.
            RefreshNodeImageIndex(lineNode);
            lineNode.Expand();
            treeViewHardware.SelectedNodes.Clear();
            treeViewHardware.SelectedNodes.Add(node);
            node.EnsureVisible();
            treeViewHardware_SelectionsChanged(this, EventArgs.Empty);
            RefreshHardwareStructureDescription();
            HardwareDescriptionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Deletes the selected lines and readers; a reader's permissions go with it.
        /// </summary>
        private void HardwareDeleteClick(object sender, EventArgs e)
        {
            // Only line and reader nodes can be deleted; when only the root is selected, the
            // method returns silently before the online check.
            List<TreeNode> nodes = treeViewHardware.SelectedNodes.Cast<TreeNode>().Where(n => n.Tag is Line || n.Tag is Reader).ToList();
            if (nodes.Count == 0)
                return;

            if (_online)
            {
                HiTMessageBox.Warning(rsHardwareStructureCannotBeChangedWhileSystemIsOnline);
                return;
            }

            // The confirmation lists the node texts, and any answer but Yes cancels.
            if (HiTMessageBox.DeleteQuestion(nodes.Select(n => n.Text).ToList()) != DialogResult.Yes)
                return;

            foreach (TreeNode node in nodes)
            {
                // Deleting a line first deletes each of its readers. The node list is copied
                // because Remove changes node.Nodes while it is being walked.
                List<TreeNode> readerNodes = node.Tag is Line ? node.Nodes.Cast<TreeNode>().ToList() : new List<TreeNode> { node };
                Line line = node.Tag is Line ? (Line)node.Tag : (Line)node.Parent.Tag;
                foreach (TreeNode readerNode in readerNodes)
                {
                    Reader reader = (Reader)readerNode.Tag;
                    Unsubscribe(reader);
                    line.Readers.Remove(reader);
                    // Raised with the reader as sender and null arguments; the reader is then also
                    // kept in DeletedReaders.
                    ReaderDeleted?.Invoke(reader, null);
                    _applicationControls.Application.DeletedReaders.Add(reader);
                    readerNode.Remove();
                }
                if (node.Tag is Line)
                {
                    // The line leaves _lines and the tree only after all its readers are gone.
                    _lines.Remove(line);
                    node.Remove();
                }
            }

            // Afterwards the root is selected and every icon is recomputed, because removing a
            // reader can clear a sibling's duplicate-address error.
            treeViewHardware.SelectedNodes.Clear();
            treeViewHardware.SelectedNodes.Add(treeViewHardware.Nodes[0]);
            RefreshNodeImageIndex(treeViewHardware.Nodes[0]);
            treeViewHardware_SelectionsChanged(this, EventArgs.Empty);
            RefreshHardwareStructureDescription();
            HardwareDescriptionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void panelCommandMouseEnter(object sender, EventArgs e)
        {
            // Highlights the hovered command panel and resets every other panel beside it that has
            // TabStop set, so only one panel shows the hover colour.
            foreach (Control control in ((Control)sender).Parent.Controls)
                if (control is Panel && control.TabStop)
                    control.BackColor = control == sender ? Colors.LightOrange : Colors.LightBlue;
        }

        private void panelCommandMouseLeave(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = Colors.LightBlue;
        }

        private void panelCommandInnerControlEnter(object sender, EventArgs e)
        {
            // Inner controls sit two levels inside the command panel, so their grandparent is the
            // panel that gets highlighted.
            panelCommandMouseEnter(((Control)sender).Parent.Parent, EventArgs.Empty);
        }

        private void panelCommandInnerControlLeave(object sender, EventArgs e)
        {
            panelCommandMouseLeave(((Control)sender).Parent.Parent, EventArgs.Empty);
        }

        private void panelCommandPictureControlEnter(object sender, EventArgs e)
        {
            // A picture sits directly inside the command panel, so its parent is highlighted.
            panelCommandMouseEnter(((Control)sender).Parent, EventArgs.Empty);
        }

        private void panelCommandPictureControlLeave(object sender, EventArgs e)
        {
            panelCommandMouseLeave(((Control)sender).Parent, EventArgs.Empty);
        }

        public void IDRead(object sender, ulong id)
        {
        }

        public void CommunicationStatusChanged(object sender, bool online)
        {
            if (InvokeRequired)
            {
                // BeginInvoke needs a window handle, so a change that arrives before the handle
                // exists is dropped.
                if (IsHandleCreated)
                    BeginInvoke(new OnlineChangedEventHandler(CommunicationStatusChanged), sender, online);
                return;
            }

            _online = online;
            // The reader controls stay usable and are told the state, while the line settings are
            // disabled for as long as the system is online.
            _readerControl.Online = online;
            _advancedReaderControl.Online = online;
            _networkLineControl.Enabled = !online;
            _serialLineControl.Enabled = !online;
        }

        public void MicroreaderStatusChanged(object sender, bool connected)
        {
        }

        public void RefreshUI()
        {
            // Shows the current selection again, so the displayed setting reflects any changed
            // data.
            treeViewHardware_SelectionsChanged(this, EventArgs.Empty);
        }

        public void UploadDataCommandSent()
        {
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this, this);
            _topButton.Text = rsTopButtonText;
            if (treeViewHardware.Nodes.Count > 0)
                treeViewHardware.Nodes[0].Text = string.Format(rsComputerWithName, Environment.MachineName);
            // Recomputes the count label with the newly loaded count words.
            RefreshHardwareStructureDescription();
        }

        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            // These labels get their text from code, so they are removed from the names offered
            // for translation.
            names.Remove(labelHardwareStructureInfo.Name);
            names.Remove(labelSelectedModuleInfo.Name);
            names.Remove(labelModuleSetting.Name);
            return names;
        }
    }
}
