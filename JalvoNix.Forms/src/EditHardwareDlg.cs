/*
 * Lets the user edit lines and modules in memory and writes them to the database only when OK
 * succeeds. Edit builds a tree whose node Tags hold the Line and Module objects. On a selection
 * change, BeforeSelect writes the previous object's values back through ApplyCurrent, then
 * ShowCurrent loads the new object into the panel's controls. Deleted stored objects and
 * per-module event descriptions wait in fields until okBtn_Click checks bus addresses and calls
 * Save. _current is cleared before code changes the selection, so the controls' values are not
 * applied to a new or removed object.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using JalvoNix.Forms.HardwareControls;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Communication;
using JalvoNix.Home.Database;
using RALLARIO.Winform.Translations;

#endregion

namespace JalvoNix.Forms
{
    /// <summary>
    ///     Dialog for editing the lines and modules of the database: a tree of lines with their
    ///     modules, and the properties of the selected one. Saves on OK.
    /// </summary>
    public class EditHardwareDlg : Form, ITranslatable
    {
        #region private fields

        private IDatabaseServices _database;
        private EmbeddedCommunication _communication;
        private List<Area> _areas = new List<Area>();
        /// <summary>
        /// Only objects with a nonzero Id are queued, since an Id of 0 was never stored; Save
        /// empties both lists.
        /// </summary>
        private readonly List<Line> _deletedLines = new List<Line>();
        private readonly List<Module> _deletedModules = new List<Module>();
        /// <summary>
        /// Event descriptions per Module object, loaded the first time a module is shown and then
        /// edited in place. Modules never shown have no entry, and nothing is saved for their
        /// descriptions.
        /// </summary>
        private readonly Dictionary<Module, List<EventDescription>> _descriptions = new Dictionary<Module, List<EventDescription>>();
        /// <summary>
        /// Tag of the object the controls show. When it is null, ApplyCurrent writes nothing and
        /// returns true.
        /// </summary>
        private object _current;
        /// <summary>
        /// Set by every database write in Save and returned by Edit, so a Save that fails partway
        /// still reports the writes it already made.
        /// </summary>
        private bool _changed;

        private TreeView treeView1;
        private Button buttonAddSerialLine;
        private Button buttonAddNetworkLine;
        private Button buttonAddModule;
        private Button buttonDelete;
        private Panel panel1;
        private SerialLinePropertiesControl serialLinePropertiesControl1;
        private NetworkLinePropertiesControl networkLinePropertiesControl1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private ModulePropertiesControl modulePropertiesControl1;
        private ModuleProperties47Control moduleProperties47Control1;
        private ModuleAPBControl moduleAPBControl1;
        private EventDescriptionsControl eventDescriptionsControl1;
        private ModuleInformationControl moduleInformationControl1;
        private Button buttonReadSettings;
        private Button okBtn;
        private Button cancelBtn;

        [Translatable] private static string rsLine = "Line";
        [Translatable] private static string rsModule = "Module";
        [Translatable] private static string rsSelectLine = "Select the line the module is to be added to.";
        [Translatable] private static string rsLineHasModules = "The line cannot be deleted while it has modules.";
        [Translatable] private static string rsAddressUsedTwice = "Bus address {0} is used by more than one module on the line {1}.";
        [Translatable] private static string rsSettingsRequested = "The module's settings are being read; they are saved to the database when they arrive.";

        #endregion

        #region constructors and destructors

        private EditHardwareDlg(IDatabaseServices database, EmbeddedCommunication communication)
        {
            // Stored before InitializeComponent because that method passes _database to the
            // ModuleInformationControl it creates.
            _database = database;
            _communication = communication;
            InitializeComponent();
            LoadStrings();
        }

        #endregion

        #region interfaces

        /// <summary>
        /// okBtn and cancelBtn are removed because LoadStrings sets their texts from DiaText.
        /// </summary>
        public NameValueCollection GetNames()
        {
            var names = TranslationManager.GetNames(this);
            names.Remove(okBtn.Name);
            names.Remove(cancelBtn.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            okBtn.Text = DiaText.OK;
            cancelBtn.Text = DiaText.CANCEL;
            serialLinePropertiesControl1.LoadStrings();
            networkLinePropertiesControl1.LoadStrings();
            modulePropertiesControl1.LoadStrings();
            moduleProperties47Control1.LoadStrings();
            moduleAPBControl1.LoadStrings();
            eventDescriptionsControl1.LoadStrings();
            moduleInformationControl1.LoadStrings();
        }

        #endregion

        #region public members

        /// <summary>
        /// Edits the lines and modules of the database. The communication, when running, reads a
        /// module's settings on request. Returns true when anything was written to the database.
        /// </summary>
        public static bool Edit(IDatabaseServices database, EmbeddedCommunication communication)
        {
            using (var dlg = new EditHardwareDlg(database, communication))
            {
                // The areas are kept and handed to modulePropertiesControl1 each time a module is
                // shown.
                dlg._areas = database.GetAreas();
                List<Module> modules = database.GetModules();
                foreach (Line line in database.GetLines())
                {
                    TreeNode node = dlg.treeView1.Nodes.Add(line.GetHWDescription());
                    node.Tag = line;
                    // Each module placed under its line is taken off the list, so the modules left
                    // afterwards match no line Id.
                    foreach (Module module in modules.FindAll(m => m.IdLine == line.Id))
                    {
                        node.Nodes.Add(ModuleNode(module));
                        modules.Remove(module);
                    }
                }
                // Modules whose line is gone stay at the top level.
                foreach (Module module in modules)
                {
                    dlg.treeView1.Nodes.Add(ModuleNode(module));
                }
                dlg.treeView1.ExpandAll();
                dlg.ShowCurrent(null);
                // The dialog result is not used; the return value comes only from _changed.
                dlg.ShowDialog();
                return dlg._changed;
            }
        }

        #endregion

        #region private members

        private static TreeNode ModuleNode(Module module)
        {
            // Node text is the name followed by the bus address in brackets, so a module named
            // Door at address 3 shows Door (3). ApplyCurrent reuses this text.
            return new TreeNode(string.Format("{0} ({1})", module.Name, module.HWAddress)) {Tag = module};
        }

        /// <summary>
        /// Writes the shown values back to the selected line or module; false when a value is
        /// refused.
        /// </summary>
        private bool ApplyCurrent()
        {
            TreeNode node = treeView1.SelectedNode;
            // The selected node still belongs to _current here, because BeforeSelect calls this
            // before the selection moves.
            if (_current is Line line)
            {
                // Only the control that matches the line type is applied, and its result decides
                // whether the selection may move.
                bool ok = line.Type == Line.LineTypes.Network ? networkLinePropertiesControl1.Apply(line) : serialLinePropertiesControl1.Apply(line);
                if (ok && node != null) node.Text = line.GetHWDescription();
                return ok;
            }
            if (_current is Module module)
            {
                // The module controls' results are not checked, so a module is never refused. The
                // event descriptions control writes into the list cached in _descriptions.
                modulePropertiesControl1.Apply(module);
                moduleProperties47Control1.Apply(module);
                moduleAPBControl1.Apply(module);
                eventDescriptionsControl1.Apply();
                if (node != null) node.Text = ModuleNode(module).Text;
            }
            return true;
        }

        private void ShowCurrent(object tag)
        {
            _current = tag;
            Line line = tag as Line;
            Module module = tag as Module;
            // The two line controls and the module tab control sit at the same place in the panel.
            // One of them is visible for a line or a module, and none for null.
            serialLinePropertiesControl1.Visible = line != null && line.Type != Line.LineTypes.Network;
            networkLinePropertiesControl1.Visible = line != null && line.Type == Line.LineTypes.Network;
            tabControl1.Visible = module != null;
            buttonReadSettings.Visible = module != null;
            if (line != null)
            {
                if (line.Type == Line.LineTypes.Network) networkLinePropertiesControl1.Open(line);
                else serialLinePropertiesControl1.Open(line);
            }
            if (module != null)
            {
                // A module with Id 0 is not stored yet, so its list starts from WithDefaults over
                // an empty array instead of a query. Later shows reuse the cached list together
                // with its edits.
                if (!_descriptions.ContainsKey(module))
                {
                    _descriptions[module] = EventDescriptionsControl.WithDefaults(module.Id,
                        module.Id != 0 ? _database.GetEventDescriptions(module) : new EventDescription[0]);
                }
                modulePropertiesControl1.Open(module, _areas);
                moduleProperties47Control1.Open(module);
                moduleAPBControl1.Open(module);
                eventDescriptionsControl1.Open(_descriptions[module]);
                moduleInformationControl1.Open(module);
                buttonReadSettings.Enabled = _communication != null && module.Id != 0;
            }
        }

        private void AddLine(Line.LineTypes type)
        {
            // Clearing _current after the apply keeps the selection change below from applying the
            // controls a second time.
            if (!ApplyCurrent()) return;
            var line = new Line {Type = type, Name = string.Format("{0} {1}", rsLine, treeView1.Nodes.Count + 1)};
            // A serial line defaults to the first port name reported, and Param0 stays unset when
            // there is none.
            if (type == Line.LineTypes.Network) line.Param1 = "10001";
            else if (SerialPort.GetPortNames().Length > 0) line.Param0 = SerialPort.GetPortNames()[0];
            _current = null;
            TreeNode node = treeView1.Nodes.Add(line.GetHWDescription());
            node.Tag = line;
            treeView1.SelectedNode = node;
        }

        /// <summary>
        /// Saves what changed: deletions first, then each line and its modules (a module takes the
        /// id of the line it is under), then the modules' event descriptions.
        /// </summary>
        private void Save()
        {
            // Deletions run first, and each list is cleared once done, so pressing OK again after
            // a failure does not repeat them.
            foreach (Module module in _deletedModules)
            {
                _database.Delete(module);
                _changed = true;
            }
            _deletedModules.Clear();
            foreach (Line line in _deletedLines)
            {
                _database.Delete(line);
                _changed = true;
            }
            _deletedLines.Clear();
            foreach (TreeNode node in treeView1.Nodes)
            {
                if (node.Tag is Line line)
                {
                    if (line.Changed)
                    {
                        _database.Save(line);
                        _changed = true;
                    }
                    // line.Id is read only after the line is saved. Every child of a line node is
                    // a Module and is given that Id.
                    foreach (TreeNode child in node.Nodes)
                    {
                        (child.Tag as Module).IdLine = line.Id;
                        SaveModule(child.Tag as Module);
                    }
                }
                else SaveModule(node.Tag as Module);
            }
        }

        private void SaveModule(Module module)
        {
            if (module.Changed)
            {
                _database.Save(module);
                _changed = true;
            }
            List<EventDescription> descriptions;
            // Only modules shown in this dialog have descriptions. IdModule is set after the
            // module is saved so that it carries the module's Id, and the whole list is written
            // when any entry changed.
            if (_descriptions.TryGetValue(module, out descriptions))
            {
                descriptions.ForEach(d => d.IdModule = module.Id);
                if (descriptions.Exists(d => d.Changed))
                {
                    _database.Save(descriptions);
                    _changed = true;
                }
            }
        }

        private void InitializeComponent()
        {
            treeView1 = new TreeView();
            buttonAddSerialLine = new Button();
            buttonAddNetworkLine = new Button();
            buttonAddModule = new Button();
            buttonDelete = new Button();
            panel1 = new Panel();
            serialLinePropertiesControl1 = new SerialLinePropertiesControl();
            networkLinePropertiesControl1 = new NetworkLinePropertiesControl();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            tabPage3 = new TabPage();
            tabPage4 = new TabPage();
            tabPage5 = new TabPage();
            modulePropertiesControl1 = new ModulePropertiesControl();
            moduleProperties47Control1 = new ModuleProperties47Control();
            moduleAPBControl1 = new ModuleAPBControl();
            eventDescriptionsControl1 = new EventDescriptionsControl();
            moduleInformationControl1 = new ModuleInformationControl(_database);
            buttonReadSettings = new Button();
            okBtn = new Button();
            cancelBtn = new Button();
            SuspendLayout();
            // 
            // treeView1
            // 
            treeView1.HideSelection = false;
            treeView1.Location = new Point(12, 12);
            treeView1.Name = "treeView1";
            treeView1.Size = new Size(260, 340);
            treeView1.TabIndex = 0;
            treeView1.BeforeSelect += treeView1_BeforeSelect;
            treeView1.AfterSelect += treeView1_AfterSelect;
            // 
            // buttons under the tree
            // 
            buttonAddSerialLine.Location = new Point(12, 360);
            buttonAddSerialLine.Name = "buttonAddSerialLine";
            buttonAddSerialLine.Size = new Size(128, 30);
            buttonAddSerialLine.TabIndex = 1;
            buttonAddSerialLine.Text = "Add serial line";
            buttonAddSerialLine.Click += buttonAddSerialLine_Click;
            buttonAddNetworkLine.Location = new Point(144, 360);
            buttonAddNetworkLine.Name = "buttonAddNetworkLine";
            buttonAddNetworkLine.Size = new Size(128, 30);
            buttonAddNetworkLine.TabIndex = 2;
            buttonAddNetworkLine.Text = "Add network line";
            buttonAddNetworkLine.Click += buttonAddNetworkLine_Click;
            buttonAddModule.Location = new Point(12, 394);
            buttonAddModule.Name = "buttonAddModule";
            buttonAddModule.Size = new Size(128, 30);
            buttonAddModule.TabIndex = 3;
            buttonAddModule.Text = "Add module";
            buttonAddModule.Click += buttonAddModule_Click;
            buttonDelete.Location = new Point(144, 394);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new Size(128, 30);
            buttonDelete.TabIndex = 4;
            buttonDelete.Text = "Delete";
            buttonDelete.Click += buttonDelete_Click;
            // 
            // tabControl1 with the module's controls
            // 
            tabPage1.Text = "Module";
            tabPage1.Name = "tabPage1";
            tabPage2.Text = "Reader and keypad";
            tabPage2.Name = "tabPage2";
            tabPage3.Text = "Anti-passback";
            tabPage3.Name = "tabPage3";
            tabPage4.Text = "Events";
            tabPage4.Name = "tabPage4";
            tabPage5.Text = "Information";
            tabPage5.Name = "tabPage5";
            modulePropertiesControl1.Dock = DockStyle.Fill;
            moduleProperties47Control1.Dock = DockStyle.Fill;
            moduleAPBControl1.Dock = DockStyle.Fill;
            eventDescriptionsControl1.Dock = DockStyle.Fill;
            moduleInformationControl1.Dock = DockStyle.Fill;
            tabPage1.Controls.Add(modulePropertiesControl1);
            tabPage2.Controls.Add(moduleProperties47Control1);
            tabPage3.Controls.Add(moduleAPBControl1);
            tabPage4.Controls.Add(eventDescriptionsControl1);
            tabPage5.Controls.Add(moduleInformationControl1);
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Name = "tabControl1";
            // 
            // panel1
            // 
            serialLinePropertiesControl1.Location = new Point(0, 0);
            networkLinePropertiesControl1.Location = new Point(0, 0);
            panel1.Controls.Add(tabControl1);
            panel1.Controls.Add(serialLinePropertiesControl1);
            panel1.Controls.Add(networkLinePropertiesControl1);
            panel1.Location = new Point(284, 12);
            panel1.Name = "panel1";
            panel1.Size = new Size(470, 340);
            panel1.TabIndex = 5;
            // 
            // buttonReadSettings
            // 
            buttonReadSettings.Location = new Point(284, 360);
            buttonReadSettings.Name = "buttonReadSettings";
            buttonReadSettings.Size = new Size(200, 30);
            buttonReadSettings.TabIndex = 6;
            buttonReadSettings.Text = "Read settings from the module";
            buttonReadSettings.Click += buttonReadSettings_Click;
            // 
            // okBtn
            // 
            okBtn.Location = new Point(562, 394);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 30);
            okBtn.TabIndex = 7;
            okBtn.Text = "OK";
            okBtn.Click += okBtn_Click;
            // 
            // cancelBtn
            // 
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(661, 394);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 30);
            cancelBtn.TabIndex = 8;
            cancelBtn.Text = "Cancel";
            // 
            // EditHardwareDlg
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(215, 228, 242);
            CancelButton = cancelBtn;
            ClientSize = new Size(766, 436);
            Controls.Add(treeView1);
            Controls.Add(buttonAddSerialLine);
            Controls.Add(buttonAddNetworkLine);
            Controls.Add(buttonAddModule);
            Controls.Add(buttonDelete);
            Controls.Add(panel1);
            Controls.Add(buttonReadSettings);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            Font = new Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditHardwareDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Hardware";
            ResumeLayout(false);
        }

        #endregion

        #region event handlers

        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // A refused value keeps the selection where it is.
            if (e.Node != treeView1.SelectedNode && !ApplyCurrent()) e.Cancel = true;
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowCurrent(e.Node != null ? e.Node.Tag : null);
        }

        private void buttonAddSerialLine_Click(object sender, EventArgs e)
        {
            AddLine(Line.LineTypes.Serial);
        }

        private void buttonAddNetworkLine_Click(object sender, EventArgs e)
        {
            AddLine(Line.LineTypes.Network);
        }

        /// <summary>
        /// Adds a module to the selected line (or the line of the selected module) at the next bus
        /// address after the highest one used there.
        /// </summary>
        private void buttonAddModule_Click(object sender, EventArgs e)
        {
            // A selected module stands for its parent line. A top-level module has no parent, so
            // it gets the same warning as no selection.
            TreeNode lineNode = treeView1.SelectedNode;
            if (lineNode != null && !(lineNode.Tag is Line)) lineNode = lineNode.Parent;
            if (lineNode == null)
            {
                MessageBox.Show(rsSelectLine, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!ApplyCurrent()) return;
            // The address is one more than the highest on the line, capped at 255. Children at 1
            // and 4 give 5, and an empty line gives 1. A line already at 255 gets 255 again, which
            // okBtn_Click reports as used twice.
            int address = 0;
            foreach (TreeNode child in lineNode.Nodes)
            {
                address = Math.Max(address, (child.Tag as Module).HWAddress);
            }
            var module = new Module {Name = rsModule, HWAddress = Math.Min(address + 1, 255)};
            TreeNode node = ModuleNode(module);
            // Cleared so that selecting the new node does not apply the controls again.
            _current = null;
            lineNode.Nodes.Add(node);
            lineNode.Expand();
            treeView1.SelectedNode = node;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView1.SelectedNode;
            if (node == null) return;
            if (node.Tag is Line line)
            {
                if (node.Nodes.Count > 0)
                {
                    MessageBox.Show(rsLineHasModules, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A line with Id 0 was never stored, so it is only dropped from the tree.
                if (line.Id != 0) _deletedLines.Add(line);
            }
            else
            {
                var module = node.Tag as Module;
                if (module.Id != 0) _deletedModules.Add(module);
                _descriptions.Remove(module);
            }
            // Cleared first because removing the node can move the selection, and the removed
            // object must not receive the controls' values. The panel is then refreshed for
            // whichever node is now selected.
            _current = null;
            node.Remove();
            ShowCurrent(treeView1.SelectedNode != null ? treeView1.SelectedNode.Tag : null);
        }

        private void buttonReadSettings_Click(object sender, EventArgs e)
        {
            if (_communication != null && _current is Module module)
            {
                _communication.DownloadModuleSetting(module);
                MessageBox.Show(rsSettingsRequested, DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The communication keys a line's devices by bus address, so an address used twice on one
        /// line is refused. Any refusal or save error keeps the dialog open.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // The shown values are written first so that the address check and Save see them.
            if (!ApplyCurrent())
            {
                return;
            }
            foreach (TreeNode node in treeView1.Nodes)
            {
                // Addresses must be unique within one line only. HashSet.Add returns false on a
                // repeat, so addresses 2, 5, 2 stop at the second 2 and select that module.
                var used = new HashSet<int>();
                foreach (TreeNode child in node.Nodes)
                {
                    int address = (child.Tag as Module).HWAddress;
                    if (!used.Add(address))
                    {
                        MessageBox.Show(string.Format(rsAddressUsedTwice, address, node.Text), DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        treeView1.SelectedNode = child;
                        return;
                    }
                }
            }
            try
            {
                // okBtn has no DialogResult of its own, so the dialog closes only when Save
                // completes. An exception leaves it open, and the writes already made stay in
                // place.
                Save();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
