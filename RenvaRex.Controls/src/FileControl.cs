/*
 * Runs the File page, whose buttons and recent-files list drive new, open, save, save-as and
 * backup on the application object reached through _applicationControls. New and Open first go
 * through SaveChangesFirst, which may save. Save and SaveAs call each other until the data have a
 * file name, and then the data are saved. Every open or save appends the path to _lastOpenedFiles,
 * and SortLastOpenedFiles then trims the list and rebinds the list box. Each button and list
 * handler wraps its action so that any exception is shown by HiTMessageBox instead of escaping the
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    /// <summary>
    /// File page: new, open, save, save as, backup and the recently opened files.
    /// </summary>
    public class FileControl : UserControl, IHiTControl, ITranslatable
    {
        /// <summary>
        /// Format string whose {0} takes the path of the missing file.
        /// </summary>
        [Translatable] public static string rsFileNotFound = "The file \"{0}\" was not found.";
        [Translatable] private static string rsTopButtonText = "File";
        [Translatable] private static string rsTopButtonHint = "New, open and save the data file";
        [Translatable] private static string rsTopButtonHeaderText = "File";
        [Translatable] private static string rsNew = "New";
        [Translatable] private static string rsOpen = "Open...";
        [Translatable] private static string rsSave = "Save";
        [Translatable] private static string rsSaveAs = "Save as...";
        [Translatable] private static string rsBackup = "Backup...";
        [Translatable] private static string rsRecentFiles = "Recent files:";
        [Translatable] private static string rsOpenLastFileAfterStart = "Open the last file after the program starts";
        /// <summary>
        /// Filter strings use the file dialog format: a description, a bar, then the pattern.
        /// </summary>
        [Translatable] private static string rsDataFilesFilter = "HiT data files (*.hitdata)|*.hitdata";
        [Translatable] private static string rsBackupFilesFilter = "Zip files (*.zip)|*.zip";
        [Translatable] private static string rsSaveChanges = "The data were changed. Do you want to save them?";
        [Translatable] private static string rsBackupCreated = "The backup was saved to \"{0}\".";

        /// <summary>
        /// Upper bound that Take applies in SortLastOpenedFiles; an eleventh distinct path pushes
        /// out the oldest entry.
        /// </summary>
        public const int MaxLastOpenedFiles = 10;

        private readonly HiTApplicationControls _applicationControls;
        private readonly Button _topButton = new Button();
        private readonly Button buttonNew = new Button();
        private readonly Button buttonOpen = new Button();
        private readonly Button buttonSave = new Button();
        private readonly Button buttonSaveAs = new Button();
        private readonly Button buttonBackup = new Button();
        private readonly Label labelRecentFiles = new Label();
        private readonly ListBox listBoxLastOpenedFiles = new ListBox();
        private readonly CheckBox checkBoxOpenLastFile = new CheckBox();
        /// <summary>
        /// Not readonly, because SortLastOpenedFiles replaces it with a new list each time. A
        /// reference taken earlier from LastOpenedFiles is then no longer the list bound to the
        /// list box.
        /// </summary>
        private List<LastOpenedFile> _lastOpenedFiles = new List<LastOpenedFile>();

        public event EventHandler OnNewFile;
        public event DisplayControlRequiredEventHandler OnDisplayControlRequired;

        public FileControl(HiTApplicationControls applicationControls)
        {
            _applicationControls = applicationControls;
            // The child controls must exist before LoadStrings assigns their texts.
            InitializeComponent();
            LoadStrings();
        }

        /// <summary>
        /// Adds the fill list box first and the docked strips after it. WinForms docks later-added
        /// controls first, so the command buttons sit at the very top, the label below them, the
        /// check box at the bottom, and the list takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            FlowLayoutPanel commands = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            foreach (Button b in new[] { buttonNew, buttonOpen, buttonSave, buttonSaveAs, buttonBackup })
            {
                b.AutoSize = true;
                commands.Controls.Add(b);
            }
            buttonNew.Click += buttonNew_Click;
            buttonOpen.Click += buttonOpen_Click;
            buttonSave.Click += buttonSave_Click;
            buttonSaveAs.Click += buttonSaveAs_Click;
            buttonBackup.Click += buttonBackup_Click;
            labelRecentFiles.Dock = DockStyle.Top;
            checkBoxOpenLastFile.Dock = DockStyle.Bottom;
            checkBoxOpenLastFile.AutoSize = true;
            listBoxLastOpenedFiles.Dock = DockStyle.Fill;
            listBoxLastOpenedFiles.DisplayMember = "FilePath";
            listBoxLastOpenedFiles.DoubleClick += listBoxLastOpenedFiles_DoubleClick;
            Controls.Add(listBoxLastOpenedFiles);
            Controls.Add(labelRecentFiles);
            Controls.Add(commands);
            Controls.Add(checkBoxOpenLastFile);
            Dock = DockStyle.Fill;
        }

        public Button TopButton
        {
            get { return _topButton; }
        }

        /// <summary>
        /// Reads and writes the check box directly; no separate field holds this setting.
        /// </summary>
        public bool OpenLastFileAfterApplicationStart
        {
            get { return checkBoxOpenLastFile.Checked; }
            set { checkBoxOpenLastFile.Checked = value; }
        }

        public List<LastOpenedFile> LastOpenedFiles
        {
            get { return _lastOpenedFiles; }
        }

        /// <summary>
        /// Newest first, one entry a path, at most MaxLastOpenedFiles.
        /// </summary>
        public void SortLastOpenedFiles()
        {
            // Drops entries without a path and keeps one entry per path, compared
            // case-insensitively, where the latest LastDateTime wins. It then orders newest first
            // and keeps MaxLastOpenedFiles entries. For example, x.hitdata at 10:00 and X.HITDATA
            // at 11:00 leave only the 11:00 entry.
            _lastOpenedFiles = _lastOpenedFiles.Where(f => !string.IsNullOrEmpty(f.FilePath))
                .GroupBy(f => f.FilePath, StringComparer.OrdinalIgnoreCase)
                .Select(g => g.OrderByDescending(f => f.LastDateTime).First())
                .OrderByDescending(f => f.LastDateTime).Take(MaxLastOpenedFiles).ToList();
            // Clearing DataSource first drops the old binding before the new list is bound.
            // DisplayMember is assigned again afterwards so that items keep showing FilePath.
            listBoxLastOpenedFiles.DataSource = null;
            listBoxLastOpenedFiles.DataSource = _lastOpenedFiles;
            listBoxLastOpenedFiles.DisplayMember = "FilePath";
        }

        private void AddLastOpenedFile(string fileName)
        {
            // The new entry gets the current time, so the sort puts it first and drops any older
            // entry for the same path.
            _lastOpenedFiles.Add(new LastOpenedFile(fileName, DateTime.Now));
            SortLastOpenedFiles();
        }

        /// <summary>
        /// Asks to save changed data; false when the user cancels or the save fails.
        /// </summary>
        private bool SaveChangesFirst()
        {
            // Unchanged data need no question and never block the caller.
            if (!_applicationControls.Application.Changed)
                return true;

            // Yes returns the save result, so a cancelled save-as dialog or a failed save stops
            // the caller. No continues without saving, and Cancel or closing the box returns
            // false.
            switch (MessageBox.Show(rsSaveChanges, DiaText.QUESTION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    return Save();
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        public void New()
        {
            if (!SaveChangesFirst())
                return;

            // The event is raised only after the data have been reset, and never when the user
            // cancels.
            _applicationControls.New();
            OnNewFile?.Invoke(this, EventArgs.Empty);
        }

        public void Open(string fileName)
        {
            if (!SaveChangesFirst())
                return;

            // The path is recorded only after Open returns. If Open throws, the calling handler
            // reports the exception and the recent list stays as it was.
            _applicationControls.Open(fileName);
            AddLastOpenedFile(fileName);
        }

        /// <summary>
        /// Saves under the file's name, asking for one when the data have none yet.
        /// </summary>
        public bool Save()
        {
            // With no name yet, SaveAs asks for one, stores it and calls back into Save, which
            // then takes the branch below. Cancelling the dialog ends this loop with false.
            if (string.IsNullOrEmpty(_applicationControls.Application.FileName))
                return SaveAs();

            bool saved = _applicationControls.Application.Save();
            // The path goes into the recent list whatever Save returned.
            AddLastOpenedFile(_applicationControls.Application.FileName);
            return saved;
        }

        public bool SaveAs()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = rsDataFilesFilter;
                // Pre-fills the dialog with the current name so that save-as starts from it.
                dlg.FileName = _applicationControls.Application.FileName;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return false;

                // The name changes only after OK, so cancelling keeps the old name.
                _applicationControls.Application.FileName = dlg.FileName;
            }

            return Save();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            try
            {
                New();
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Filter = rsDataFilesFilter;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        Open(dlg.FileName);
                }
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAs();
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// Zips the data file and its events archives; the data must be saved first.
        /// </summary>
        private void buttonBackup_Click(object sender, EventArgs e)
        {
            try
            {
                // Save either saves the data or, when there is no file name yet, asks for one. A
                // cancel or a failed save returns false and stops the backup before the zip dialog
                // opens.
                if (!Save())
                    return;

                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = rsBackupFilesFilter;
                    // The last backup path is offered again and, on OK, replaced by the chosen
                    // one, so the next backup starts from there.
                    dlg.FileName = _applicationControls.Application.BackupPath;
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return;

                    _applicationControls.Application.BackupPath = dlg.FileName;
                }

                // CreateBackup returns an object whose FullName is shown in the confirmation.
                HiTMessageBox.Information(string.Format(rsBackupCreated, _applicationControls.Application.CreateBackup().FullName));
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        private void listBoxLastOpenedFiles_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The type pattern skips the call when nothing is selected.
                if (listBoxLastOpenedFiles.SelectedItem is LastOpenedFile file)
                    Open(file.FilePath);
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// Interface callbacks this page has no use for; they do nothing.
        /// </summary>
        public void IDRead(object sender, ulong id)
        {
        }

        public void CommunicationStatusChanged(object sender, bool online)
        {
        }

        public void MicroreaderStatusChanged(object sender, bool connected)
        {
        }

        public void RefreshUI()
        {
            // Re-sorting also rebinds the list box, so entries added through LastOpenedFiles
            // appear in it.
            SortLastOpenedFiles();
        }

        public void UploadDataCommandSent()
        {
        }

        public void LoadStrings()
        {
            // The translated strings are loaded into the static fields first; the assignments
            // below then copy them onto the controls.
            TranslationManager.LoadStrings(this);
            _topButton.Text = rsTopButtonText;
            buttonNew.Text = rsNew;
            buttonOpen.Text = rsOpen;
            buttonSave.Text = rsSave;
            buttonSaveAs.Text = rsSaveAs;
            buttonBackup.Text = rsBackup;
            labelRecentFiles.Text = rsRecentFiles;
            checkBoxOpenLastFile.Text = rsOpenLastFileAfterStart;
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }
    }
}
