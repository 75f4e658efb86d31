/*
 * Collects a file name, typed or picked in a save dialog, and on OK creates a SQL Server Compact
 * database file there and runs the first schema script on it. CreateDatabaseFile does the work and
 * is public and static, so it can be called without showing the form. okBtn_Click wraps it in a
 * wait cursor and turns any exception into an error message, which keeps the dialog open.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using JalvoNix.Home.Database;
using RALLARIO.Datatabase;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Creates a new SQL Server Compact database file with the first schema script; the open
    /// dialog then offers the upgrade scripts.
    /// </summary>
    public class CreateSQLCEDatabaseFileDlg : Form, ITranslatable
    {
        [Translatable]
        private static string rsFileExists = "The file already exists.";

        private Button okBtn;
        private Button cancelBtn;
        private Label label1;
        private TextBox textBox1;
        private Button button1;

        public CreateSQLCEDatabaseFileDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        public string DatabaseFileName
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }

        /// <summary>
        /// The OK and Cancel texts come from DiaText in LoadStrings, so their names are taken out
        /// of the names TranslationManager collects for this form.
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
            okBtn.Text = DiaText.OK;
            cancelBtn.Text = DiaText.CANCEL;
        }

        /// <summary>
        /// Creates the file and runs the create script; an existing file is never overwritten.
        /// </summary>
        public static void CreateDatabaseFile(string fileName)
        {
            if (File.Exists(fileName))
                throw new IOException(rsFileExists);
            // One connection string is used both to build the database object and to create the
            // file. The culture's LCID goes in as an invariant number string, for example 1033
            // becomes "1033".
            string connectionString = DatabaseInfo.SQLServerCE35ConnectionString(fileName);
            SQLServerCEDatabase database = new SQLServerCEDatabase(connectionString);
            database.CreateDatabase(connectionString, fileName, CultureInfo.CurrentCulture.LCID.ToString(CultureInfo.InvariantCulture));
            // The script file is looked up in the application's base directory, not the working
            // directory. An exception from any step reaches the caller.
            database.ExecuteScript(ScriptLoader.LoadScript(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ScriptInfo.ScriptFileNames[0])));
        }

        private void InitializeComponent()
        {
            okBtn = new Button();
            cancelBtn = new Button();
            label1 = new Label();
            textBox1 = new TextBox();
            button1 = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Text = "Database file:";
            textBox1.Location = new Point(12, 38);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(330, 25);
            textBox1.TextChanged += textBox1_TextChanged;
            button1.Location = new Point(348, 37);
            button1.Name = "button1";
            button1.Size = new Size(32, 27);
            button1.Text = "...";
            button1.Click += button1_Click;
            okBtn.Location = new Point(192, 80);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 30);
            okBtn.Click += okBtn_Click;
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(287, 80);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 30);
            AcceptButton = okBtn;
            CancelButton = cancelBtn;
            BackColor = Color.FromArgb(215, 228, 242);
            ClientSize = new Size(392, 122);
            Controls.Add(label1);
            Controls.Add(textBox1);
            Controls.Add(button1);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "CreateSQLCEDatabaseFileDlg";
            Text = "Create database file";
            ResumeLayout(false);
            PerformLayout();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // OK is enabled only while a name is typed.
            okBtn.Enabled = textBox1.Text.Length > 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = ".sdf";
            dlg.Filter = DiaText.SDFFilesFilter + "|*.sdf";
            // The save dialog starts in the folder of the current name, or in
            // SQLServerCEDatabase.DefaultDataPath when the box is empty.
            dlg.InitialDirectory = textBox1.Text.Length > 0 ? Path.GetDirectoryName(textBox1.Text) : SQLServerCEDatabase.DefaultDataPath;
            if (dlg.ShowDialog(this) == DialogResult.OK)
                textBox1.Text = dlg.FileName;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                CreateDatabaseFile(textBox1.Text);
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box. Returning leaves DialogResult unset,
                // so the dialog stays open for another name.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor.Current = Cursors.Default;
            DialogResult = DialogResult.OK;
        }
    }
}
