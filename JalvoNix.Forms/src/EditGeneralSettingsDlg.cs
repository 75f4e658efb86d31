/*
 * Shows two checkbox settings and a backup file path, which the caller reads and writes through
 * properties, and copies the database file to or from that path. The constructor takes the file
 * from the connection string's Data Source only for a SQLServerCEDatabase. With no file, the whole
 * backup group stays disabled, so the browse, backup and restore handlers only run when
 * _databaseFile is set. Restore first opens the chosen file as a database, then copies it over the
 * database file and closes the dialog with Retry.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JalvoNix.Home.Database;
using RALLARIO.Datatabase;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// General settings kept in the database, and backup and restore of a database file. A
    /// restore closes the dialog with DialogResult.Retry; the caller then reopens the database
    /// from RestoredDatabaseConnectionString.
    /// </summary>
    public class EditGeneralSettingsDlg : Form, ITranslatable
    {
        /// <summary>
        /// Fields marked Translatable can have their text replaced by TranslationManager; the {0}
        /// placeholders take the file path.
        /// </summary>
        [Translatable]
        private static string rsBackupComplete = "The database was saved to {0}.";

        [Translatable]
        private static string rsSelectBackupFile = "Select the backup file.";

        [Translatable]
        private static string rsFileNotFound = "File {0} was not found.";

        [Translatable]
        private static string rsStopCommunication = "Stop the communication before restoring the database.";

        [Translatable]
        private static string rsRestoreQuestion = "The database will be replaced by the backup {0}. Do You want to continue?";

        private IDatabaseServices _database;
        /// <summary>
        /// Path of the database file; it stays null when the database is not a SQLServerCEDatabase,
        /// and the backup group is then disabled.
        /// </summary>
        private string _databaseFile;

        private IContainer components;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button okBtn;
        private Button cancelBtn;

        public EditGeneralSettingsDlg(IDatabaseServices database)
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the translated texts replace the designer
            // texts on the controls already created.
            LoadStrings();
            _database = database;
            // Only a database file can be backed up here.
            if (database is SQLServerCEDatabase)
            {
                // Parses the connection string into key/value pairs; its Data Source value is the
                // file that backup copies from and restore copies over.
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = database.ConnectionString;
                _databaseFile = (string)builder["Data Source"];
            }
            groupBox1.Enabled = _databaseFile != null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region properties

        public bool AutomaticallyAdjustDST
        {
            get { return checkBox1.Checked; }
            set { checkBox1.Checked = value; }
        }

        public bool DisplayAreaNamesInPresenceControl
        {
            get { return checkBox2.Checked; }
            set { checkBox2.Checked = value; }
        }

        /// <summary>
        /// While true the database cannot be restored.
        /// </summary>
        public bool CommunicationActive { get; set; }

        public int DatabaseMaintenanceTimeout { get; set; }

        public string LastBackupPath
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }

        public string RestoredDatabaseConnectionString { get; private set; }

        #endregion

        #region ITranslatable

        /// <summary>
        /// okBtn and cancelBtn are left out of the translatable names because LoadStrings always
        /// sets their texts from DiaText.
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

        #endregion

        private void InitializeComponent()
        {
            checkBox1 = new CheckBox();
            checkBox2 = new CheckBox();
            groupBox1 = new GroupBox();
            label1 = new Label();
            textBox1 = new TextBox();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            okBtn = new Button();
            cancelBtn = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(14, 14);
            checkBox1.Name = "checkBox1";
            checkBox1.TabIndex = 0;
            checkBox1.Text = "Adjust daylight saving time automatically";
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.Location = new Point(14, 42);
            checkBox2.Name = "checkBox2";
            checkBox2.TabIndex = 1;
            checkBox2.Text = "Display area names in the presence view";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(button1);
            groupBox1.Controls.Add(button2);
            groupBox1.Controls.Add(button3);
            groupBox1.Location = new Point(12, 75);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(420, 125);
            groupBox1.TabIndex = 2;
            groupBox1.Text = "Database backup";
            label1.AutoSize = true;
            label1.Location = new Point(12, 25);
            label1.Name = "label1";
            label1.Text = "Backup file:";
            textBox1.Location = new Point(12, 48);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(355, 25);
            textBox1.TabIndex = 0;
            button1.Location = new Point(372, 46);
            button1.Name = "button1";
            button1.Size = new Size(35, 28);
            button1.TabIndex = 1;
            button1.Text = "...";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            button2.Location = new Point(12, 82);
            button2.Name = "button2";
            button2.Size = new Size(110, 32);
            button2.TabIndex = 2;
            button2.Text = "Backup";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            button3.Location = new Point(128, 82);
            button3.Name = "button3";
            button3.Size = new Size(110, 32);
            button3.TabIndex = 3;
            button3.Text = "Restore";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // okBtn
            // 
            okBtn.DialogResult = DialogResult.OK;
            okBtn.Location = new Point(244, 212);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 34);
            okBtn.TabIndex = 3;
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.KeyDown += okBtn_KeyDown;
            // 
            // cancelBtn
            // 
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(339, 212);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 34);
            cancelBtn.TabIndex = 4;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            // 
            // EditGeneralSettingsDlg
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(215, 228, 242);
            CancelButton = cancelBtn;
            ClientSize = new Size(444, 258);
            Controls.Add(checkBox1);
            Controls.Add(checkBox2);
            Controls.Add(groupBox1);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditGeneralSettingsDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "General settings";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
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
            sfd.Filter = DiaText.SDFFilesFilter + "|*.sdf|" + DiaText.AllFiles + "|*.*";
            // There is no overwrite prompt because the same path serves a backup, which File.Copy
            // overwrites anyway, and a restore from an existing file.
            sfd.OverwritePrompt = false;
            // With a path already entered, the dialog starts at that file. Otherwise it suggests a
            // name beside the database file: its name without extension, an underscore, the
            // current date as yyyyMMdd and .sdf. A database home.sdf gives home_ followed by eight
            // digits and .sdf.
            if (textBox1.Text.Length > 0)
            {
                sfd.InitialDirectory = Path.GetDirectoryName(textBox1.Text);
                sfd.FileName = Path.GetFileName(textBox1.Text);
            }
            else
            {
                sfd.InitialDirectory = Path.GetDirectoryName(_databaseFile);
                sfd.FileName = Path.GetFileNameWithoutExtension(_databaseFile) + "_" + DateTime.Now.ToString("yyyyMMdd") + ".sdf";
            }
            if (sfd.ShowDialog(this) == DialogResult.OK)
                textBox1.Text = sfd.FileName;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Only an empty path is refused here; an invalid path reaches File.Copy, and its
            // exception message is shown.
            if (textBox1.Text.Length == 0)
            {
                MessageBox.Show(rsSelectBackupFile, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Overwrites an existing backup file. The cursor is reset on both the success and
                // the error path before a message box appears.
                File.Copy(_databaseFile, textBox1.Text, true);
                Cursor.Current = Cursors.Default;
                MessageBox.Show(string.Format(rsBackupComplete, textBox1.Text), DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the backup over the database file after checking that the backup opens as a
        /// database of this program.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string backup = textBox1.Text;
            // Each check returns before anything changes: communication stopped, file present,
            // user confirmed.
            if (CommunicationActive)
            {
                MessageBox.Show(rsStopCommunication, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!File.Exists(backup))
            {
                MessageBox.Show(string.Format(rsFileNotFound, backup), DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show(string.Format(rsRestoreQuestion, backup), DiaText.QUESTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The backup is opened as a database before the copy, so a file that fails to open
                // throws and the database file is left as it was.
                new SQLServerCEDatabase(DatabaseInfo.SQLServerCE35ConnectionString(backup)).Open();
                File.Copy(backup, _databaseFile, true);
                Cursor.Current = Cursors.Default;
                // The file was replaced in place, so the existing connection string is the one to
                // reopen. Setting DialogResult to Retry closes the modal dialog.
                RestoredDatabaseConnectionString = _database.ConnectionString;
                DialogResult = DialogResult.Retry;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
