/*
 * Loads one month's archive events on a background worker, splits them into pages for the events
 * grid, and handles paging and filtering in the grid UI. The DoWork handler reads the
 * EventsArchiveFileName passed as its argument. It applies the optional filter condition stored in
 * that argument's Tag, fills in user and reader descriptions, sorts the kept events newest first
 * and fills the shared _archiveEventPages list. ProgressChanged and RunWorkerCompleted then switch
 * between the reading, status and paging panels and open page 1. Paging handlers read the current
 * 1-based page from the Tag of textBoxCurrentPageIndex. Filter handlers re-assign
 * CurrentArchiveFileName to itself so that its setter runs again with the new combo box
 * selections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JalvoNix.ELDARA;
using RenvaRex.Classes;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;

namespace RenvaRex.Controls
{
    /// <summary>
    /// Choose Events date
    /// </summary>
    public partial class EventsControl : UserControl, IHiTControl, ITranslatable
    {
        #region Properties
        #region CurrentArchiveFileName
        /// <summary>
        /// Runs on the worker thread. Each event that passes the filter gets its user and reader
        /// labels resolved and is collected; the kept list is then sorted and cut into pages. Any
        /// exception ends the work early: its message is appended to _openFileErrorReport and is
        /// not rethrown, so on that path _archiveEventPages is not rebuilt.
        /// </summary>
        private void backgroundWorkerEventsArchiveReader_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Kept in a field because RunWorkerCompleted later reads Year, Month and the
                // filtered EventsCount from the same object.
                _currentArchiveFileName = (EventsArchiveFileName)e.Argument;
                // A Tag of any other type, or none, gives a null condition, and then every event
                // is kept.
                ArchiveEventCondition condition = (_currentArchiveFileName.Tag is ArchiveEventCondition) ? (ArchiveEventCondition)_currentArchiveFileName.Tag : null;
                // The estimate is used only for the progress percentage, and it is passed as
                // UserState so the reading label can show it.
                long estimatedEventsCount = this.EstimateEventsCount(_currentArchiveFileName.Path);
                IEnumerator<ArchiveEvent> enumArchiveEvents = this.GetArchiveEvents(_currentArchiveFileName.Path);
                List<ArchiveEvent> listArchiveEvents = new List<ArchiveEvent>();

                // Counts every event read, filtered out or not, so progress follows the position
                // in the file rather than the number of matches.
                long eventsCounter = 0;

                int progressUpdatePeriod = 330;
                // Backdated by one period so that the time check made at the first event already
                // sees the throttle interval as elapsed.
                DateTime lastProgressUpdate = DateTime.Now.AddMilliseconds(-progressUpdatePeriod);
                int progress = 0;

                while (enumArchiveEvents.MoveNext())
                {
                    ++eventsCounter;
                    // Checked once per event so that a cancel request stops the read quickly. The
                    // enumerator is disposed, the pages are cleared and Cancel is set, so
                    // RunWorkerCompleted sees Cancelled and shows the cancelled status.
                    if (this.backgroundWorkerEventsArchiveReader.CancellationPending)
                    {
                        enumArchiveEvents.Dispose();
                        this._archiveEventPages.Clear();
                        e.Cancel = true;
                        return;
                    }

                    // Throttles progress on two levels. The clock is read only at event 1 and at
                    // every 100th event (100, 200, …), and a report is sent only if more than 330
                    // ms have passed since the last one.
                    if (eventsCounter % 100 == 0 || eventsCounter == 1)
                    {
                        if ((DateTime.Now - lastProgressUpdate).TotalMilliseconds > progressUpdatePeriod)
                        {
                            // With no usable estimate (zero or negative), no ratio can be formed,
                            // so the bar is held at 50 and no division by zero occurs.
                            if (estimatedEventsCount <= 0)
                            {
                                progress = 50;
                            }
                            else
                            {
                                // The multiplication is done in long before dividing. For example,
                                // 2,500 events read with an estimate of 10,000 gives 250,000 /
                                // 10,000 = 25.
                                progress = (int)(eventsCounter * 100 / estimatedEventsCount);
                                // The estimate can be lower than the real count, which would push
                                // the ratio above 100. The cap keeps the value inside the progress
                                // bar's range.
                                if (progress > 100)
                                {
                                    progress = 100;
                                }
                            }

                            lastProgressUpdate = DateTime.Now;
                            backgroundWorkerEventsArchiveReader.ReportProgress(progress, estimatedEventsCount);
                        }
                    }

                    var archiveEvent = enumArchiveEvents.Current;

                    // MeetCondition also returns true for a null condition, but the short-circuit
                    // here skips the call for unfiltered reads.
                    if (condition == null || this.MeetCondition(archiveEvent, condition))
                    {
                        Reader eventReader = null;
                        User eventUser = null;

                        // Guid.Empty means the event has no user, and in that case CardLabel and
                        // UserDescription are left untouched.
                        if (archiveEvent.UserId != Guid.Empty)
                        {
                            // Active users are searched first, so a user present in both lists is
                            // never marked as deleted.
                            foreach (User user in this._applicationControls.Application.Users)
                            {
                                if (archiveEvent.UserId == user.Id)
                                {
                                    eventUser = user;
                                    break;
                                }
                            }

                            if (eventUser == null)
                            {
                                // Deleted users are scanned from the end toward the start, so if
                                // the same Id appears more than once, the entry added last is
                                // used.
                                for (int i = this._applicationControls.Application.DeletedUsers.Count; i > 0; --i)
                                {
                                    if (this._applicationControls.Application.DeletedUsers[i - 1].Id == archiveEvent.UserId)
                                    {
                                        eventUser = this._applicationControls.Application.DeletedUsers[i - 1];
                                        // CellPainting reads this flag to draw column 4 in the
                                        // deleted font.
                                        archiveEvent.IsUserDeleted = true;
                                        break;
                                    }
                                }
                            }

                            // "?" marks a user Id found in neither the active nor the deleted
                            // list.
                            archiveEvent.CardLabel = (eventUser == null) ? "?" : eventUser.CardLabel;
                            archiveEvent.UserDescription = (eventUser == null) ? "?" : eventUser.FirstNameAndLastName;
                        }

                        // Guid.Empty means no reader, and then ReaderDescription is left
                        // untouched.
                        if (archiveEvent.ReaderId != Guid.Empty)
                        {
                            foreach (Line line in this._applicationControls.Application.Lines)
                            {
                                // The inner break only leaves the reader loop, so the check after
                                // it is what also stops the outer loop over lines.
                                foreach (Reader reader in line.Readers)
                                {
                                    if (archiveEvent.ReaderId == reader.Id)
                                    {
                                        eventReader = reader;
                                        break;
                                    }
                                }

                                if (eventReader != null)
                                {
                                    break;
                                }
                            }

                            if (eventReader == null)
                            {
                                // Deleted readers are scanned from the end, so the most recently
                                // added match wins.
                                for (int i = this._applicationControls.Application.DeletedReaders.Count; i > 0; --i)
                                {
                                    if (archiveEvent.ReaderId == this._applicationControls.Application.DeletedReaders[i - 1].Id)
                                    {
                                        eventReader = this._applicationControls.Application.DeletedReaders[i - 1];
                                        // CellPainting reads this flag to draw column 2 in the
                                        // deleted font.
                                        archiveEvent.IsReaderDeleted = true;
                                        break;
                                    }
                                }
                            }

                            // "?" marks a reader Id found neither on any line nor among the
                            // deleted readers.
                            archiveEvent.ReaderDescription = (eventReader == null) ? "?" : eventReader.ToString();
                        }

                        // Only events that pass the filter are enriched and kept. Events that are
                        // filtered out are read, counted and dropped.
                        listArchiveEvents.Add(archiveEvent);
                    }
                }

                // A final 100% report is sent once enumeration ends, before sorting and paging,
                // whatever the last throttled value was.
                this.backgroundWorkerEventsArchiveReader.ReportProgress(100, estimatedEventsCount);

                // Newest events come first, and events with the same DateTime are ordered by Order
                // descending. Page 1 therefore always holds the latest events.
                listArchiveEvents = listArchiveEvents.OrderByDescending(item => item.DateTime).ThenByDescending(item => item.Order).ToList();
                // This is the number of events after filtering. RunWorkerCompleted passes it to
                // RefreshLabelEvents.
                this._currentArchiveFileName.EventsCount = listArchiveEvents.Count;

                // Checked again because sorting a large list can take a while after the last
                // per-event check.
                if (backgroundWorkerEventsArchiveReader.CancellationPending)
                {
                    this._archiveEventPages.Clear();
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // A new list is assigned rather than clearing the old one, so the earlier
                    // pages object is replaced as a whole.
                    this._archiveEventPages = new List<List<ArchiveEvent>>();
                    List<ArchiveEvent> pageCache = new List<ArchiveEvent>();

                    foreach (ArchiveEvent archiveEvent in listArchiveEvents)
                    {
                        pageCache.Add(archiveEvent);

                        // pageCache starts empty after each flush, so a multiple of the page size
                        // means it is exactly full. With a size of 50 and 120 events, the pages
                        // hold 50, 50 and 20. A page size of 0 makes the modulo throw, and the
                        // catch below records that exception.
                        if (pageCache.Count % this._eventsTablePageSize == 0)
                        {
                            this._archiveEventPages.Add(pageCache);
                            pageCache = new List<ArchiveEvent>();
                        }
                    }

                    // Adds the trailing partial page. The Count check stops an empty page from
                    // being added when the total divides evenly; for example, 100 events at 50 per
                    // page give exactly two pages.
                    if (!_archiveEventPages.Contains(pageCache) && pageCache.Count > 0)
                    {
                        this._archiveEventPages.Add(pageCache);
                    }
                }
            }
            catch (Exception exc)
            {
                // The exception is swallowed, so the worker ends normally and RunWorkerCompleted
                // does not see Cancelled for it.
                _openFileErrorReport.AppendLine(exc.Message);
            }

            // Catches a cancel requested during paging or after an exception, and clears the pages
            // so nothing partial is shown.
            if (backgroundWorkerEventsArchiveReader.CancellationPending)
            {
                this._archiveEventPages.Clear();
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// BackgroundWorker raises this through the starting thread's context, so the panels can be
        /// changed directly. Every report re-shows the reading panel in place of the status and
        /// paging panels.
        /// </summary>
        private void backgroundWorkerEventsArchiveReader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            panelReadStatus.Visible = false;
            panelPaging.Visible = false;

            panelReadingStatus.Visible = true;
            panelReadingStatus.Dock = DockStyle.Fill;

            // UserState is the long estimate passed by DoWork, not the number of events read so
            // far.
            this.labelReadEvents.Text = string.Format(EventsControl.rsReadingEvents, ((long)e.UserState).ToString());
            // The value is always 0–100, because DoWork caps it or uses a fixed 50.
            this.progressBarReadingStatus.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Picks one of three outcomes: cancelled, no pages, or pages ready to show. Only the last
        /// one shows the paging panel and fills the grid.
        /// </summary>
        private void backgroundWorkerEventsArchiveReader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Shows the cancelled status with a warning icon and empties the grid, so no rows from
            // an earlier read stay visible.
            if (e.Cancelled)
            {
                this.panelPaging.Visible = false;
                this.panelReadingStatus.Visible = false;

                this.labelReadStatus.Text = rsReadingWasCanceled;
                this.pictureBoxReadStatus.Image = RenvaRex.Controls.Properties.Resources.warning_24;
                this.panelReadStatus.Visible = true;
                this.panelReadStatus.Dock = DockStyle.Fill;

                this.dataGridViewSystemEvents.Rows.Clear();

                return;
            }
            else if (this._archiveEventPages.Count == 0)
            {
                // No pages means the read produced nothing to show, for example when every event
                // was filtered out. An information status replaces the grid contents.
                this.panelPaging.Visible = false;
                this.panelReadingStatus.Visible = false;

                this.labelReadStatus.Text = rsNoEvents;
                this.pictureBoxReadStatus.Image = RenvaRex.Controls.Properties.Resources.information_24;
                this.panelReadStatus.Visible = true;
                this.panelReadStatus.Dock = DockStyle.Fill;

                this.dataGridViewSystemEvents.Rows.Clear();

                return;
            }

            this.panelReadingStatus.Visible = false;
            this.panelReadStatus.Visible = false;

            // Total page count shown next to the editable current-page box, for example "/ 7".
            this.labelEventsPagesCount.Text = string.Format("/ {0}", _archiveEventPages.Count);

            this.panelPaging.Dock = DockStyle.Fill;
            this.panelPaging.Visible = true;

            // Uses the filtered count that DoWork stored in EventsCount.
            this.RefreshLabelEvents(this._currentArchiveFileName.Year, this._currentArchiveFileName.Month, this._currentArchiveFileName.EventsCount);

            // Processes pending window messages, such as painting the newly shown paging panel,
            // before DisplayPage fills the grid.
            Application.DoEvents();

            // After each read, page 1 is opened, which holds the newest events.
            this.DisplayPage(1);
        }
        #endregion CurrentArchiveFileName

        #region Events paging
        /// <summary>
        /// Cancellation is only requested if the worker is running. The status panel is shown at
        /// once with whatever label it last had; the cancelled text is set later by
        /// RunWorkerCompleted.
        /// </summary>
        private void pictureBoxCancelReading_Click(object sender, EventArgs e)
        {
            if (this.backgroundWorkerEventsArchiveReader.IsBusy)
            {
                this.backgroundWorkerEventsArchiveReader.CancelAsync();
            }

            this.panelPaging.Visible = false;
            this.panelReadingStatus.Visible = false;

            this.panelReadStatus.Visible = true;
            this.panelReadStatus.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Pages are 1-based. GetCurrentPageIndex returns 0 when no page has been shown, so nothing
        /// happens before a first display.
        /// </summary>
        private void pictureBoxEventFirst_Click(object sender, EventArgs e)
        {
            int currentPageIndex = this.GetCurrentPageIndex();

            if (currentPageIndex > 1)
            {
                Application.DoEvents();
                this.DisplayPage(1);
            }
        }

        private void pictureBoxEventLast_Click(object sender, EventArgs e)
        {
            int currentPageIndex = this.GetCurrentPageIndex();

            // The lower bound makes Last do nothing while no page is displayed (index 0).
            if (currentPageIndex < this._archiveEventPages.Count && currentPageIndex > 0)
            {
                this.DisplayPage(this._archiveEventPages.Count);
            }
        }

        private void pictureBoxEventNext_Click(object sender, EventArgs e)
        {
            int currentPageIndex = this.GetCurrentPageIndex();

            // Moves forward only when a page is displayed and it is not the last one.
            if (currentPageIndex < this._archiveEventPages.Count && currentPageIndex > 0)
            {
                this.DisplayPage(currentPageIndex + 1);
            }
        }

        private void pictureBoxEventPrevious_Click(object sender, EventArgs e)
        {
            int currentPageIndex = this.GetCurrentPageIndex();

            // Moves back only from page 2 or later.
            if (currentPageIndex > 1)
            {
                this.DisplayPage(currentPageIndex - 1);
            }
        }

        /// <summary>
        /// The hover highlight uses the same condition as the click handler, so the hand cursor and
        /// orange back color appear only when a click would change the page.
        /// </summary>
        private void pictureBoxEventFirst_MouseEnter(object sender, EventArgs e)
        {
            int currentPageIndex = this.GetCurrentPageIndex();

            if (currentPageIndex > 1)
            {
                this.pictureBoxEventFirst.BackColor = Colors.LightOrange;
                this.pictureBoxEventFirst.Cursor = Cursors.Hand;
            }
            else
            {
                this.pictureBoxEventFirst.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Restores the panel's own color instead of a fixed color, so the button blends back in.
        /// </summary>
        private void pictureBoxEventFirst_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxEventFirst.BackColor = this.panelPaging.BackColor;
        }

        private void pictureBoxEventLast_MouseEnter(object sender, EventArgs e)
        {
            int currentPageIndex = this.GetCurrentPageIndex();

            if (currentPageIndex < this._archiveEventPages.Count && currentPageIndex > 0)
            {
                this.pictureBoxEventLast.BackColor = Colors.LightOrange;
                this.pictureBoxEventLast.Cursor = Cursors.Hand;
            }
            else
            {
                this.pictureBoxEventLast.Cursor = Cursors.Default;
            }
        }

        private void pictureBoxEventLast_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxEventLast.BackColor = this.panelPaging.BackColor;
        }

        private void pictureBoxEventNext_MouseEnter(object sender, EventArgs e)
        {
            int currentPageIndex = this.GetCurrentPageIndex();

            if (currentPageIndex < _archiveEventPages.Count && currentPageIndex > 0)
            {
                this.pictureBoxEventNext.BackColor = Colors.LightOrange;
                this.pictureBoxEventNext.Cursor = Cursors.Hand;
            }
            else
            {
                this.pictureBoxEventNext.Cursor = Cursors.Default;
            }
        }

        private void pictureBoxEventNext_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxEventNext.BackColor = this.panelPaging.BackColor;
        }

        private void pictureBoxEventPrevious_MouseEnter(object sender, EventArgs e)
        {
            int currentPageIndex = this.GetCurrentPageIndex();

            if (currentPageIndex > 1)
            {
                this.pictureBoxEventPrevious.BackColor = Colors.LightOrange;
                this.pictureBoxEventPrevious.Cursor = Cursors.Hand;
            }
            else
            {
                this.pictureBoxEventPrevious.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The displayed page is kept in the Tag as an int. The Tag stays authoritative while the
        /// text may hold a value the user is still typing. A non-int Tag means no page yet and
        /// gives 0.
        /// </summary>
        private int GetCurrentPageIndex()
        {
            if (this.textBoxCurrentPageIndex.Tag is int)
            {
                return (int)this.textBoxCurrentPageIndex.Tag;
            }

            return 0;
        }

        private void pictureBoxEventPrevious_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxEventPrevious.BackColor = this.panelPaging.BackColor;
        }

        /// <summary>
        /// Keeps the page box at half of its container's width.
        /// </summary>
        private void panelCurrentPageContainer_SizeChanged(object sender, EventArgs e)
        {
            this.textBoxCurrentPageIndex.Width = this.panelCurrentPageContainer.ClientSize.Width / 2;
        }

        /// <summary>
        /// Every edit that parses as an int jumps to that page at once, clamped to 1 through the
        /// page count. With 7 pages, typing 12 shows page 7 and typing 0 shows page 1. Empty or
        /// non-numeric text does nothing. With no pages, any value above 0 asks for page 0.
        /// </summary>
        private void textBoxCurrentPageIndex_TextChanged(object sender, EventArgs e)
        {
            Application.DoEvents();

            int pageIndex = 0;

            if (int.TryParse(this.textBoxCurrentPageIndex.Text, out pageIndex))
            {
                if (pageIndex < 1)
                {
                    this.DisplayPage(1);
                }
                else if (pageIndex > this._archiveEventPages.Count)
                {
                    this.DisplayPage(this._archiveEventPages.Count);
                }
                else
                {
                    this.DisplayPage(pageIndex);
                }
            }
        }

        /// <summary>
        /// When focus leaves the box, its text is reset to the displayed page held in the Tag. This
        /// undoes an empty, clamped or unparsed entry.
        /// </summary>
        private void textBoxCurrentPageIndex_Leave(object sender, EventArgs e)
        {
            if (textBoxCurrentPageIndex.Tag is int && textBoxCurrentPageIndex.Text != textBoxCurrentPageIndex.Tag.ToString())
            {
                textBoxCurrentPageIndex.Text = textBoxCurrentPageIndex.Tag.ToString();
            }
        }

        /// <summary>
        /// Up, Down, Home and End change the page and are marked handled. Unlike the Next button,
        /// Up does not require a displayed page, so from index 0 it opens page 1 when pages exist.
        /// For every other key, the handler records whether it was a digit or Backspace, for
        /// KeyPress to use.
        /// </summary>
        private void textBoxCurrentPageIndex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                int currentPageIndex = this.GetCurrentPageIndex();

                if (currentPageIndex < _archiveEventPages.Count)
                {
                    this.DisplayPage(currentPageIndex + 1);
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                int currentPageIndex = this.GetCurrentPageIndex();

                if (currentPageIndex > 1)
                {
                    this.DisplayPage(currentPageIndex - 1);
                }
            }
            else if (e.KeyCode == Keys.Home)
            {
                e.Handled = true;
                int currentPageIndex = this.GetCurrentPageIndex();

                if (currentPageIndex > 1)
                {
                    this.DisplayPage(1);
                }
            }
            else if (e.KeyCode == Keys.End)
            {
                e.Handled = true;
                int currentPageIndex = this.GetCurrentPageIndex();

                if (currentPageIndex < this._archiveEventPages.Count)
                {
                    this.DisplayPage(this._archiveEventPages.Count);
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                // Backspace counts as allowed input so that digits can still be deleted.
                _lastKeyWasNumber = true;
            }
            else if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
            {
                _lastKeyWasNumber = true;
            }
            else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
            {
                _lastKeyWasNumber = true;
            }
            else
            {
                _lastKeyWasNumber = false;
            }
        }

        /// <summary>
        /// KeyPress follows the KeyDown of the same key. Its character is swallowed unless that key
        /// was a digit or Backspace, so letters and symbols never reach the text. Keys that raise
        /// no KeyPress, such as Delete, are not affected.
        /// </summary>
        private void textBoxCurrentPageIndex_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!_lastKeyWasNumber)
            {
                e.Handled = true;
            }
        }
        #endregion Events paging

        #region Filtering
        #region Filter controls
        /// <summary>
        /// Clears the selection, leaving no selected Reader, so GetCondition adds no reader filter.
        /// </summary>
        private void buttonFilterReaderDelete_Click(object sender, EventArgs e)
        {
            this.comboBoxFilterReader.SelectedItem = null;
        }

        /// <summary>
        /// Swaps in the asterisk image on Enter. The matching Leave handler does nothing, so the
        /// image stays.
        /// </summary>
        private void pictureBoxFilterItemDelete_Enter(object sender, EventArgs e)
        {
            if (sender is PictureBox)
            {
                ((PictureBox)sender).Image = RenvaRex.Controls.Properties.Resources.asterisk_16_12;
            }
        }

        private void pictureBoxFilterItemDelete_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Owner-draws the reader list. Index 0 and index -1 (the edit part with nothing selected)
        /// are drawn as "all readers" with the asterisk. Every other item is cast to Reader. When
        /// there is an image, the text is shifted 18 pixels right to leave room for it.
        /// </summary>
        private void comboBoxFilterReader_DrawItem(object sender, DrawItemEventArgs e)
        {
            var text = (e.Index < 1) ? rsAllReaders : ((Reader)((ComboBox)sender).Items[e.Index]).ComboBoxString;
            Image image = (e.Index < 1) ? RenvaRex.Controls.Properties.Resources.asterisk_16_12 : ((Reader)((ComboBox)sender).Items[e.Index]).ComboBoxImage;

            Pen p = new Pen(e.ForeColor);
            Brush b = p.Brush;

            e.DrawBackground();
            e.DrawFocusRectangle();

            if (image != null)
            {
                e.Graphics.DrawImage(image, e.Bounds.X, e.Bounds.Y + 2, image.Width, image.Height);
                e.Graphics.DrawString(text, e.Font, b, e.Bounds.X + 18, e.Bounds.Y + 1);
            }
            else
            {
                e.Graphics.DrawString(text, e.Font, b, e.Bounds.X, e.Bounds.Y + 1);
            }
        }

        /// <summary>
        /// An IComboBoxItem supplies its own image. A KeyCodeDescription gets the "all" image when
        /// its KeyCode is -1 and the number image otherwise. Any other item gets null, and the draw
        /// handlers then place the text at the left edge.
        /// </summary>
        private Image GetItemImage(object item)
        {
            if (item is IComboBoxItem)
            {
                return ((IComboBoxItem)item).ComboBoxImage;
            }
            else if (item is KeyCodeDescription)
            {
                if (((KeyCodeDescription)item).KeyCode == -1)
                {
                    return this.ImageKeyCodeAll;
                }
                else
                {
                    return this.ImageKeyCodeNumber;
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike the other lists, index -1 draws empty text with no image. Every real item,
        /// including the all-users entry, is cast to User, so that entry's label comes from its own
        /// ComboBoxString.
        /// </summary>
        private void comboBoxFilterUser_DrawItem(object sender, DrawItemEventArgs e)
        {
            var text = string.Empty;
            Image image = null;

            if (e.Index >= 0)
            {
                text = ((User)((ComboBox)sender).Items[e.Index]).ComboBoxString;
                image = this.GetItemImage(((ComboBox)sender).Items[e.Index]);
            }

            Pen p = new Pen(e.ForeColor);
            Brush b = p.Brush;

            e.DrawBackground();
            e.DrawFocusRectangle();

            if (image != null)
            {
                e.Graphics.DrawImage(image, e.Bounds.X, e.Bounds.Y + 2, image.Width, image.Height);
                e.Graphics.DrawString(text, e.Font, b, e.Bounds.X + 18, e.Bounds.Y + 1);
            }
            else
            {
                e.Graphics.DrawString(text, e.Font, b, e.Bounds.X, e.Bounds.Y + 1);
            }
        }

        /// <summary>
        /// Index 0 and -1 are drawn as "all events". Every other item is a DeviceEventDescription
        /// drawn with the same fixed event image.
        /// </summary>
        private void comboBoxFilterEvent_DrawItem(object sender, DrawItemEventArgs e)
        {
            var text = (e.Index < 1) ? rsAllEvents : ((DeviceEventDescription)((ComboBox)sender).Items[e.Index]).ComboBoxString;
            Image image = (e.Index < 1) ? RenvaRex.Controls.Properties.Resources.asterisk_16_12 : RenvaRex.Controls.Properties.Resources.event_16;

            Pen p = new Pen(e.ForeColor);
            Brush b = p.Brush;

            e.DrawBackground();
            e.DrawFocusRectangle();

            if (image != null)
            {
                e.Graphics.DrawImage(image, e.Bounds.X, e.Bounds.Y + 2, image.Width, image.Height);
                e.Graphics.DrawString(text, e.Font, b, e.Bounds.X + 18, e.Bounds.Y + 1);
            }
            else
            {
                e.Graphics.DrawString(text, e.Font, b, e.Bounds.X, e.Bounds.Y + 1);
            }
        }

        /// <summary>
        /// The entry whose type is AllIDs shows the translated "all card IDs" text instead of its
        /// own string. Any position it has in the list does not matter.
        /// </summary>
        private static string GetIdDescription(IDDescription description)
        {
            if (description.DescriptionType == IDDescription.DescriptionTypes.AllIDs)
            {
                return EventsControl.rsAllCardIds;
            }

            return description.ComboBoxString;
        }

        /// <summary>
        /// Only index -1 falls back to the "all" text. Every real item, index 0 included, goes
        /// through GetIdDescription and GetItemImage.
        /// </summary>
        private void comboBoxFilterCardID_DrawItem(object sender, DrawItemEventArgs e)
        {
            var text = (e.Index < 0) ? rsAllCardIds : GetIdDescription(((IDDescription)((ComboBox)sender).Items[e.Index]));
            Image image = (e.Index < 0) ? RenvaRex.Controls.Properties.Resources.asterisk_16_12 : this.GetItemImage(((ComboBox)sender).Items[e.Index]);

            Pen p = new Pen(e.ForeColor);
            Brush b = p.Brush;

            e.DrawBackground();
            e.DrawFocusRectangle();

            if (image != null)
            {
                e.Graphics.DrawImage(image, e.Bounds.X, e.Bounds.Y + 2, image.Width, image.Height);
                e.Graphics.DrawString(text, e.Font, b, e.Bounds.X + 18, e.Bounds.Y + 1);
            }
            else
            {
                e.Graphics.DrawString(text, e.Font, b, e.Bounds.X, e.Bounds.Y + 1);
            }
        }
        /// <summary>
        /// Only index -1 is drawn as "all key codes". Real items get their image from GetItemImage,
        /// which gives the "all" image to KeyCode -1.
        /// </summary>
        private void comboBoxFilterKeyCode_DrawItem(object sender, DrawItemEventArgs e)
        {
            var text = (e.Index < 0) ? rsAllKeyCodes : ((KeyCodeDescription)((ComboBox)sender).Items[e.Index]).ComboBoxString;
            Image image = (e.Index < 0) ? RenvaRex.Controls.Properties.Resources.asterisk_16_12 : this.GetItemImage(((ComboBox)sender).Items[e.Index]);

            Pen p = new Pen(e.ForeColor);
            Brush b = p.Brush;

            e.DrawBackground();
            e.DrawFocusRectangle();

            if (image != null)
            {
                e.Graphics.DrawImage(image, e.Bounds.X, e.Bounds.Y + 2, image.Width, image.Height);
                e.Graphics.DrawString(text, e.Font, b, e.Bounds.X + 18, e.Bounds.Y + 1);
            }
            else
            {
                e.Graphics.DrawString(text, e.Font, b, e.Bounds.X, e.Bounds.Y + 1);
            }
        }
        #endregion Filter controls

        /// <summary>
        /// All criteria are set in the condition must match; a criterion left at its unset value is
        /// skipped. The unset values are a null Reader, a null User, a null EventType, an Id of 0
        /// and a KeyCode of -1. For a condition with Reader R and KeyCode 5, an event from R with
        /// key code 3 is rejected at the key code check.
        /// </summary>
        private bool MeetCondition(ArchiveEvent archiveEvent, ArchiveEventCondition condition)
        {
            if (condition == null)
            {
                return true;
            }

            if (condition.Reader != null)
            {
                if (archiveEvent.ReaderId != condition.Reader.Id)
                {
                    return false;
                }
            }

            if (condition.User != null)
            {
                if (archiveEvent.UserId != condition.User.Id)
                {
                    return false;
                }
            }

            if (condition.EventType != null)
            {
                // The event type is cast to int to compare it with the raw EventId stored in the
                // archive event.
                if (archiveEvent.EventId != (int)condition.EventType)
                {
                    return false;
                }
            }

            // An Id of 0 means no card filter, so card 0 itself can never be filtered for.
            if (condition.Id > 0)
            {
                if (archiveEvent.CardId != condition.Id)
                {
                    return false;
                }
            }

            // -1 means any key code. That is the value GetItemImage treats as the "all" key code
            // entry, so selecting that entry switches the key filter off.
            if (condition.KeyCode > -1)
            {
                if (archiveEvent.KeyCode != condition.KeyCode)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds a condition from the five filter combo boxes. The type checks leave out
        /// placeholder entries that are not of the expected type, and the all-users User is
        /// excluded by its UserType. An empty condition becomes null, which DoWork treats as "keep
        /// everything".
        /// </summary>
        private ArchiveEventCondition GetCondition()
        {
            ArchiveEventCondition condition = new ArchiveEventCondition();

            if (this.comboBoxFilterReader.SelectedItem is Reader)
            {
                condition.Reader = (Reader)this.comboBoxFilterReader.SelectedItem;
            }

            if (this.comboBoxFilterEvent.SelectedItem is DeviceEventDescription)
            {
                condition.EventType = ((DeviceEventDescription)this.comboBoxFilterEvent.SelectedItem).EventType;
            }

            if (this.comboBoxFilterUser.SelectedItem is User && ((User)this.comboBoxFilterUser.SelectedItem).UserType != User.UserTypes.AllUsers)
            {
                condition.User = (User)this.comboBoxFilterUser.SelectedItem;
            }

            if (this.comboBoxFilterCardID.SelectedItem is IDDescription)
            {
                condition.Id = ((IDDescription)this.comboBoxFilterCardID.SelectedItem).Id;
            }

            if (this.comboBoxFilterKeyCode.SelectedItem is KeyCodeDescription)
            {
                condition.KeyCode = ((KeyCodeDescription)this.comboBoxFilterKeyCode.SelectedItem).KeyCode;
            }

            if (!condition.IsEmpty)
            {
                return condition;
            }

            return null;
        }
        #endregion Filtering

        #region events Grid
        /// <summary>
        /// Header cells (RowIndex -1) are skipped. Each row's Tag must hold its ArchiveEvent, and
        /// the deleted flags set in DoWork switch the reader column (2) and the user column (4) to
        /// the deleted font.
        /// </summary>
        private void dataGridViewSystemEvents_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 2)
                {
                    if (((ArchiveEvent)this.dataGridViewSystemEvents.Rows[e.RowIndex].Tag).IsReaderDeleted)
                    {
                        e.CellStyle.Font = this._fontDeleted;
                    }
                }
                else if (e.ColumnIndex == 4)
                {
                    if (((ArchiveEvent)this.dataGridViewSystemEvents.Rows[e.RowIndex].Tag).IsUserDeleted)
                    {
                        e.CellStyle.Font = this._fontDeleted;
                    }
                }
            }
        }
        #endregion events Grid

        #region Filter
        /// <summary>
        /// Assigns the property to itself so that its setter runs again with the current filter
        /// selections.
        /// </summary>
        private void comboBoxFilterReader_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CurrentArchiveFileName = this.CurrentArchiveFileName;
        }

        private void comboBoxFilterUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CurrentArchiveFileName = this.CurrentArchiveFileName;
        }

        private void comboBoxFilterCardID_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CurrentArchiveFileName = this.CurrentArchiveFileName;
        }

        /// <summary>
        /// Clearing the typed text also re-runs the setter. Typing any other text does not, until
        /// an item is selected.
        /// </summary>
        private void comboBoxFilterUser_TextChanged(object sender, EventArgs e)
        {
            if (this.comboBoxFilterUser.Text == string.Empty)
            {
                this.CurrentArchiveFileName = this.CurrentArchiveFileName;
            }
        }

        /// <summary>
        /// Selects the all-users entry, which GetCondition ignores because of its UserType.
        /// </summary>
        private void pictureBoxFilterUserDelete_Click(object sender, EventArgs e)
        {
            this.comboBoxFilterUser.SelectedItem = this._userAll;
        }

        private void pictureBoxFilterReaderDelete_Click(object sender, EventArgs e)
        {
            // Index 0 is the entry drawn as "all readers". It is not a Reader, so selecting it
            // removes the reader filter.
            this.comboBoxFilterReader.SelectedIndex = 0;
        }

        private void comboBoxFilterEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CurrentArchiveFileName = this.CurrentArchiveFileName;
        }

        private void pictureBoxFilterEventDelete_Click(object sender, EventArgs e)
        {
            this.comboBoxFilterEvent.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs the setter again when focus leaves the page-size box, not on every value change.
        /// </summary>
        private void numericUpDownEventsTabelPageSize_Leave(object sender, EventArgs e)
        {
            this.CurrentArchiveFileName = this.CurrentArchiveFileName;
        }

        /// <summary>
        /// F5 in the grid re-runs the setter for the current archive file.
        /// </summary>
        private void dataGridViewSystemEvents_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                this.CurrentArchiveFileName = this.CurrentArchiveFileName;
            }
        }

        /// <summary>
        /// Offers every user except the all-users entry in the find dialog. A result is selected
        /// only if it is contained in the combo's data source, and that selection then raises
        /// SelectedIndexChanged.
        /// </summary>
        private void FindUser()
        {
            List<IComboBoxItem> allItems = new List<IComboBoxItem>();

            foreach (IComboBoxItem item in (List<IComboBoxItem>)this.comboBoxFilterUser.DataSource)
            {
                if (item != this._userAll)
                {
                    allItems.Add(item);
                }
            }

            // The last two arguments are null here, while FindCardID passes ValidateCardId as the
            // last one.
            object item2 = FindItemDlg.Find(this._applicationControls.MainWindow, rsFindUser, allItems, null, null);

            if (item2 is IComboBoxItem)
            {
                if (((List<IComboBoxItem>)this.comboBoxFilterUser.DataSource).Contains((IComboBoxItem)item2))
                {
                    this.comboBoxFilterUser.SelectedItem = item2;
                }
            }
        }

        /// <summary>
        /// Offers every card ID except the "all" and manual entries. The dialog may return a listed
        /// item, or a string that is parsed as hexadecimal into the reusable manual entry.
        /// </summary>
        private void FindCardID()
        {
            List<IComboBoxItem> allItems = new List<IComboBoxItem>();

            foreach (IComboBoxItem item in (List<IComboBoxItem>)this.comboBoxFilterCardID.DataSource)
            {
                if (item != this._idDescriptionAll && item != this._idDescriptionManually)
                {
                    allItems.Add(item);
                }
            }

            object item2 = FindItemDlg.Find(this._applicationControls.MainWindow, rsFindCardID, allItems, null, ValidateCardId);

            if (item2 is IComboBoxItem)
            {
                if (((List<IComboBoxItem>)this.comboBoxFilterCardID.DataSource).Contains((IComboBoxItem)item2))
                {
                    this.comboBoxFilterCardID.SelectedItem = item2;
                }
            }
            else if (item2 is string)
            {
                ulong id = 0;

                // HexNumber takes bare hex digits with no "0x" prefix. For example, "1A2F" parses
                // to 6703.
                if (ulong.TryParse((string)item2, System.Globalization.NumberStyles.HexNumber, null, out id))
                {
                    // The single manual entry is reused, so its Id is overwritten each time a new
                    // value is entered.
                    this._idDescriptionManually.Id = id;

                    List<IComboBoxItem> sourceData = ((List<IComboBoxItem>)this.comboBoxFilterCardID.DataSource);

                    if (!sourceData.Contains(this._idDescriptionManually))
                    {
                        // The manual entry is inserted once, at index 1, just after the first
                        // entry. Later entries only change its Id.
                        sourceData.Insert(1, this._idDescriptionManually);
                        // A plain List gives no change notification, so the data source is cleared
                        // and set again for the combo box to pick up the inserted entry.
                        this.comboBoxFilterCardID.DataSource = null;
                        this.comboBoxFilterCardID.DataSource = sourceData;
                    }

                    this.comboBoxFilterCardID.SelectedItem = this._idDescriptionManually;
                    // Repaints so the combo box shows the manual entry's new Id even if it was
                    // already selected.
                    this.comboBoxFilterCardID.Refresh();
                }
            }
        }

        /// <summary>
        /// Ctrl+F counts only when Control is the sole modifier, so Ctrl+Shift+F does nothing here.
        /// </summary>
        private void comboBoxFilterUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F && e.Modifiers == Keys.Control)
            {
                this.FindUser();
                e.Handled = true;
            }
        }

        private void comboBoxFilterCardID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F && e.Modifiers == Keys.Control)
            {
                this.FindCardID();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows the edit image on Enter. The matching Leave handler is empty.
        /// </summary>
        private void picureBoxFilterItemEdit_Enter(object sender, EventArgs e)
        {
            if (sender is PictureBox)
            {
                ((PictureBox)sender).Image = RenvaRex.Controls.Properties.Resources.edit_16;
            }
        }

        private void picureBoxFilterItemEdit_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selects the "all card IDs" entry, whose label comes from its AllIDs description type.
        /// </summary>
        private void pictureBoxFilterCardIDDelete_Click(object sender, EventArgs e)
        {
            this.comboBoxFilterCardID.SelectedItem = this._idDescriptionAll;
        }

        /// <summary>
        /// Selects the "all key codes" entry. When it holds KeyCode -1, MeetCondition skips the key
        /// check.
        /// </summary>
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            this.comboBoxFilterKeyCode.SelectedItem = this._keyCodeAll;
        }

        /// <summary>
        /// The edit button opens the same user search as Ctrl+F in the user combo.
        /// </summary>
        private void pictureBoxFilterEditUser_Click(object sender, EventArgs e)
        {
            this.FindUser();
        }

        /// <summary>
        /// As with the other filters, the setter runs again when the key code selection changes.
        /// </summary>
        private void comboBoxFilterKeyCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CurrentArchiveFileName = this.CurrentArchiveFileName;
        }

        /// <summary>
        /// A string that parses as a hex ulong is valid and leaves errorText empty. An unparsable
        /// string, such as "12G", is rejected with a formatted message. Any non-string item is
        /// rejected with an empty errorText.
        /// </summary>
        private bool ValidateCardId(object sender, object item, out string errorText)
        {
            errorText = string.Empty;

            if (item is string)
            {
                ulong id = 0;

                if (ulong.TryParse((string)item, System.Globalization.NumberStyles.HexNumber, null, out id))
                {
                    return true;
                }

                errorText = string.Format(rsValueIsNotValidCardId, (string)item);
                return false;
            }

            return false;
        }
        #endregion Filter
        #endregion Properties
    }
}
