/*
 * Lets the user pick a target file, a header option, a delimiter and the fields to write, then
 * exports every person from the database service through an ImportManager set up for Person and
 * Card. The constructor fills the field list from the manager's Binders, all checked. Clicking
 * Export sets each Binder's Column from its check state and list position and sets the separator.
 * It then builds every line in memory and writes the file in one call.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Exports the persons with the chosen fields to a CSV file (UTF-16), one line per card and
    /// one line for a person without cards, in the form ImportCSVDlg reads.
    /// </summary>
    public class ExportCSVDlg : Form, ITranslatable
    {
        [Translatable]
        private static string rsSelectFile = "Select the file.";

        [Translatable]
        private static string rsExportComplete = "Exported persons: {0}";

        [Translatable]
        private static string rsTab = "Tab";

        private IDatabaseServices _database;
        /// <summary>
        /// Holds the Binders shown in the list; the dialog changes their Column and the manager's
        /// separator before each export.
        /// </summary>
        private readonly ImportManager _export = new ImportManager();

        private IContainer components;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private Button button1;
        private CheckBox checkBox1;
        private ComboBox comboBox1;
        private CheckedListBox checkedListBox1;
        private Button okBtn;
        private Button cancelBtn;

        public ExportCSVDlg(IDatabaseServices database)
        {
            InitializeComponent();
            // LoadStrings must follow InitializeComponent because it writes cancelBtn.Text. It
            // must precede the combo fill so the Tab entry shows the translated rsTab.
            LoadStrings();
            _database = database;
            _export.Types.Add(typeof(Person));
            _export.Types.Add(typeof(Card));
            _export.FieldsEnclosedInQuotes = true;
            comboBox1.Items.AddRange(new object[] { ";", ",", rsTab });
            comboBox1.SelectedIndex = 0;
            checkedListBox1.DisplayMember = "Description";
            foreach (Binder binder in _export.Properties)
                checkedListBox1.Items.Add(binder, true);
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
            // The two button names are dropped from the translatable names; Cancel's caption comes
            // from DiaText in LoadStrings instead.
            names.Remove(okBtn.Name);
            names.Remove(cancelBtn.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            cancelBtn.Text = DiaText.CANCEL;
        }

        #endregion

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            textBox1 = new TextBox();
            button1 = new Button();
            checkBox1 = new CheckBox();
            comboBox1 = new ComboBox();
            checkedListBox1 = new CheckedListBox();
            okBtn = new Button();
            cancelBtn = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Text = "File:";
            textBox1.Location = new Point(90, 12);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(300, 25);
            textBox1.TabIndex = 0;
            button1.Location = new Point(396, 10);
            button1.Name = "button1";
            button1.Size = new Size(35, 28);
            button1.TabIndex = 1;
            button1.Text = "...";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            checkBox1.AutoSize = true;
            checkBox1.Checked = true;
            checkBox1.Location = new Point(90, 45);
            checkBox1.Name = "checkBox1";
            checkBox1.TabIndex = 2;
            checkBox1.Text = "Write header";
            label2.AutoSize = true;
            label2.Location = new Point(250, 47);
            label2.Name = "label2";
            label2.Text = "Delimiter:";
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Location = new Point(330, 44);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(101, 25);
            comboBox1.TabIndex = 3;
            checkedListBox1.CheckOnClick = true;
            checkedListBox1.IntegralHeight = false;
            checkedListBox1.Location = new Point(12, 80);
            checkedListBox1.Name = "checkedListBox1";
            checkedListBox1.Size = new Size(419, 260);
            checkedListBox1.TabIndex = 4;
            okBtn.Location = new Point(243, 352);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 34);
            okBtn.TabIndex = 5;
            okBtn.Text = "Export";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.Click += okBtn_Click;
            okBtn.KeyDown += okBtn_KeyDown;
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(338, 352);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 34);
            cancelBtn.TabIndex = 6;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            // 
            // ExportCSVDlg
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(215, 228, 242);
            CancelButton = cancelBtn;
            ClientSize = new Size(443, 398);
            Controls.Add(label1);
            Controls.Add(textBox1);
            Controls.Add(button1);
            Controls.Add(checkBox1);
            Controls.Add(label2);
            Controls.Add(comboBox1);
            Controls.Add(checkedListBox1);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExportCSVDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Export to CSV file";
            ResumeLayout(false);
            PerformLayout();
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T on the OK button opens translation of this form.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
                TranslationManager.Manager.Translate(this);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // Filter pairs: CSV files first, then all files; a file name typed without an
            // extension gets ".csv".
            sfd.Filter = DiaText.CSVFilesFilter + "|*.csv|" + DiaText.AllFiles + "|*.*";
            sfd.DefaultExt = ".csv";
            if (sfd.ShowDialog(this) == DialogResult.OK)
                textBox1.Text = sfd.FileName;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // A name of only blanks counts as empty, and the dialog stays open after the warning.
            if (textBox1.Text.Trim().Length == 0)
            {
                MessageBox.Show(rsSelectFile, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Only a column of 0 or more is written; the order is that of the list.
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                    ((Binder)checkedListBox1.Items[i]).Column = checkedListBox1.GetItemChecked(i) ? i : -1;
                // With three fields and the second unchecked, the loop above gives Columns 0, -1
                // and 2, so only the first and third are written. Combo index 2 is the Tab entry,
                // whose shown text is translatable, so it is mapped to a tab character; the other
                // entries are used as shown.
                _export.SplitChars = comboBox1.SelectedIndex == 2 ? "\t" : (string)comboBox1.SelectedItem;
                List<string> lines = new List<string>();
                if (checkBox1.Checked)
                    lines.Add(_export.CreateExportHeader());
                List<Person> persons = _database.GetPersons();
                foreach (Person person in persons)
                {
                    List<Card> cards = _database.GetCards(person);
                    // A person with no cards still gets one line built from the person alone;
                    // otherwise each card gets a line that repeats the person's fields.
                    if (cards.Count == 0)
                        lines.Add(_export.CreateExportLine(new object[] { person }));
                    foreach (Card card in cards)
                        lines.Add(_export.CreateExportLine(new object[] { person, card }));
                }
                // Nothing is written until all lines are built, so an exception while reading the
                // database leaves the file untouched.
                File.WriteAllLines(textBox1.Text, lines.ToArray(), Encoding.Unicode);
                Cursor.Current = Cursors.Default;
                // The count is of persons, not of lines written.
                MessageBox.Show(string.Format(rsExportComplete, persons.Count), DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult closes the modal dialog; after an exception it stays open
                // so the file or settings can be changed.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
