using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Shows the program's name, version and copyright.
    /// </summary>
    public class AboutDlg : Form, ITranslatable
    {
        [Translatable]
        private static string rsVersion = "Version {0}";

        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button okBtn;

        public AboutDlg()
        {
            InitializeComponent();
            // Runs before the labels are filled, so the translated rsVersion is the one used and
            // the label texts set below are not replaced by it.
            LoadStrings();
            label1.Text = Application.ProductName;
            label2.Text = string.Format(rsVersion, Application.ProductVersion);
            Assembly entry = Assembly.GetEntryAssembly();
            object[] copyright = entry == null ? new object[0] : entry.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            label3.Text = copyright.Length > 0 ? ((AssemblyCopyrightAttribute)copyright[0]).Copyright : string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region ITranslatable

        /// <summary>
        /// The labels show the assembly's own texts, and the button's comes from DiaText.
        /// </summary>
        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            names.Remove(okBtn.Name);
            names.Remove(label1.Name);
            names.Remove(label2.Name);
            names.Remove(label3.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            // Set after TranslationManager.LoadStrings, so DiaText.OK is the text the button ends
            // up with.
            okBtn.Text = DiaText.OK;
        }

        #endregion

        /// <summary>
        /// AcceptButton and CancelButton are both okBtn, so Enter and Esc both close the dialog
        /// with DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            okBtn = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold);
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Size = new Size(336, 30);
            label1.TabIndex = 0;
            // 
            // label2
            // 
            label2.Location = new Point(14, 55);
            label2.Name = "label2";
            label2.Size = new Size(334, 22);
            label2.TabIndex = 1;
            // 
            // label3
            // 
            label3.Location = new Point(14, 80);
            label3.Name = "label3";
            label3.Size = new Size(334, 22);
            label3.TabIndex = 2;
            // 
            // okBtn
            // 
            okBtn.DialogResult = DialogResult.OK;
            okBtn.Location = new Point(255, 115);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 34);
            okBtn.TabIndex = 3;
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.KeyDown += okBtn_KeyDown;
            // 
            // AboutDlg
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(215, 228, 242);
            CancelButton = okBtn;
            ClientSize = new Size(360, 161);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(label3);
            Controls.Add(okBtn);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            ResumeLayout(false);
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T on the OK button opens translation of this form.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
                TranslationManager.Manager.Translate(this);
        }
    }
}
