/*
 * Collects SQL Server connection settings (server name, Windows or SQL Server authentication, user
 * id and password), exposes them as properties, and raises OnChange when the server, the
 * authentication choice or either credential changes. Opening the server drop-down searches for
 * servers and refills the list. Choosing the second authentication entry enables the credential
 * fields, and the password stays masked unless "Show characters" is checked.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using RALLARIO.Datatabase;
using RALLARIO.Winform.Translations;
using System.Collections.Specialized;

namespace JalvoNix.Forms
{
    public partial class SQLServerConnectionStringControl : UserControl,ITranslatable
    {
        public SQLServerConnectionStringControl()
        {
            InitializeComponent();
        }
        public event EventHandler OnChange;

        public string ServerName { get { return this.comboBox1.Text; } set { this.comboBox1.Text = value; } }
        /// <summary>
        /// Index 0 is "Windows" and index 1 is "SQL Server", so with nothing selected (index -1)
        /// the getter returns false; setting the property selects an entry, which runs
        /// comboBox3_SelectedIndexChanged and updates the credential fields.
        /// </summary>
        public bool TrustedConnection { get { return this.comboBox3.SelectedIndex == 0; } set {if( value)this.comboBox3.SelectedIndex = 0; else this.comboBox3.SelectedIndex = 1;  } }
        public string UserId { get { return this.textBox1.Text; } set { this.textBox1.Text = value; } }
        public string Password { get { return this.textBox2.Text; } set { this.textBox2.Text = value; } }

        private void SQLServerConnectionString_Load(object sender, EventArgs e)
        {
            // Masks the password from the start, and checkBox2_CheckedChanged toggles it later.
            this.textBox2.UseSystemPasswordChar = true;
        }

        /// <summary>
        /// Runs on every opening of the server list, so each search replaces what the previous one
        /// found.
        /// </summary>
        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SqlServerInfo[] infos=null;
            try
            {
                // If Seek throws, infos stays null and the existing list entries are kept.
                infos = SqlServerInfo.Seek();
            }
            catch (Exception ex)
            {
                MessageBox.Show(DiaText.ERROR + ":\r\n" + ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (infos != null)
            {
                this.comboBox1.Items.Clear();
                comboBox1.Items.AddRange(infos);
            }
            // Restored whether or not the search failed, because the exception is caught above.
            Cursor.Current = Cursors.Default;
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Credential controls are enabled only for "SQL Server" authentication; Windows or no
            // selection disables all five.
            this.sqlServerConnectionStringBuilder_label5.Enabled = this.comboBox3.SelectedIndex == 1;
            this.sqlServerConnectionStringBuilder_label6.Enabled = this.sqlServerConnectionStringBuilder_label5.Enabled;
            this.sqlServerConnectionStringBuilder_checkBox2.Enabled = this.sqlServerConnectionStringBuilder_label5.Enabled;
            this.textBox1.Enabled = this.sqlServerConnectionStringBuilder_label5.Enabled;
            this.textBox2.Enabled = this.sqlServerConnectionStringBuilder_label5.Enabled;

            // Also raised when the choice is set through TrustedConnection.
            if (OnChange != null)
                this.OnChange(this, EventArgs.Empty);
        }

        /// <summary>
        /// Toggling masking does not raise OnChange, since the password itself is unchanged.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.sqlServerConnectionStringBuilder_checkBox2.Checked)
                this.textBox2.UseSystemPasswordChar = false;
            else
                this.textBox2.UseSystemPasswordChar = true;
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
        }

        private void comboBox1_TextUpdate(object sender, EventArgs e)
        {
            if (OnChange != null)
                this.OnChange(this, EventArgs.Empty);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OnChange != null)
                this.OnChange(this, EventArgs.Empty);

        }

        /// <summary>
        /// Setting UserId or Password from code also raises this event and so OnChange.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (OnChange != null)
                this.OnChange(this, EventArgs.Empty);
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            if (OnChange != null)
                this.OnChange(this, EventArgs.Empty);
        }

    }
}
