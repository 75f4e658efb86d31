/*
 * Lists the persons marked as deleted and lets the user restore them or anonymize them for good.
 * Edit loads the list from the given database, shows the dialog and reports whether anything was
 * changed. Each action works on the selected rows, shows the first error in a message box, and
 * then reloads the whole list from the database so it matches what was actually stored.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Lists the deleted persons. Selected ones can be restored, or removed for good with their
    /// personal data (anonymized).
    /// </summary>
    public class EditDeletedUsersDlg : Form, ITranslatable
    {
        [Translatable]
        private static string rsRemoveQuestion = "Remove the selected persons and their personal data permanently?";

        private IDatabaseServices _database;
        /// <summary>
        /// Set after each successful Save or Anonymize call, so it stays true even when a later
        /// person in the same loop fails.
        /// </summary>
        private bool _changed;

        private IContainer components;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button button1;
        private Button button2;
        private Button okBtn;

        public EditDeletedUsersDlg()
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
            // OK is left out because LoadStrings always sets its text from DiaText.
            names.Remove(okBtn.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            okBtn.Text = DiaText.OK;
        }

        #endregion

        private void InitializeComponent()
        {
            listView1 = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            button1 = new Button();
            button2 = new Button();
            okBtn = new Button();
            SuspendLayout();
            // 
            // listView1
            // 
            listView1.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });
            listView1.FullRowSelect = true;
            listView1.HideSelection = false;
            listView1.Location = new Point(12, 12);
            listView1.Name = "listView1";
            listView1.Size = new Size(440, 260);
            listView1.TabIndex = 0;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            listView1.SelectedIndexChanged += listView1_SelectedIndexChanged;
            columnHeader1.Text = "Family name";
            columnHeader1.Width = 150;
            columnHeader2.Text = "Name";
            columnHeader2.Width = 130;
            columnHeader3.Text = "Site";
            columnHeader3.Width = 140;
            // 
            // button1
            // 
            button1.Enabled = false;
            button1.Location = new Point(12, 282);
            button1.Name = "button1";
            button1.Size = new Size(120, 34);
            button1.TabIndex = 1;
            button1.Text = "Restore";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.Enabled = false;
            button2.Location = new Point(138, 282);
            button2.Name = "button2";
            button2.Size = new Size(120, 34);
            button2.TabIndex = 2;
            button2.Text = "Remove";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // okBtn
            // 
            okBtn.DialogResult = DialogResult.OK;
            okBtn.Location = new Point(359, 282);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 34);
            okBtn.TabIndex = 3;
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.KeyDown += okBtn_KeyDown;
            // 
            // EditDeletedUsersDlg
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(215, 228, 242);
            CancelButton = okBtn;
            ClientSize = new Size(464, 328);
            Controls.Add(listView1);
            Controls.Add(button1);
            Controls.Add(button2);
            Controls.Add(okBtn);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditDeletedUsersDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Deleted users";
            ResumeLayout(false);
        }

        private void FillList()
        {
            listView1.BeginUpdate();
            listView1.Items.Clear();
            foreach (Person person in _database.GetDeletedPersons())
            {
                ListViewItem item = new ListViewItem(person.Family);
                item.SubItems.Add(person.Name1);
                // Null parts count as empty in string.Join and Trim only cuts the ends: "B", "",
                // "12" gives "B  12", and three empty parts give "".
                item.SubItems.Add(string.Join(" ", new string[] { person.Building, person.Entrance, person.Flat }).Trim());
                item.Tag = person;
                listView1.Items.Add(item);
            }
            listView1.EndUpdate();
            // After the list is cleared nothing is selected, so this call disables both action
            // buttons.
            listView1_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            button1.Enabled = listView1.SelectedItems.Count > 0;
            button2.Enabled = listView1.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Restores the selected persons. Their cards, areas and access rights were detached when
        /// they were deleted and stay detached.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    Person person = (Person)item.Tag;
                    person.Deleted = false;
                    // Only the Deleted flag is changed before saving; other fields of the person
                    // are saved as loaded.
                    _database.Save(person);
                    _changed = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            FillList();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(rsRemoveQuestion, DiaText.QUESTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    // Runs only after the user answered Yes; it cannot be undone from this dialog.
                    _database.Anonymize((Person)item.Tag);
                    _changed = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            FillList();
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T on the OK button opens translation of this form.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
                TranslationManager.Manager.Translate(this);
        }

        /// <summary>
        /// Returns true when a person was restored or removed, so the caller refreshes its lists.
        /// </summary>
        public static bool Edit(IDatabaseServices database, IWin32Window owner)
        {
            EditDeletedUsersDlg dlg = new EditDeletedUsersDlg();
            dlg._database = database;
            dlg.FillList();
            dlg.ShowDialog(owner);
            // The result does not depend on how the dialog was closed, because OK is also the
            // Cancel button and Esc closes it the same way.
            return dlg._changed;
        }
    }
}
