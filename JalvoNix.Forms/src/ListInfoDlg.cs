/*
 * Modal dialog that shows a caption from the caller above a list of lines for reading. Show
 * builds, fills and runs it in a single call.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Shows a caption and a list of lines (modules, errors) for the user to read.
    /// </summary>
    public class ListInfoDlg : Form, ITranslatable
    {
        private IContainer components;
        private Label label1;
        private ListBox listBox1;
        private Button okBtn;

        public ListInfoDlg()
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
        /// The caption comes from the caller and the button from DiaText.
        /// </summary>
        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            names.Remove(okBtn.Name);
            names.Remove(label1.Name);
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
            label1 = new Label();
            listBox1 = new ListBox();
            okBtn = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(396, 38);
            label1.TabIndex = 0;
            // 
            // listBox1
            // 
            listBox1.HorizontalScrollbar = true;
            listBox1.IntegralHeight = false;
            listBox1.Location = new Point(12, 50);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(396, 220);
            listBox1.TabIndex = 1;
            // 
            // okBtn
            // 
            okBtn.DialogResult = DialogResult.OK;
            okBtn.Location = new Point(315, 280);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 34);
            okBtn.TabIndex = 2;
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.KeyDown += okBtn_KeyDown;
            // 
            // ListInfoDlg
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(215, 228, 242);
            CancelButton = okBtn;
            ClientSize = new Size(420, 326);
            Controls.Add(label1);
            Controls.Add(listBox1);
            Controls.Add(okBtn);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ListInfoDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Information";
            ResumeLayout(false);
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T on the OK button opens translation of this form.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
                TranslationManager.Manager.Translate(this);
        }

        /// <summary>
        /// The items are copied into the list box, so later changes to the list are not shown, and
        /// a null list throws before the dialog opens. The call returns when the user closes the
        /// dialog.
        /// </summary>
        public static void Show(string caption, List<string> items, IWin32Window owner)
        {
            ListInfoDlg dlg = new ListInfoDlg();
            // Set after the constructor has run LoadStrings, so translation cannot overwrite the
            // caption.
            dlg.label1.Text = caption;
            dlg.listBox1.Items.AddRange(items.ToArray());
            dlg.ShowDialog(owner);
        }
    }
}
