/*
 * Builds a SQL Server connection from the embedded connection-string control and a database name,
 * and on OK creates that database and runs the first schema script. The public properties only
 * pass through to the control and the text box, so callers can preset and read back the server,
 * the credentials and the name.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JalvoNix.Home.Database;
using RALLARIO.Datatabase;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Creates a new database on a SQL Server with the first schema script; the open dialog then
    /// offers the upgrade scripts.
    /// </summary>
    public class CreateSQLDatabaseDlg : Form, ITranslatable
    {
        private Button okBtn;
        private Button cancelBtn;
        private SQLServerConnectionStringControl sqlServerConnectionStringControl1;
        private Label label1;
        private TextBox textBox1;

        public CreateSQLDatabaseDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        public string ServerName
        {
            get { return sqlServerConnectionStringControl1.ServerName; }
            set { sqlServerConnectionStringControl1.ServerName = value; }
        }

        public bool TrustedConnection
        {
            get { return sqlServerConnectionStringControl1.TrustedConnection; }
            set { sqlServerConnectionStringControl1.TrustedConnection = value; }
        }

        public string UserId
        {
            get { return sqlServerConnectionStringControl1.UserId; }
            set { sqlServerConnectionStringControl1.UserId = value; }
        }

        public string Password
        {
            get { return sqlServerConnectionStringControl1.Password; }
            set { sqlServerConnectionStringControl1.Password = value; }
        }

        public string DatabaseName
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }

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
            // The connection-string control holds its own translatable strings and is refreshed
            // here together with the form.
            sqlServerConnectionStringControl1.LoadStrings();
            okBtn.Text = DiaText.OK;
            cancelBtn.Text = DiaText.CANCEL;
        }

        private void InitializeComponent()
        {
            okBtn = new Button();
            cancelBtn = new Button();
            sqlServerConnectionStringControl1 = new SQLServerConnectionStringControl();
            label1 = new Label();
            textBox1 = new TextBox();
            SuspendLayout();
            sqlServerConnectionStringControl1.Location = new Point(12, 12);
            sqlServerConnectionStringControl1.Name = "sqlServerConnectionStringControl1";
            label1.AutoSize = true;
            label1.Location = new Point(12, sqlServerConnectionStringControl1.Bottom + 10);
            label1.Name = "label1";
            label1.Text = "Database name:";
            textBox1.Location = new Point(12, label1.Bottom + 6);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(sqlServerConnectionStringControl1.Width, 25);
            okBtn.Location = new Point(sqlServerConnectionStringControl1.Right - 188, textBox1.Bottom + 16);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 30);
            okBtn.Click += okBtn_Click;
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(sqlServerConnectionStringControl1.Right - 93, textBox1.Bottom + 16);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 30);
            AcceptButton = okBtn;
            CancelButton = cancelBtn;
            BackColor = Color.FromArgb(215, 228, 242);
            ClientSize = new Size(sqlServerConnectionStringControl1.Right + 12, okBtn.Bottom + 12);
            Controls.Add(sqlServerConnectionStringControl1);
            Controls.Add(label1);
            Controls.Add(textBox1);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "CreateSQLDatabaseDlg";
            Text = "Create database";
            ResumeLayout(false);
            PerformLayout();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                SQLServerDatabase database = new SQLServerDatabase(DatabaseInfo.SQLServer2005ConnectionString(ServerName, DatabaseName, UserId, Password, TrustedConnection));
                // Creation connects through the master database, since the new database does not
                // exist yet. ExecuteScript is then called on the object built with the new
                // database's connection string.
                database.CreateDatabase(DatabaseInfo.SQLServer2005ConnectionString(ServerName, "master", UserId, Password, TrustedConnection), DatabaseName, string.Empty);
                database.ExecuteScript(ScriptLoader.LoadScript(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ScriptInfo.ScriptFileNames[0])));
            }
            catch (Exception ex)
            {
                // Resetting the cursor and returning keeps the dialog open, so the user can
                // correct the server or the name.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor.Current = Cursors.Default;
            DialogResult = DialogResult.OK;
        }
    }
}
