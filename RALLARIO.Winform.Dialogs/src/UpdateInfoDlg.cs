/*
 * Shows a modal dialog that describes an available release and returns the user's choice.
 * ShowUpdateInfo fills the version line and the notes box from an UpdateInfo, shows the form and
 * returns its result before disposing it. The OK button carries the translatable "Download"
 * caption.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace RALLARIO.Winform.Dialogs
{
    /// <summary>
    /// Shows a new release (version, release date, notes) and asks whether to download it.
    /// </summary>
    public class UpdateInfoDlg : Form, ITranslatable
    {
        [Translatable] private static string rsNewVersionAvailable = "A new version {0} released on {1} is available.";
        [Translatable] private static string rsDownload = "Download";

        private Label labelVersion;
        private TextBox textBoxNotes;
        private Button okBtn;
        private Button cancelBtn;

        public UpdateInfoDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        /// <summary>
        /// OK means the user wants to download the release.
        /// </summary>
        public static DialogResult ShowUpdateInfo(UpdateInfo info)
        {
            using (UpdateInfoDlg dlg = new UpdateInfoDlg())
            {
                // The release date is formatted as a short date in the current culture.
                dlg.labelVersion.Text = string.Format(rsNewVersionAvailable, info.ProductVersion, info.ReleaseDate.ToShortDateString());
                StringBuilder notes = new StringBuilder();
                // Each note becomes a title line, a text line and a blank line. Two notes give six
                // lines.
                foreach (UpdateNote note in info.Notes)
                {
                    notes.AppendLine(note.Title);
                    notes.AppendLine(note.Text);
                    notes.AppendLine();
                }
                dlg.textBoxNotes.Text = notes.ToString();
                return dlg.ShowDialog();
            }
        }

        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            // These controls get their texts in code, so they are left out of the keys offered for
            // translation.
            names.Remove(labelVersion.Name);
            names.Remove(textBoxNotes.Name);
            names.Remove(okBtn.Name);
            names.Remove(cancelBtn.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            okBtn.Text = rsDownload;
            cancelBtn.Text = DiaText.CANCEL;
        }

        private void InitializeComponent()
        {
            this.labelVersion = new Label();
            this.textBoxNotes = new TextBox();
            this.okBtn = new Button();
            this.cancelBtn = new Button();
            this.SuspendLayout();
            this.labelVersion.Location = new Point(12, 9);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(460, 20);
            this.textBoxNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxNotes.Location = new Point(12, 32);
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.ReadOnly = true;
            this.textBoxNotes.ScrollBars = ScrollBars.Vertical;
            this.textBoxNotes.Size = new Size(460, 190);
            this.okBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okBtn.DialogResult = DialogResult.OK;
            this.okBtn.Location = new Point(316, 230);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new Size(75, 23);
            this.cancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            this.cancelBtn.Location = new Point(397, 230);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new Size(75, 23);
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new Size(484, 262);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.textBoxNotes);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.MinimizeBox = false;
            this.Name = "UpdateInfoDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New version";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
