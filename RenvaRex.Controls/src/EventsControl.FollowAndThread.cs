/*
 * Handles the events view's toolbar buttons, context-menu "follow" commands, archive-file
 * notifications and row colouring, and runs the background loop that feeds live event rows into
 * the grid. The follow commands find the filter combo entry that matches the selected event, set
 * every filter combo while their change handlers are detached, then re-assign
 * CurrentArchiveFileName to itself once. Live rows reach the grid through _rowsBuffer: Loop
 * dequeues one row at a time on the worker thread and hands the grid work to the UI thread through
 * ThreadSafe. Closing sets _closing, and Loop sets _closed in its finally block to tell Closing it
 * has stopped.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using RALLARIO.LocalReader.Base;
using TF.SystemInfo;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;

namespace RenvaRex.Controls
{
    public partial class EventsControl : UserControl, IHiTControl, ITranslatable
    {
        /// <summary>
        /// Clicking the card-ID picture box runs the same FindCardID search as the filter.
        /// </summary>
        private void pictureBoxFilterEnterCardID_Click(object sender, EventArgs e)
        {
            FindCardID();
        }

        private void pictureBoxRefresh_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxRefresh.BackColor = Colors.LightOrange;
        }

        private void pictureBoxRefresh_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxRefresh.BackColor = Colors.LightBlue;
        }

        /// <summary>
        /// Assigning the property to itself runs its setter again with the unchanged value, so
        /// whatever the setter does for a newly chosen archive is repeated with the current
        /// filters.
        /// </summary>
        private void pictureBoxRefresh_Click(object sender, EventArgs e)
        {
            CurrentArchiveFileName = CurrentArchiveFileName;
        }

        /// <summary>
        /// The sender check lets one handler serve several picture boxes; the hover colour is
        /// orange and MouseLeave restores middle blue, while the refresh and cancel buttons restore
        /// light blue.
        /// </summary>
        private void pictureBoxFilter_MouseEnter(object sender, EventArgs e)
        {
            if (sender is PictureBox)
            {
                ((PictureBox)sender).BackColor = Colors.LightOrange;
            }
        }

        private void pictureBoxFilter_MouseLeave(object sender, EventArgs e)
        {
            if (sender is PictureBox)
            {
                ((PictureBox)sender).BackColor = Colors.MiddleBlue;
            }
        }

        private void pictureBoxCancelReading_MouseEnter(object sender, EventArgs e)
        {
            if (sender is PictureBox)
            {
                ((PictureBox)sender).BackColor = Colors.LightOrange;
            }
        }

        private void pictureBoxCancelReading_MouseLeave(object sender, EventArgs e)
        {
            if (sender is PictureBox)
            {
                ((PictureBox)sender).BackColor = Colors.LightBlue;
            }
        }

        /// <summary>
        /// Detaches the change handlers of all five filter combos so that setting them one by one
        /// raises no handler; it must be paired with BindComboBoxFilterSelectionChanges. Removing a
        /// handler that is not attached does nothing, but binding twice would attach each handler
        /// twice.
        /// </summary>
        private void UnbindComboBoxFilterSelectionChanges()
        {
            comboBoxFilterReader.SelectedIndexChanged -= comboBoxFilterReader_SelectedIndexChanged;
            comboBoxFilterEvent.SelectedIndexChanged -= comboBoxFilterEvent_SelectedIndexChanged;
            comboBoxFilterUser.SelectedIndexChanged -= comboBoxFilterUser_SelectedIndexChanged;
            comboBoxFilterCardID.SelectedIndexChanged -= comboBoxFilterCardID_SelectedIndexChanged;
            comboBoxFilterKeyCode.SelectedIndexChanged -= comboBoxFilterKeyCode_SelectedIndexChanged;
        }

        private void BindComboBoxFilterSelectionChanges()
        {
            comboBoxFilterReader.SelectedIndexChanged += comboBoxFilterReader_SelectedIndexChanged;
            comboBoxFilterEvent.SelectedIndexChanged += comboBoxFilterEvent_SelectedIndexChanged;
            comboBoxFilterUser.SelectedIndexChanged += comboBoxFilterUser_SelectedIndexChanged;
            comboBoxFilterCardID.SelectedIndexChanged += comboBoxFilterCardID_SelectedIndexChanged;
            comboBoxFilterKeyCode.SelectedIndexChanged += comboBoxFilterKeyCode_SelectedIndexChanged;
        }

        /// <summary>
        /// Narrows the view to the selected event's user: reader and event filters go to their
        /// first entry, user to the matching User, card ID and key code to their "all" items.
        /// </summary>
        private void followUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var eventItem = GetSelectedEvent();
            // With no selected event, or no user entry whose Id equals the event's UserId, the
            // filters are left untouched and nothing is reloaded.
            if (eventItem == null)
            {
                return;
            }

            User user = null;
            foreach (var item in comboBoxFilterUser.Items)
            {
                if ((item is User) && (((User)item).Id == eventItem.UserId))
                {
                    user = (User)item;
                    break;
                }
            }

            if (user == null)
            {
                return;
            }

            // Handlers stay detached while the five selections change, so the view is reloaded
            // once by the self-assignment below and not once per combo.
            UnbindComboBoxFilterSelectionChanges();
            comboBoxFilterReader.SelectedIndex = 0;
            comboBoxFilterEvent.SelectedIndex = 0;
            comboBoxFilterUser.SelectedItem = user;
            comboBoxFilterCardID.SelectedItem = _idDescriptionAll;
            comboBoxFilterKeyCode.SelectedItem = _keyCodeAll;
            BindComboBoxFilterSelectionChanges();

            CurrentArchiveFileName = CurrentArchiveFileName;
        }

        /// <summary>
        /// Same pattern as following a user, but matches Reader.Id against the event's ReaderId and
        /// resets the user filter to _userAll.
        /// </summary>
        private void followReaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var eventItem = GetSelectedEvent();
            if (eventItem == null)
            {
                return;
            }

            Reader reader = null;
            foreach (var item in comboBoxFilterReader.Items)
            {
                if ((item is Reader) && (((Reader)item).Id == eventItem.ReaderId))
                {
                    reader = (Reader)item;
                    break;
                }
            }

            if (reader == null)
            {
                return;
            }

            UnbindComboBoxFilterSelectionChanges();
            comboBoxFilterReader.SelectedItem = reader;
            comboBoxFilterEvent.SelectedIndex = 0;
            comboBoxFilterUser.SelectedItem = _userAll;
            comboBoxFilterCardID.SelectedItem = _idDescriptionAll;
            comboBoxFilterKeyCode.SelectedItem = _keyCodeAll;
            BindComboBoxFilterSelectionChanges();

            CurrentArchiveFileName = CurrentArchiveFileName;
        }

        /// <summary>
        /// The event filter is matched by casting each DeviceEventDescription.EventType to byte and
        /// comparing it with EventId; an EventType whose numeric value is 5 matches an event whose
        /// EventId is 5.
        /// </summary>
        private void followEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var eventItem = GetSelectedEvent();
            if (eventItem == null)
            {
                return;
            }

            DeviceEventDescription eventDescription = null;
            foreach (var item in comboBoxFilterEvent.Items)
            {
                if ((item is DeviceEventDescription) && ((byte)((DeviceEventDescription)item).EventType == eventItem.EventId))
                {
                    eventDescription = (DeviceEventDescription)item;
                    break;
                }
            }

            if (eventDescription == null)
            {
                return;
            }

            UnbindComboBoxFilterSelectionChanges();
            comboBoxFilterReader.SelectedIndex = 0;
            comboBoxFilterEvent.SelectedItem = eventDescription;
            comboBoxFilterUser.SelectedItem = _userAll;
            comboBoxFilterCardID.SelectedItem = _idDescriptionAll;
            comboBoxFilterKeyCode.SelectedItem = _keyCodeAll;
            BindComboBoxFilterSelectionChanges();

            CurrentArchiveFileName = CurrentArchiveFileName;
        }

        /// <summary>
        /// Combines the reader and event lookups; if either entry is missing the method returns
        /// before any combo changes, so the filters are never half applied.
        /// </summary>
        private void followReaderEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var eventItem = GetSelectedEvent();
            if (eventItem == null)
            {
                return;
            }

            Reader reader = null;
            foreach (var item in comboBoxFilterReader.Items)
            {
                if ((item is Reader) && (((Reader)item).Id == eventItem.ReaderId))
                {
                    reader = (Reader)item;
                    break;
                }
            }

            if (reader == null)
            {
                return;
            }

            DeviceEventDescription eventDescription = null;
            foreach (var item in comboBoxFilterEvent.Items)
            {
                if ((item is DeviceEventDescription) && ((byte)((DeviceEventDescription)item).EventType == eventItem.EventId))
                {
                    eventDescription = (DeviceEventDescription)item;
                    break;
                }
            }

            if (eventDescription == null)
            {
                return;
            }

            UnbindComboBoxFilterSelectionChanges();
            comboBoxFilterReader.SelectedItem = reader;
            comboBoxFilterEvent.SelectedItem = eventDescription;
            comboBoxFilterUser.SelectedItem = _userAll;
            comboBoxFilterCardID.SelectedItem = _idDescriptionAll;
            comboBoxFilterKeyCode.SelectedItem = _keyCodeAll;
            BindComboBoxFilterSelectionChanges();

            CurrentArchiveFileName = CurrentArchiveFileName;
        }

        /// <summary>
        /// A new file in the watched folder only rebuilds the archive file list; the shown data is
        /// not reloaded.
        /// </summary>
        private void fileSystemWatcherEventsArchiveFiles_Created(object sender, FileSystemEventArgs e)
        {
            RefreshArchiveFileList();
        }

        /// <summary>
        /// When an archive is shown whose path differs from the application's current file, the
        /// view switches back to live events, drops buffered online events and watches the folder
        /// of the new file. The file list is rebuilt in every case, including when no archive is
        /// shown.
        /// </summary>
        private void Application_OnFileOpenedOrSaved(object sender, EventArgs e)
        {
            if (CurrentArchiveFileName != null)
            {
                if (CurrentArchiveFileName.Path != _applicationControls.Application.FileName)
                {
                    EventsOnline = true;
                    _onlineEventsBuffer.Clear();
                    fileSystemWatcherEventsArchiveFiles.Path = Path.GetDirectoryName(_applicationControls.Application.FileName);
                }
            }
            RefreshArchiveFileList();
        }

        /// <summary>
        /// Every row's Tag must be an ArchiveEvent, or the cast throws; event types other than
        /// Information, Warning and Alarm keep the row's existing style.
        /// </summary>
        private void dataGridViewSystemEvents_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            switch (((ArchiveEvent)dataGridViewSystemEvents.Rows[e.RowIndex].Tag).EventType)
            {
                case ArchiveEvent.EventTypes.Information:
                    dataGridViewSystemEvents.Rows[e.RowIndex].DefaultCellStyle = _csInformation;
                    break;

                case ArchiveEvent.EventTypes.Warning:
                    dataGridViewSystemEvents.Rows[e.RowIndex].DefaultCellStyle = _csWarning;
                    break;

                case ArchiveEvent.EventTypes.Alarm:
                    dataGridViewSystemEvents.Rows[e.RowIndex].DefaultCellStyle = _csAlarm;
                    break;
            }
        }
        
        /// <summary>
        /// Runs the delegate on the UI thread: from another thread Invoke blocks until it has run,
        /// on the UI thread it runs directly. All exceptions are swallowed, so a call made while
        /// the control is being disposed returns quietly.
        /// </summary>
        private void ThreadSafe(MethodInvoker method)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(method);
                }
                else
                {
                    method();
                }
            }
            catch (ThreadAbortException)
            {
                // ResetAbort cancels the pending abort, so the exception does not rise again at
                // the end of the catch block.
                Thread.ResetAbort();
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Body of the background thread. It polls _closing before and after each step, handles at
        /// most one row per pass, and always sets _closed on exit so that Closing can stop waiting.
        /// </summary>
        private void Loop()
        {
            try
            {
                while (true)
                {
                    if (_closing)
                    {
                        break;
                    }

                    try
                    {
                        // While EventsOnline is false, rows are not dequeued; they stay in
                        // _rowsBuffer until live mode is on again.
                        if (EventsOnline)
                        {
                            DataGridViewRow row;
                            if (_rowsBuffer.TryDequeue(out row))
                            {
                                ThreadSafe(() =>
                                  {
                                      // Number of rows that fit the visible height plus one; with
                                      // a height of 200 and a row height of 22 this is 200 / 22 +
                                      // 1 = 10.
                                      var maxRows = dataGridViewSystemEvents.Height / dataGridViewSystemEvents.RowTemplate.Height + 1;
                                      // After a resize makes the grid smaller, surplus rows are
                                      // removed from the bottom, where the oldest rows are.
                                      while (dataGridViewSystemEvents.Rows.Count > maxRows)
                                      {
                                          dataGridViewSystemEvents.Rows.RemoveAt(dataGridViewSystemEvents.Rows.Count - 1);
                                      }
                                      // Until the grid is full, the new row is inserted at the
                                      // top, so the newest event always comes first.
                                      if (dataGridViewSystemEvents.Rows.Count < maxRows)
                                      {
                                          dataGridViewSystemEvents.Rows.Insert(0, row);
                                      }
                                      else
                                      {
                                          // Once full, no row is added or removed: values and tags
                                          // move down one row, starting at the bottom so that each
                                          // row is read before it is overwritten, and the bottom
                                          // row's old values are lost.
                                          for (var i = dataGridViewSystemEvents.Rows.Count - 1; i > 0; i--)
                                          {
                                              for (var j = 0; j < dataGridViewSystemEvents.Rows[i].Cells.Count; j++)
                                              {
                                                  dataGridViewSystemEvents.Rows[i].Tag = dataGridViewSystemEvents.Rows[i - 1].Tag;
                                                  dataGridViewSystemEvents.Rows[i].Cells[j].Value = dataGridViewSystemEvents.Rows[i - 1].Cells[j].Value;
                                              }
                                          }
                                          // Row 0 then takes the new row's tag and its first seven
                                          // cell values, so each queued row needs at least seven
                                          // cells.
                                          dataGridViewSystemEvents.Rows[0].Tag = row.Tag;
                                          dataGridViewSystemEvents.Rows[0].Cells[0].Value = row.Cells[0].Value;
                                          dataGridViewSystemEvents.Rows[0].Cells[1].Value = row.Cells[1].Value;
                                          dataGridViewSystemEvents.Rows[0].Cells[2].Value = row.Cells[2].Value;
                                          dataGridViewSystemEvents.Rows[0].Cells[3].Value = row.Cells[3].Value;
                                          dataGridViewSystemEvents.Rows[0].Cells[4].Value = row.Cells[4].Value;
                                          dataGridViewSystemEvents.Rows[0].Cells[5].Value = row.Cells[5].Value;
                                          dataGridViewSystemEvents.Rows[0].Cells[6].Value = row.Cells[6].Value;
                                      }
                                  });
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    if (_closing)
                    {
                        break;
                    }

                    // A short pause drains a backlog quickly, and the longer pause limits polling
                    // when nothing is queued.
                    if (_rowsBuffer.Count > 0)
                    {
                        Thread.Sleep(5);
                    }
                    else
                    {
                        Thread.Sleep(250);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception)
            {
            }
            finally
            {
                _closed = true;
            }
        }

        /// <summary>
        /// Asks Loop to stop and waits up to 1500 ms, checking every 50 ms, for _closed to be set.
        /// If the thread is still alive after that it is aborted; any exception from this is
        /// swallowed.
        /// </summary>
        public void Closing()
        {
            _closing = true;
            var timeout = DateTime.UtcNow.AddMilliseconds(1500);
            while ((!_closed) && (DateTime.UtcNow < timeout))
            {
                Thread.Sleep(50);
            }
            try
            {
                if (_eventsViewThread.IsAlive)
                {
                    _eventsViewThread.Abort();
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Errors from the communication layer are shown in a message box and not passed on to the
        /// menu event.
        /// </summary>
        private void resetEventsCounterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _applicationControls.Application.Communication.ResetEventsCounter();
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// Asks the communication layer to insert events into every device, passing 100 as the
        /// count; errors are shown in a message box.
        /// </summary>
        private void insert1000EventsToAllConnectedReadersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                 _applicationControls.Application.Communication.InsertEventsToAllDevices(100);
            }
            catch (Exception ex)
            {
                HiTMessageBox.Exception(ex);
            }
        }

        /// <summary>
        /// Releases the components container the designer creates, then lets the base control
        /// dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
