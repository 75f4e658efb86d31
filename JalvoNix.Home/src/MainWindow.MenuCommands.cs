/*
 * Event handlers behind the main window's menus, toolbar and lists, mostly thin bridges from a
 * click to a database, communication or dialog call. Most handlers first check that _database is
 * set and otherwise show the no-database error, so they work only after a database has been
 * opened. Doors can be pinned to toolStrip1 as buttons tagged with their Module; the button order
 * is kept in each module's Button field, which is renumbered and saved after every add, remove or
 * move. The general settings dialog writes its choices back to database variables and, when
 * communication is active, pushes date/time and settings to it. Access rights of one person can be
 * copied to the clipboard as XML, and ClipboardContainsAccessRights recognises that same shape.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using RALLARIO.Datatabase;
using RALLARIO.Winform.Dialogs;
using RALLARIO.Winform.Translations;
using JalvoNix.Forms;
using JalvoNix.Forms.PresenceControls;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Communication;
using JalvoNix.Home.Database;
using Module = JalvoNix.Home.BaseClasses.Module;

namespace JalvoNix.Home
{
    public partial class MainWindow : Form, ITranslatable
    {
        #region MainForm functions

        /// <summary>
        /// Opens the events archive unfiltered: the null passed where the other showEvents handlers
        /// pass a selected item's Tag means no person, area or module is preselected.
        /// RefreshPersons is handed over so the archive form can ask this window to reload its
        /// person lists.
        /// </summary>
        private void openArchiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_database != null)
                EventsArchiveForm.Open(_database, _defaultPageSize, DateTime.Now, _defaultDaysCount, null, RefreshPersons, this.UserInteraction, this);
            else
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void archiveOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the archive filtered by whatever object the selected tree node carries in its Tag,
        /// or unfiltered when no node is selected.
        /// </summary>
        private void showEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_database != null)
            {
                if (treeView1.SelectedNode != null)
                    EventsArchiveForm.Open(_database, _defaultPageSize, DateTime.Now, _defaultDaysCount, treeView1.SelectedNode.Tag, RefreshPersons, this.UserInteraction, this);
                else
                    EventsArchiveForm.Open(_database, _defaultPageSize, DateTime.Now, _defaultDaysCount, null, RefreshPersons, this.UserInteraction, this);
            }
            else
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Same as the tree variant, but the filter object is the Tag of the first selected item in
        /// listView1; with several items selected only the first one is used.
        /// </summary>
        private void showEventsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (_database != null)
            {
                if (listView1.SelectedItems.Count > 0)
                    EventsArchiveForm.Open(_database, _defaultPageSize, DateTime.Now, _defaultDaysCount, listView1.SelectedItems[0].Tag, RefreshPersons, this.UserInteraction, this);
                else
                    EventsArchiveForm.Open(_database, _defaultPageSize, DateTime.Now, _defaultDaysCount, null, RefreshPersons, this.UserInteraction, this);
            }
            else
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Same pattern for listView2: first selected item's Tag as filter, otherwise no filter.
        /// </summary>
        private void showEventsToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (_database != null)
            {
                if (listView2.SelectedItems.Count > 0)
                    EventsArchiveForm.Open(_database, _defaultPageSize, DateTime.Now, _defaultDaysCount, listView2.SelectedItems[0].Tag, RefreshPersons, this.UserInteraction, this);
                else
                    EventsArchiveForm.Open(_database, _defaultPageSize, DateTime.Now, _defaultDaysCount, null, RefreshPersons, this.UserInteraction, this);
            }
            else
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Recomputed each time the menu drops down, so the items follow a database being opened or
        /// closed since the menu was last shown.
        /// </summary>
        private void eventsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.openArchiveToolStripMenuItem.Enabled = _database != null;
            // Statistics and maintenance is enabled exactly when the archive item is, which means
            // exactly when a database is open.
            this.statisticsAndMaintenanceToolStripMenuItem.Enabled = this.openArchiveToolStripMenuItem.Enabled;
            // Opening a menu counts as user activity, as in the other DropDownOpening and
            // selection handlers.
            LastUserInteraction = DateTime.Now;
        }

        private void quickInstallationGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("file://" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + DiaText.QuickInstallationGuideFileName);
            }
            catch
            {
                // Any failure, such as a missing file or no program registered for it, ends in the
                // same help-file error message.
                MessageBox.Show(DiaText.CannotOpenHelpFile, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void jalvoNixHomeUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only passes the single SoftwareUpdates instance through the translation manager.
            TranslationManager.Manager.Translate(SoftwareUpdates.SingleInstance);
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check runs on a background worker; RunWorkerAsync throws if called while the
            // worker is busy, hence the IsBusy test.
            if (!this.backgroundWorkerUpdateInfo.IsBusy)
            {
                this.backgroundWorkerUpdateInfo.RunWorkerAsync();
            }
            else
                _startUpdate = false;
        }

        /// <summary>
        /// Lists, for every module whose License bit mask lacks the MLE_ENABLED flag, its line and
        /// hardware description. Example: License 0 gives 0 &amp; flag == 0, so the module is
        /// listed; a mask that includes the flag yields a nonzero result and is skipped.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {
            if (_database != null)
            {
                List<Module> modules = _database.GetModules();
                List<Line> lines = _database.GetLines();
                List<string> moduleList = new List<string>();
                foreach (Module module in modules)
                {
                    if ((module.License & (int)JalvoNix.Home.BaseClasses.Module.Licences.MLE_ENABLED) == 0)
                    {
                        foreach (Line line in lines)
                        {
                            // Modules and lines are joined in memory by matching IdLine against
                            // Id, a nested loop over both lists.
                            if (line.Id == module.IdLine)
                            {
                                // Access point lines show only Param0 in brackets; every other
                                // line type shows Param0 and Param1 separated by a colon.
                                if (line.Type == Line.LineTypes.AccessPoint)
                                    moduleList.Add(line.Name + " (" + line.Param0 + ") / " + module.GetHWDescription());
                                else
                                    moduleList.Add(line.Name + " (" + line.Param0 + ":" + line.Param1 + ") / " + module.GetHWDescription());
                            }
                        }
                    }
                }
                // The dialog is shown even when the list is empty.
                ListInfoDlg.Show(MainWindow.rsModulesWithoutMLELicense, moduleList, this);
            }
            else
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Click handler attached to every module button created on toolStrip1; it acts only when
        /// the button's Tag is a Module and communication is running, otherwise the click does
        /// nothing.
        /// </summary>
        private void OpenDoor(object sender, EventArgs e)
        {
            if ((sender as ToolStripButton).Tag is Module && _communication != null)
            {
                Module module = ((sender as ToolStripButton).Tag as Module);
                _communication.OpenDoor((sender as ToolStripButton).Tag as Module);
            }
        }

        /// <summary>
        /// Adds or removes the selected tree module's toolbar button when the check mark changes;
        /// the move items are usable only while the module is pinned.
        /// </summary>
        private void toolbarButtonToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            this.moveLeftToolStripMenuItem.Enabled = toolbarButtonToolStripMenuItem.Checked;
            this.moveRightToolStripMenuItem.Enabled = toolbarButtonToolStripMenuItem.Checked;

            Module module = null;
            // Nodes that are not modules, such as areas, leave the toolbar untouched after the
            // move items have been updated.
            if (treeView1.SelectedNode.Tag is Module)
                module = treeView1.SelectedNode.Tag as Module;
            else
                return;

            try
            {
                if (toolbarButtonToolStripMenuItem.Checked)
                {
                    // A module already present on the toolbar is not added twice; the match is by
                    // Id, not by object identity.
                    foreach (ToolStripItem item in toolStrip1.Items)
                        if (item.Tag is Module && (item.Tag as Module).Id == module.Id)
                            return;
                    Cursor.Current = Cursors.WaitCursor;
                    // Reloads the module from the database before it is stored in the button's
                    // Tag, so the Tag holds current data.
                    _database.Load(module);
                    ToolStripButton newItem = new ToolStripButton();
                    newItem.AutoToolTip = false;
                    newItem.ToolTipText = module.Name;
                    newItem.AutoSize = false;
                    // A fixed width of 60 pixels is what the text-shortening loop below measures
                    // against.
                    newItem.Width = 60;

                    string text = module.Name;
                    Font font = new Font(toolStripButton1.Font.Name, toolStripButton1.Font.Size);
                    Graphics g = Graphics.FromHwnd(this.Handle);
                    SizeF fS = g.MeasureString(text, font);
                    // Drops one trailing character at a time until the measured text fits inside
                    // the button's content area. Example: a name measuring 80 pixels against a
                    // content width of about 56 is shortened until its width is at most 56; the
                    // full name remains in the tooltip.
                    while (fS.Width > newItem.ContentRectangle.Width)
                    {
                        text = text.Substring(0, text.Length - 1);
                        fS = g.MeasureString(text, font);
                    }
                    newItem.Text = text;

                    newItem.ImageAlign = ContentAlignment.TopCenter;
                    newItem.Height = toolStripButton1.Height;
                    newItem.ImageScaling = ToolStripItemImageScaling.None;
                    newItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    newItem.TextImageRelation = TextImageRelation.ImageAboveText;
                    newItem.Image = imageList5.Images[24];
                    newItem.Tag = module;
                    // Created disabled; the button only becomes clickable once something else
                    // enables it, presumably after RefreshStatus below reports the module's state.
                    newItem.Enabled = false;
                    newItem.Click += new EventHandler(OpenDoor);
                    toolStrip1.Items.Add(newItem);

                    if (_communication != null)
                        _communication.RefreshStatus(module);

                    // Renumbers all module buttons 1, 2, 3… in toolbar order, skipping items
                    // without a Module Tag, and saves only modules whose Button value actually
                    // changed.
                    int button = 0;
                    foreach (ToolStripItem item1 in toolStrip1.Items)
                        if (item1.Tag is Module)
                        {
                            button++;
                            // The module is reloaded before its Button is set, so the Changed
                            // check compares against the stored state.
                            _database.Load(item1.Tag as Module);
                            (item1.Tag as Module).Button = button;
                            if ((item1.Tag as Module).Changed)
                                _database.Save(item1.Tag as Module);
                        }
                }
                else
                {
                    // Unchecking: find the module's button by Id; if the module was never pinned
                    // nothing happens.
                    ToolStripItem oldItem = null;
                    foreach (ToolStripItem item in toolStrip1.Items)
                        if (item.Tag is Module && (item.Tag as Module).Id == module.Id)
                        {
                            oldItem = item;
                            break;
                        }

                    if (oldItem != null)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        Module module1 = oldItem.Tag as Module;
                        _database.Load(module1);
                        toolStrip1.Items.Remove(oldItem);
                        // A Button value of 0 marks the module as not on the toolbar; it is saved
                        // unconditionally.
                        module1.Button = 0;
                        _database.Save(module1);

                        // Closes the gap left by the removed button. Example: buttons numbered 1,
                        // 2, 3 with 2 removed leave the old 3 renumbered to 2 and saved, while 1
                        // is unchanged and not saved.
                        int button = 0;
                        foreach (ToolStripItem item in toolStrip1.Items)
                            if (item.Tag is Module)
                            {
                                button++;
                                _database.Load(item.Tag as Module);
                                (item.Tag as Module).Button = button;
                                if ((item.Tag as Module).Changed)
                                    _database.Save(item.Tag as Module);
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any database or drawing error is shown to the user, and the finally block still
                // restores the cursor.
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Refreshes the move items' enabled state from the check mark each time the submenu opens.
        /// </summary>
        private void toolbarButtonToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            this.moveLeftToolStripMenuItem.Enabled = toolbarButtonToolStripMenuItem.Checked;
            this.moveRightToolStripMenuItem.Enabled = toolbarButtonToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Moves the selected module's toolbar button one position to the left and persists the new
        /// order.
        /// </summary>
        private void moveLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Tag is Module)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Module module = (treeView1.SelectedNode.Tag as Module);

                    // index counts only module buttons, so index > 1 means at least one module
                    // button comes before this one; the first module button is never moved.
                    int index = 0;
                    for (int i = 0; i < toolStrip1.Items.Count; i++)
                    {
                        if (toolStrip1.Items[i].Tag is Module)
                        {
                            index++;

                            if ((toolStrip1.Items[i].Tag as Module).Id == module.Id && index > 1)
                            {
                                ToolStripItem item = toolStrip1.Items[i];
                                toolStrip1.Items.RemoveAt(i);
                                // The item is removed and reinserted one slot earlier in the
                                // toolbar's full item list.
                                toolStrip1.Items.Insert(i - 1, item);
                                break;
                            }
                        }
                    }

                    // After the move, every module button gets its new 1-based position; only
                    // modules whose Button changed are saved, typically the two that swapped.
                    index = 0;
                    for (int i = 0; i < toolStrip1.Items.Count; i++)
                    {
                        if (toolStrip1.Items[i].Tag is Module)
                        {
                            index++;
                            (toolStrip1.Items[i].Tag as Module).Button = index;
                            if ((toolStrip1.Items[i].Tag as Module).Changed)
                                _database.Save(toolStrip1.Items[i].Tag as Module);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Mirror of moveLeft: shifts the selected module's button one slot to the right and
        /// persists the order.
        /// </summary>
        private void moveRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Tag is Module)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Module module = (treeView1.SelectedNode.Tag as Module);

                    int index = 0;
                    for (int i = 0; i < toolStrip1.Items.Count; i++)
                    {
                        if (toolStrip1.Items[i].Tag is Module)
                        {
                            index++;

                            // The bound check is against the toolbar's full item count, so a
                            // button that is already the last item is left in place.
                            if ((toolStrip1.Items[i].Tag as Module).Id == module.Id && i < toolStrip1.Items.Count - 1)
                            {
                                ToolStripItem item = toolStrip1.Items[i];
                                toolStrip1.Items.RemoveAt(i);
                                toolStrip1.Items.Insert(i + 1, item);
                                break;
                            }
                        }
                    }

                    // Same renumbering pass as in moveLeft, saving only modules whose position
                    // changed.
                    index = 0;
                    for (int i = 0; i < toolStrip1.Items.Count; i++)
                    {
                        if (toolStrip1.Items[i].Tag is Module)
                        {
                            index++;
                            (toolStrip1.Items[i].Tag as Module).Button = index;
                            if ((toolStrip1.Items[i].Tag as Module).Changed)
                                _database.Save(toolStrip1.Items[i].Tag as Module);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// The CSV import dialog receives RefreshPersons so the person lists can be reloaded after
        /// the import.
        /// </summary>
        private void importDataFromCSVFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_database != null)
                ImportCSVDlg.Open(_database, RefreshPersons, this);
            else
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Single-shot timer: stopped first so it fires only once, and then starts the same update
        /// check as the menu item.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            timer3.Stop();
            this.checkForUpdatesToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void statisticsAndMaintenanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the configured maintenance command timeout on to the statistics dialog.
            ArchiveStatisticDlg.Open(_database, _databaseMaintenanceCommandTimeout);
        }

        /// <summary>
        /// Import and export is offered only while a database is open.
        /// </summary>
        private void programToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.importAndExportToolStripMenuItem.Enabled = _database != null;
            LastUserInteraction = DateTime.Now;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 748; i++)
            {
                Card card = new Card();
                card.Code = CardCode.Parse((i + 1).ToString("X16"));
                card.Description = (i + 1).ToString();
                Person person = new Person();
                person.Family = card.Description;
                _database.Save(person);
                card.IdPerson = person.Id;
                _database.Save(card);
            }
            RefreshPersons(this, EventArgs.Empty);
        }
		
		/// <summary>
		/// Opens the general settings dialog. The DST flag is loaded first; if loading fails, the
		/// dialog is not shown at all.
		/// </summary>
		private void passwordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DatabaseVariable databaseVariable;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                databaseVariable = _database.GetDatabaseVariable("AutoAdjustDST");
                if (databaseVariable == null)
                    databaseVariable = new DatabaseVariable("AutoAdjustDST", true.ToString(), 1);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            EditGeneralSettingsDlg dlg = new EditGeneralSettingsDlg(_database);
            bool automaticallyAdjustDST = true;
            // On an unparsable stored value, bool.TryParse sets the out value to false,
            // overwriting the true set before it, so the dialog then shows the option as off.
            bool.TryParse(databaseVariable.Value, out automaticallyAdjustDST);
            dlg.AutomaticallyAdjustDST = automaticallyAdjustDST;
            dlg.CommunicationActive = _communication != null;
            dlg.LastBackupPath = _lastBackupPath;
            dlg.DatabaseMaintenanceTimeout = _databaseMaintenanceCommandTimeout;
            dlg.DisplayAreaNamesInPresenceControl = _displayAreaNamesInPresenceControl;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // An empty path from the dialog keeps the previously remembered backup path;
                    // this holds for all three dialog outcomes.
                    if (dlg.LastBackupPath != string.Empty)
                        _lastBackupPath = dlg.LastBackupPath;

                    databaseVariable.Value = dlg.AutomaticallyAdjustDST.ToString();
                    // The variable is written only if assigning the dialog's value changed it.
                    if (databaseVariable.Changed)
                        _database.Save(databaseVariable);

                    // The display setting is saved only on a real change, and the presence control
                    // is then reopened for the current selection so the new setting takes effect
                    // at once.
                    if (_displayAreaNamesInPresenceControl != dlg.DisplayAreaNamesInPresenceControl)
                    {
                        _displayAreaNamesInPresenceControl = dlg.DisplayAreaNamesInPresenceControl;
                        DatabaseVariable variable = new DatabaseVariable("DisplayAreaNamesInPresenceControl", _displayAreaNamesInPresenceControl.ToString(), 0);
                        _database.Save(variable);
                        this.listView4_SelectedIndexChanged(this, EventArgs.Empty);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

                // Runs after the save block even if that block showed an error, pushing the
                // current date/time and settings whenever communication is active.
                if (_communication != null)
                {
                    _communication.UploadDateTime();
                    _communication.UploadSettings();
                }
            }
            else
            {
                // Retry means a backup was restored; the restored database is then opened, of the
                // same type, with the connection string the dialog supplies.
                if (dlg.DialogResult == DialogResult.Retry)
                {
                    // The restored database is opened with the same database type as the last one
                    // and the connection string returned by the dialog, which is also remembered
                    // as the last connection string.
                    Cursor.Current = Cursors.WaitCursor;

                    if (dlg.LastBackupPath != string.Empty)
                        _lastBackupPath = dlg.LastBackupPath;
                    this._lastConnectionString = dlg.RestoredDatabaseConnectionString.ToString();
                    openDatabase(this._lastDatabaseType, this._lastConnectionString);
                }
                else
                {
                    // Cancel or any other result keeps only the backup path.
                    if (dlg.LastBackupPath != string.Empty)
                        _lastBackupPath = dlg.LastBackupPath;
                }
            }
        }
		#endregion
		
		/// <summary>
		/// Upgrades the database by running, in order, every script whose index is at or above the
		/// current database version. Example: version 3 with five script names runs the scripts at
		/// indices 3 and 4.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The link is disabled while scripts run so it cannot be clicked a second time
                // meanwhile.
                this.linkLabel1.Enabled = false;
                for (int i = _database.Version; i < ScriptInfo.ScriptFileNames.Length; i++)
                    _database.ExecuteScript(ScriptLoader.LoadScript(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + ScriptInfo.ScriptFileNames[i]));
                this.linkLabel1.Enabled = true;
                // After success, panel15 is hidden and the status bar and message show the version
                // read back from the database.
                panel15.Visible = false;
                toolStripStatusLabel4.Text = string.Format(rsDatabaseVersion, _database.Version.ToString());
                MessageBox.Show(string.Format(rsUpgradeComplete, _database.Version), DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The presence control shows a person only when exactly one item is selected; zero or
        /// several selections open it with null.
        /// </summary>
        private void listView4_SelectedIndexChanged(object sender, EventArgs e)
        {
            LastUserInteraction = DateTime.Now;
            if (listView4.SelectedItems.Count == 1)
                cyPresenceControl1.Open(listView4.SelectedItems[0].Tag as Person, _displayAreaNamesInPresenceControl);
            else
                cyPresenceControl1.Open(null, _displayAreaNamesInPresenceControl);
        }

        /// <summary>
        /// Switching tabs resets search state: found items are cleared, panels 21 and 22 hidden,
        /// the search text boxes emptied, and every item's background in listView4 and listView1
        /// reset to the list's own colour.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            LastUserInteraction = DateTime.Now;
            this.EnableToolBarButtons();
            _foundItems.Clear();
            this.panel21.Visible = false;
            this.panel22.Visible = false;

            for (int i = 0; i < listView4.Items.Count; i++)
                listView4.Items[i].BackColor = listView4.BackColor;

            for (int i = 0; i < listView1.Items.Count; i++)
                listView1.Items[i].BackColor = listView1.BackColor;

            this.textBox1.Text = string.Empty;
            this.textBox2.Text = string.Empty;
        }

        private void saveFullHTMLReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cyPresenceControl1.SaveFullHtmlReport();
        }

        /// <summary>
        /// Builds the report from listView4's selected persons only; with nothing selected no
        /// report is produced.
        /// </summary>
        private void savePrintableHTMLReportselectedUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<Person> persons = new List<Person>();
            foreach (ListViewItem item in listView4.SelectedItems)
            {
                persons.Add(item.Tag as Person);
            }
            if (persons.Count > 0)
                cyPresenceControl1.SavePrintableHtml(persons);
        }

        private void savePrintableHTMLReportallUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Null here stands for all persons, in contrast to the selected-users handler.
            cyPresenceControl1.SavePrintableHtml(null);
        }

        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a tree node does the same as the edit area menu item.
            editAreaToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Copies the single selected person's access rights to the clipboard as XML: one Area
        /// element per assigned area id, then each Access entry serialised by its own SaveToXml.
        /// Nothing happens unless exactly one person is selected.
        /// </summary>
        private void copyAccessRightsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_database != null)
            {
                if (listView1.SelectedItems.Count == 1)
                {
                    List<int> areaIdList = _database.GetAssignedAreaIdList(listView1.SelectedItems[0].Tag as Person);
                    List<Access> personAccessList = _database.GetAccess(listView1.SelectedItems[0].Tag as Person);

                    XmlDocument document = new XmlDocument();
                    // The root element name is the one ClipboardContainsAccessRights looks for
                    // when deciding whether clipboard text holds access rights.
                    document.LoadXml("<?xml version=\"1.0\" encoding=\"unicode\"?><JalvoNix.Home.ClipboardData></JalvoNix.Home.ClipboardData>");

                    foreach (int personId in areaIdList)
                    {
                        XmlElement accessElement = document.CreateElement("Area");
                        accessElement.SetAttribute("Id", personId.ToString());
                        document.DocumentElement.AppendChild(accessElement);
                    }

                    foreach (Access access in personAccessList)
                        document.DocumentElement.AppendChild(access.SaveToXml(document));

                    // Only InnerXml is placed on the clipboard, as Unicode text.
                    Clipboard.SetText(document.InnerXml, TextDataFormat.UnicodeText);
                }
            }
            else
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// True when the clipboard text parses as XML, the root is named
        /// JalvoNix.Home.ClipboardData and at least one child is named Area or Access; all name
        /// comparisons ignore case.
        /// </summary>
        private bool ClipboardContainsAccessRights()
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.LoadXml(Clipboard.GetText(TextDataFormat.UnicodeText));
                if (String.Compare(document.DocumentElement.Name, "JalvoNix.Home.ClipboardData", true) == 0)
                    foreach (XmlNode node in document.DocumentElement.ChildNodes)
                    {
                        if (String.Compare(node.Name, "Area", true) == 0)
                        {
                            return true;
                        }
                        if (String.Compare(node.Name, "Access", true) == 0)
                        {
                            return true;
                        }
                    }
            }
            catch
            {
            }
            // Reached both when no matching child exists and when parsing or reading fails, since
            // every exception is swallowed above.
            return false;
        }
    }
}
