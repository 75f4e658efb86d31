/*
 * Shows a modal prompt with a masked text box and closes with OK only when the typed text equals
 * the password the caller passed. EnterPassword sets the prompt and the expected password on a new
 * dialog and then shows it. The OK click handler compares the two texts and either accepts or
 * warns, clears the box and waits for another try.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Asks for a password and accepts only the expected one.
    /// </summary>
    public class EnterPasswordDlg : Form, ITranslatable
    {
        [Translatable]
        private static string rsInvalidPassword = "Invalid password.";

        /// <summary>
        /// Expected password, set by EnterPassword before ShowDialog and compared exactly, so the
        /// comparison is case-sensitive.
        /// </summary>
        private string _password;

        private IContainer components;
        private Label label1;
        private TextBox textBox1;
        private Button okBtn;
        private Button cancelBtn;

        public EnterPasswordDlg()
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

        /// <summary>
        /// The prompt comes from the caller and the buttons from DiaText.
        /// </summary>
        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            names.Remove(okBtn.Name);
            names.Remove(cancelBtn.Name);
            // label1 is left out along with the buttons because EnterPassword fills it at run
            // time.
            names.Remove(label1.Name);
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
            label1 = new Label();
            textBox1 = new TextBox();
            okBtn = new Button();
            cancelBtn = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            label1.Size = new Size(296, 22);
            label1.TabIndex = 0;
            // 
            // textBox1
            // 
            textBox1.Location = new Point(12, 38);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(296, 25);
            textBox1.TabIndex = 1;
            textBox1.UseSystemPasswordChar = true;
            // 
            // okBtn
            // 
            okBtn.Location = new Point(120, 75);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 34);
            okBtn.TabIndex = 2;
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.Click += okBtn_Click;
            okBtn.KeyDown += okBtn_KeyDown;
            // 
            // cancelBtn
            // 
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(215, 75);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 34);
            cancelBtn.TabIndex = 3;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            // 
            // EnterPasswordDlg
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(215, 228, 242);
            CancelButton = cancelBtn;
            ClientSize = new Size(320, 121);
            Controls.Add(label1);
            Controls.Add(textBox1);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EnterPasswordDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Password";
            ResumeLayout(false);
            PerformLayout();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // String != is an ordinal comparison. A wrong entry empties the box and puts the focus
            // back in it. DialogResult stays unset, so the dialog remains open for another
            // attempt.
            if (textBox1.Text != _password)
            {
                MessageBox.Show(rsInvalidPassword, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox1.Text = string.Empty;
                textBox1.Select();
            }
            else
                DialogResult = DialogResult.OK;
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T on the OK button opens translation of this form.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
                TranslationManager.Manager.Translate(this);
        }

        /// <summary>
        /// Returns true once the user enters password; false when cancelled.
        /// </summary>
        public static bool EnterPassword(string prompt, string password)
        {
            EnterPasswordDlg dlg = new EnterPasswordDlg();
            dlg.label1.Text = prompt;
            dlg._password = password;
            // Cancel, Escape or closing the window all give a result other than OK, so they return
            // false.
            return dlg.ShowDialog() == DialogResult.OK;
        }
    }
}
