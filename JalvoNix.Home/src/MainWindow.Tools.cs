/*
 * Menu, link and background-worker handlers for the main window's tools. The open-door context
 * menu rebuilds its entries from _lastOpenDoorArgsList for the module held in its Tag, and trims
 * that shared list as it goes. The lost-event import reads a semicolon-separated Unicode CSV and
 * saves rows that belong to the local database and to one of its known modules. It counts the rest
 * per database name and per module, then renames the file so it is not picked up again. The update
 * check runs in two steps: DoWork fetches the release info off the UI thread, and
 * RunWorkerCompleted shows dialogs, downloads and optionally starts the file. Other handlers
 * create bulk test persons and cards, export footprints to an empty folder, open the deleted-users
 * editor and copy a translation format check to the clipboard.
 */
#region Using Directives

using JalvoNix.Forms;
using JalvoNix.Home.Database;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

using RALLARIO.Datatabase;
using TF.SystemInfo;
using RALLARIO.Winform.Dialogs;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;
#endregion

namespace JalvoNix.Home
{
    public partial class MainWindow : Form, ITranslatable
    {
        #region Form events

        /// <summary>
        /// Rebuilds the dynamic part of the menu on every opening. Every ToolStripMenuItem except
        /// the two fixed open-door items is removed. The items are collected first and removed
        /// afterwards, because removing them while enumerating Items would change the collection
        /// under the loop.
        /// </summary>
        private void contextMenuStrip5_Opening(object sender, CancelEventArgs e)
        {
            // remove all past items
            List<ToolStripMenuItem> itemsToRemove = new List<ToolStripMenuItem>();
            foreach (var item in contextMenuStrip5.Items)
            {
                if (item is ToolStripMenuItem && item != openDoorToolStripMenuItem1 && item != openDoorselectOrEnterCardIDToolStripMenuItem)
                    itemsToRemove.Add((ToolStripMenuItem)item);
            }
            foreach (var item in itemsToRemove)
                contextMenuStrip5.Items.Remove(item);

            // check module
            BaseClasses.Module module = null;
            // The menu only works for a module stored in its Tag. With no Tag, or a Tag of another
            // type, the opening is cancelled and the menu does not appear.
            if (contextMenuStrip5.Tag is BaseClasses.Module)
                module = (BaseClasses.Module)contextMenuStrip5.Tag;
            if (module == null)
            {
                e.Cancel = true;
                return;
            }

            // load all cards
            List<BaseClasses.Card> cards = null;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // If loading the cards fails, the error is shown and cards stays null. The loop
                // below then uses an empty list, so the entries still appear, just without
                // refreshed descriptions.
                cards = _database.GetCards();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            // check last items
            int itemsAdded = 0;
            // Keeps at most _lastOpenDoorArgsMenuItemsCount entries per module in the list and
            // removes the surplus. For example, with a count of 5 and seven entries for this
            // module, the first five become menu items and the last two are deleted. Entries for
            // other modules are left untouched.
            for (int i = 0; i < _lastOpenDoorArgsList.Count; i++)
            {
                // is for this module?
                if (_lastOpenDoorArgsList[i].IdModule == module.Id)
                {
                    if (itemsAdded < _lastOpenDoorArgsMenuItemsCount)
                    {
                        BaseClasses.Person person = null;
                        BaseClasses.Card card = null;
                        foreach (var c in cards ?? new List<BaseClasses.Card>())
                        {
                            // A card matches when its Code.UID equals the entry's Id. Its owner is
                            // then looked up among the persons shown in listView1, whose item Tags
                            // are cast to Person.
                            if (c.Code.UID == _lastOpenDoorArgsList[i].Id)
                            {
                                card = c;
                                foreach (ListViewItem item in listView1.Items)
                                {
                                    if (((BaseClasses.Person)item.Tag).Id == c.IdPerson)
                                    {
                                        person = (BaseClasses.Person)item.Tag;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        if (card != null)
                        {
                            if (person != null)
                            {
                                // The description becomes "Family Name1 - card description" when
                                // the owner is listed, and only the card description otherwise.
                                // When no card matches, the description the entry already had is
                                // kept.
                                _lastOpenDoorArgsList[i].Description = person.Family + " " + person.Name1 + " - " + card.Description;
                            }
                            else
                            {
                                _lastOpenDoorArgsList[i].Description = card.Description;
                            }
                        }
                        itemsAdded++;
                        // The menu text comes from the entry's ToString. The entry itself goes in
                        // Tag so that OpenDoorWithCardItem_Click can read it back.
                        var item2 = new ToolStripMenuItem(_lastOpenDoorArgsList[i].ToString());
                        item2.Tag = _lastOpenDoorArgsList[i];
                        item2.Click += new EventHandler(OpenDoorWithCardItem_Click);
                        contextMenuStrip5.Items.Add(item2);
                    }
                    else
                    {
                        _lastOpenDoorArgsList.RemoveAt(i);
                        // Steps back after RemoveAt, because the next entry has shifted down into
                        // index i and would otherwise be skipped.
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Imports events from a lost-events CSV file and then reports a summary.
        /// </summary>
        private void importLostEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = ".csv";
            dlg.Filter = DiaText.CSVFilesFilter + "|*.csv";
            dlg.Multiselect = false;
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar +
                                   "BRASADEX" + Path.DirectorySeparatorChar + "JalvoNix.Home.Communication" + Path.DirectorySeparatorChar + "Lost Events";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Dictionary<string, int> foreignDbEvents = new Dictionary<string, int>();
                Dictionary<int, int> foreignModulesEvents = new Dictionary<int, int>();

                int counter = 0;
                int counterAdded = 0;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    string localDbName = _database.DatabaseName;
                    // The file is read as Unicode (UTF-16). Each record is split on ";", and
                    // fields may be enclosed in quotes.
                    Microsoft.VisualBasic.FileIO.TextFieldParser reader = new Microsoft.VisualBasic.FileIO.TextFieldParser(dlg.FileName, System.Text.Encoding.Unicode);
                    List<int> modules = new List<int>();
                    // The IDs of the local database's modules decide which events can be saved.
                    foreach (var module in _database.GetModules())
                        modules.Add(module.Id);
                    reader.HasFieldsEnclosedInQuotes = true;
                    reader.SetDelimiters(new string[] { ";" });
                    while (!reader.EndOfData)
                    {
                        // counter counts every record read, including foreign ones. It is also
                        // passed to FromLostCsv along with the fields.
                        counter++;
                        var fields = reader.ReadFields();
                        // Field 0 names the database the event came from. Only rows naming the
                        // local database are parsed into events.
                        if (fields[0] == localDbName)
                        {
                            BaseClasses.Event ev = BaseClasses.Event.FromLostCsv(fields, counter);
                            // An event whose module is not in the local database is not saved,
                            // only counted per module ID.
                            if (modules.Contains(ev.IdModule))
                            {
                                // save to database
                                _database.Save(ev);
                                counterAdded++;
                            }
                            else
                            {
                                // count foreign modules events
                                if (foreignModulesEvents.ContainsKey(ev.IdModule))
                                    foreignModulesEvents[ev.IdModule] = foreignModulesEvents[ev.IdModule] + 1;
                                else
                                    foreignModulesEvents.Add(ev.IdModule, 1);
                            }
                        }
                        else
                        {
                            // count foreign database events
                            if (foreignDbEvents.ContainsKey(fields[0]))
                                foreignDbEvents[fields[0]] = foreignDbEvents[fields[0]] + 1;
                            else
                                foreignDbEvents.Add(fields[0], 1);
                        }
                    }
                    reader.Close();

                    // After a complete read the file gets the suffix ".imported". If that name is
                    // taken, a number is appended until a free name is found. For example, with
                    // "x.csv.imported" and "x.csv.imported1" present, the file becomes
                    // "x.csv.imported2". If an exception occurs earlier, the file keeps its name.
                    FileInfo fi = new FileInfo(dlg.FileName);
                    string newFileName = dlg.FileName + ".imported";
                    int counterIndex = 0;
                    while (File.Exists(newFileName))
                    {
                        counterIndex++;
                        newFileName = dlg.FileName + ".imported" + counterIndex.ToString();
                    }
                    fi.MoveTo(newFileName);

                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                string msg = null;
                // The summary is still shown after an error. With no foreign rows it reports only
                // the number added. Otherwise it reports added versus read, followed by one line
                // per foreign database and one per foreign module.
                if (foreignModulesEvents.Count == 0 && foreignDbEvents.Count == 0)
                {
                    msg = string.Format(rsEventsImported, counterAdded);
                }
                else
                {
                    msg = string.Format(rsEventsIportedProblemsFound, counterAdded, counter);
                    foreach (var foreignEvent in foreignDbEvents)
                    {
                        msg += "\r\n" + string.Format(rsForeignDatabaseEvents, foreignEvent.Key, foreignEvent.Value);
                    }
                    foreach (var moduleEvent in foreignModulesEvents)
                    {
                        msg += "\r\n" + string.Format(rsForeignModuleEvents, moduleEvent.Key, moduleEvent.Value);
                    }
                }
                MessageBox.Show(msg, DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void linkLabelSavingEventsToDatabaseFailed_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            importLostEventsToolStripMenuItem_Click(this, new EventArgs());
        }

        /// <summary>
        /// Creates persons "User 1" to "User 2000", each with a card whose code is the index as 16
        /// hex digits; for example, 255 gives "00000000000000FF". The person is saved before the
        /// card because the card is built from person.Id. An exception stops the loop, and the
        /// persons list is refreshed either way.
        /// </summary>
        private void create748CardsAndUsersFirstUID1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                for (int i = 1; i < 2001; i++)
                {
                    BaseClasses.Person person = new BaseClasses.Person();
                    person.Family = string.Format("User {0}", i.ToString());
                    _database.Save(person);

                    BaseClasses.Card card = new BaseClasses.Card(0, person.Id, i.ToString("X16"), string.Format("Card {0}", i.ToString()), 0);
                    _database.Save(card);
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            RefreshPersons(this, new EventArgs());
        }

        /// <summary>
        /// Same as the previous handler, but for indices 1000 to 1748, which creates 749 persons
        /// and cards. Index 1000 gives the code "00000000000003E8".
        /// </summary>
        private void create748CardAndUsersFirstUID1000ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                for (int i = 1000; i < 1749; i++)
                {
                    BaseClasses.Person person = new BaseClasses.Person();
                    person.Family = string.Format("User {0}", i.ToString());
                    _database.Save(person);

                    BaseClasses.Card card = new BaseClasses.Card(0, person.Id, i.ToString("X16"), string.Format("Card {0}", i.ToString()), 0);
                    _database.Save(card);
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            RefreshPersons(this, new EventArgs());
        }

        private void labelCommunicationFailed_Click(object sender, EventArgs e)
        {
            DetailedCommunicatioErrorsDlg.Show(this, _database, _dataUploadFailedModules);
        }

        private void detailedCommunicationErrorsDialogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DetailedCommunicatioErrorsDlg.Show(this, _database, _dataUploadFailedModules);
        }

        /// <summary>
        /// Runs on the worker thread. The result it sets tells RunWorkerCompleted what to do. When
        /// no info is found, a set _startUpdate flag gives false and a cleared flag gives null.
        /// Found info is passed through as the result, and the flag is always cleared.
        /// </summary>
        private void backgroundWorkerUpdateInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            UpdateInfo info = CheckVersion.FromWeb(false);
            _lastUpdateCheck = DateTime.Now;
            if (info == null)
            {
                if (_startUpdate)
                {
                    _startUpdate = false;
                    e.Result = false;
                }
                else
                    e.Result = null;
                return;
            }

            _startUpdate = false;
            e.Result = info;
        }

        private void backgroundWorkerUpdateInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // false means a silent end, null means "no new release" is shown, and an UpdateInfo
            // starts the download dialog flow.
            if (e.Result is bool)
            {
                return;
            }
            else if (e.Result == null)
            {
                MessageBox.Show(SoftwareUpdates.SingleInstance.NewRelaseNotFound, DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (e.Result is UpdateInfo)
            {
                UpdateInfo info = (UpdateInfo)e.Result;

                // show info about release and ask to download new release
                if (UpdateInfoDlg.ShowUpdateInfo(info) != DialogResult.OK)
                    return;

                // select path where to save the new version and set the file name
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                saveFileDialog.FileName = info.FileName;

                bool fileDownloaded = false;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = saveFileDialog.FileName;
                    try
                    {
                        // The target file is created before the download starts. If the download
                        // returns null, the empty file is closed and deleted.
                        FileStream fs = File.Create(fileName);

                        // download file
                        MemoryStream ms = FileDownloader.DownloadFile(info.UpdateLink, SoftwareUpdates.SingleInstance.DownloadingFile);

                        // file downloaded?
                        if (ms != null)
                        {
                            ms.WriteTo(fs);
                            fs.Close();
                            ms.Close();
                            fileDownloaded = true;
                        }
                        else
                        {
                            MessageBox.Show(rsFileDownloadFailed, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            fs.Close();
                            if (File.Exists(fileName))
                                File.Delete(fileName);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                    if (fileDownloaded && System.Windows.Forms.MessageBox.Show(rsFileWasDownloadedDoYouWantToInstall,
                                              DiaText.QUESTION,
                                              MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Process.Start on the saved file path opens it with whatever the shell
                        // associates with that file type.
                        Process.Start(fileName);
                    }
                }
            }
        }

        private void analyseAccessRightsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UploadAccessRightsDataAnalyse();
        }

        private void cardsCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(listView2.Items.Count.ToString());
        }

        private void MainWindow_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the toolStripButton3 click handler on a task-pool task, so the caller returns
        /// without waiting for it.
        /// </summary>
        private void CloseCommunicationAsync()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                toolStripButton3_Click(this, new EventArgs());
            });
        }
        
        /// <summary>
        /// Exports every footprint in Footprint.Footprints for the person selected in listView1.
        /// The last folder used is remembered, and the Desktop is the fallback when none is stored
        /// or the stored one no longer exists.
        /// </summary>
        private void exportFootprintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_database != null)
            {
                // select folder
                if (string.IsNullOrEmpty(_lastFootprintExportFolder))
                    _lastFootprintExportFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                else
                {
                    if (!Directory.Exists(_lastFootprintExportFolder))
                        _lastFootprintExportFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }
                FolderBrowserDialog dlg = new FolderBrowserDialog();                
                dlg.SelectedPath = _lastFootprintExportFolder;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _lastFootprintExportFolder = dlg.SelectedPath;
                    // check if folder is empty
                    DirectoryInfo di = new DirectoryInfo(_lastFootprintExportFolder);
                    // The chosen folder must contain no files or subfolders; otherwise a warning
                    // is shown and nothing is exported.
                    if (di.GetFileSystemInfos().Length != 0)
                    {
                        ExtendedMessageBox.Show(rsCannotExportFootprintThereIsAnEmptyFolderRequired, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, false, false, true);
                        return;
                    }

                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // The ID is taken from the first selected item. Any exception, including
                        // one from the selection or from an export, is shown by the catch, and the
                        // cursor is reset in finally.
                        int id = ((BaseClasses.Person)listView1.SelectedItems[0].Tag).Id;                        
                        foreach (var fp in Footprint.Footprints)
                            _database.Export(id, fp, _lastFootprintExportFolder);
                    }
                    catch (Exception ex)
                    {
                        ExtendedMessageBox.Exception(ex);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            else
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        
        private void deletedUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_database != null)
            {
                // The list is refreshed only when the editor returns true.
                if (EditDeletedUsersDlg.Edit(_database, this))
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        RefreshPersons(this, new EventArgs());
                        Cursor.Current = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        ExtendedMessageBox.Exception(ex);
                    }
                }
            }
            else
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        private void oSInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Console.WriteLine(OSVersionInfo.Name);
        }

        private void checkTranslationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // get top format
                LanguageDefinition topLang = TranslationManager.Manager.ActiveLanguage;

                // get bottom format
                LanguageDefinition downLang = null;
                // The reference language is the one with code "EN". If there is none, null is
                // passed on. The check result is compared against the active language and copied
                // to the clipboard as text.
                foreach (LanguageDefinition lang in TranslationManager.Manager.LanguageDefinitionCollection)
                {
                    if (lang.Code == "EN")
                    {
                        downLang = lang;
                        break;
                    }
                }
                Clipboard.SetText(TranslationManager.CheckFormatStrings(downLang, topLang).ToString());      

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                ExtendedMessageBox.Exception(ex);
            }
        }

        #endregion

        #region Other methods

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, not from the finalizer
        /// path, and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
