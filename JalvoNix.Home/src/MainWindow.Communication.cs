using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Dialogs;

namespace JalvoNix.Home
{
    public partial class MainWindow : Form, ITranslatable
    {
        #region Popup menu

        /// <summary>
        /// Edits Building, Entrance and Flat for all selected persons at once. Slot 0 is Building,
        /// 1 is Entrance and 2 is Flat in both the original array and the returned site array.
        /// </summary>
        private void EditSiteProperties()
        {
            if (_database != null)
            {
                // Each slot starts as null and takes the first non-empty value found. For example,
                // with Building values "A", "" and "A" the slot ends as "A". With "A" and "B" it
                // is cleared to null below. If every value is empty, it stays null.
                string[] original = new String[3];
                bool[] same = new bool[] { true, true, true };

                #region Get current Site properties

                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    BaseClasses.Person person = item.Tag as BaseClasses.Person;
                    // Empty values are skipped, so a person with no building does not mark the
                    // selection as mixed.
                    if (person.Building != String.Empty)
                    {
                        if (original[0] == null)
                        {
                            original[0] = person.Building;
                        }
                        else
                        {
                            if (original[0] != person.Building) { same[0] = false; }
                        }
                    }
                    if (person.Entrance != String.Empty)
                    {
                        if (original[1] == null)
                        {
                            original[1] = person.Entrance;
                        }
                        else
                        {
                            if (original[1] != person.Entrance) { same[1] = false; }
                        }
                    }
                    if (person.Flat != String.Empty)
                    {
                        if (original[2] == null)
                        {
                            original[2] = person.Flat;
                        }
                        else
                        {
                            if (original[2] != person.Flat) { same[2] = false; }
                        }
                    }
                }
                // Pro nestejné hodnoty se nastaví null
                for (int i = 0; i < same.Length; i++)
                {
                    if (!same[i]) { original[i] = null; }
                }
                // A null result means the dialog was cancelled and nothing is changed. A null slot
                // in the result leaves that field unchanged on every person, which keeps mixed
                // values intact unless the user sets them.
                string[] site = Forms.EditSiteDlg.Select(_database, original);
                if (site == null) { return; }

                #endregion

                #region Set new Site properties

                // Both lists start as null and are passed by ref through every UpdateListViewItem
                // call in the loop, so whatever one call stores in them is reused by the following
                // calls.
                List<BaseClasses.Module> modules = null;
                List<int> updatedItems = null;
                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    BaseClasses.Person person = item.Tag as BaseClasses.Person;
                    if (site[0] != null) { person.Building = site[0];}
                    if (site[1] != null) { person.Entrance = site[1]; }
                    if (site[2] != null) { person.Flat = site[2]; }
                    // Only persons whose Changed flag is set are written to the database. The list
                    // item is refreshed in either case.
                    if (person.Changed) { _database.Save(person); }
                    UpdateListViewItem(item, listView1, ref modules, ref updatedItems);
                    // The same person may also be shown in listView2. The first item there with a
                    // matching Id is refreshed as well.
                    foreach (ListViewItem item1 in listView2.Items)
                    {
                        if ((item1.Tag as BaseClasses.Person).Id == person.Id)
                        {
                            UpdateListViewItem(item1, listView2, ref modules, ref updatedItems);
                            break;
                        }
                    }
                }

                #endregion
            }
            else
            {
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void sitePropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditSiteProperties();
        }

        #endregion

        #region Options

        /// <summary>
        /// Copies the current microreader and archive settings into the options dialog and, on OK,
        /// copies them back.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Forms.ProgramOptionsDlg dlg = new Forms.ProgramOptionsDlg();
            dlg.MicroreaderUse = _microreader.Enabled;
            IPAddress ip;
            if (IPAddress.TryParse(_microreader.ServerAddress, out ip))
            {
                dlg.MicroreaderServerIPAddress = ip;
            }
            else
            {
                dlg.MicroreaderServerIPAddress = IPAddress.Loopback;
            }
            dlg.MicroreaderServerIPPort = _microreader.ServerPort;
            dlg.CardLength = _microreader.CardLength;
            dlg.ArchiveDaysCount = _defaultDaysCount;
            dlg.ArchiveEventsPerPage = _defaultPageSize;
            dlg.AutoUpdateInterval = _autoUpdateInterval;
            dlg.ReopenDatabase = _reopenDatabase;
            dlg.MaintenanceCommandsTimeout = _databaseMaintenanceCommandTimeout;
            dlg.KeepCommunicationLogFiles = _keepCommunicationLogFiles;
            dlg.KeepCameraLogFiles = _keepCameraLogFiles;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The microreader is closed before its address, port and card length change, and
                // is reopened afterwards with the new values.
                _microreader.Close();
                _microreader.Enabled = dlg.MicroreaderUse;
                _microreader.ServerAddress = dlg.MicroreaderServerIPAddress.ToString();
                _microreader.ServerPort = dlg.MicroreaderServerIPPort;
                _microreader.CardLength = dlg.CardLength;
                _defaultDaysCount = dlg.ArchiveDaysCount;
                _defaultPageSize = dlg.ArchiveEventsPerPage;
                _autoUpdateInterval = dlg.AutoUpdateInterval;
                _reopenDatabase = dlg.ReopenDatabase;
                _databaseMaintenanceCommandTimeout = dlg.MaintenanceCommandsTimeout;
                _keepCommunicationLogFiles = dlg.KeepCommunicationLogFiles;
                _keepCameraLogFiles = dlg.KeepCameraLogFiles;

                try
                {
                    // If reopening fails, only a message is shown. The new settings are kept and
                    // the microreader stays closed.
                    _microreader.Open();
                }
                catch
                {
                    MessageBox.Show(rsMicroreaderOpenError, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JalvoNix.Forms.AboutDlg dlg = new Forms.AboutDlg();
            dlg.ShowDialog();
        }

        #region System

        /// <summary>
        /// Connect button: replaces any running communication with a fresh one built from the
        /// modules and lines currently stored in the database.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            LastUserInteraction = System.DateTime.Now;
            // Hides the upload-failure panel and clears the remembered failed modules, because
            // they belong to the previous session.
            panelUploadDataFailedContainer.Visible = false;
            _dataUploadFailedModules.Clear();
            if (_database != null)
            {
                #region Finalize previous communication

                // The old instance's handlers are removed so that late events from it no longer
                // reach this form. The field itself is overwritten only once the new communication
                // is created.
                if (_communication != null)
                {
                    _communication.Close();
                    _communication.StatusChanged -= new EventHandler(_communication_StatusChanged);
                    _communication.EventRead -= new Communication.EventReadHandler(_communication_EventRead);
                    _communication.LicenceRead -= new Communication.LicenceReadEventHandler(_communication_LicenceRead);
                    _communication.ModuleStatusChanged -= new Communication.ModuleStatusChangedEventHandler(_communication_ModuleStatusChanged);
                    _communication.CommunicationRestartRequest -= new EventHandler(_communication_CommunicationRestartRequest);
                    _communication.DatabaseConnectionLost -= new EventHandler(_communication_DatabaseConnectionLost);
                    _communication.CommunicationFailed -= new Communication.CommunicationFailedEventHandler(_communication_UploadDataFailed);
                    _communication.HiTDeviceConnected -= new Communication.MessageEventHandler(_communication_HiTDeviceConnected);
                    _communication.LinesCreated -= _communication_LinesCreated;
                }
                if (_cameraServer != null)
                {
                    _cameraServer.CameraEvent -= _cameraServer_CameraEvent;
                    _cameraServer.Close();
                }
                panel13.Visible = false;
                panel25.Visible = false;
                panel29.Visible = false;
                panel31.Visible = false;

                #endregion

                #region Get Modules and Lines

                // If loading fails, the method returns after the old communication and camera
                // server have already been closed, which leaves the system offline.
                List<BaseClasses.Module> modules = new List<BaseClasses.Module>();
                List<BaseClasses.Line> lines = new List<BaseClasses.Line>();
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    modules = _database.GetModules();
                    lines = _database.GetLines();
                    panelSavingEventToTheDatabaseFailed.Visible = false;
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                #endregion

                #region Check Modules...

                // With no modules, the toolbar is put in its disconnected state with connect
                // enabled, and no communication is started.
                if (modules.Count == 0)
                {
                    toolStripDropDownButton1.Image = imageList4.Images[0];
                    toolStripButton4.Enabled = false;
                    toolStripButton3.Enabled = false;
                    toolStripButton2.Enabled = true;
                    MessageBox.Show(rsNoModulesDefined, DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    // not_bypassed becomes true only when a line that is not bypassed exists and
                    // at least one module is not bypassed. For example, two lines with one of them
                    // bypassed, and modules M1 (bypassed) and M2 (active), give bypassed = true
                    // and not_bypassed = true. Modules are examined only while looping over a
                    // non-bypassed line, and every module is checked against every such line. With
                    // no lines at all, not_bypassed stays false.
                    bool not_bypassed = false;
                    bool bypassed = false;
                    foreach (BaseClasses.Line line in lines)
                    {
                        if (line.Bypass) { bypassed = true; }
                        else
                        {
                            foreach (BaseClasses.Module module in modules)
                            {
                                if (module.Bypass) { bypassed = true; }
                                else { not_bypassed = true; }
                            }
                        }
                    }
                    // When nothing would communicate, connecting is refused with the all-bypassed
                    // message.
                    if (!not_bypassed)
                    {
                        toolStripDropDownButton1.Image = imageList4.Images[0];
                        toolStripButton4.Enabled = false;
                        toolStripButton3.Enabled = false;
                        toolStripButton2.Enabled = true;
                        MessageBox.Show(rsAllModulesOrLinesBypassed, DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // panel25 is shown when at least one line or module was found bypassed.
                    panel25.Visible = bypassed;
                }

                #endregion

                #region Start new communication

                // The camera server is opened before the communication, because its threads decide
                // the load-balancing flag passed to Open.
                _cameraServer = new Camera.CameraServer(_database);
                _cameraServer.CameraEvent += _cameraServer_CameraEvent;
                _cameraServer.Open(_keepCameraLogFiles);
                // ballanceCommLoad stays true only if every camera thread is Cached. With no
                // camera threads it also stays true.
                bool ballanceCommLoad = true;
                foreach (Camera.CameraThread thread in _cameraServer.CameraThreads)
                {
                    if (!thread.Cached)
                    {
                        ballanceCommLoad = false;
                        break;
                    }
                }

                // The handlers are attached before Open runs, so the events raised during opening,
                // such as LinesCreated, are not missed.
                _communication = new Communication.EmbeddedCommunication(_database);
                _communication.StatusChanged += new EventHandler(_communication_StatusChanged);
                _communication.EventRead += new Communication.EventReadHandler(_communication_EventRead);
                _communication.LicenceRead += new Communication.LicenceReadEventHandler(_communication_LicenceRead);
                _communication.ModuleStatusChanged += new Communication.ModuleStatusChangedEventHandler(_communication_ModuleStatusChanged);
                _communication.CommunicationRestartRequest += new EventHandler(_communication_CommunicationRestartRequest);
                _communication.DatabaseConnectionLost += new EventHandler(_communication_DatabaseConnectionLost);
                _communication.CommunicationFailed += new Communication.CommunicationFailedEventHandler(_communication_UploadDataFailed);
                _communication.HiTDeviceConnected += new Communication.MessageEventHandler(_communication_HiTDeviceConnected);
                _communication.LinesCreated += _communication_LinesCreated;
                // Open runs on a thread-pool task so that connecting does not block the UI. From
                // here on, events come from that task or from other threads.
                Task.Factory.StartNew(() => { _communication.Open(ballanceCommLoad, _keepCommunicationLogFiles); });

                #endregion

                #region Set toolbar

                // Once connecting starts, connect is disabled and disconnect is enabled.
                toolStripButton2.Enabled = false;
                toolStripButton3.Enabled = true;

                #endregion

                // Called directly so the progress bar shows the pending command count at once,
                // without waiting for the timer.
                timer1_Tick(this, EventArgs.Empty);
            }
            else
            {
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the communication drop-down with one item per line. Each item's Tag holds the
        /// line itself, which _communication_StatusChanged later reads to refresh that item's icon.
        /// </summary>
        void _communication_LinesCreated(object sender, EventArgs e)
        {
            // Lines are created on a background thread, so the call is marshalled to the UI thread
            // and the method returns there.
            if (InvokeRequired) { Invoke(new EventHandler(_communication_LinesCreated), new object[] { sender, e }); return; }
            this.toolStripDropDownButton1.DropDownItems.Clear();
            if (_communication != null)
            {
                foreach (var line in _communication.Lines)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem((line.Tag as BaseClasses.Line).GetHWDescription());
                    item.Tag = line;
                    item.Click += new EventHandler(item_Click);
                    // Status icons follow the same mapping as in _communication_StatusChanged:
                    // index 3 for StartedAndRunning, 0 for Stopped, 2 for StartedButStopped and 1
                    // for any other status.
                    switch (line.Status)
                    {
                        case ELDARA.CommunicationLine.CommunicationLineStatus.StartedAndRunning:
                            item.Image = imageList4.Images[3];
                            break;
                        case ELDARA.CommunicationLine.CommunicationLineStatus.Stopped:
                            item.Image = imageList4.Images[0];
                            break;
                        case ELDARA.CommunicationLine.CommunicationLineStatus.StartedButStopped:
                            item.Image = imageList4.Images[2];
                            break;
                        default:
                            item.Image = imageList4.Images[1];
                            break;
                    }
                    this.toolStripDropDownButton1.DropDownItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Handles a module status report in two steps: it passes on any card that was read, and it
        /// updates that module's toolbar icon.
        /// </summary>
        void _communication_ModuleStatusChanged(int moduleId, ELDARA.DeviceStatus status)
        {
            if (InvokeRequired) { Invoke(new Communication.ModuleStatusChangedEventHandler(_communication_ModuleStatusChanged), new object[] { moduleId, status }); return; }
            // A card is forwarded only when the status carries a card and someone is subscribed to
            // CardEvent.
            if (status.CardStatus != ELDARA.DeviceStatus.CardStatuses.CS_NONE && CardEvent != null)
            {
                BaseClasses.CardCode code = new BaseClasses.CardCode();
                // The status bytes are copied in reverse order into the CardCode, and the copy
                // stops at the shorter of the two lengths. For example, an 8-byte status code and
                // a 5-byte CardCode give code[0] = CardCode[7] through code[4] = CardCode[3]. With
                // a 3-byte status code, only code[0] to code[2] are filled, with status bytes 2, 1
                // and 0.
                if (status.CardCode.Length < code.Length)
                {
                    for (int i = 0; i < status.CardCode.Length; i++) { code[i] = status.CardCode[status.CardCode.Length - i - 1]; }
                }
                else
                {
                    for (int i = 0; i < code.Length; i++) { code[i] = status.CardCode[status.CardCode.Length - i - 1]; }
                }
                CardEvent(moduleId, code);
            }
            // Every module button on the toolbar is enabled, but only the one whose Id matches
            // gets a new image.
            foreach (ToolStripItem item in toolStrip1.Items)
            {
                if (item.Tag is BaseClasses.Module)
                {
                    item.Enabled = true;
                    if ((item.Tag as BaseClasses.Module).Id == moduleId)
                    {
                        if ((item.Tag as BaseClasses.Module).FirstInputFunction == ELDARA.DeviceSetting.FirstInputFunctionSettings.IFS_BUTTON)
                        {
                            // The image index adds three parts: 6 if tamper is active, 12 if input
                            // 2 is on, and one door-state offset (forced 4, ajar 5, open and
                            // locked 3, open and released 2, closed and released 1, closed and
                            // locked 0). The first door state that matches wins. For example,
                            // tamper with a forced door and input 2 on gives 6 + 12 + 4 = 22.
                            int index = status.TamperActive ? 6 : 0;
                            if (status.Input2On) { index += 12; }
                            if (status.ForcedDoor) { index += 4; }
                            else if (status.DoorAjar) { index += 5; }
                            else if (!status.DoorClosed && !status.DoorLockReleased) { index += 3; }
                            else if (!status.DoorClosed && status.DoorLockReleased) { index += 2; }
                            else if (status.DoorClosed && status.DoorLockReleased) { index += 1; }
                            item.Image = imageList5.Images[index];
                        }
                        else
                        {
                            int index = status.TamperActive ? 6 : 0;
                            if (status.Input2On) { index += 12; }
                            if (status.ForcedDoor) { index += 4; }
                            else if (status.DoorAjar) { index += 5; }
                            else if (!status.DoorClosed && !status.DoorLockReleased) { index += 3; }
                            else if (!status.DoorClosed && status.DoorLockReleased) { index += 2; }
                            else if (status.DoorClosed && status.DoorLockReleased) { index += 1; }
                            item.Image = imageList5.Images[index];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows a newly stored event at the top of the live event grid and passes it to the camera
        /// server.
        /// </summary>
        void _communication_EventRead(object sender, long IdEvent)
        {
            if (InvokeRequired) { Invoke(new JalvoNix.Home.Communication.EventReadHandler(_communication_EventRead), new object[] { sender, IdEvent }); return; }

            try
            {
                // Only the Id arrives with the event, so the full event is loaded from the
                // database by that Id.
                BaseClasses.Event evt = new JalvoNix.Home.BaseClasses.Event();
                evt.Id = IdEvent;
                _database.Load(evt);
                // A successful load hides the panel that reports a failure to save events to the
                // database.
                panelSavingEventToTheDatabaseFailed.Visible = false;
                _cameraServer.InsertEvent(evt);
                dataGridView3.Rows.Insert(0, 1);
                DataGridViewRow row = dataGridView3.Rows[0];
                // The first cell holds the Event object itself, and the remaining cells hold its
                // display texts.
                row.SetValues(new object[] { evt, evt.EventDateTime.ToString("dd.MM.yyyy HH:mm:ss"), evt.AreaDescription, evt.ModuleDescription, evt.EventDescription, evt.PersonDescription, evt.CardDescription, evt.KeyCode.ToString() }); ;
                // Bits 1 and 2 of EventFlags give a level from 1 to 3 once divided by 2. For
                // example, flags 0x04 give (0x04 & 0x06) / 2 = 2, and the whole row is painted in
                // that level's color. When both bits are clear the row keeps its default color.
                if ((evt.EventFlags & 0x06) != 0)
                {
                    Color backgroundColor = BaseClasses.EventDescription.LevelBackgroundColor((evt.EventFlags & 0x06) / 2);
                    foreach (var cell in row.Cells)
                    {
                        (cell as DataGridViewCell).Style.BackColor = backgroundColor;
                    }
                }
                // The grid keeps at most 100 rows. Rows are removed from the bottom, so the newest
                // events stay.
                while (dataGridView3.Rows.Count > 100)
                {
                    dataGridView3.Rows.RemoveAt(dataGridView3.Rows.Count - 1);
                }

            }
            catch { }
        }

        /// <summary>
        /// A card from the microreader briefly shows the status label image. timer2_Tick hides it
        /// again.
        /// </summary>
        void _microreader_OnCard(object sender, BaseClasses.CardCode data)
        {
            if (InvokeRequired) { Invoke(new Communication.MicroreaderClient.OnCardEventHandler(_microreader_OnCard), new object[] { sender, data }); return; }
            toolStripStatusLabel2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            timer2.Start();
            // Microreader cards are raised with module id 0, which tells them apart from the
            // module ids passed by _communication_ModuleStatusChanged.
            if (CardEvent != null) { CardEvent(0, data); }
        }

        void _communication_StatusChanged(object sender, EventArgs e)
        {
            if (InvokeRequired) { Invoke(new EventHandler(_communication_StatusChanged), new object[] { sender, e }); return; }
            // A late status of a communication already closed and replaced is not shown.
            if (sender != _communication) { return; }

            #region Set databaseToolStripButton

            // Any status report means a communication exists, so connect is disabled and
            // disconnect is enabled.
            toolStripButton2.Enabled = false;
            toolStripButton3.Enabled = true;
            #endregion
            // Combines all line statuses into one toolbar icon. Any running line gives index 3. If
            // every line is StartedButStopped the index is 2, if every line is Stopped it is 0,
            // and any other mix gives 1. With no lines, startedButStopped keeps its initial true
            // and gives index 2.
            bool startedAndRunning = false;
            bool startedButStopped = true;
            bool stopped = true;
            foreach (JalvoNix.ELDARA.CommunicationLine line in (sender as Communication.EmbeddedCommunication).Lines)
            {
                // The loop stops at the first running line, because the other two flags are no
                // longer consulted once one line runs.
                if (line.Status == ELDARA.CommunicationLine.CommunicationLineStatus.StartedAndRunning) { startedAndRunning = true; break; }
                if (line.Status != ELDARA.CommunicationLine.CommunicationLineStatus.StartedButStopped) { startedButStopped = false; }
                if (line.Status != ELDARA.CommunicationLine.CommunicationLineStatus.Stopped) { stopped = false; }
            }
            if (startedAndRunning)
            {
                toolStripDropDownButton1.Image = imageList4.Images[3];
                toolStripButton4.Enabled = true;
            }
            else if (startedButStopped)
            {
                toolStripDropDownButton1.Image = imageList4.Images[2];
                toolStripButton4.Enabled = true;
            }
            else if (stopped)
            {
                toolStripDropDownButton1.Image = imageList4.Images[0];
                toolStripButton4.Enabled = false;
                // With every line stopped there are no commands in progress, so the progress bar
                // is hidden. Upload (toolStripButton4) is disabled in this case only.
                toolStripProgressBar1.Visible = false;
            }
            else
            {
                toolStripDropDownButton1.Image = imageList4.Images[1];
                toolStripButton4.Enabled = true;
            }

            #region Set Communication ToolStripMenu

            #region Set status icon to ToolStripMenu

            // Each drop-down item's Tag is the line stored by _communication_LinesCreated, so the
            // icons follow the lines' current statuses.
            foreach (ToolStripMenuItem item in toolStripDropDownButton1.DropDownItems)
            {
                switch ((item.Tag as JalvoNix.ELDARA.CommunicationLine).Status)
                {
                    case ELDARA.CommunicationLine.CommunicationLineStatus.StartedAndRunning:
                        item.Image = imageList4.Images[3];
                        break;
                    case ELDARA.CommunicationLine.CommunicationLineStatus.Stopped:
                        item.Image = imageList4.Images[0];
                        break;
                    case ELDARA.CommunicationLine.CommunicationLineStatus.StartedButStopped:
                        item.Image = imageList4.Images[2];
                        break;
                    default:
                        item.Image = imageList4.Images[1];
                        break;
                }
            }

            #endregion

            #endregion
        }

        /// <summary>
        /// Disconnect button. It may be called from another thread and then re-invokes itself on
        /// the UI thread.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (InvokeRequired) { Invoke(new EventHandler(toolStripButton3_Click), new object[] { sender, e }); return; }
            LastUserInteraction = System.DateTime.Now;
            if (_communication != null)
            {
                // The handlers are removed before Close, so events raised while closing do not
                // update the UI for a communication that is going away.
                _communication.StatusChanged -= new EventHandler(_communication_StatusChanged);
                _communication.EventRead -= new Communication.EventReadHandler(_communication_EventRead);
                _communication.LicenceRead -= new Communication.LicenceReadEventHandler(_communication_LicenceRead);
                _communication.ModuleStatusChanged -= new Communication.ModuleStatusChangedEventHandler(_communication_ModuleStatusChanged);
                _communication.CommunicationRestartRequest -= new EventHandler(_communication_CommunicationRestartRequest);
                _communication.DatabaseConnectionLost -= new EventHandler(_communication_DatabaseConnectionLost);
                _communication.CommunicationFailed -= new Communication.CommunicationFailedEventHandler(_communication_UploadDataFailed);
                _communication.HiTDeviceConnected -= new Communication.MessageEventHandler(_communication_HiTDeviceConnected);
                _communication.LinesCreated -= _communication_LinesCreated;
                _communication.Close();
                // Setting the fields to null makes timer1_Tick and the sender check in
                // _communication_StatusChanged treat the system as offline.
                _communication = null;
                _cameraServer.CameraEvent -= _cameraServer_CameraEvent;
                _cameraServer.Close();
                _cameraServer = null;

                #region Set toolbar

                toolStripDropDownButton1.Image = imageList4.Images[0];
                toolStripButton4.Enabled = false;
                toolStripButton3.Enabled = false;
                toolStripButton2.Enabled = true;
                toolStripProgressBar1.Visible = false;

                #region Clear toolStripDropDownButton1

                this.toolStripDropDownButton1.DropDownItems.Clear();

                #endregion

                foreach (ToolStripItem item in toolStrip1.Items)
                {
                    if (item.Tag is BaseClasses.Module)
                    {
                        // toolStripButton4 was just disabled, so every module button is disabled
                        // and gets image 24.
                        item.Enabled = toolStripButton4.Enabled;
                        item.Image = imageList5.Images[24];
                    }
                }

                #endregion
            }
            else
            {
                // Without a communication, the same offline toolbar state is still applied, so the
                // button also works as a UI reset.
                toolStripDropDownButton1.Image = imageList4.Images[0];
                toolStripButton4.Enabled = false;
                toolStripButton3.Enabled = false;
                toolStripButton2.Enabled = true;
                toolStripProgressBar1.Visible = false;

                #region Clear toolStripDropDownButton1
                this.toolStripDropDownButton1.DropDownItems.Clear();
                #endregion
                foreach (ToolStripItem item in toolStrip1.Items)
                {
                    if (item.Tag is BaseClasses.Module)
                    {
                        item.Enabled = toolStripButton4.Enabled;
                        item.Image = imageList5.Images[24];
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the progress bar from the communication's CommandsCount. Maximum only grows
        /// while commands are pending, and Value shows how many are done. For example, 10 pending
        /// gives Maximum 10 and Value 0, and a later 4 gives Value 6. When the count reaches 0, the
        /// bar is hidden and Maximum returns to 1.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_communication != null)
            {
                int count = _communication.CommandsCount;
                if (count == 0)
                {
                    toolStripProgressBar1.Visible = false;
                    toolStripProgressBar1.Maximum = 1;
                }
                else
                {
                    if (toolStripProgressBar1.Maximum < count) { toolStripProgressBar1.Maximum = count; }
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum - count;
                    toolStripProgressBar1.Visible = true;
                }
            }
            else
            {
                // Offline state: the progress bar and the status panels are hidden.
                toolStripProgressBar1.Visible = false;
                toolStripProgressBar1.Maximum = 1;
                panel13.Visible = false;
                panel25.Visible = false;
                panel29.Visible = false;
                panel31.Visible = false;
            }
        }

        /// <summary>
        /// Returns true only when every non-bypassed module can hold all of its upload card items.
        /// Otherwise it warns and returns false, and it also returns false after a database error.
        /// </summary>
        private bool UploadAccessRightsDataAnalyse()
        {
            Dictionary<BaseClasses.Module, int> invalidModules = new Dictionary<BaseClasses.Module, int>();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                foreach (BaseClasses.Module module in _database.GetModules())
                {
                    if (!module.Bypass)
                    {
                        int count = _database.GetUploadCardItems(module).Count;
                        // For example, a module with MaxIdsCount 1000 and 1200 card items is
                        // recorded with the count 1200.
                        if (module.MaxIdsCount < count) { invalidModules.Add(module, count); }
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(e.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string Message = string.Empty;
            if (invalidModules.Count == 0) { return true; }
            else
            {
                // A single module gets a formatted sentence. Several modules are listed one per
                // line as "name(count/max)", for example "(1200/1000)".
                if (invalidModules.Count == 1)
                {
                    KeyValuePair<BaseClasses.Module, int> module = invalidModules.First();
                    Message = string.Format(rsIDsCountForReadersExceedsItsIDMemoryCapacity, module.Key.ToString(), module.Value.ToString(), module.Key.MaxIdsCount.ToString());
                }
                else
                {
                    Message = rsIDsCountForFollowingReadersExceedsTheirIDMemoryCapacity;
                    foreach (KeyValuePair<BaseClasses.Module, int> module in invalidModules)
                    {
                        Message += "\r\n\t- " + module.Key.ToString() + "(" + module.Value.ToString() + "/" + module.Key.MaxIdsCount.ToString() + ")";
                    }
                }
                ExtendedMessageBox.Show(Message, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, false, false, true);
                return false;
            }
        }

        /// <summary>
        /// Upload button: it uploads only after the capacity check passes, and it resets the
        /// failure panel first.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                LastUserInteraction = System.DateTime.Now;
                if (UploadAccessRightsDataAnalyse())
                {
                    panelUploadDataFailedContainer.Visible = false;
                    _dataUploadFailedModules.Clear();
                    if (_communication != null)
                    {
                        // Settings, date and time, and access rights are requested in this order.
                        // timer1_Tick then shows the commands this adds.
                        _communication.UploadSettings();
                        _communication.UploadDateTime();
                        _communication.UploadAccessRights();

                        timer1_Tick(this, EventArgs.Empty);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception from the check or the uploads is shown in the extended exception
                // box.
                ExtendedMessageBox.Exception(ex);
            }
        }

        private void collectModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Kontrola databáze
            if (_database != null)
            {
                if (_communication == null)
                {
                    // Yes connects first, No continues with the dialog while offline, and Cancel
                    // aborts.
                    DialogResult result = MessageBox.Show(rsSystemIsOfflineConnectQuestion, DiaText.QUESTION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        toolStripButton2_Click(this, EventArgs.Empty);
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                #region Show Collect data dialog

                Forms.InsertCardsDlg dlg = new Forms.InsertCardsDlg();
                dlg.Database = _database;
                // The dialog receives card reads only while it is shown modally. The handler is
                // removed right after it closes.
                CardEvent += new Communication.CardEventHandler(dlg.OnCardEvent);
                dlg.ShowDialog();
                CardEvent -= new Communication.CardEventHandler(dlg.OnCardEvent);
                // The person, area and presence lists are reloaded after the dialog closes.
                RefreshPersons(this, EventArgs.Empty);

                #endregion

            }
            else
            {
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Has the EventHandler signature, so it can be attached directly to events that should
        /// reload the person, area and presence lists.
        /// </summary>
        public void RefreshPersons(object sender, EventArgs e)
        {
            RefreshPersonListView();
            RefreshAreaListView();
            RefreshPresenceListView();
        }

        /// <summary>
        /// Has the EventHandler signature, so controls can subscribe to it and record the time of
        /// the user's last action.
        /// </summary>
        public void UserInteraction(object sender, EventArgs e)
        {
            LastUserInteraction = System.DateTime.Now;
        }

        /// <summary>
        /// One-shot timer: it stops itself and hides the card indicator that _microreader_OnCard
        /// showed.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Stop();
            toolStripStatusLabel2.DisplayStyle = ToolStripItemDisplayStyle.None;
        }
        #endregion

        #region Persons

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            LastUserInteraction = System.DateTime.Now;
            NewPerson();
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            LastUserInteraction = System.DateTime.Now;
            EditPerson();
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            LastUserInteraction = System.DateTime.Now;
            DeletePerson();
        }

        /// <summary>
        /// New needs a database and the persons tab to be active. Edit also needs listView1 to have
        /// focus and exactly one selected item. Delete needs focus and at least one selected item.
        /// </summary>
        private void EnableToolBarButtons()
        {
            toolStripButton5.Enabled = _database != null && tabControl1.SelectedTab == tabPage1;
            toolStripButton6.Enabled = toolStripButton5.Enabled && listView1.Focused && listView1.SelectedItems.Count == 1 && tabControl1.SelectedTab == tabPage1;
            toolStripButton7.Enabled = toolStripButton5.Enabled && listView1.Focused && listView1.SelectedItems.Count > 0 && tabControl1.SelectedTab == tabPage1;
        }

        private void listView1_Enter(object sender, EventArgs e)
        {
            EnableToolBarButtons();
            // When the list gains focus with a selected item from the current search results, the
            // search text is added to the find history.
            if (listView1.SelectedItems.Count > 0 && _foundItems.Count > 0 && textBox1.Text != String.Empty)
            {
                bool isSelected = false;
                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    if (_foundItems.Contains(item))
                    {
                        isSelected = true;
                    }
                }
                if (isSelected)
                {
                    AddFindHistory(textBox1.Text);
                }
            }
        }

        private void listView1_Leave(object sender, EventArgs e)
        {
            EnableToolBarButtons();
        }

        #endregion

        private void userGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("file://" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + DiaText.UsersGuideFileName);
            }
            catch
            {
                MessageBox.Show(DiaText.CannotOpenHelpFile, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends an open-door request only when the selected tree node is a module and a
        /// communication exists. Otherwise nothing happens.
        /// </summary>
        private void openDoorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Tag is BaseClasses.Module && _communication != null)
            {
                _communication.OpenDoor(treeView1.SelectedNode.Tag as BaseClasses.Module);
            }
        }
    }
}
