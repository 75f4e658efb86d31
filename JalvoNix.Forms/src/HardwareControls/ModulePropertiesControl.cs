/*
 * Edits a module's general settings through a name box, number boxes, two area drop-downs, check
 * boxes and a note. Open loads the values, clamping the numbers to the ranges of their boxes and
 * filling both area lists through FillAreas. Apply writes every field back and turns the no-area
 * entry into an id of 0. Open must run before Apply, because until then the area lists are empty
 * and Apply would write 0 for both areas.
 */
#region

using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using RALLARIO.Winform.Translations;

#endregion

namespace JalvoNix.Forms.HardwareControls
{
    /// <summary>
    ///     General properties of a module: name, bus address, the areas it leads to and from, door
    ///     timing, bypass, events archive download and note
    /// </summary>
    public class ModulePropertiesControl : UserControl, ITranslatable
    {
        #region private fields

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox textBoxName;
        private NumericUpDown numericUpDownAddress;
        private ComboBox comboBoxAreaTo;
        private ComboBox comboBoxAreaFrom;
        private NumericUpDown numericUpDownStrikeTime;
        private NumericUpDown numericUpDownDoorAjarDelay;
        private CheckBox checkBoxBypass;
        private CheckBox checkBoxDisableArchive;
        private TextBox textBoxNote;

        /// <summary>
        /// Placed first in both area lists as a plain string, which Apply tells apart from Area
        /// items by type.
        /// </summary>
        [Translatable] private static string rsNoArea = "(none)";

        #endregion

        #region constructors and destructors

        public ModulePropertiesControl()
        {
            InitializeComponent();
        }

        #endregion

        #region interfaces

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
        }

        #endregion

        #region public members

        public void Open(Module module, List<Area> areas)
        {
            textBoxName.Text = module.Name;
            // NumericUpDown throws when Value is set outside Minimum to Maximum, so the stored
            // value is clamped first. An address of 0 shows as 1, 300 shows as 255, and Apply then
            // saves the clamped value.
            numericUpDownAddress.Value = System.Math.Max(1, System.Math.Min(255, module.HWAddress));
            FillAreas(comboBoxAreaTo, areas, module.IdAreaTo);
            FillAreas(comboBoxAreaFrom, areas, module.IdAreaFrom);
            // Strike time and door ajar delay keep the default minimum of 0 and a maximum of 255.
            numericUpDownStrikeTime.Value = System.Math.Max(0, System.Math.Min(255, module.StrikeTime));
            numericUpDownDoorAjarDelay.Value = System.Math.Max(0, System.Math.Min(255, module.DoorAjarDelay));
            checkBoxBypass.Checked = module.Bypass;
            checkBoxDisableArchive.Checked = module.DisableEventsArchiveDownload;
            textBoxNote.Text = module.Note;
        }

        public void Apply(Module module)
        {
            module.Name = textBoxName.Text;
            module.HWAddress = (int)numericUpDownAddress.Value;
            // Anything but an Area is saved as id 0. That covers the no-area text and having no
            // selection.
            module.IdAreaTo = comboBoxAreaTo.SelectedItem is Area ? (comboBoxAreaTo.SelectedItem as Area).Id : 0;
            module.IdAreaFrom = comboBoxAreaFrom.SelectedItem is Area ? (comboBoxAreaFrom.SelectedItem as Area).Id : 0;
            module.StrikeTime = (int)numericUpDownStrikeTime.Value;
            module.DoorAjarDelay = (int)numericUpDownDoorAjarDelay.Value;
            module.Bypass = checkBoxBypass.Checked;
            module.DisableEventsArchiveDownload = checkBoxDisableArchive.Checked;
            module.Note = textBoxNote.Text;
        }

        #endregion

        #region private members

        /// <summary>
        /// Rebuilds the list with the no-area text selected first, then selects the area whose id
        /// matches. When none matches, for example an id of 0, the no-area entry stays selected. If
        /// two areas shared an id, the later one wins.
        /// </summary>
        private static void FillAreas(ComboBox comboBox, List<Area> areas, int idArea)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add(rsNoArea);
            comboBox.SelectedIndex = 0;
            foreach (Area area in areas)
            {
                comboBox.Items.Add(area);
                if (area.Id == idArea) comboBox.SelectedItem = area;
            }
        }

        /// <summary>
        /// BeginInit and EndInit on the number boxes hold back their range checks, so Minimum,
        /// Maximum and Value can be set in any order while layout is suspended.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            textBoxName = new TextBox();
            numericUpDownAddress = new NumericUpDown();
            comboBoxAreaTo = new ComboBox();
            comboBoxAreaFrom = new ComboBox();
            numericUpDownStrikeTime = new NumericUpDown();
            numericUpDownDoorAjarDelay = new NumericUpDown();
            checkBoxBypass = new CheckBox();
            checkBoxDisableArchive = new CheckBox();
            textBoxNote = new TextBox();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAddress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownStrikeTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownDoorAjarDelay).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Text = "Name:";
            textBoxName.Location = new Point(170, 8);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new Size(220, 23);
            textBoxName.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(8, 42);
            label2.Name = "label2";
            label2.Text = "Bus address:";
            numericUpDownAddress.Location = new Point(170, 39);
            numericUpDownAddress.Minimum = 1;
            numericUpDownAddress.Maximum = 255;
            numericUpDownAddress.Name = "numericUpDownAddress";
            numericUpDownAddress.Size = new Size(80, 23);
            numericUpDownAddress.TabIndex = 1;
            label3.AutoSize = true;
            label3.Location = new Point(8, 73);
            label3.Name = "label3";
            label3.Text = "Entry to area:";
            comboBoxAreaTo.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxAreaTo.Location = new Point(170, 70);
            comboBoxAreaTo.Name = "comboBoxAreaTo";
            comboBoxAreaTo.Size = new Size(220, 23);
            comboBoxAreaTo.TabIndex = 2;
            label4.AutoSize = true;
            label4.Location = new Point(8, 104);
            label4.Name = "label4";
            label4.Text = "Exit from area:";
            comboBoxAreaFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxAreaFrom.Location = new Point(170, 101);
            comboBoxAreaFrom.Name = "comboBoxAreaFrom";
            comboBoxAreaFrom.Size = new Size(220, 23);
            comboBoxAreaFrom.TabIndex = 3;
            label5.AutoSize = true;
            label5.Location = new Point(8, 135);
            label5.Name = "label5";
            label5.Text = "Strike time:";
            numericUpDownStrikeTime.Location = new Point(170, 132);
            numericUpDownStrikeTime.Maximum = 255;
            numericUpDownStrikeTime.Name = "numericUpDownStrikeTime";
            numericUpDownStrikeTime.Size = new Size(80, 23);
            numericUpDownStrikeTime.TabIndex = 4;
            label6.AutoSize = true;
            label6.Location = new Point(8, 166);
            label6.Name = "label6";
            label6.Text = "Door ajar delay:";
            numericUpDownDoorAjarDelay.Location = new Point(170, 163);
            numericUpDownDoorAjarDelay.Maximum = 255;
            numericUpDownDoorAjarDelay.Name = "numericUpDownDoorAjarDelay";
            numericUpDownDoorAjarDelay.Size = new Size(80, 23);
            numericUpDownDoorAjarDelay.TabIndex = 5;
            checkBoxBypass.AutoSize = true;
            checkBoxBypass.Location = new Point(170, 194);
            checkBoxBypass.Name = "checkBoxBypass";
            checkBoxBypass.TabIndex = 6;
            checkBoxBypass.Text = "Bypass the module";
            checkBoxDisableArchive.AutoSize = true;
            checkBoxDisableArchive.Location = new Point(170, 220);
            checkBoxDisableArchive.Name = "checkBoxDisableArchive";
            checkBoxDisableArchive.TabIndex = 7;
            checkBoxDisableArchive.Text = "Do not download the events archive";
            label7.AutoSize = true;
            label7.Location = new Point(8, 249);
            label7.Name = "label7";
            label7.Text = "Note:";
            textBoxNote.Location = new Point(170, 246);
            textBoxNote.Multiline = true;
            textBoxNote.Name = "textBoxNote";
            textBoxNote.Size = new Size(220, 50);
            textBoxNote.TabIndex = 8;
            Controls.Add(label1);
            Controls.Add(textBoxName);
            Controls.Add(label2);
            Controls.Add(numericUpDownAddress);
            Controls.Add(label3);
            Controls.Add(comboBoxAreaTo);
            Controls.Add(label4);
            Controls.Add(comboBoxAreaFrom);
            Controls.Add(label5);
            Controls.Add(numericUpDownStrikeTime);
            Controls.Add(label6);
            Controls.Add(numericUpDownDoorAjarDelay);
            Controls.Add(checkBoxBypass);
            Controls.Add(checkBoxDisableArchive);
            Controls.Add(label7);
            Controls.Add(textBoxNote);
            Name = "ModulePropertiesControl";
            Size = new Size(400, 305);
            ((System.ComponentModel.ISupportInitialize)numericUpDownAddress).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownStrikeTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownDoorAjarDelay).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
