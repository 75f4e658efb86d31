/*
 * Edits cameras and their picture rules in memory and writes them to the database only when OK is
 * pressed. Edit loads the modules into the module combo and every camera, with its rules, into
 * _rules. ShowCamera and ShowRule bind the editors to the current _camera and _rule. ApplyCamera
 * and ApplyRule write the editors back before any change of selection, add or OK, and refuse when
 * a value is missing. Deletions are queued and replayed by Save. The _selecting flag marks list
 * changes the code makes itself, so the selection handlers ignore them.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Forms.HardwareControls;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using RALLARIO.Winform.Translations;

#endregion

namespace JalvoNix.Forms
{
    /// <summary>
    ///     Dialog for editing the cameras of the database and their rules: which module's event
    ///     makes a camera take a picture, and after what delay. Saves on OK.
    /// </summary>
    public class EditCamerasDlg : Form, ITranslatable
    {
        #region private fields

        private IDatabaseServices _database;
        /// <summary>
        /// Holds each camera's rules while editing. Every camera in listBoxCameras has an entry
        /// here, and Save walks these entries for the rules to write.
        /// </summary>
        private readonly Dictionary<Camera, List<CameraRule>> _rules = new Dictionary<Camera, List<CameraRule>>();
        /// <summary>
        /// Only deleted items with a nonzero Id are queued here. Those with Id 0 are dropped from
        /// memory, with nothing to write.
        /// </summary>
        private readonly List<Camera> _deletedCameras = new List<Camera>();
        private readonly List<CameraRule> _deletedRules = new List<CameraRule>();
        private Camera _camera;
        private CameraRule _rule;
        /// <summary>
        /// True while the code itself changes a list, so the selection handlers return at once.
        /// </summary>
        private bool _selecting;
        /// <summary>
        /// Save sets this on each database write, and Edit returns it.
        /// </summary>
        private bool _changed;

        private ListBox listBoxCameras;
        private Button buttonAddCamera;
        private Button buttonDeleteCamera;
        private CameraPropertiesControl cameraPropertiesControl1;
        private GroupBox groupBox1;
        private ListBox listBoxRules;
        private Button buttonAddRule;
        private Button buttonDeleteRule;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox textBoxRuleName;
        private ComboBox comboBoxModule;
        private ComboBox comboBoxEvent;
        private NumericUpDown numericUpDownDelay;
        private Button okBtn;
        private Button cancelBtn;

        [Translatable] private static string rsCamera = "Camera";
        [Translatable] private static string rsRule = "Rule";
        [Translatable] private static string rsSelectModule = "Select the module whose event makes the camera take a picture.";

        #endregion

        #region constructors and destructors

        private EditCamerasDlg()
        {
            InitializeComponent();
            // Every event type except Undefined is offered in the event combo.
            foreach (EventDescription.EventTypes type in Enum.GetValues(typeof(EventDescription.EventTypes)))
            {
                if (type != EventDescription.EventTypes.Undefined) comboBoxEvent.Items.Add(type);
            }
            LoadStrings();
        }

        #endregion

        #region interfaces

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
            cameraPropertiesControl1.LoadStrings();
        }

        #endregion

        #region public members

        /// <summary>
        /// Edits the cameras and camera rules of the database. Returns true when anything was
        /// written to it.
        /// </summary>
        public static bool Edit(IDatabaseServices database)
        {
            using (var dlg = new EditCamerasDlg())
            {
                dlg._database = database;
                foreach (Module module in database.GetModules())
                {
                    dlg.comboBoxModule.Items.Add(module);
                }
                foreach (Camera camera in database.GetCameras())
                {
                    dlg._rules[camera] = database.GetRules(camera);
                    dlg.listBoxCameras.Items.Add(camera);
                }
                // This first disables the editors. Selecting index 0 then raises the camera list's
                // event, which, with no camera current yet, shows the first camera and its first
                // rule.
                dlg.ShowCamera(null);
                if (dlg.listBoxCameras.Items.Count > 0) dlg.listBoxCameras.SelectedIndex = 0;
                // The dialog result is not read. If a save fails partway and the user then
                // cancels, true is still reported, because _changed is set with each write.
                dlg.ShowDialog();
                return dlg._changed;
            }
        }

        #endregion

        #region private members

        private bool ApplyRule()
        {
            // With no rule being edited there is nothing to check, so this succeeds.
            if (_rule == null) return true;
            if (!(comboBoxModule.SelectedItem is Module))
            {
                MessageBox.Show(rsSelectModule, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                comboBoxModule.Select();
                return false;
            }
            _rule.Name = textBoxRuleName.Text;
            _rule.IdModule = (comboBoxModule.SelectedItem as Module).Id;
            // The event is overwritten only when one is chosen.
            if (comboBoxEvent.SelectedItem != null) _rule.EventType = (EventDescription.EventTypes)comboBoxEvent.SelectedItem;
            // The delay control is limited to 0..3600, so the cast to int cannot overflow.
            _rule.Delay = (int)numericUpDownDelay.Value;
            RefreshItem(listBoxRules, _rule);
            return true;
        }

        private bool ApplyCamera()
        {
            if (_camera == null) return true;
            // The rule is applied first, and a refused rule returns before the camera control is
            // asked. Either refusal keeps the current camera.
            if (!ApplyRule() || !cameraPropertiesControl1.Apply(_camera)) return false;
            RefreshItem(listBoxCameras, _camera);
            return true;
        }

        /// <summary>
        /// Shows an item's new name in its list.
        /// </summary>
        private void RefreshItem(ListBox listBox, object item)
        {
            int index = listBox.Items.IndexOf(item);
            if (index < 0) return;
            _selecting = true;
            // Assigning the same object back makes the list redraw its text. The index is selected
            // again because replacing the item can change the selection.
            listBox.Items[index] = item;
            listBox.SelectedIndex = index;
            _selecting = false;
        }

        private void ShowCamera(Camera camera)
        {
            _camera = camera;
            cameraPropertiesControl1.Enabled = groupBox1.Enabled = camera != null;
            _selecting = true;
            // Clearing raises the rules list's event; the guard stops the handler from applying
            // the old rule or reloading the editors.
            listBoxRules.Items.Clear();
            _selecting = false;
            if (camera != null)
            {
                cameraPropertiesControl1.Open(camera);
                foreach (CameraRule rule in _rules[camera])
                {
                    listBoxRules.Items.Add(rule);
                }
            }
            ShowRule(null);
            // Selecting the first rule raises the event, which, with _rule now null, shows that
            // rule.
            if (listBoxRules.Items.Count > 0) listBoxRules.SelectedIndex = 0;
        }

        private void ShowRule(CameraRule rule)
        {
            _rule = rule;
            textBoxRuleName.Enabled = comboBoxModule.Enabled = comboBoxEvent.Enabled = numericUpDownDelay.Enabled = rule != null;
            if (rule == null) return;
            textBoxRuleName.Text = rule.Name;
            // Cleared first, so a rule whose module is not in the list shows no module, and
            // ApplyRule then refuses until one is picked.
            comboBoxModule.SelectedItem = null;
            foreach (Module module in comboBoxModule.Items)
            {
                if (module.Id == rule.IdModule) comboBoxModule.SelectedItem = module;
            }
            comboBoxEvent.SelectedItem = rule.EventType;
            // NumericUpDown.Value throws outside Minimum..Maximum, so a stored delay is clamped;
            // for example, 5000 becomes 3600 and -2 becomes 0.
            numericUpDownDelay.Value = Math.Max(0, Math.Min(numericUpDownDelay.Maximum, rule.Delay));
        }

        /// <summary>
        /// Saves what changed: deleted cameras (with their rules) and deleted rules, then each
        /// camera and its rules, which take the camera's id.
        /// </summary>
        private void Save()
        {
            foreach (Camera camera in _deletedCameras)
            {
                _database.Delete(camera);
                _changed = true;
            }
            _deletedCameras.Clear();
            foreach (CameraRule rule in _deletedRules)
            {
                // Deleted rules are not removed: bit 0x01 is set in Flags and the rule is saved.
                rule.Flags |= 0x01;
                _database.Save(rule);
                _changed = true;
            }
            _deletedRules.Clear();
            foreach (Camera camera in listBoxCameras.Items)
            {
                if (camera.Changed)
                {
                    _database.Save(camera);
                    _changed = true;
                }
                foreach (CameraRule rule in _rules[camera])
                {
                    // Each rule takes its camera's Id after that camera's own save, so the value
                    // written is the Id the camera has at that point.
                    rule.IdCamera = camera.Id;
                    if (rule.Changed)
                    {
                        _database.Save(rule);
                        _changed = true;
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            listBoxCameras = new ListBox();
            buttonAddCamera = new Button();
            buttonDeleteCamera = new Button();
            cameraPropertiesControl1 = new CameraPropertiesControl();
            groupBox1 = new GroupBox();
            listBoxRules = new ListBox();
            buttonAddRule = new Button();
            buttonDeleteRule = new Button();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            textBoxRuleName = new TextBox();
            comboBoxModule = new ComboBox();
            comboBoxEvent = new ComboBox();
            numericUpDownDelay = new NumericUpDown();
            okBtn = new Button();
            cancelBtn = new Button();
            ((System.ComponentModel.ISupportInitialize)numericUpDownDelay).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // cameras
            // 
            listBoxCameras.IntegralHeight = false;
            listBoxCameras.Location = new Point(12, 12);
            listBoxCameras.Name = "listBoxCameras";
            listBoxCameras.Size = new Size(200, 218);
            listBoxCameras.TabIndex = 0;
            listBoxCameras.SelectedIndexChanged += listBoxCameras_SelectedIndexChanged;
            buttonAddCamera.Location = new Point(12, 236);
            buttonAddCamera.Name = "buttonAddCamera";
            buttonAddCamera.Size = new Size(97, 30);
            buttonAddCamera.TabIndex = 1;
            buttonAddCamera.Text = "Add camera";
            buttonAddCamera.Click += buttonAddCamera_Click;
            buttonDeleteCamera.Location = new Point(115, 236);
            buttonDeleteCamera.Name = "buttonDeleteCamera";
            buttonDeleteCamera.Size = new Size(97, 30);
            buttonDeleteCamera.TabIndex = 2;
            buttonDeleteCamera.Text = "Delete";
            buttonDeleteCamera.Click += buttonDeleteCamera_Click;
            cameraPropertiesControl1.Location = new Point(220, 12);
            cameraPropertiesControl1.Name = "cameraPropertiesControl1";
            cameraPropertiesControl1.TabIndex = 3;
            // 
            // groupBox1: the camera's rules
            // 
            listBoxRules.IntegralHeight = false;
            listBoxRules.Location = new Point(10, 22);
            listBoxRules.Name = "listBoxRules";
            listBoxRules.Size = new Size(180, 110);
            listBoxRules.TabIndex = 0;
            listBoxRules.SelectedIndexChanged += listBoxRules_SelectedIndexChanged;
            buttonAddRule.Location = new Point(10, 138);
            buttonAddRule.Name = "buttonAddRule";
            buttonAddRule.Size = new Size(87, 28);
            buttonAddRule.TabIndex = 1;
            buttonAddRule.Text = "Add rule";
            buttonAddRule.Click += buttonAddRule_Click;
            buttonDeleteRule.Location = new Point(103, 138);
            buttonDeleteRule.Name = "buttonDeleteRule";
            buttonDeleteRule.Size = new Size(87, 28);
            buttonDeleteRule.TabIndex = 2;
            buttonDeleteRule.Text = "Delete";
            buttonDeleteRule.Click += buttonDeleteRule_Click;
            Label[] labels = {label1, label2, label3, label4};
            string[] texts = {"Name:", "Module:", "Event:", "Delay [s]:"};
            Control[] editors = {textBoxRuleName, comboBoxModule, comboBoxEvent, numericUpDownDelay};
            string[] names = {"textBoxRuleName", "comboBoxModule", "comboBoxEvent", "numericUpDownDelay"};
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new Point(205, 25 + 33 * i);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                editors[i].Location = new Point(285, 22 + 33 * i);
                editors[i].Name = names[i];
                editors[i].Size = new Size(i == 3 ? 80 : 320, 23);
                editors[i].TabIndex = 3 + i;
                groupBox1.Controls.Add(labels[i]);
                groupBox1.Controls.Add(editors[i]);
            }
            comboBoxModule.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEvent.DropDownStyle = ComboBoxStyle.DropDownList;
            numericUpDownDelay.Maximum = 3600;
            groupBox1.Controls.Add(listBoxRules);
            groupBox1.Controls.Add(buttonAddRule);
            groupBox1.Controls.Add(buttonDeleteRule);
            groupBox1.Location = new Point(12, 274);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(620, 176);
            groupBox1.TabIndex = 4;
            groupBox1.Text = "Rules: the camera takes a picture on";
            // 
            // okBtn, cancelBtn
            // 
            okBtn.Location = new Point(440, 460);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 30);
            okBtn.TabIndex = 5;
            okBtn.Text = "OK";
            okBtn.Click += okBtn_Click;
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(539, 460);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 30);
            cancelBtn.TabIndex = 6;
            cancelBtn.Text = "Cancel";
            // 
            // EditCamerasDlg
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(215, 228, 242);
            CancelButton = cancelBtn;
            ClientSize = new Size(644, 500);
            Controls.Add(listBoxCameras);
            Controls.Add(buttonAddCamera);
            Controls.Add(buttonDeleteCamera);
            Controls.Add(cameraPropertiesControl1);
            Controls.Add(groupBox1);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            Font = new Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditCamerasDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Cameras";
            ((System.ComponentModel.ISupportInitialize)numericUpDownDelay).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #region event handlers

        /// <summary>
        /// A refused value puts the selection back on the camera being edited.
        /// </summary>
        private void listBoxCameras_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler ignores selections set by the code itself and a reselection of the same
            // camera, which also stops the reset below from looping.
            if (_selecting || listBoxCameras.SelectedItem == _camera) return;
            if (!ApplyCamera())
            {
                _selecting = true;
                listBoxCameras.SelectedItem = _camera;
                _selecting = false;
                return;
            }
            ShowCamera(listBoxCameras.SelectedItem as Camera);
        }

        private void listBoxRules_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works like the camera list: a refused rule value puts the selection back on the rule
            // being edited.
            if (_selecting || listBoxRules.SelectedItem == _rule) return;
            if (!ApplyRule())
            {
                _selecting = true;
                listBoxRules.SelectedItem = _rule;
                _selecting = false;
                return;
            }
            ShowRule(listBoxRules.SelectedItem as CameraRule);
        }

        private void buttonAddCamera_Click(object sender, EventArgs e)
        {
            if (!ApplyCamera()) return;
            // Names are numbered from the list's count; for example, with two cameras listed, the
            // new one is "Camera 3".
            var camera = new Camera {Name = string.Format("{0} {1}", rsCamera, listBoxCameras.Items.Count + 1)};
            // The rule list is registered before the camera is selected, because ShowCamera reads
            // _rules for it.
            _rules[camera] = new List<CameraRule>();
            listBoxCameras.Items.Add(camera);
            // Selecting it raises the list's event, which shows the added camera.
            listBoxCameras.SelectedItem = camera;
        }

        private void buttonDeleteCamera_Click(object sender, EventArgs e)
        {
            if (_camera == null) return;
            // A camera with Id 0 has no database id, so it is only removed from memory.
            if (_camera.Id != 0) _deletedCameras.Add(_camera);
            _selecting = true;
            listBoxCameras.Items.Remove(_camera);
            _selecting = false;
            _rules.Remove(_camera);
            ShowCamera(null);
            if (listBoxCameras.Items.Count > 0) listBoxCameras.SelectedIndex = 0;
        }

        private void buttonAddRule_Click(object sender, EventArgs e)
        {
            // A rule needs a camera, and the current rule must pass ApplyRule first.
            if (_camera == null || !ApplyRule()) return;
            // New rules default to the Access event and the first listed module, or to module id 0
            // when there are no modules.
            var rule = new CameraRule
            {
                Name = string.Format("{0} {1}", rsRule, listBoxRules.Items.Count + 1),
                EventType = EventDescription.EventTypes.Access,
                IdModule = comboBoxModule.Items.Count > 0 ? (comboBoxModule.Items[0] as Module).Id : 0
            };
            _rules[_camera].Add(rule);
            listBoxRules.Items.Add(rule);
            listBoxRules.SelectedItem = rule;
        }

        private void buttonDeleteRule_Click(object sender, EventArgs e)
        {
            if (_rule == null) return;
            // Rules with Id 0 are not queued. The rule is removed from the camera's list in _rules
            // as well as from the list box.
            if (_rule.Id != 0) _deletedRules.Add(_rule);
            _rules[_camera].Remove(_rule);
            _selecting = true;
            listBoxRules.Items.Remove(_rule);
            _selecting = false;
            ShowRule(null);
            if (listBoxRules.Items.Count > 0) listBoxRules.SelectedIndex = 0;
        }

        /// <summary>
        /// Any refused value or save error keeps the dialog open.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // The current camera and rule are written back first, so Save sees the editors'
            // values.
            if (!ApplyCamera())
            {
                return;
            }
            try
            {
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
