/*
 * Lets the user pick and open the program's database, either an SQL Server Compact 3.5 file or a
 * database on an SQL Server, and choose the program language on an Options tab. The chosen tab
 * sets DbType. The OK button builds ConnectionString, opens the database once, offers to run any
 * upgrade scripts it still lacks, and then closes it again. Saved settings are read from a
 * configuration section on Load and written back on FormClosing only when the dialog ends with OK.
 * A one-second timer keeps checking the installed Compact version, which decides whether the
 * Compact tab can be used and whether OK is enabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using JalvoNix.Home.Database;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Translations;
using TF.SystemInfo;
using RALLARIO.Datatabase;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Callers show this dialog and, after OK, read DbType and ConnectionString, the only public
    /// results besides SQLCEVersion.
    /// </summary>
    public class OpenDatabaseDlg : Form, ITranslatable
    {
        [Translatable]
        private static string rsAdminPrivilegesRequired = "Administrator privilege is required.";

        [Translatable]
        private static string rsUpgradeQuestion = "Database upgrade is available. Do You want to upgrade it now?";

        /// <summary>
        /// The {0} placeholder receives connection.Version after the upgrade scripts have run.
        /// </summary>
        [Translatable]
        private static string rsUpgradeComplete = "Dabase upgrade complete. Current version = {0}.";

        [Translatable]
        private static string rsNotInstalled = "N/A";

        [Translatable]
        private static string rsSQLServerCEIsNotInstalled = "SQL Server Compact 3.5 SP1 is not installed on your system.";

        [Translatable]
        private static string rsSQLServerCEx64NotInstalled = "SQL Server Compact 3.5 SP1 x64 is not installed on your system.";

        [Translatable]
        private static string rsSQLServerCEUpgradeRequired = "Please upgrade SQL Server Compact 3.5 to version 3.5 SP1.";

        [Translatable]
        private static string rsFileDownloadFailed = "File download failed.";

        [Translatable]
        private static string rsFileWasDownloadedDoYouWantToInstall = "File was succesfully downloaded. Do You want to install it now?";

        [Translatable]
        private static string rsSQLCompactURL = @"http://www.microsoft.com/Downloads/details.aspx?FamilyID=dc614aee-7e1c-4881-9c32-3a6ce53384d9&displaylang=en";

        [Translatable]
        private static string rsGetSQLCE = "Get SQL Server Compact 3.5 SP1";

        /// <summary>
        /// Result for the caller. Only tabControl1_SelectedIndexChanged sets it, so it keeps its
        /// last value while the Options tab is shown.
        /// </summary>
        public DatabaseType DbType = DatabaseType.None;

        /// <summary>
        /// Set by okBtn_Click from the tab's inputs. It is empty when DbType is None.
        /// </summary>
        public string ConnectionString = string.Empty;

        private IContainer components;
        private Button okBtn;
        private Button cancelBtn;
        private Button helpBtn;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label2;
        private ComboBox comboBox2;
        private TabPage tabPage3;
        private LinkLabel linkLabel1;
        private SQLServerConnectionStringControl sqlServerConnectionStringControl1;
        private ComboBox comboBox1;
        private Label label1;
        private Label label3;
        private LinkLabel linkLabel2;
        private Button button1;
        private TextBox textBox1;
        private Label label4;
        private PictureBox pictureBox2;
        private Label label5;
        private Label label6;
        private Timer timer1;
        private LinkLabel linkLabel3;

        private Version _sqlCEVersion = new Version("0.0.0.0");
        public Version SQLCEVersion
        {
            get
            {
                return _sqlCEVersion;
            }
            set
            {
                // Version's != handles null on either side. The whole UI refresh runs only when
                // the detected version changes, so the per-second timer does not rewrite the
                // labels on every tick.
                if (_sqlCEVersion != value)
                {
                    _sqlCEVersion = value;

                    if (_sqlCEVersion != null)
                        label6.Text = _sqlCEVersion.ToString();
                    else
                        label6.Text = rsNotInstalled;

                    // The processor architecture is read on each change. It only picks the
                    // download link text and the warning text below.
                    SystemInfo.ProcessorArchitecture Architecture = SystemInfo.Architecture;
                    if (_sqlCEVersion == null)
                    {
                        label3.Enabled = false;
                        label4.Text = rsSQLServerCEIsNotInstalled;
                    }
                    else if (_sqlCEVersion < SQLCEInfo.MinSQLCEVersion)
                    {
                        label3.Enabled = false;
                        label4.Text = rsSQLServerCEUpgradeRequired;
                    }
                    else
                    {
                        label3.Enabled = true;
                        label4.Text = "";
                    }

                    textBox1.Enabled = label3.Enabled;
                    button1.Enabled = label3.Enabled;
                    linkLabel2.Enabled = label3.Enabled;

                    // The warning icon and text are shown exactly when the Compact inputs are
                    // disabled.
                    pictureBox2.Visible = !label3.Enabled;
                    label4.Visible = !label3.Enabled;
                    if (!label3.Enabled)
                    {
                        if (Architecture == SystemInfo.ProcessorArchitecture.Intel32)
                        {
                            linkLabel3.Text = rsGetSQLCE;
                            linkLabel3.Visible = true;
                        }
                        else if (Architecture == SystemInfo.ProcessorArchitecture.Intel64)
                        {
                            linkLabel3.Text = rsGetSQLCE;
                            linkLabel3.Visible = true;
                            // On 64-bit systems the x64 message replaces the one chosen above, for
                            // both the missing and the too-old case.
                            label4.Text = rsSQLServerCEx64NotInstalled;
                        }
                        else
                            linkLabel3.Visible = false;
                    }
                    else
                        linkLabel3.Visible = false;
                }
            }
        }

        public OpenDatabaseDlg()
        {
            InitializeComponent();
            // Strings are loaded after InitializeComponent so that translated text overwrites the
            // designer's default text.
            LoadStrings();
        }

        /// <summary>
        /// The translation list drops controls whose text this class sets in code: the three
        /// buttons from DiaText, and label6, label4 and linkLabel3 from the SQLCEVersion setter.
        /// Translating them would have no lasting effect.
        /// </summary>
        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            names.Remove(okBtn.Name);
            names.Remove(cancelBtn.Name);
            names.Remove(helpBtn.Name);
            names.Remove(label6.Name);
            names.Remove(label4.Name);
            names.Remove(linkLabel3.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            // The three button captions come from DiaText after TranslationManager.LoadStrings, so
            // these shared texts win over any per-form translation.
            okBtn.Text = DiaText.OK;
            cancelBtn.Text = DiaText.CANCEL;
            helpBtn.Text = DiaText.HELP;

            sqlServerConnectionStringControl1.LoadStrings();
        }

        private void OpenDatabaseDlg_Load(object sender, EventArgs e)
        {
            // Missing keys read as null, and each one leaves the control's current value
            // untouched.
            NameValueCollection section = ConfigurationXml.GetSection(this, Name);
            DatabaseType databaseType = DatabaseType.None;

            // Only a defined enum name is accepted. A missing or unknown value leaves None, which
            // selects the Options tab.
            if (section["DatabaseType"] != null)
                if (Enum.IsDefined(typeof(DatabaseType), section["DatabaseType"]))
                    databaseType = (DatabaseType)Enum.Parse(typeof(DatabaseType), section["DatabaseType"]);
            // Setting SelectedTab to another tab raises SelectedIndexChanged, and that sets
            // DbType. Selecting tabPage1, already the first tab, changes nothing.
            switch (databaseType)
            {
                case DatabaseType.None:
                    tabControl1.SelectedTab = tabPage1;
                    break;
                case DatabaseType.SQLServerCE:
                    tabControl1.SelectedTab = tabPage3;
                    break;
                case DatabaseType.SQLServer:
                    tabControl1.SelectedTab = tabPage2;
                    break;
            }

            // The default is true when the key is absent. bool.TryParse sets the out value to
            // false on failure, so a stored value such as "yes" becomes false.
            bool trustedConnection = true;
            if (section["TrustedConnection"] != null)
                bool.TryParse(section["TrustedConnection"], out trustedConnection);
            sqlServerConnectionStringControl1.TrustedConnection = trustedConnection;
            if (section["ServerName"] != null)
                sqlServerConnectionStringControl1.ServerName = section["ServerName"];
            if (section["UserId"] != null)
                sqlServerConnectionStringControl1.UserId = section["UserId"];
            if (section["Password"] != null)
                sqlServerConnectionStringControl1.Password = section["Password"];
            if (section["Database"] != null)
                comboBox1.Text = section["Database"];

            if (section["DatabaseFile"] != null)
                textBox1.Text = section["DatabaseFile"];

            LanguageDefinition languageDefinition = null;
            comboBox2.DisplayMember = "Name";
            // Items are added in collection order, so a combo index matches a
            // LanguageDefinitionCollection index in comboBox2_SelectedIndexChanged.
            foreach (LanguageDefinition ld in TranslationManager.Manager.LanguageDefinitionCollection)
            {
                comboBox2.Items.Add(ld);
                if (ld == TranslationManager.Manager.ActiveLanguage)
                    languageDefinition = ld;
            }

            // Setting the selection raises SelectedIndexChanged, which re-applies the active
            // language and reloads strings. If no definition matched, null leaves nothing
            // selected.
            comboBox2.SelectedItem = languageDefinition;

            // OK starts disabled here. It is re-evaluated on the first timer tick, one second
            // later, once the Compact version is known.
            timer1.Start();
            okBtn.Enabled = false;
            okBtn.Select();
        }

        private void OpenDatabaseDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            // Settings are saved only for OK. Cancel or closing the window leaves the stored
            // section as it was.
            if (DialogResult == DialogResult.OK)
            {
                NameValueCollection section = new NameValueCollection();
                section.Add("TrustedConnection", sqlServerConnectionStringControl1.TrustedConnection.ToString());
                section.Add("ServerName", sqlServerConnectionStringControl1.ServerName);
                section.Add("UserId", sqlServerConnectionStringControl1.UserId);
                section.Add("Password", sqlServerConnectionStringControl1.Password);
                section.Add("Database", comboBox1.Text);

                section.Add("DatabaseFile", textBox1.Text);

                // DbType is saved so the next Load can reopen the same tab.
                section.Add("DatabaseType", DbType.ToString());

                ConfigurationXml.SetSection(this, Name, section);
            }
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T while OK has focus opens the translation of this form.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
            {
                TranslationManager.Manager.Translate(this);
            }
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is used directly against the collection, which relies on the order set up
            // in OpenDatabaseDlg_Load.
            if (TranslationManager.Manager.LanguageDefinitionCollection.Count > comboBox2.SelectedIndex)
                TranslationManager.Manager.ActiveLanguage = TranslationManager.Manager.LanguageDefinitionCollection[comboBox2.SelectedIndex];
            LoadStrings();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The current server settings are passed in and, on OK, copied back. The new
            // database's name then appears in comboBox1.
            CreateSQLDatabaseDlg createSQLDatabaseDlg = new CreateSQLDatabaseDlg();
            createSQLDatabaseDlg.ServerName = sqlServerConnectionStringControl1.ServerName;
            createSQLDatabaseDlg.TrustedConnection = sqlServerConnectionStringControl1.TrustedConnection;
            createSQLDatabaseDlg.UserId = sqlServerConnectionStringControl1.UserId;
            createSQLDatabaseDlg.Password = sqlServerConnectionStringControl1.Password;
            // With no database name typed, the creation dialog is offered "JalvoNixHome".
            if (comboBox1.Text == string.Empty)
                createSQLDatabaseDlg.DatabaseName = "JalvoNixHome";
            else
                createSQLDatabaseDlg.DatabaseName = comboBox1.Text;
            if (createSQLDatabaseDlg.ShowDialog() == DialogResult.OK)
            {
                sqlServerConnectionStringControl1.ServerName = createSQLDatabaseDlg.ServerName;
                sqlServerConnectionStringControl1.TrustedConnection = createSQLDatabaseDlg.TrustedConnection;
                sqlServerConnectionStringControl1.UserId = createSQLDatabaseDlg.UserId;
                sqlServerConnectionStringControl1.Password = createSQLDatabaseDlg.Password;
                comboBox1.Text = createSQLDatabaseDlg.DatabaseName;
            }

            // OK is re-evaluated because the server name and database name may have changed.
            EnableOKBtn();
        }

        /// <summary>
        /// The database list is rebuilt each time it drops down by connecting to "master" with the
        /// current server settings. With an empty server name no query is made and the list is only
        /// cleared.
        /// </summary>
        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            List<string> databaseNames = null;
            try
            {
                if (sqlServerConnectionStringControl1.ServerName != string.Empty)
                {
                    // Pooled connections are cleared first, so the query opens a new connection
                    // with the credentials now entered rather than reusing a pooled one.
                    SqlConnection.ClearAllPools();
                    databaseNames = DatabaseInfo.GetDatabaseNames(DatabaseInfo.SQLServer2005ConnectionString(sqlServerConnectionStringControl1.ServerName, "master", sqlServerConnectionStringControl1.UserId, sqlServerConnectionStringControl1.Password, sqlServerConnectionStringControl1.TrustedConnection));
                }
            }
            catch (Exception ex)
            {
                // On failure the error is shown and the list ends up empty, while any typed text
                // stays.
                MessageBox.Show(DiaText.ERROR + ":\r\n" + ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            comboBox1.Items.Clear();
            if (databaseNames != null)
                comboBox1.Items.AddRange(databaseNames.ToArray());

            Cursor.Current = Cursors.Default;
        }

        private void sqlServerConnectionStringControl1_OnChange(object sender, EventArgs e)
        {
            // Any change to the server settings drops the loaded database list, so the next
            // drop-down queries the new server.
            comboBox1.Items.Clear();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog sdfFileOpenFileDialog = new OpenFileDialog();
            sdfFileOpenFileDialog.DefaultExt = ".sdf";
            sdfFileOpenFileDialog.Filter = DiaText.SDFFilesFilter + "|*.sdf";
            sdfFileOpenFileDialog.Multiselect = false;
            // Browsing starts in the Compact default data folder when no path is typed, otherwise
            // in the folder of the typed file.
            if (textBox1.Text == string.Empty)
                sdfFileOpenFileDialog.InitialDirectory = SQLServerCEDatabase.DefaultDataPath;
            else
                sdfFileOpenFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(textBox1.Text);

            if (sdfFileOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = sdfFileOpenFileDialog.FileName;
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CreateSQLCEDatabaseFileDlg createSQLCEDatabaseFileDlg = new CreateSQLCEDatabaseFileDlg();
            // The current path is offered to the creation dialog and replaced by the chosen file
            // name only on OK.
            createSQLCEDatabaseFileDlg.DatabaseFileName = textBox1.Text;
            if (createSQLCEDatabaseFileDlg.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = createSQLCEDatabaseFileDlg.DatabaseFileName;
            }
        }

        /// <summary>
        /// OK needs either the Compact tab with a path and a usable Compact version, or the SQL
        /// Server tab with both a database name and a server name. On the Options tab it is always
        /// disabled. Example: the Compact tab with "C:\db.sdf" but version "N/A" keeps it off.
        /// </summary>
        private void EnableOKBtn()
        {
            okBtn.Enabled =
                (tabControl1.SelectedTab == tabPage3 && textBox1.Text.Length > 0 && label3.Enabled) ||
                (tabControl1.SelectedTab == tabPage2 && comboBox1.Text.Length > 0 && sqlServerConnectionStringControl1.ServerName.Length > 0);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting the Options tab leaves DbType at its previous value.
            if (tabControl1.SelectedTab == tabPage2)
            {
                DbType = DatabaseType.SQLServer;
            }
            else if (tabControl1.SelectedTab == tabPage3)
            {
                DbType = DatabaseType.SQLServerCE;
            }
            EnableOKBtn();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableOKBtn();
        }

        private void comboBox1_TextUpdate(object sender, EventArgs e)
        {
            EnableOKBtn();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            EnableOKBtn();
        }

        /// <summary>
        /// okBtn has DialogResult.OK, so the form's DialogResult is already OK when this runs, and
        /// the dialog closes afterwards unless it is reset.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            IDatabaseServices connection = null;
            try
            {
                switch (DbType)
                {
                    case DatabaseType.SQLServerCE:
                        ConnectionString = DatabaseInfo.SQLServerCE35ConnectionString(textBox1.Text);
                        connection = new SQLServerCEDatabase(ConnectionString);
                        connection.Open();
                        break;
                    case DatabaseType.SQLServer:
                        ConnectionString = DatabaseInfo.SQLServer2005ConnectionString(sqlServerConnectionStringControl1.ServerName, comboBox1.Text, sqlServerConnectionStringControl1.UserId, sqlServerConnectionStringControl1.Password, sqlServerConnectionStringControl1.TrustedConnection);
                        connection = new SQLServerDatabase(ConnectionString);
                        connection.Open();
                        break;
                    case DatabaseType.None:
                        ConnectionString = string.Empty;
                        break;
                }

                // Version is compared with the number of script files, so it counts the scripts
                // already applied. Example: Version 2 with five scripts runs the scripts at
                // indexes 2, 3 and 4, loaded from the program's folder.
                if (connection.Version < ScriptInfo.ScriptFileNames.Length)
                {
                    if (MessageBox.Show(rsUpgradeQuestion, DiaText.QUESTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            for (int index = connection.Version; index < ScriptInfo.ScriptFileNames.Length; index++)
                                connection.ExecuteScript(ScriptLoader.LoadScript(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + ScriptInfo.ScriptFileNames[index]));
                            MessageBox.Show(string.Format(rsUpgradeComplete, connection.Version), DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            // A failing script is reported here without cancelling the dialog. The
                            // connection is still closed and the dialog closes with OK.
                            MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }

                connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Any error outside the upgrade block resets DialogResult, which keeps the dialog
                // open so the user can change the settings.
                DialogResult = DialogResult.None;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void helpBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string helpFile = @"file://" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + DiaText.UsersGuideFileName;
                System.Diagnostics.Process.Start(helpFile);
            }
            catch
            {
                MessageBox.Show(DiaText.CannotOpenHelpFile, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Polling every second lets the Compact tab become usable as soon as Compact is
                // installed while the dialog is open.
                SQLCEVersion = SQLCEInfo.GetSQLCE35Version();
            }
            catch (Exception ex)
            {
                // Polling stops after the first error, so the message is shown only once and the
                // last detected version remains.
                timer1.Stop();
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            EnableOKBtn();
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The download page opens through the shell in the default browser.
            System.Diagnostics.Process.Start(rsSQLCompactURL);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the timer, so disposing it here also releases timer1.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The tabs are added in the order Options, Compact, SQL Server, and
        /// the tab page names match the checks elsewhere in this class. OK starts disabled, the
        /// warning icon, label4 and linkLabel3 start hidden, and the timer interval is 1000 ms.
        /// Enter and Esc map to OK and Cancel, and the SQL Server control's OnChange, comboBox1's
        /// events and textBox1's TextChanged are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OpenDatabaseDlg));
            okBtn = new Button();
            cancelBtn = new Button();
            helpBtn = new Button();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            label2 = new Label();
            comboBox2 = new ComboBox();
            tabPage3 = new TabPage();
            linkLabel3 = new LinkLabel();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            linkLabel2 = new LinkLabel();
            button1 = new Button();
            textBox1 = new TextBox();
            label3 = new Label();
            pictureBox2 = new PictureBox();
            tabPage2 = new TabPage();
            label1 = new Label();
            comboBox1 = new ComboBox();
            linkLabel1 = new LinkLabel();
            sqlServerConnectionStringControl1 = new SQLServerConnectionStringControl();
            timer1 = new Timer(components);
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage3.SuspendLayout();
            ((ISupportInitialize)pictureBox2).BeginInit();
            tabPage2.SuspendLayout();
            SuspendLayout();
            // 
            // okBtn
            // 
            okBtn.DialogResult = DialogResult.OK;
            okBtn.Enabled = false;
            okBtn.Location = new System.Drawing.Point(185, 328);
            okBtn.Margin = new Padding(3, 4, 3, 4);
            okBtn.Name = "okBtn";
            okBtn.Size = new System.Drawing.Size(93, 34);
            okBtn.TabIndex = 0;
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.Click += new EventHandler(okBtn_Click);
            okBtn.KeyDown += new KeyEventHandler(okBtn_KeyDown);
            // 
            // cancelBtn
            // 
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new System.Drawing.Point(280, 328);
            cancelBtn.Margin = new Padding(3, 4, 3, 4);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new System.Drawing.Size(93, 34);
            cancelBtn.TabIndex = 1;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            // 
            // helpBtn
            // 
            helpBtn.Location = new System.Drawing.Point(375, 328);
            helpBtn.Margin = new Padding(3, 4, 3, 4);
            helpBtn.Name = "helpBtn";
            helpBtn.Size = new System.Drawing.Size(93, 34);
            helpBtn.TabIndex = 2;
            helpBtn.Text = "Help";
            helpBtn.UseVisualStyleBackColor = true;
            helpBtn.Click += new EventHandler(helpBtn_Click);
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Location = new System.Drawing.Point(14, 16);
            tabControl1.Margin = new Padding(3, 4, 3, 4);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(458, 297);
            tabControl1.TabIndex = 3;
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            tabPage1.Controls.Add(label2);
            tabPage1.Controls.Add(comboBox2);
            tabPage1.Location = new System.Drawing.Point(4, 26);
            tabPage1.Margin = new Padding(3, 4, 3, 4);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3, 4, 3, 4);
            tabPage1.Size = new System.Drawing.Size(450, 267);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Options";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(17, 31);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(123, 17);
            label2.TabIndex = 12;
            label2.Text = "Program Language:";
            // 
            // comboBox2
            // 
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.Location = new System.Drawing.Point(155, 26);
            comboBox2.Margin = new Padding(3, 4, 3, 4);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new System.Drawing.Size(269, 25);
            comboBox2.TabIndex = 13;
            comboBox2.SelectedIndexChanged += new EventHandler(comboBox2_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            tabPage3.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            tabPage3.Controls.Add(linkLabel3);
            tabPage3.Controls.Add(label6);
            tabPage3.Controls.Add(label5);
            tabPage3.Controls.Add(label4);
            tabPage3.Controls.Add(linkLabel2);
            tabPage3.Controls.Add(button1);
            tabPage3.Controls.Add(textBox1);
            tabPage3.Controls.Add(label3);
            tabPage3.Controls.Add(pictureBox2);
            tabPage3.Location = new System.Drawing.Point(4, 26);
            tabPage3.Margin = new Padding(3, 4, 3, 4);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3, 4, 3, 4);
            tabPage3.Size = new System.Drawing.Size(450, 267);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "MS SQL Server CE 3.5";
            // 
            // linkLabel3
            // 
            linkLabel3.ActiveLinkColor = System.Drawing.Color.FromArgb(81, 119, 169);
            linkLabel3.AutoSize = true;
            linkLabel3.DisabledLinkColor = System.Drawing.Color.FromArgb(35, 71, 131);
            linkLabel3.LinkColor = System.Drawing.Color.FromArgb(53, 79, 112);
            linkLabel3.Location = new System.Drawing.Point(17, 230);
            linkLabel3.Name = "linkLabel3";
            linkLabel3.Size = new System.Drawing.Size(161, 17);
            linkLabel3.TabIndex = 37;
            linkLabel3.TabStop = true;
            linkLabel3.Text = "Create new database file...";
            linkLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            linkLabel3.Visible = false;
            linkLabel3.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel3_LinkClicked);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(293, 144);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(0, 17);
            label6.TabIndex = 35;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(17, 144);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(268, 17);
            label5.TabIndex = 34;
            label5.Text = "Version of installed SQL Server Compact 3.5:";
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(61, 177);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(366, 42);
            label4.TabIndex = 32;
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label4.Visible = false;
            // 
            // linkLabel2
            // 
            linkLabel2.ActiveLinkColor = System.Drawing.Color.FromArgb(81, 119, 169);
            linkLabel2.AutoSize = true;
            linkLabel2.DisabledLinkColor = System.Drawing.Color.FromArgb(35, 71, 131);
            linkLabel2.LinkColor = System.Drawing.Color.FromArgb(53, 79, 112);
            linkLabel2.Location = new System.Drawing.Point(17, 99);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new System.Drawing.Size(161, 17);
            linkLabel2.TabIndex = 31;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "Create new database file...";
            linkLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel2_LinkClicked);
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(339, 86);
            button1.Margin = new Padding(3, 4, 3, 4);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(87, 30);
            button1.TabIndex = 15;
            button1.Text = "Browse...";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(21, 52);
            textBox1.Margin = new Padding(3, 4, 3, 4);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(405, 25);
            textBox1.TabIndex = 14;
            textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(17, 31);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(118, 17);
            label3.TabIndex = 13;
            label3.Text = "Database File Path:";
            // 
            // pictureBox2
            // 
            pictureBox2.BackColor = System.Drawing.Color.Transparent;
            pictureBox2.Image = (System.Drawing.Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new System.Drawing.Point(21, 177);
            pictureBox2.Margin = new Padding(3, 4, 3, 4);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(37, 42);
            pictureBox2.TabIndex = 33;
            pictureBox2.TabStop = false;
            pictureBox2.Visible = false;
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            tabPage2.Controls.Add(label1);
            tabPage2.Controls.Add(comboBox1);
            tabPage2.Controls.Add(linkLabel1);
            tabPage2.Controls.Add(sqlServerConnectionStringControl1);
            tabPage2.Location = new System.Drawing.Point(4, 26);
            tabPage2.Margin = new Padding(3, 4, 3, 4);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3, 4, 3, 4);
            tabPage2.Size = new System.Drawing.Size(450, 267);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "MS SQL Server 2005";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(17, 195);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(66, 17);
            label1.TabIndex = 33;
            label1.Text = "Database:";
            // 
            // comboBox1
            // 
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new System.Drawing.Point(178, 187);
            comboBox1.Margin = new Padding(3, 4, 3, 4);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(245, 25);
            comboBox1.TabIndex = 32;
            comboBox1.DropDown += new EventHandler(comboBox1_DropDown);
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            comboBox1.TextUpdate += new EventHandler(comboBox1_TextUpdate);
            // 
            // linkLabel1
            // 
            linkLabel1.ActiveLinkColor = System.Drawing.Color.FromArgb(81, 119, 169);
            linkLabel1.AutoSize = true;
            linkLabel1.DisabledLinkColor = System.Drawing.Color.FromArgb(35, 71, 131);
            linkLabel1.LinkColor = System.Drawing.Color.FromArgb(53, 79, 112);
            linkLabel1.Location = new System.Drawing.Point(17, 231);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(140, 17);
            linkLabel1.TabIndex = 30;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "Create new database...";
            linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            // 
            // sqlServerConnectionStringControl1
            // 
            sqlServerConnectionStringControl1.AutoSize = true;
            sqlServerConnectionStringControl1.Location = new System.Drawing.Point(16, 18);
            sqlServerConnectionStringControl1.Margin = new Padding(3, 4, 3, 4);
            sqlServerConnectionStringControl1.Name = "sqlServerConnectionStringControl1";
            sqlServerConnectionStringControl1.Password = "";
            sqlServerConnectionStringControl1.ServerName = "";
            sqlServerConnectionStringControl1.Size = new System.Drawing.Size(411, 164);
            sqlServerConnectionStringControl1.TabIndex = 31;
            sqlServerConnectionStringControl1.TrustedConnection = false;
            sqlServerConnectionStringControl1.UserId = "";
            sqlServerConnectionStringControl1.OnChange += new EventHandler(sqlServerConnectionStringControl1_OnChange);
            // 
            // timer1
            // 
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // OpenDatabaseDlg
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(215, 228, 242);
            CancelButton = cancelBtn;
            ClientSize = new System.Drawing.Size(486, 375);
            Controls.Add(tabControl1);
            Controls.Add(helpBtn);
            Controls.Add(cancelBtn);
            Controls.Add(okBtn);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OpenDatabaseDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "OpenDatabaseDlg";
            FormClosing += new FormClosingEventHandler(OpenDatabaseDlg_FormClosing);
            Load += new EventHandler(OpenDatabaseDlg_Load);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            ((ISupportInitialize)pictureBox2).EndInit();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
