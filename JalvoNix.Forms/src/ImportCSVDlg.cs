/*
 * Lets the user pick a CSV file, delimiter, encoding and header option, previews the file in one
 * grid and assigns its columns to importable fields in another, then saves the rows as persons and
 * cards through the database given to Open. Every option change reruns Options_Changed, which
 * reopens the file in the shared ImportManager and rebuilds the column choices. Each field row
 * carries its Binder in Tag, and the Binder's Column holds the assignment, with -1 meaning none.
 * On Import, okBtn_Click reads the choices back into the binders, gets the converted rows and
 * skips the rows flagged through CellImportError.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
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
    /// Imports persons, each with an optional card, from a CSV file. The file's columns are
    /// assigned to the importable fields of Person and Card; a header equal to a field's
    /// description (as ExportCSVDlg writes it) is assigned at once.
    /// </summary>
    public class ImportCSVDlg : Form, ITranslatable
    {
        [Translatable]
        private static string rsNotAssigned = "Not assigned";

        [Translatable]
        private static string rsNoColumnAssigned = "No column is assigned to a field.";

        [Translatable]
        private static string rsImportResult = "Imported persons: {0}\r\nRows with invalid values (not imported): {1}\r\nRows with a card already in the database (not imported): {2}";

        [Translatable]
        private static string rsTab = "Tab";

        private IDatabaseServices _database;
        private readonly ImportManager _import = new ImportManager();
        /// <summary>
        /// Rows reported by CellImportError during the last GetData; okBtn_Click clears it before
        /// each import.
        /// </summary>
        private readonly List<int> _errorRows = new List<int>();

        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox textBox1;
        private Button button1;
        private CheckBox checkBox1;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private DataGridView dataGridView1;
        private DataGridView dataGridView2;
        private DataGridViewTextBoxColumn columnField;
        private DataGridViewComboBoxColumn columnColumn;
        private Button okBtn;
        private Button cancelBtn;

        public ImportCSVDlg()
        {
            InitializeComponent();
            LoadStrings();
            // Person and Card are the types whose fields are offered; the field rows below are
            // built from _import.Properties after both are added.
            _import.Types.Add(typeof(Person));
            _import.Types.Add(typeof(Card));
            _import.FieldsEnclosedInQuotes = true;
            _import.CellImportError += _import_CellImportError;
            // Each field row keeps its Binder in Tag, and Options_Changed and okBtn_Click read and
            // write the assignment through it, so these rows must exist before the first option
            // change below.
            foreach (Binder binder in _import.Properties)
                dataGridView2.Rows[dataGridView2.Rows.Add(binder.Description)].Tag = binder;
            // The third entry is the translated word for tab, so Options_Changed maps index 2 to a
            // tab character instead of using the item text.
            comboBox1.Items.AddRange(new object[] { ";", ",", rsTab });
            // This raises Options_Changed while comboBox2 has no selection yet, so that call
            // returns at once; the next selection runs it fully, and the empty file name gives an
            // empty preview.
            comboBox1.SelectedIndex = 0;
            comboBox2.DisplayMember = "EncodingName";
            comboBox2.Items.AddRange(new object[] { Encoding.Unicode, Encoding.UTF8, Encoding.Default });
            comboBox2.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region ITranslatable

        /// <summary>
        /// Both button captions are left out of the names offered for translation; LoadStrings sets
        /// the cancel caption from DiaText.
        /// </summary>
        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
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
            label3 = new Label();
            textBox1 = new TextBox();
            button1 = new Button();
            checkBox1 = new CheckBox();
            comboBox1 = new ComboBox();
            comboBox2 = new ComboBox();
            dataGridView1 = new DataGridView();
            dataGridView2 = new DataGridView();
            columnField = new DataGridViewTextBoxColumn();
            columnColumn = new DataGridViewComboBoxColumn();
            okBtn = new Button();
            cancelBtn = new Button();
            ((ISupportInitialize)dataGridView1).BeginInit();
            ((ISupportInitialize)dataGridView2).BeginInit();
            SuspendLayout();
            // 
            // file, header, delimiter and encoding
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Text = "File:";
            textBox1.Location = new Point(100, 12);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(530, 25);
            textBox1.TabIndex = 0;
            textBox1.TextChanged += Options_Changed;
            button1.Location = new Point(636, 10);
            button1.Name = "button1";
            button1.Size = new Size(35, 28);
            button1.TabIndex = 1;
            button1.Text = "...";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            checkBox1.AutoSize = true;
            checkBox1.Checked = true;
            checkBox1.Location = new Point(100, 45);
            checkBox1.Name = "checkBox1";
            checkBox1.TabIndex = 2;
            checkBox1.Text = "First line contains header";
            checkBox1.CheckedChanged += Options_Changed;
            label2.AutoSize = true;
            label2.Location = new Point(330, 47);
            label2.Name = "label2";
            label2.Text = "Delimiter:";
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Location = new Point(410, 44);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(70, 25);
            comboBox1.TabIndex = 3;
            comboBox1.SelectedIndexChanged += Options_Changed;
            label3.AutoSize = true;
            label3.Location = new Point(490, 47);
            label3.Name = "label3";
            label3.Text = "Encoding:";
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.Location = new Point(560, 44);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new Size(111, 25);
            comboBox2.TabIndex = 4;
            comboBox2.SelectedIndexChanged += Options_Changed;
            // 
            // dataGridView1 (preview)
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.Location = new Point(12, 80);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.Size = new Size(659, 170);
            dataGridView1.TabIndex = 5;
            // 
            // dataGridView2 (field to column)
            // 
            columnField.HeaderText = "Field";
            columnField.Name = "columnField";
            columnField.ReadOnly = true;
            columnField.Width = 250;
            columnColumn.HeaderText = "Column";
            columnColumn.Name = "columnColumn";
            columnColumn.Width = 385;
            dataGridView2.AllowUserToAddRows = false;
            dataGridView2.AllowUserToDeleteRows = false;
            dataGridView2.BackgroundColor = Color.White;
            dataGridView2.Columns.AddRange(new DataGridViewColumn[] { columnField, columnColumn });
            dataGridView2.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridView2.Location = new Point(12, 260);
            dataGridView2.Name = "dataGridView2";
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.Size = new Size(659, 220);
            dataGridView2.TabIndex = 6;
            // 
            // okBtn
            // 
            okBtn.Location = new Point(483, 492);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 34);
            okBtn.TabIndex = 7;
            okBtn.Text = "Import";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.Click += okBtn_Click;
            okBtn.KeyDown += okBtn_KeyDown;
            // 
            // cancelBtn
            // 
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(578, 492);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 34);
            cancelBtn.TabIndex = 8;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            // 
            // ImportCSVDlg
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(215, 228, 242);
            CancelButton = cancelBtn;
            ClientSize = new Size(683, 538);
            Controls.Add(label1);
            Controls.Add(textBox1);
            Controls.Add(button1);
            Controls.Add(checkBox1);
            Controls.Add(label2);
            Controls.Add(comboBox1);
            Controls.Add(label3);
            Controls.Add(comboBox2);
            Controls.Add(dataGridView1);
            Controls.Add(dataGridView2);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImportCSVDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import from CSV file";
            ((ISupportInitialize)dataGridView1).EndInit();
            ((ISupportInitialize)dataGridView2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T on the OK button opens translation of this form.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
                TranslationManager.Manager.Translate(this);
        }

        /// <summary>
        /// Setting the text raises TextChanged, which reloads the preview; a cancelled file dialog
        /// leaves everything as it was.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = DiaText.CSVFilesFilter + "|*.csv|" + DiaText.AllFiles + "|*.*";
            if (ofd.ShowDialog(this) == DialogResult.OK)
                textBox1.Text = ofd.FileName;
        }

        /// <summary>
        /// Reads the file again with the current options into the preview, and offers its columns
        /// in the field list. A field keeps its column while the file has it.
        /// </summary>
        private void Options_Changed(object sender, EventArgs e)
        {
            // The two combos are selected one after the other in the constructor; until both are
            // set there is no delimiter or encoding to read with.
            if (comboBox1.SelectedIndex < 0 || comboBox2.SelectedIndex < 0)
                return;
            // Choice 0 is the not-assigned entry, so a Binder column c is shown as columns[c + 1].
            List<string> columns = new List<string>();
            columns.Add(rsNotAssigned);
            DataTable table = new DataTable();
            try
            {
                // A missing file, including an empty name while typing, leaves the table without
                // columns, which clears the preview and resets every field to not assigned below.
                if (File.Exists(textBox1.Text))
                {
                    _import.Header = checkBox1.Checked;
                    _import.SplitChars = comboBox1.SelectedIndex == 2 ? "\t" : (string)comboBox1.SelectedItem;
                    _import.Encoding = (Encoding)comboBox2.SelectedItem;
                    _import.Open(textBox1.Text);
                    for (int i = 0; i < _import.MaxCols; i++)
                    {
                        // Lines may have more cells than the header has names, and such columns
                        // are captioned by their 1-based number. Example: header "Name;Code" with
                        // 3 columns gives captions Name, Code, 3 and choices "1: Name", "2: Code",
                        // "3: 3".
                        string caption = i < _import.ColumnHeaders.Count ? _import.ColumnHeaders[i] : (i + 1).ToString();
                        table.Columns.Add("Column_" + i).Caption = caption;
                        columns.Add(string.Format("{0}: {1}", i + 1, caption));
                    }
                    foreach (List<string> line in _import.Lines)
                        table.Rows.Add(line.ToArray());
                }
            }
            catch (Exception ex)
            {
                // After a read error the table built so far is still shown, and fields assigned
                // beyond its columns lose their column.
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dataGridView1.DataSource = table;
            for (int i = 0; i < table.Columns.Count; i++)
                dataGridView1.Columns[i].HeaderText = table.Columns[i].Caption;

            columnColumn.Items.Clear();
            columnColumn.Items.AddRange(columns.ToArray());
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                Binder binder = (Binder)row.Tag;
                // A field keeps a column index that still exists in the new file; otherwise it is
                // cleared and, when the file has a header, matched again by caption.
                if (binder.Column < 0 || binder.Column >= table.Columns.Count)
                {
                    binder.Column = -1;
                    for (int i = 0; i < table.Columns.Count && _import.Header; i++)
                    {
                        // Case-insensitive match of the trimmed header against the field
                        // description. The loop does not stop at a match, so with two matching
                        // headers the later column wins.
                        if (string.Compare(table.Columns[i].Caption.Trim(), binder.Description, true) == 0)
                            binder.Column = i;
                    }
                }
                // Example: Column 1 shows columns[2], "2: ..."; Column -1 shows columns[0], the
                // not-assigned entry.
                row.Cells[1].Value = columns[binder.Column + 1];
            }
        }

        void _import_CellImportError(ImportManager sender, ImportManager.CellImportInfo e)
        {
            // A row with several invalid cells is recorded once, so the count in the result
            // message is a count of rows.
            if (!_errorRows.Contains(e.Row))
                _errorRows.Add(e.Row);
        }

        /// <summary>
        /// Saves one person per line, with its card when the line has a card code. A line with an
        /// invalid value, or whose card is already in the database, is left out.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            bool assigned = false;
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                Binder binder = (Binder)row.Tag;
                // Inverse of the mapping in Options_Changed: the chosen item's position minus one,
                // so the not-assigned entry gives -1 and "3: Code" gives 2.
                binder.Column = columnColumn.Items.IndexOf(row.Cells[1].Value) - 1;
                // At least one field must have a column; otherwise nothing is imported and the
                // dialog stays open.
                assigned |= binder.Column >= 0;
            }
            if (!assigned)
            {
                MessageBox.Show(rsNoColumnAssigned, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int imported = 0;
            int duplicates = 0;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Cleared before GetData so that only errors reported during this conversion are
                // counted and skipped.
                _errorRows.Clear();
                List<List<object>> data = _import.GetData();
                for (int i = 0; i < data.Count; i++)
                {
                    // Rows are matched to reported errors by their index in data.
                    if (_errorRows.Contains(i))
                        continue;
                    Person person = null;
                    Card card = null;
                    foreach (object item in data[i])
                    {
                        if (item is Person) person = (Person)item;
                        // A Card whose Code is null is ignored, so such a line imports only its
                        // person.
                        if (item is Card && !((Card)item).Code.IsNull()) card = (Card)item;
                    }
                    // A line whose card code is already stored is counted as a duplicate and saves
                    // nothing, not even its person.
                    if (card != null && _database.FindCard(card.Code) != null)
                    {
                        duplicates++;
                        continue;
                    }
                    // A line with no person fields assigned still gets an empty person to own its
                    // card.
                    if (person == null)
                        person = new Person();
                    // The person is saved before the card because the card takes person.Id as its
                    // IdPerson.
                    _database.Save(person);
                    if (card != null)
                    {
                        card.IdPerson = person.Id;
                        _database.Save(card);
                    }
                    imported++;
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // An exception stops the loop; rows already saved stay saved, and the result
                // message below reports the counts reached so far.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            MessageBox.Show(string.Format(rsImportResult, imported, _errorRows.Count, duplicates), DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The dialog closes with OK even after an error, so Open calls refresh for whatever
            // was saved.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shows the dialog; refresh is called after an import so the caller reloads its persons.
        /// </summary>
        public static void Open(IDatabaseServices database, EventHandler refresh, IWin32Window owner)
        {
            ImportCSVDlg dlg = new ImportCSVDlg();
            // Must be set before ShowDialog, because okBtn_Click uses it for every row.
            dlg._database = database;
            // refresh receives the owner as its sender.
            if (dlg.ShowDialog(owner) == DialogResult.OK && refresh != null)
                refresh(owner, EventArgs.Empty);
        }
    }
}
