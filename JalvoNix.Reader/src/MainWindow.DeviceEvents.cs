/*
 * Handles callbacks from the connected device and its communication line and turns them into
 * window state. Each callback first moves itself onto the UI thread. Device events become rows in
 * the event grid and records in the active archive session. Card records become entries in the
 * user list, and communication failures and line status changes update the status bar and the
 * indicator pictures. A Disconnected status runs Disconnect, which resets the connection-dependent
 * controls, stops the archive session and timers, and detaches from and closes _line. Restart
 * requests close the line on a worker thread and reopen it while fewer than five requests have
 * been counted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using RALLARIO.Winform.Translations;
using static RALLARIO.Winform.Utils.Colors;

using JalvoNix.ELDARA;
using DeviceEvent = JalvoNix.ELDARA.DeviceEvent;
using Device = JalvoNix.ELDARA.Device;
using JalvoNix.Reader.Data;

namespace JalvoNix.Reader
{
    public partial class MainWindow : Form, ITranslatable
    {

        /// <summary>
        /// Runs when the device reports its info. The settings handled by EnableHWSettings are
        /// enabled from deviceInfo, and a wait dialog still on screen is closed once the info has
        /// arrived.
        /// </summary>
        private void device_DeviceInfoRead(Device sender, DeviceInfo deviceInfo)
        {
            // Device callbacks can arrive off the UI thread. Invoke runs this same handler again
            // on the UI thread and blocks the caller until it finishes, and the return keeps the
            // off-thread call from touching controls. The other handlers below use the same
            // pattern.
            if (this.InvokeRequired)
            {
                this.Invoke(new Device.DeviceInfoEventHandler(device_DeviceInfoRead), new object[] { sender, deviceInfo });
                return;
            }

            EnableHWSettings(deviceInfo);

            if ((_waitDialog != null) && (_waitDialog.Visible))
            {
                _waitDialog.Close();
            } 
        }

        /// <summary>
        /// Turns one device event into a database Event, a colour-coded row at the top of
        /// dataGridView1 and an entry in the active archive session. The event type picks the row
        /// style and decides whether the card code is shown and looked up among the users in
        /// listView1.
        /// </summary>
        private void device_DeviceEventRead(Device sender, DeviceEvent deviceEvent)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Device.DeviceEventEventHandler(device_DeviceEventRead), new object[] { sender, deviceEvent });
                return;
            }


            // The field moves only once it has passed, and then it moves to ten minutes ahead. For
            // example, events at 12:00, 12:05 and 12:11 set it to 12:10, leave it unchanged, then
            // set it to 12:21.
            if (_lastEventDateTime < DateTime.Now)
            {
                _lastEventDateTime = DateTime.Now.AddMinutes(10);
            }

            CardCode cc = new CardCode();

            // Card events copy the first cc.Length bytes of CardID, so CardID must hold at least
            // that many. Every other event gets a code made of zero bytes.
            if (deviceEvent.IsCardEvent)
            {
                for (int i = 0; i < cc.Length; i++) cc[i] = deviceEvent.CardID[i];
            }
            else
            {
                for (int i = 0; i < cc.Length; i++) cc[i] = 0;
            }

            byte keyCode = deviceEvent.KeyCode;


            // The archive record stores the event type as its integer value. It starts with empty
            // user and card descriptions, which the lookup below may fill in before the record is
            // archived.
            var dbEvent = new Data.Event(sender.HWAddress, (int)deviceEvent.EventType, deviceEvent.EventDateTime, cc, keyCode, string.Empty, string.Empty);


            // The row style defaults to the information style, and event types not handled by the
            // switch keep it.
            var cs = _csInformation;

            string date = dbEvent.DateTime.ToString();


            // Code changes and IDSEvent events get a second description, chosen by their key code
            // and appended in parentheses.
            string eventDescription = EventDescriptions.GetEventDescription(deviceEvent.EventType);
            string user = string.Empty;
            string code = dbEvent.KeyCode.ToString();

            if (deviceEvent.EventType == DeviceEvent.EventTypes.CodeChange)
            {
                eventDescription = string.Format("{0} ({1})", eventDescription, AperioEventDescriptions.GetDescription(deviceEvent.KeyCode));
            }

            if (deviceEvent.EventType == DeviceEvent.EventTypes.IDSEvent)
            {
                eventDescription = string.Format("{0} ({1})", eventDescription, IDSEventDescription.GetDescription(deviceEvent.KeyCode));
            }

            // Walks the key code from bit 0 to bit 7 and prepends each bit, so the most
            // significant bit ends up first. Key code 5 gives "1", "01", "101" and then leading
            // zeros, showing as "5 (00000101)".
            if (_showBinnaryKeyCode)
            {
                string binary = string.Empty;
                for (int i = 0; i < 8; i++)
                {
                    if (((dbEvent.KeyCode >> i) & 1) == 1)
                    {
                        binary = "1" + binary;
                    }
                    else
                    {
                        binary = "0" + binary;
                    }
                }

                code = code + " (" + binary + ")";
            }

            // grant holds the last grid column. "-" means no user lookup, and the switch sets it
            // to empty for card events whose holder should be searched for. Types that set user
            // but leave grant at "-", such as CardAdded or MasterCard, show the card code without
            // a name.
            string grant = "-";

            // Picks the alarm, warning or information style for each event type. CardPinChanged
            // and CardAccessChanged set no style, so they keep the information default.
            switch (deviceEvent.EventType)
            {
                case DeviceEvent.EventTypes.AccessGranted:
                    cs = _csValid;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
                case DeviceEvent.EventTypes.AlarmCardNotFound:
                    cs = _csAlarm;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
                case DeviceEvent.EventTypes.AccessDeniedNotValidUser:
                    cs = _csWarning;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
                case DeviceEvent.EventTypes.AccessDeniedValidUserDelayed:
                    cs = _csAlarm;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
                case DeviceEvent.EventTypes.AccessDeniedValidUser:
                    cs = _csWarning;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
                case DeviceEvent.EventTypes.IntegrityErrorInput2:
                    cs = _csAlarm;
                    break;
                case DeviceEvent.EventTypes.IntegrityErrorInput1:
                    cs = _csAlarm;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
                case DeviceEvent.EventTypes.ValidCard:
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.ActivationRequest:
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.KeypadDisabled:
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.TamperOutputOff:
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.ReaderTamper:
                    cs = _csAlarm;
                    break;
                case DeviceEvent.EventTypes.GlobalAlarm:
                    cs = _csAlarm;
                    break;
                case DeviceEvent.EventTypes.Exit:
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.RelayStateChanged:
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.Entry:
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.InputStateChanged:
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.APBTimeOutError:
                    cs = _csAlarm;
                    break;
                case DeviceEvent.EventTypes.OutputChanged:
                    cs = _csInformation;
                    break;
                case DeviceEvent.EventTypes.RelayProgrammingChanged:
                    cs = _csInformation;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
                case DeviceEvent.EventTypes.APBConditionFalse:
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.AccessDeniedTimeSchedule:
                    cs = _csWarning;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
                case DeviceEvent.EventTypes.AccessDeniedAntiPassBack:
                    cs = _csWarning;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
                case DeviceEvent.EventTypes.DuressAccess:
                    cs = _csAlarm;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
                case DeviceEvent.EventTypes.IDSEvent:
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.AccessDeniedExpired:
                    cs = _csWarning;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
                case DeviceEvent.EventTypes.TamperOutputOn:
                    cs = _csAlarm;
                    break;
                case DeviceEvent.EventTypes.AlarmValidCard:
                    cs = _csAlarm;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
                case DeviceEvent.EventTypes.CodeChange:
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.PowerFailure:
                    cs = _csAlarm;
                    break;
                case DeviceEvent.EventTypes.CardAdded:
                    user = dbEvent.CardCode.ToString();
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.CardDeleted:
                    user = dbEvent.CardCode.ToString();
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.DoorOpened:
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.DoorClosed:
                    cs = _csWarning;
                    break;
                case DeviceEvent.EventTypes.CardPinChanged:
                    user = dbEvent.CardCode.ToString();
                    break;
                case DeviceEvent.EventTypes.CardAccessChanged:
                    user = dbEvent.CardCode.ToString();
                    break;
                case DeviceEvent.EventTypes.AlarmUnknownCard:
                    cs = _csAlarm;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
                case DeviceEvent.EventTypes.MasterCard:
                    cs = _csWarning;
                    user = dbEvent.CardCode.ToString();
                    break;
                case DeviceEvent.EventTypes.AccessDeniedKeypadLocked:
                    cs = _csWarning;
                    user = dbEvent.CardCode.ToString();
                    grant = string.Empty;
                    break;
            }


            // Finds the first user in listView1 whose code prints the same as the event's card
            // code. A match supplies the name for the grid and the user and card descriptions for
            // the archive record; without a match the column shows rsNotFound. This must run
            // before AddEvent so that the archived record carries the names.
            if (grant.Length == 0)
            {
                foreach (ListViewItem item in listView1.Items)
                {
                    User u = item.Tag as User;

                    if (u.Code.ToString().CompareTo(user) == 0)
                    {
                        grant = u.Name;
                        dbEvent.UserDescription = u.Name;
                        dbEvent.CardDescription = u.Description;
                        break;
                    }
                }

                if (grant.Length == 0) grant = rsNotFound;
            }


            // The new row is inserted at index 0, so the newest event is always on top. Rows
            // beyond the hundredth are then removed from the bottom: with 101 rows, the row at
            // index 100, the oldest, is dropped.
            DataGridViewRow r = new DataGridViewRow();
            r.CreateCells(dataGridView1);
            r.DefaultCellStyle = cs;
            r.Height = 23;
            r.SetValues(new object[] { date, eventDescription, user, code, grant });
            dataGridView1.Rows.Insert(0, r);

            while (dataGridView1.Rows.Count > 100) dataGridView1.Rows.RemoveAt(100);


            // This session is the one that Disconnect stops.
            _eventsArchiveManager.ActiveSession.AddEvent(dbEvent);
        }

        /// <summary>
        /// On a communication timeout the status label turns red and the state pictures are reset
        /// to the same images Disconnect uses. The line itself is left open.
        /// </summary>
        private void device_CommTimeout(Device sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Device.DeviceEventHandler(device_CommTimeout), new object[] { sender, e });
                return;
            }

            toolStripStatusLabel1.Text = rsTimedOut;
            toolStripStatusLabel1.ForeColor = Color.Red;

            pictureBox1.Image = imageList2.Images[0];
            pictureBox2.Image = imageList3.Images[0];
            pictureBox3.Image = imageList3.Images[3];
            pictureBox4.Image = imageList3.Images[5];
            pictureBox6.Image = imageList3.Images[7];
            pictureBox7.Image = imageList3.Images[9];
            pictureBox10.Image = imageList3.Images[11];
        }

        /// <summary>
        /// Works the same as the timeout handler, differing only in the status text.
        /// </summary>
        private void device_CommError(Device sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Device.DeviceEventHandler(device_CommError), new object[] { sender, e });
                return;
            }

            toolStripStatusLabel1.Text = rsCommError;
            toolStripStatusLabel1.ForeColor = Color.Red;

            pictureBox1.Image = imageList2.Images[0];
            pictureBox2.Image = imageList3.Images[0];
            pictureBox3.Image = imageList3.Images[3];
            pictureBox4.Image = imageList3.Images[5];
            pictureBox6.Image = imageList3.Images[7];
            pictureBox7.Image = imageList3.Images[9];
            pictureBox10.Image = imageList3.Images[11];
        }

        /// <summary>
        /// Adds one card record read from the device to the user list, at most once per Position. A
        /// card already known from _oldUsers keeps its earlier name and description.
        /// </summary>
        private void device_CardRecordRead(Device sender, CardRecord cardRecord)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Device.CardRecordReadEventHandler(device_CardRecordRead), new object[] { sender, cardRecord });
                return;
            }

            // Any exception in the body is caught and discarded. The record is then dropped
            // without a message, and the list keeps whatever was added before it.
            try
            {
                // Each User created here keeps the record's Position in Tag. A position that is
                // already listed means the record was read before, so it is ignored.
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    User u = (User)listView1.Items[i].Tag;

                    if (u.Tag is int && (int)u.Tag == cardRecord.Position)
                    {
                        return;
                    }
                }

                User user = new User();
                user.Tag = cardRecord.Position;

                // Copies as many bytes as CardId holds, so user.Code must be at least that long.
                for (int i = 0; i < cardRecord.CardId.Length; i++)
                    user.Code[i] = cardRecord.CardId[i];

                user.Plan = cardRecord.Access;
                user.Pin = cardRecord.Pin;
                // The default name numbers users from zero: position 1 becomes the default name
                // followed by " 0".
                user.Name = User.GetDefaultUserName() + " " + (cardRecord.Position - 1);
                user.Expiration = cardRecord.Expiration;
                user.CardAlarm = cardRecord.CardAlarm;

                // Records whose code IsNull reports as empty add no list item.
                if (user != null && !user.Code.IsNull())
                {
                    // The schedule list passed to CreateListViewItem is Denied first, then the
                    // schedules in listView2 in their order, then Granted.
                    List<Schedule> schedules = new List<Schedule>();


                    foreach (ListViewItem item in listView2.Items)
                    {
                        schedules.Add((Schedule)item.Tag);
                    }

                    schedules.Insert(0, Schedule.Denied);
                    schedules.Add(Schedule.Granted);

                    // A card also present in _oldUsers keeps its stored description, enabled flag
                    // and name. That entry is removed so it can match only once, and the break
                    // right after Remove ends the foreach before its enumerator runs over the
                    // changed list.
                    bool newUser = true;
                    foreach (User u in _oldUsers)
                    {
                        if (u.Code.CompareTo(user.Code) == 0)
                        {
                            user.Description = u.Description;
                            user.Enabled = u.Enabled;
                            user.Name = u.Name;
                            _oldUsers.Remove(u);
                            newUser = false;
                            break;
                        }
                    }

                    ListViewItem it = CreateListViewItem(user, schedules);
                    listView1.Items.Add(it);

                    // Only cards not found in _oldUsers are selected and scrolled into view.
                    if (newUser)
                    {
                        it.Selected = true;
                        listView1.EnsureVisible(it.Index);
                    }

                    toolStripStatusLabel4.Text = string.Format("{0} {1}", rsUsersCount, listView1.Items.Count);
                }
            }
            catch { 
            }
        }

        private void device_ArchiveRead(Device sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restart requests are ignored while progressBar1 is visible. Otherwise the count rises,
        /// the requesting line is stored in _restart, and Restart runs on a new thread so the UI
        /// thread is not held during its wait.
        /// </summary>
        private void _line_RestartRequest(CommunicationLine sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new CommunicationLine.CommunicationLineEventHandler(_line_RestartRequest), new object[] { sender, e });
                return;
            }

            if (progressBar1.Visible) return;


            _lineRestartCounter++;
            _restart = sender;

            Thread t = new Thread(this.Restart);
            t.Start();
        }

        /// <summary>
        /// Closes the line, waits about 250 ms in 50 ms sleeps, then decides whether to reopen it.
        /// Close errors are ignored so that the wait and the reopen still happen.
        /// </summary>
        private void Restart()
        {
            try { _restart.Close(); }
            catch { }

            DateTime d = DateTime.Now.AddMilliseconds(250);

            while (DateTime.Now < d) Thread.Sleep(50);

            
            // While fewer than five requests have been counted, the line is reopened only if it is
            // still the current _line. If Disconnect has cleared _line in the meantime, nothing is
            // reopened. From the fifth request on, the connection is torn down instead.
            if (_lineRestartCounter < 5)
            {
                try { if ((_line == _restart) && (_restart != null)) { _restart.Open(); } }
                catch { }
            }
            else
            {
                // _line is cleared before Disconnect runs, so Disconnect skips its own
                // detach-and-close block; the detaching and closing happen here on the worker
                // thread instead. Disconnect goes through Invoke because it touches controls.
                if (_line != null)
                {
                    CommunicationLine line = _line;
                    _line = null;
                    this.Invoke(new DisconnectDelegate(Disconnect));

                    // Removing handlers with new delegate instances works because delegates
                    // compare equal when they share the same target and method.
                    line.StatusChanged -= new CommunicationLine.CommunicationLineEventHandler(_line_StatusChanged);
                    line.RestartRequest -= new CommunicationLine.CommunicationLineEventHandler(_line_RestartRequest);
                    line.PacketAfterTimeout -= new CommunicationLine.PacketEvent(_line_PacketAfterTimeout);
                    line.PacketBeforeSend -= new CommunicationLine.PacketEvent(_line_PacketBeforeSend);
                    line.PacketAfterReceived -= new CommunicationLine.PacketEvent(_line_PacketAfterReceived);
                    Application.DoEvents();

                    try { line.Close(); }
                    catch (Exception) { }

                    line = null;
                }
            }
        }

        /// <summary>
        /// Mirrors the communication line's status in the status bar.
        /// </summary>
        private void _line_StatusChanged(CommunicationLine sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new CommunicationLine.CommunicationLineEventHandler(_line_StatusChanged), new object[] { sender, e });
                return;
            }
            switch (sender.Status)
            {
                case CommunicationLine.CommunicationLineStatus.Error:
                    toolStripStatusLabel1.Text = rsCommError;
                    toolStripStatusLabel1.ForeColor = Color.Red;
                    break;
                case CommunicationLine.CommunicationLineStatus.Disconnecting:
                    toolStripStatusLabel1.Text = "...";
                    toolStripStatusLabel1.ForeColor = statusStrip1.ForeColor;
                    break;
                case CommunicationLine.CommunicationLineStatus.Connected:
                    // Requests the last status of the first device on the line and shows its
                    // HWAddress. sender.Devices must hold at least one device whenever the line
                    // reports Connected.
                    sender.Devices[0].GetLastStatus();
                    toolStripStatusLabel1.Text = rsConnected;
                    toolStripStatusLabel2.Text = "HW = " + sender.Devices[0].HWAddress.ToString();
                    toolStripStatusLabel1.ForeColor = Color.DarkGreen;
                    break;
                case CommunicationLine.CommunicationLineStatus.Connecting:
                    toolStripStatusLabel1.Text = "...";
                    toolStripStatusLabel1.ForeColor = statusStrip1.ForeColor;
                    break;
                // A Disconnected status runs the full Disconnect reset, which also detaches from
                // and closes _line if it is still set.
                case CommunicationLine.CommunicationLineStatus.Disconnected:
                    toolStripStatusLabel1.Text = rsDisconnected;
                    toolStripStatusLabel2.Text = string.Empty;
                    toolStripStatusLabel1.ForeColor = statusStrip1.ForeColor;

                    Disconnect();
                    break;
            }
        }

        /// <summary>
        /// Puts the window back into its offline state. Connection data is cleared, the event
        /// archive session and timers are stopped, and _line is detached and closed. Controls that
        /// need a device are disabled, and the connection settings are enabled again. It runs on
        /// the UI thread and is reached from the toolbar, from a Disconnected status or from
        /// Restart.
        /// </summary>
        private void Disconnect()
        {
            panel3.BackColor = LightBlue;
            _isHiT = false;
            _lastStatus = null;
            tabControl1.Enabled = true;
            usersToolStripMenuItem.Enabled = true;
            scheduleToolStripMenuItem.Enabled = true;
            holidaysToolStripMenuItem.Enabled = true;
            newToolStripMenuItem5.Enabled = true;
            otevřítSouborToolStripMenuItem.Enabled = true;
            saveToolStripMenuItem.Enabled = true;
            saveAsToolStripMenuItem.Enabled = true;
            importExportToolStripMenuItem.Enabled = true;
            recentFilesToolStripMenuItem.Enabled = true;
            openFolderWithEventArchivesToolStripMenuItem.Enabled = true;
            toolStripButton1.Enabled = false;
            toolStripButton3.Enabled = true;
            toolStripButton7.Enabled = true;

            if ((_waitDialog != null) && (_waitDialog.Visible))
            {
                _waitDialog.Close();
            }

            timer6.Enabled = false;
            toolStripStatusLabel7.Image = null;

            _connectedDeviceFirmwareVersion = 0;
            _connectedDeviceInfo = null;

            panel4.Visible = false;

            progressBar1.Visible = false;


            button1.Text = rsSetAddress;
            button2.Text = rsTest485;

            // Ends the archive session that device_DeviceEventRead adds events to.
            _eventsArchiveManager.StopSession();


            addressBroadcastTimer.Stop();

            label18.Text = string.Empty;
            label19.Text = string.Empty;
            label20.Text = string.Empty;

            label25.Visible = false;
            label24.Visible = false;


            keyCodeRadioButton.Enabled = true;
            pinRadioButton.Enabled = true;
            idRadioButton.Enabled = true;

            contextMenuStrip5.Enabled = false;

            panel7.Visible = false;
            panel6.Enabled = false;

            

            // Handlers are removed before Close, so a StatusChanged raised during closing no
            // longer reaches _line_StatusChanged and cannot call Disconnect again. Close errors
            // are ignored so the reset continues. _line is set to null so that Restart will not
            // reopen it.
            if (_line != null)
            {

                _line.StatusChanged -= new CommunicationLine.CommunicationLineEventHandler(_line_StatusChanged);
                _line.RestartRequest -= new CommunicationLine.CommunicationLineEventHandler(_line_RestartRequest);
                _line.PacketAfterTimeout -= new CommunicationLine.PacketEvent(_line_PacketAfterTimeout);
                _line.PacketBeforeSend -= new CommunicationLine.PacketEvent(_line_PacketBeforeSend);
                _line.PacketAfterReceived -= new CommunicationLine.PacketEvent(_line_PacketAfterReceived);
                Application.DoEvents();

                try { _line.Close(); }
                catch (Exception) { }

                _line = null;
            }


            toolStripStatusLabel1.Text = rsDisconnected;
            toolStripStatusLabel2.Text = string.Empty;
            toolStripStatusLabel1.ForeColor = statusStrip1.ForeColor;
            toolStripButton1.Enabled = true;
            connectToolStripMenuItem.Enabled = true;
            toolStripButton2.Enabled = false;
            disconnectToolStripMenuItem.Enabled = false;
            toolStripButton4.Enabled = false;
            toolStripButton8.Enabled = false;
            toolStripButton9.Enabled = false;
            toolStripButton5.Enabled = false;


            toolStripButton6.Enabled = false;

            label24.Visible = false;
            label25.Visible = false;
            label26.Visible = false;
            buttonMoreLicenses.Visible = false;

            pictureBox1.Cursor = Cursors.No;

            toolStripProgressBar1.Visible = false;
            toolStripProgressBar1.Maximum = 1;

            uploadToolStripMenuItem.Enabled = false;
            downloadToolStripMenuItem.Enabled = false;
            eraseToolStripMenuItem.Enabled = false;

            radioButton1.Enabled = true;
            comboBox5.Enabled = true;

            radioButton2.Enabled = true;
            textBox5.Enabled = true;

            textBox2.Enabled = true;
            label22.Enabled = true;
            label5.Enabled = true;
            comboBox3.Enabled = true;
            button5.Enabled = true;
            button1.Enabled = false;
            button2.Enabled = false;
            checkBox1.Enabled = true;

            // Uses the same reset images as the timeout and error handlers.
            pictureBox1.Image = imageList2.Images[0];
            pictureBox2.Image = imageList3.Images[0];
            pictureBox3.Image = imageList3.Images[3];
            pictureBox4.Image = imageList3.Images[5];
            pictureBox6.Image = imageList3.Images[7];
            pictureBox7.Image = imageList3.Images[9];
            pictureBox10.Image = imageList3.Images[11];

            groupBox2.Enabled = true;

            EnableCommunicationSettingControls();

            label5.Enabled = true;
            comboBox3.Enabled = true;
            button5.Enabled = true;
            button1.Enabled = false;
            button2.Enabled = false;
            checkBox1.Enabled = true;
            label22.Enabled = true;



            // Disables the settings groups that need a connected device.
            groupBox1.Enabled = false;
            groupBoxAlarmSetting.Enabled = false;
            groupBox7.Enabled = false;
            groupBox8.Enabled = false;
            keypadFunctionGroupBox.Enabled = false;
            internalReaderConfigurationGroupBox.Enabled = false;
            wiegandInputGroupBox.Enabled = false;
            operatingModeGroupBox.Enabled = false;
            groupBoxOnlineAuthorization.Enabled = false;
        }

        /// <summary>
        /// Toolbar button that starts a connection through Connect.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Connect();
        }

        /// <summary>
        /// Toolbar button that disconnects at once through Disconnect.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Disconnect();
        }
    }
}
