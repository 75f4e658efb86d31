/*
 * Lets the user edit building, entrance and flat for one or more persons through three sorted,
 * editable combo boxes filled with values from the database. Select creates the dialog, fills the
 * lists and shows the current values. After OK it returns the trimmed texts, keeping null for a
 * field that differed between persons and was left empty. Each label and combo box row is built by
 * NewComboBox, which InitializeComponent calls once per field.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Home.Database;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Edits the site properties (building, entrance, flat) of one or more persons. The lists
    /// offer the values already used in the database.
    /// </summary>
    public class EditSiteDlg : Form, ITranslatable
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private Button okBtn;
        private Button cancelBtn;

        public EditSiteDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region ITranslatable

        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            // LoadStrings sets the OK and Cancel texts from DiaText, so these buttons are left out
            // of the translation names.
            names.Remove(okBtn.Name);
            names.Remove(cancelBtn.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            okBtn.Text = DiaText.OK;
            cancelBtn.Text = DiaText.CANCEL;
        }

        #endregion

        /// <summary>
        /// Places the given label and a new combo box on one row at height y, with the label 3
        /// pixels lower. It adds both to parent and returns the combo box. The label must already
        /// be created by the caller. Sorted keeps the database values in alphabetical order
        /// whatever order they arrive in.
        /// </summary>
        private static ComboBox NewComboBox(Control parent, Label label, string name, string text, int y)
        {
            label.AutoSize = true;
            label.Location = new Point(12, y + 3);
            // The label is named after the last character of the combo box name, so comboBox2
            // gives label2.
            label.Name = "label" + name.Substring(name.Length - 1);
            label.Text = text;
            ComboBox comboBox = new ComboBox();
            comboBox.Location = new Point(110, y);
            comboBox.Name = name;
            comboBox.Size = new Size(220, 25);
            comboBox.Sorted = true;
            parent.Controls.Add(label);
            parent.Controls.Add(comboBox);
            return comboBox;
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            okBtn = new Button();
            cancelBtn = new Button();
            SuspendLayout();
            comboBox1 = NewComboBox(this, label1, "comboBox1", "Building:", 15);
            comboBox2 = NewComboBox(this, label2, "comboBox2", "Entrance:", 48);
            comboBox3 = NewComboBox(this, label3, "comboBox3", "Flat:", 81);
            // 
            // okBtn
            // 
            okBtn.DialogResult = DialogResult.OK;
            okBtn.Location = new Point(142, 122);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 34);
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.KeyDown += okBtn_KeyDown;
            // 
            // cancelBtn
            // 
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(237, 122);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 34);
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            // 
            // EditSiteDlg
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(215, 228, 242);
            CancelButton = cancelBtn;
            ClientSize = new Size(342, 168);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditSiteDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Site properties";
            ResumeLayout(false);
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T on the OK button opens translation of this form.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
                TranslationManager.Manager.Translate(this);
        }

        /// <summary>
        /// site holds building, entrance and flat; null where the selected persons differ. Returns
        /// the new values, null where a differing field was left empty (keep each person's own),
        /// or null when cancelled.
        /// </summary>
        public static string[] Select(IDatabaseServices database, string[] site)
        {
            EditSiteDlg dlg = new EditSiteDlg();
            // The index order of boxes matches site and the result: building, entrance, flat. site
            // needs at least three entries, or the loops below throw.
            ComboBox[] boxes = new ComboBox[] { dlg.comboBox1, dlg.comboBox2, dlg.comboBox3 };
            dlg.comboBox1.Items.AddRange(database.GetBuildingTypes());
            dlg.comboBox2.Items.AddRange(database.GetEntranceTypes());
            dlg.comboBox3.Items.AddRange(database.GetFlatTypes());
            // A null entry in site is shown as an empty field.
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = site[i] ?? string.Empty;
            if (dlg.ShowDialog() != DialogResult.OK)
                return null;
            string[] result = new string[boxes.Length];
            for (int i = 0; i < boxes.Length; i++)
            {
                string text = boxes[i].Text.Trim();
                // An empty field returns null only where site held null. A field that had a common
                // value and was cleared returns an empty string. Example: site {"A", null, "3"}
                // with texts "A ", "" and "" gives {"A", null, ""}.
                result[i] = (site[i] == null && text.Length == 0) ? null : text;
            }
            return result;
        }
    }
}
