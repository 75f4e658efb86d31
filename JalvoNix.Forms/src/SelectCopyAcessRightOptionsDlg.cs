/*
 * A modal dialog asks how pasted access rights should treat the rights the target persons already
 * hold. Select preselects the radio button matching the last choice, shows the dialog and maps the
 * checked button to a CopyAccessRightsOptions value. The label and radio buttons take their texts
 * from the translation manager, while OK and Cancel always use the shared DiaText strings.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Asks how pasted access rights treat the rights the target persons already have.
    /// </summary>
    public class SelectCopyAcessRightOptionsDlg : Form, ITranslatable
    {
        private Button okBtn;
        private Button cancelBtn;
        private Label label1;
        private RadioButton radioButtonOverwrite;
        private RadioButton radioButtonSkip;
        private RadioButton radioButtonAdd;

        public SelectCopyAcessRightOptionsDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        public NameValueCollection GetNames()
        {
            // OK and Cancel are removed because LoadStrings sets their texts from DiaText.
            // Translating them here would have no effect.
            NameValueCollection names = TranslationManager.GetNames(this);
            names.Remove(okBtn.Name);
            names.Remove(cancelBtn.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            // This runs after the translation manager has loaded, so these shared texts win over
            // any per-dialog entry.
            okBtn.Text = DiaText.OK;
            cancelBtn.Text = DiaText.CANCEL;
        }

        /// <summary>
        /// Returns the chosen option, or _None when cancelled.
        /// </summary>
        public static CopyAccessRightsOptions Select(CopyAccessRightsOptions last)
        {
            SelectCopyAcessRightOptionsDlg dlg = new SelectCopyAcessRightOptionsDlg();
            // Replace all is the fallback preselection. Any last value other than ModulesSkip or
            // ModulesAdd, including _None, checks Overwrite.
            dlg.radioButtonSkip.Checked = last == CopyAccessRightsOptions.ModulesSkip;
            dlg.radioButtonAdd.Checked = last == CopyAccessRightsOptions.ModulesAdd;
            dlg.radioButtonOverwrite.Checked = !dlg.radioButtonSkip.Checked && !dlg.radioButtonAdd.Checked;
            // Closing the dialog any way other than OK, for example with Escape through
            // CancelButton, yields _None.
            if (dlg.ShowDialog() != DialogResult.OK)
                return CopyAccessRightsOptions._None;
            if (dlg.radioButtonSkip.Checked)
                return CopyAccessRightsOptions.ModulesSkip;
            if (dlg.radioButtonAdd.Checked)
                return CopyAccessRightsOptions.ModulesAdd;
            return CopyAccessRightsOptions.ModulesOverwrite;
        }

        private void okBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+T pressed while OK has focus opens the translation editor for this dialog.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
                TranslationManager.Manager.Translate(this);
        }

        private void InitializeComponent()
        {
            okBtn = new Button();
            cancelBtn = new Button();
            label1 = new Label();
            radioButtonOverwrite = new RadioButton();
            radioButtonSkip = new RadioButton();
            radioButtonAdd = new RadioButton();
            SuspendLayout();
            label1.Name = "label1";
            label1.Text = "Paste the access rights to the selected persons:";
            label1.Location = new Point(12, 12);
            label1.Size = new Size(400, 20);
            radioButtonOverwrite.Name = "radioButtonOverwrite";
            radioButtonOverwrite.Text = "Replace all their access rights";
            radioButtonOverwrite.Location = new Point(20, 40);
            radioButtonOverwrite.Size = new Size(390, 24);
            radioButtonSkip.Name = "radioButtonSkip";
            radioButtonSkip.Text = "Overwrite the rights of the copied modules, keep the others";
            radioButtonSkip.Location = new Point(20, 68);
            radioButtonSkip.Size = new Size(390, 24);
            radioButtonAdd.Name = "radioButtonAdd";
            radioButtonAdd.Text = "Add rights only for modules they have no rights for";
            radioButtonAdd.Location = new Point(20, 96);
            radioButtonAdd.Size = new Size(390, 24);
            okBtn.DialogResult = DialogResult.OK;
            okBtn.Location = new Point(222, 134);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 30);
            okBtn.KeyDown += okBtn_KeyDown;
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(319, 134);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(93, 30);
            AcceptButton = okBtn;
            CancelButton = cancelBtn;
            BackColor = Color.FromArgb(215, 228, 242);
            ClientSize = new Size(424, 176);
            Controls.AddRange(new Control[] { label1, radioButtonOverwrite, radioButtonSkip, radioButtonAdd, okBtn, cancelBtn });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "SelectCopyAcessRightOptionsDlg";
            Text = "Paste access rights";
            ResumeLayout(false);
        }
    }
}
