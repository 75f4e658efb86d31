/*
 * Handles the hardware and camera menus, the events raised by the running communication object,
 * and the area/module tree. After the hardware dialog saves, the tree and toolbar are resynced to
 * the new module list. If communication was running, it and the camera server are shut down and
 * rebuilt, and the line status drop-down is refilled. Communication events can arrive off the UI
 * thread and re-enter through Invoke before touching controls. The fields _database,
 * _communication and _cameraServer are shared by all these handlers.
 * hideModulesToolStripMenuItem.Tag holds the bool that says whether module nodes are currently in
 * the tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using JalvoNix.ELDARA;
using JalvoNix.Forms;
using JalvoNix.Home.BaseClasses;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Home
{
    public partial class MainWindow : Form, ITranslatable
    {
        /// <summary>
        /// Does nothing beyond the error message when no database is open. If the dialog reports no
        /// save, nothing is refreshed.
        /// </summary>
        private void hardwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_database != null)
            {
                if (EditHardwareDlg.Edit(_database, _communication))
                {
                    // The module list is read again after the dialog so that renamed, added or
                    // deleted modules are seen. The same list drives the tree, the toolbar and the
                    // restart below.
                    List<Module> modules = _database.GetModules();
                    foreach (TreeNode node in treeView1.Nodes)
                    {
                        updateModulesNode(node, modules);
                    }
                    // Walks toolbar items by index because items whose module no longer exists are
                    // removed inside the loop. Modules are matched by Id, not by instance.
                    for (int i = 0; i < toolStrip1.Items.Count; i++)
                    {
                        if (toolStrip1.Items[i].Tag is Module)
                        {
                            bool found = false;
                            foreach (Module module in modules)
                            {
                                if (module.Id == (toolStrip1.Items[i].Tag as Module).Id)
                                {
                                    toolStrip1.Items[i].Text = module.Name;
                                    string text = module.Name;
                                    // The label is measured in the font name and size of
                                    // toolStripButton1 and cut one character at a time until it
                                    // fits the item's content width. For example, a name two
                                    // characters too wide loses its last two characters, and the
                                    // full name goes into the tooltip.
                                    Font font = new Font(toolStripButton1.Font.Name, toolStripButton1.Font.Size);
                                    Graphics g = Graphics.FromHwnd(this.Handle);
                                    float w = g.MeasureString(text, font).Width;
                                    while (w > toolStrip1.Items[i].ContentRectangle.Width)
                                    {
                                        text = text.Substring(0, text.Length - 1);
                                        w = g.MeasureString(text, font).Width;
                                    }
                                    toolStrip1.Items[i].Text = text;
                                    toolStrip1.Items[i].ToolTipText = module.Name;
                                    // Replaces the tag with the freshly loaded module so later Id
                                    // lookups and clicks see the edited data.
                                    toolStrip1.Items[i].Tag = module;
                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                            {
                                // The post-decrement keeps i on the same slot, because RemoveAt
                                // shifts the next item down into it. Without it, that item would
                                // be skipped.
                                toolStrip1.Items.RemoveAt(i--);
                            }
                        }
                    }
                    CheckSuppressSchedules();

                    // The restart below happens only when communication was running before the
                    // edit. Otherwise the user is only told to upload parameters.
                    if (_communication != null)
                    {
                        // If Close throws, the remaining unsubscriptions are skipped. The
                        // exception is shown to the user and finally still clears the field, so
                        // the old object is dropped either way.
                        try
                        {
                            _communication.Close();

                            _communication.StatusChanged -= _communication_StatusChanged;
                            _communication.EventRead -= _communication_EventRead;
                            _communication.LicenceRead -= _communication_LicenceRead;
                            _communication.ModuleStatusChanged -= _communication_ModuleStatusChanged;
                            _communication.CommunicationRestartRequest -= _communication_CommunicationRestartRequest;
                            _communication.DatabaseConnectionLost -= _communication_DatabaseConnectionLost;
                            _communication.CommunicationFailed -= _communication_UploadDataFailed;
                            _communication.HiTDeviceConnected -= _communication_HiTDeviceConnected;
                            _communication.LinesCreated -= _communication_LinesCreated;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(
                                ex.Message,
                                DiaText.ERROR,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                                );
                        }
                        finally
                        {
                            _communication = null;
                        }

                        // The camera server is closed here only as part of a communication
                        // restart. The event is detached before Close, and the field is cleared
                        // even when Close throws.
                        if (_cameraServer != null)
                        {
                            try
                            {
                                _cameraServer.CameraEvent -= _cameraServer_CameraEvent;
                                _cameraServer.Close();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(
                                    ex.Message,
                                    DiaText.ERROR,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error
                                    );
                            }
                            finally
                            {
                                _cameraServer = null;
                            }
                        }

                        // With no modules, nothing is reopened, so _communication stays null and
                        // the else branch further down sets the stopped toolbar state.
                        if (modules.Count > 0)
                        {
                            List<Line> lines = _database.GetLines();
                            // Despite its name, allModulesBypassed becomes true only when some
                            // line is not bypassed and some module is not bypassed. It stays false
                            // when every line is bypassed, when every module is bypassed, or when
                            // there are no lines.
                            bool allModulesBypassed = false;
                            // Set when any line is bypassed, or when any module is bypassed and at
                            // least one line is not. It drives panel25 after the loop.
                            bool linesOrModulesByassed = false;
                            foreach (Line line in lines)
                            {
                                if (line.Bypass == false)
                                {
                                    foreach (Module module in modules)
                                    {
                                        if (module.Bypass)
                                            linesOrModulesByassed = true;
                                        else
                                            allModulesBypassed = true;
                                    }
                                }
                                else
                                {
                                    linesOrModulesByassed = true;
                                }
                            }
                            // Nothing usable is left to talk to, so communication is not reopened.
                            // The status image is set to the one also used for NotActive lines,
                            // and the button that starts communication is enabled.
                            if (allModulesBypassed == false)
                            {
                                toolStripDropDownButton1.Image = imageList4.Images[0];

                                toolStripButton4.Enabled = false;
                                toolStripButton3.Enabled = false;
                                toolStripButton2.Enabled = true;
                                MessageBox.Show(rsAllModulesOrLinesBypassed, DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                // The camera server is opened before communication because
                                // communication's Open needs to know whether every camera thread
                                // is cached.
                                _cameraServer = new Camera.CameraServer(_database);
                                _cameraServer.CameraEvent += _cameraServer_CameraEvent;
                                _cameraServer.Open(_keepCameraLogFiles);

                                // Stays true only if every camera thread reports Cached. An empty
                                // thread list also leaves it true.
                                bool cached = true;
                                foreach (Camera.CameraThread thread in _cameraServer.CameraThreads)
                                {
                                    if (thread.Cached == false)
                                    {
                                        cached = false;
                                        break;
                                    }
                                }
                                // All the handlers detached during shutdown are attached again to
                                // the new instance before Open, so no early event is missed.
                                _communication = new Communication.EmbeddedCommunication(_database);
                                _communication.StatusChanged += _communication_StatusChanged;
                                _communication.EventRead += _communication_EventRead;
                                _communication.LicenceRead += _communication_LicenceRead;
                                _communication.ModuleStatusChanged += _communication_ModuleStatusChanged;
                                _communication.CommunicationRestartRequest += _communication_CommunicationRestartRequest;
                                _communication.DatabaseConnectionLost += _communication_DatabaseConnectionLost;
                                _communication.CommunicationFailed += _communication_UploadDataFailed;
                                _communication.HiTDeviceConnected += _communication_HiTDeviceConnected;
                                _communication.LinesCreated += _communication_LinesCreated;
                                // Busy-waits for about 500 ms in 10 ms sleeps on the calling UI
                                // thread, so the window does not repaint during that time.
                                DateTime delay = DateTime.Now.AddMilliseconds(500);
                                while (DateTime.Now < delay)
                                {
                                    Thread.Sleep(10);
                                }
                                _communication.Open(cached, _keepCommunicationLogFiles);
                            }
                            panel25.Visible = linesOrModulesByassed;
                        }
                        // The drop-down is rebuilt from scratch on every restart. When
                        // communication did not reopen, it stays empty.
                        toolStripDropDownButton1.DropDownItems.Clear();
                        if (_communication != null)
                        {
                            toolStripButton2.Enabled = false;
                            toolStripButton3.Enabled = true;

                            // One menu item is added per communication line. The item's Tag is the
                            // CommunicationLine, and that line's own Tag must be a Line for the
                            // description and for item_Click.
                            foreach (CommunicationLine commLine in _communication.Lines)
                            {
                                ToolStripDropDownItem mnuItem = new ToolStripMenuItem((commLine.Tag as Line).GetHWDescription());
                                mnuItem.Tag = commLine;
                                mnuItem.Click += item_Click;
                                // Status to image index: NotActive maps to 0, Error to 2,
                                // StartupError to 3, and any other status to 1.
                                switch (commLine.Status)
                                {
                                    case CommunicationLine.CommunicationLineStatus.NotActive:
                                        mnuItem.Image = imageList4.Images[0];
                                        break;
                                    case CommunicationLine.CommunicationLineStatus.StartupError:
                                        mnuItem.Image = imageList4.Images[3];
                                        break;
                                    case CommunicationLine.CommunicationLineStatus.Error:
                                        mnuItem.Image = imageList4.Images[2];
                                        break;
                                    default:
                                        mnuItem.Image = imageList4.Images[1];
                                        break;
                                }
                                toolStripDropDownButton1.DropDownItems.Add(mnuItem);
                            }
                            _database.GetModules();
                            // The date and time are uploaded before the settings on the reopened
                            // connection.
                            _communication.UploadDateTime();
                            _communication.UploadSettings();
                        }
                        else
                        {
                            toolStripDropDownButton1.Image = imageList4.Images[0];

                            toolStripButton4.Enabled = false;
                            toolStripButton3.Enabled = false;
                            toolStripButton2.Enabled = true;
                        }
                        // Runs the timer handler once straight away so its periodic refresh does
                        // not wait for the next tick.
                        timer1_Tick(this, EventArgs.Empty);
                    }
                    else
                    {
                        // Reached when communication was not running during the edit. The user is
                        // told to upload parameters only if some module is configured.
                        if (modules.Count > 0)
                        {
                            MessageBox.Show(rsUploadParams, DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the UI thread, re-invoking itself through Invoke when called from another
        /// thread. It then runs the toolStripButton3 click handler and shows a warning that
        /// includes the device serial number.
        /// </summary>
        private void _communication_HiTDeviceConnected(object sender, string serialNumber)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Communication.MessageEventHandler(_communication_HiTDeviceConnected), new object[] { sender, serialNumber });
                return;
            }
            toolStripButton3_Click(this, EventArgs.Empty);
            MessageBox.Show(string.Format(rsConnectedModuleIsHiT, serialNumber, "APS Home"), DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        /// <summary>
        /// Records every failed transfer for a module in _dataUploadFailedModules, keyed by the
        /// module, with the direction and the payload. Repeated failures are appended in arrival
        /// order rather than merged.
        /// </summary>
        private void _communication_UploadDataFailed(object sender, Module module, JalvoNix.Home.Communication.CommunicationDirections direction, object data)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Communication.CommunicationFailedEventHandler(_communication_UploadDataFailed), new object[] { sender, module, direction, data });
                return;
            }
            if (_dataUploadFailedModules.ContainsKey(module) == false)
            {
                _dataUploadFailedModules.Add(module, new List<KeyValuePair<Communication.CommunicationDirections, object>>());
            }
            _dataUploadFailedModules[module].Add(new KeyValuePair<Communication.CommunicationDirections, object>(direction, data));
            // The panel stays visible once shown. This handler only ever adds entries and sets the
            // panel visible.
            panelUploadDataFailedContainer.Visible = true;
        }


        /// <summary>
        /// Only shows the database-failure panel, after marshalling to the UI thread. It never
        /// hides it again.
        /// </summary>
        private void _communication_DatabaseConnectionLost(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                Invoke(new EventHandler(_communication_DatabaseConnectionLost), new object[] { sender, e });
                return;
            }
            panelSavingEventToTheDatabaseFailed.Visible = true;
        }


        /// <summary>
        /// Only sets _programRestartRequested. It touches no controls, so it does not marshal to
        /// the UI thread.
        /// </summary>
        private void _communication_CommunicationRestartRequest(object sender, EventArgs e)
        {
            _programRestartRequested = true;
        }

        private void _cameraServer_CameraEvent(object sender, CameraEventArgs e)
        {
        }

        /// <summary>
        /// Camera settings are applied by restarting the camera server only when one is already
        /// running. If none is running, the edited settings are saved but no server is started.
        /// </summary>
        private void camerasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_database != null)
            {
                if (EditCamerasDlg.Edit(_database))
                {
                    if (_cameraServer != null)
                    {
                        // The lock is taken on the current server instance, and the null check is
                        // repeated inside it before closing.
                        lock (_cameraServer)
                        {
                            if (_cameraServer != null)
                            {
                                try
                                {
                                    _cameraServer.CameraEvent -= _cameraServer_CameraEvent;
                                    _cameraServer.Close();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(
                                        ex.Message,
                                        DiaText.ERROR,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error
                                        );
                                }
                                finally
                                {
                                    _cameraServer = null;
                                }
                            }
                            // The replacement server is created and opened while the lock on the
                            // old instance is still held. It is opened with the same log-file
                            // setting as at startup.
                            _cameraServer = new Camera.CameraServer(_database);
                            _cameraServer.CameraEvent += _cameraServer_CameraEvent;
                            _cameraServer.Open(_keepCameraLogFiles);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reacts only to drop-down items whose Tag is a CommunicationLine, which are the ones
        /// built during the restart. The dialog always shows at least one row, because an empty
        /// error list gets the rsNoErrors entry.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            if (_communication != null && (sender as ToolStripDropDownItem).Tag is CommunicationLine)
            {
                List<string> errors = _communication.GetErrors(((sender as ToolStripDropDownItem).Tag as CommunicationLine).Tag as Line);
                if (errors.Count == 0)
                {
                    errors.Add(rsNoErrors);
                }
                Line line = ((sender as ToolStripDropDownItem).Tag as CommunicationLine).Tag as Line;
                // The title shows Param0 alone for network lines and Param0:Param1 otherwise. For
                // example, a serial line named L1 with parameters A and B gives "L1 (A:B)" after
                // the rsCommErrors prefix.
                if (line.Type == Line.LineTypes.NetworkLine)
                    ListInfoDlg.Show(string.Format("{0}: {1}", rsCommErrors, line.Name + " (" + line.Param0 + ")"), errors, this);
                else
                    ListInfoDlg.Show(string.Format("{0}: {1}", rsCommErrors, line.Name + " (" + line.Param0 + ":" + line.Param1 + ")"), errors, this);
            }

        }
        /// <summary>
        /// Checks each licence report in order and can show several panels at once. A cleared bit 0
        /// in licence shows panel13 unless the device is HiT; for example, licence 6 shows it and
        /// licence 7 does not.
        /// </summary>
        private void _communication_LicenceRead(string serialNumber, int licence, int firmwareVersion, DeviceInfo.HardwareTypes hardwareType)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Communication.LicenceReadEventHandler(_communication_LicenceRead), new object[] { serialNumber, licence, firmwareVersion, hardwareType });
                return;
            }
            try
            {
                if ((licence & 1) == 0 && hardwareType != DeviceInfo.HardwareTypes.HiT)
                {
                    panel13.Visible = true;
                }
                // Firmware above Module.MaxSupportedFirmwareVersion shows panel29. Firmware below
                // 256 shows panel31. Both compare the raw integer reported.
                if (firmwareVersion > Module.MaxSupportedFirmwareVersion)
                {
                    panel29.Visible = true;
                }
                if (firmwareVersion < 256)
                {
                    panel31.Visible = true;
                }
                // For HiT devices, the communication close is started before the blocking warning
                // box, so the warning does not hold up the shutdown.
                if (hardwareType == DeviceInfo.HardwareTypes.HiT)
                {
                    CloseCommunicationAsync();
                    RALLARIO.Winform.Dialogs.ExtendedMessageBox.Show(string.Format(rsConnectedDeviceIsNotSupportedInTheProgram, hardwareType.ToString() + " (SN " + serialNumber + ")"), DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, false, false, true);
                }
            }
            catch (ThreadAbortException)
            {
                // ResetAbort cancels a pending abort on this thread, so the thread keeps running
                // after the handler returns.
                Thread.ResetAbort();
            }
        }

        /// <summary>
        /// This and the following menu handlers share one pattern. Each builds a fresh control,
        /// calls its LoadStrings, then passes it to TranslationManager.Manager.Translate, and the
        /// control is discarded without being shown.
        /// </summary>
        private void modulePropertiesControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JalvoNix.Forms.HardwareControls.ModulePropertiesControl ctrl = new JalvoNix.Forms.HardwareControls.ModulePropertiesControl();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        private void simplePresenceControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one works on the form's existing presence control
            // and translates before calling LoadStrings.
            TranslationManager.Manager.Translate(cyPresenceControl1);
            cyPresenceControl1.LoadStrings();
        }

        private void serialLinePropertiesControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JalvoNix.Forms.HardwareControls.SerialLinePropertiesControl ctrl = new JalvoNix.Forms.HardwareControls.SerialLinePropertiesControl();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        private void networkLinePropertiesContrilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JalvoNix.Forms.HardwareControls.NetworkLinePropertiesControl ctrl = new JalvoNix.Forms.HardwareControls.NetworkLinePropertiesControl();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        private void moduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JalvoNix.Forms.HardwareControls.ModuleInformationControl ctrl = new JalvoNix.Forms.HardwareControls.ModuleInformationControl(_database);
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        private void eventDescriptionsControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JalvoNix.Forms.HardwareControls.EventDescriptionsControl ctrl = new JalvoNix.Forms.HardwareControls.EventDescriptionsControl();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        private void readerAndKeypadControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JalvoNix.Forms.HardwareControls.ModuleProperties47Control ctrl = new JalvoNix.Forms.HardwareControls.ModuleProperties47Control();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        private void cameraPropertiesControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JalvoNix.Forms.HardwareControls.CameraPropertiesControl ctrl = new JalvoNix.Forms.HardwareControls.CameraPropertiesControl();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        private void moduleAntipassbackControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JalvoNix.Forms.HardwareControls.ModuleAPBControl ctrl = new JalvoNix.Forms.HardwareControls.ModuleAPBControl();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        private void timePlanControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JalvoNix.Forms.TimePlanGrid ctrl = new JalvoNix.Forms.TimePlanGrid();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        private void importDataFieldDescriptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RALLARIO.Winform.Utils.ImportDescriptions ctrl = new RALLARIO.Winform.Utils.ImportDescriptions();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
            // After translation, the static Descriptions of ImportDescriptions is set back to
            // null.
            RALLARIO.Winform.Utils.ImportDescriptions.Descriptions = null;
        }

        private void defaultEventDescriptionsAndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EventDescription ctrl = new EventDescription();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        private void aperioEventDescriptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AperioEventDescription ctrl = new AperioEventDescription();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        private void iDSEventDescriptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IDSEventDescription ctrl = new IDSEventDescription();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        private void defaultScheduleDescriptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Schedule ctrl = new Schedule();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        private void defaultHolidayDescriptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Holiday ctrl = new Holiday();
            ctrl.LoadStrings();
            TranslationManager.Manager.Translate(ctrl);
        }

        /// <summary>
        /// Depth-first search that returns the first module node with the same Id whose parent area
        /// is the module's IdAreaTo, or null. AddModuleNodes places a module under both of its
        /// areas, so this picks the copy under the destination area.
        /// </summary>
        private TreeNode FindModuleEntryNode(TreeNodeCollection nodes, Module module)
        {
            TreeNode rv = null;
            foreach (TreeNode node in nodes)
            {
                // The IdAreaTo used in the match comes from the node's own Module tag, not from
                // the argument. Nodes that are not modules are searched recursively.
                if (node.Tag is Module)
                {
                    if ((node.Tag as Module).Id == module.Id && (node.Parent.Tag as Area).Id == (node.Tag as Module).IdAreaTo)
                    {
                        rv = node;
                        break;
                    }
                }
                else
                {
                    TreeNode found = FindModuleEntryNode(node.Nodes, module);
                    if (found != null)
                    {
                        rv = found;
                        break;
                    }
                }
            }
            return rv;
        }


        /// <summary>
        /// The menu label follows the bool in hideModulesToolStripMenuItem.Tag: true means module
        /// nodes are shown, so the item offers to hide them.
        /// </summary>
        private void contextMenuStrip3_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((bool)hideModulesToolStripMenuItem.Tag)
            {
                hideModulesToolStripMenuItem.Text = rsHideModules;
            }
            else
            {
                hideModulesToolStripMenuItem.Text = rsShowModules;
            }
            // Move, edit and delete are enabled only when an area node is selected.
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Tag is Area)
            {
                moveUpToolStripMenuItem.Enabled = true;
                moveDownToolStripMenuItem.Enabled = true;
                editAreaToolStripMenuItem.Enabled = true;
                deleteToolStripMenuItem.Enabled = true;
            }
            else
            {
                moveUpToolStripMenuItem.Enabled = false;
                moveDownToolStripMenuItem.Enabled = false;
                editAreaToolStripMenuItem.Enabled = false;
                deleteToolStripMenuItem.Enabled = false;
            }
            // Without a database, the hide/show item is disabled as well. This keeps HideModules,
            // which reads from _database, from running.
            newAreaToolStripMenuItem.Enabled = _database != null;
            hideModulesToolStripMenuItem.Enabled = newAreaToolStripMenuItem.Enabled;
            if (treeView1.SelectedNode != null)
            {
                // The toolbar-button item needs a selected module and a database version above 1.
                // Opening a door needs a selected module and running communication.
                toolbarButtonToolStripMenuItem.Enabled = treeView1.SelectedNode.Tag is Module && _database.Version > 1;
                openDoorToolStripMenuItem.Enabled = treeView1.SelectedNode.Tag is Module && _communication != null;
                if (toolbarButtonToolStripMenuItem.Enabled)
                {
                    // The item is checked when the toolbar already has a button whose module Id
                    // matches the selected node's module.
                    bool found = false;
                    foreach (ToolStripItem item in toolStrip1.Items)
                    {
                        if (item.Tag is Module && (item.Tag as Module).Id == (treeView1.SelectedNode.Tag as Module).Id)
                        {
                            found = true;
                            break;
                        }
                    }
                    toolbarButtonToolStripMenuItem.Checked = found;
                }
                else
                {
                    toolbarButtonToolStripMenuItem.Checked = false;
                }
            }
            else
            {
                openDoorToolStripMenuItem.Enabled = false;
                toolbarButtonToolStripMenuItem.Enabled = false;
            }
            // The second toolbar-button item always mirrors the first one's enabled state.
            toolBarButtonToolStripMenuItem1.Enabled = toolbarButtonToolStripMenuItem.Enabled;
            showEventsToolStripMenuItem.Enabled = treeView1.SelectedNode != null;
        }

        /// <summary>
        /// Removes module nodes at every depth and recurses only into the remaining children. The
        /// i-- after Remove keeps the index on the node that slides into the freed slot.
        /// </summary>
        private void RemoveModuleNodes(TreeNode node)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                if (node.Nodes[i].Tag is Module)
                {
                    node.Nodes.Remove(node.Nodes[i--]);
                }
                else
                {
                    RemoveModuleNodes(node.Nodes[i]);
                }
            }
        }

        /// <summary>
        /// A module is added under an area when either its IdAreaTo or its IdAreaFrom matches that
        /// area. For example, a module with IdAreaFrom 2 and IdAreaTo 5 appears under both area 2
        /// and area 5.
        /// </summary>
        private void AddModuleNodes(TreeNode node, List<Module> modules, List<Schedule> schedules)
        {
            for (int i = 0; i < modules.Count; i++)
            {
                if (modules[i].IdAreaTo == (node.Tag as Area).Id || modules[i].IdAreaFrom == (node.Tag as Area).Id)
                {
                    Module module = modules[i];
                    TreeNode moduleNode = new TreeNode(module.Name);
                    moduleNode.Tag = module;
                    node.Nodes.Add(moduleNode);
                    // Each new module node is passed to FillNode with the schedule list loaded
                    // once by the caller.
                    FillNode(moduleNode, schedules);
                }
            }

            // Recursion follows only Area children, so the module nodes just added in this call
            // are not revisited.
            foreach (TreeNode n in node.Nodes)
            {
                if (n.Tag is Area)
                {
                    AddModuleNodes(n, modules, schedules);
                }
            }
        }

        private void hideModulesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HideModules();
        }

        /// <summary>
        /// Flips the bool stored in the menu item's Tag first, then makes the tree match it. The
        /// Tag must already hold a bool, or the cast throws.
        /// </summary>
        private void HideModules()
        {
            List<Schedule> schedules = _database.GetSchedules();
            hideModulesToolStripMenuItem.Tag = !(bool)hideModulesToolStripMenuItem.Tag;
            if ((bool)hideModulesToolStripMenuItem.Tag)
            {
                List<Module> modules = _database.GetModules();
                foreach (TreeNode node in treeView1.Nodes)
                {
                    AddModuleNodes(node, modules, schedules);
                }
            }
            else
            {
                // If a module node is selected, the selection moves to its parent before the
                // module nodes are removed.
                if (treeView1.SelectedNode != null && treeView1.SelectedNode.Tag is Module)
                    treeView1.SelectedNode = treeView1.SelectedNode.Parent;
                foreach (TreeNode node in treeView1.Nodes)
                {
                    RemoveModuleNodes(node);
                }
            }
        }

        /// <summary>
        /// Works level by level: nodes in this collection are coloured first, then the search
        /// descends into each Area child. A null person resets area backgrounds to the default and
        /// never reads areas.
        /// </summary>
        private void HighlightAssignedAreas(TreeNodeCollection nodes, Person person, List<int> areas)
        {
            if (person == null)
            {
                foreach (TreeNode node in nodes)
                {
                    if (node.Tag is Area)
                    {
                        node.BackColor = _defaultNodeBackground;
                    }
                }
            }
            else
            {
                foreach (TreeNode node in nodes)
                {
                    if (node.Tag is Area)
                    {
                        // Each matched Id is removed from the caller's list, so an area Id is
                        // highlighted only once. With areas [3, 7], the first node with Id 3 is
                        // highlighted and the list becomes [7]. Any later node with Id 3 then gets
                        // the default colour.
                        if (areas.Contains((node.Tag as Area).Id))
                        {
                            node.BackColor = _highlightNodeBackColor;
                            areas.Remove((node.Tag as Area).Id);
                        }
                        else
                        {
                            node.BackColor = _defaultNodeBackground;
                        }
                    }
                }
            }

            foreach (TreeNode node in nodes)
            {
                if (node.Tag is Area)
                {
                    HighlightAssignedAreas(node.Nodes, person, areas);
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Highlighting applies only to a single selection. Zero or several selected rows clear
            // all area highlights.
            if (listView1.SelectedItems.Count == 1)
            {
                Person person = listView1.SelectedItems[0].Tag as Person;
                List<int> areas = _database.GetAssignedAreaIdList(person);
                HighlightAssignedAreas(treeView1.Nodes, person, areas);
            }
            else
            {
                HighlightAssignedAreas(treeView1.Nodes, null, null);
            }
            // While the search panel is shown, label8 shows the selected row's position among the
            // found items. For example, the third of ten shows "3/10", a selected row not among
            // the results shows "-/10", and zero or several selected rows show "10".
            if (panel21.Visible)
            {
                if (listView1.SelectedItems.Count == 1)
                {
                    if (_foundItems.Contains(listView1.SelectedItems[0]))
                    {
                        label8.Text = string.Format("{0}/{1}", _foundItems.IndexOf(listView1.SelectedItems[0]) + 1, _foundItems.Count);
                    }
                    else
                    {
                        label8.Text = string.Format("-/{0}", _foundItems.Count);
                    }
                }
                else
                {
                    label8.Text = string.Format("{0}", _foundItems.Count);
                }
            }
            // The toolbar buttons are re-evaluated after every selection change, including when
            // the selection becomes empty.
            EnableToolBarButtons();
        }

        /// <summary>
        /// Highlights the areas assigned to the single selected person, as listView1 does, but
        /// without the search-position label or the toolbar update.
        /// </summary>
        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView2.SelectedItems.Count == 1)
            {
                Person person = listView2.SelectedItems[0].Tag as Person;
                List<int> areas = _database.GetAssignedAreaIdList(person);
                HighlightAssignedAreas(treeView1.Nodes, person, areas);
            }
            else
            {
                HighlightAssignedAreas(treeView1.Nodes, null, null);
            }
        }
    }
}
