/*
 * Shows access-system events in a grid, either live from an in-memory online buffer or from
 * monthly comma-separated archive files that are loaded on a background worker and shown one page
 * at a time. Whether the grid is live or shows an archive depends on _eventsOnline together with
 * CurrentArchiveFileName, whose setter switches mode, clears the grid and refills it. The setter
 * also creates a fresh _openFileErrorReport before it starts the worker, and GetArchiveEvents adds
 * one line to that report for each bad record it skips. The control also handles translation,
 * saving column widths, filtering by a card ID read from a reader, a warning panel for unlicensed
 * readers and the tools context menu.
 */
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;

namespace RenvaRex.Controls
{
  public partial class EventsControl : UserControl, IHiTControl, ITranslatable
  {
    #region Translations

    /// <summary>
    /// Applies the current language, then copies link-label and menu texts into their twin menu
    /// items so both show the same wording. It also re-renders the events header: in archive mode
    /// the count is the sum of all loaded page sizes, so with pages of 500, 500 and 120 it shows
    /// 1120.
    /// </summary>
    public void LoadStrings()
    {
      TranslationManager.LoadStrings(this, this);
      onlineToolStripMenuItem.Text = linkLabelOnline.Text;
      openArchiveToolStripMenuItem.Text = linkLabelArchive.Text;
      toolsToolStripMenuItem.Text = linkLabelTools.Text;
      saveEventsToTheCSVFileToolStripMenuItem1.Text = saveEventsToTheCSVFileToolStripMenuItem.Text;
      copyCardIDToClipboardToolStripMenuItem.Text = copyCardIDToolStripMenuItem.Text;

      // The top button may not exist yet, so it is set only when present.
      if (_topButton != null)
        _topButton.Text = rsTopButtonText;

      if (_eventsOnline)
        RefreshLabelEvents();
      else if (_currentArchiveFileName != null)
      {
        var eventsCount = 0;
        if (_archiveEventPages != null)
          foreach (var archiveEventList in _archiveEventPages)
            eventsCount += archiveEventList.Count;
        RefreshLabelEvents(_currentArchiveFileName.Year, _currentArchiveFileName.Month, eventsCount);
      }

      // The "all" placeholder entries of the filter combos get translated text here, because they
      // are objects and not designer controls.
      _userAll.LastName = rsAllUsers;
      _idDescriptionAll.Label = rsAllCardIds;
      _keyCodeAll.Description = rsAllKeyCodes;
      toolTipEvents.ToolTipTitle = DiaText.INFORMATION;
      toolTipEvents.SetToolTip(pictureBoxFilterReaderDelete, rsToolTipSelectAllReaders);
      toolTipEvents.SetToolTip(pictureBoxFilterEventDelete, rsToolTipSelectAllEvents);
      toolTipEvents.SetToolTip(pictureBoxFilterUserDelete, rsToolTipSelectAllUsers);
      toolTipEvents.SetToolTip(pictureBoxFilterCardIDDelete, rsToolTipSelectAllIds);
      toolTipEvents.SetToolTip(pictureBoxFilterKeyCodeDelete, rsToolTipSelectAllKeyCodes);
      toolTipEvents.SetToolTip(pictureBoxFilterEditUser, rsToolTipFindUser);
      toolTipEvents.SetToolTip(pictureBoxFilterEditCardID, rsToolTipFindID);
      toolTipEvents.SetToolTip(pictureBoxEventFirst, rsToolTipFirstPage);
      toolTipEvents.SetToolTip(pictureBoxEventPrevious, rsToolTipPreviousPage);
      toolTipEvents.SetToolTip(pictureBoxEventNext, rsToolTipNextPage);
      toolTipEvents.SetToolTip(pictureBoxEventLast, rsToolTipLastPage);
      toolTipEvents.SetToolTip(pictureBoxRefresh, rsToolTipRefresh);
      toolTipEvents.SetToolTip(pictureBoxCancelReading, rsToolTipCancelReadingEvents);
      toolTipEvents.SetToolTip(textBoxCurrentPageIndex, rsCurrentPageIndex);
      toolTipEvents.SetToolTip(labelEventsPagesCount, rsPagesCount);
    }

    /// <summary>
    /// Starts from every translatable name of the control and removes the controls whose text is
    /// built or copied at runtime, such as month link labels, counters and duplicated menu items,
    /// so they are not offered for translation.
    /// </summary>
    public System.Collections.Specialized.NameValueCollection GetNames()
    {
      var r = TranslationManager.GetNames(this);
      r.Remove(labelEvents.Name);
      r.Remove(linkLabelCurrentMonth.Name);
      r.Remove(linkLabelPreviousMonth.Name);
      r.Remove(linkLabelPrePreviousMonth.Name);
      r.Remove(onlineToolStripMenuItem.Name);
      r.Remove(openArchiveToolStripMenuItem.Name);
      r.Remove(toolsToolStripMenuItem.Name);
      r.Remove(saveEventsToTheCSVFileToolStripMenuItem1.Name);
      r.Remove(copyCardIDToClipboardToolStripMenuItem.Name);
      r.Remove(copyCardIDToolStripMenuItem.Name);
      r.Remove(labelReadersWithoutLicenseForEvents.Name);
      r.Remove(labelEventsPagesCount.Name);
      r.Remove(labelReadStatus.Name);
      r.Remove(labelReadEvents.Name);
      r.Remove(resetEventsCounterToolStripMenuItem.Name);
      r.Remove(insert1000EventsToAllConnectedReadersToolStripMenuItem.Name);
      return r;
    }

    public void Translate()
    {
      TranslationManager.Manager.Translate(this);
    }

    #endregion


    /// <summary>
    /// Column widths keyed "&lt;column name&gt;_Width", kept so they can be reapplied after the
    /// columns exist.
    /// </summary>
    private Dictionary<string, string> _setting;

    /// <summary>
    /// The getter reads the widths live from the grid, so a column named Date that is 120 pixels
    /// wide gives the pair "Date_Width" = "120". The setter stores the dictionary and applies it
    /// straight away.
    /// </summary>
    public Dictionary<string, string> Setting
    {
      get
      {
        var setting = new Dictionary<string, string>();
        for (int i = 0; i < dataGridViewSystemEvents.Columns.Count; i++)
          setting.Add(dataGridViewSystemEvents.Columns[i].Name + "_Width", String.Format("{0}", dataGridViewSystemEvents.Columns[i].Width));
        return setting;
      }
      set
      {
        _setting = value;
        ApplySetting();
      }
    }

    /// <summary>
    /// Columns without a key, and values that do not parse as integers, keep their current width. A
    /// null dictionary changes nothing.
    /// </summary>
    private void ApplySetting()
    {
      if (_setting != null)
        for (int i = 0; i < dataGridViewSystemEvents.Columns.Count; i++)
          if (_setting.ContainsKey(dataGridViewSystemEvents.Columns[i].Name + "_Width"))
          {
            int width;
            if (int.TryParse(_setting[dataGridViewSystemEvents.Columns[i].Name + "_Width"], out width))
              dataGridViewSystemEvents.Columns[i].Width = width;
          }
    }

    #region Event handlers

    /// <summary>
    /// Obsluha události volná ze třídy Communication. Vzniká při připojení nebo odpojení Hi-T Access. Parametr indikuje, jestli je Hi-T Access připojen nebo není.
    /// </summary>
    public void CommunicationStatusChanged(object sender, bool online)
    {
      // Called from the communication thread, so the call is marshalled synchronously onto the UI
      // thread before _online is written.
      if (this.InvokeRequired)
        Invoke(new OnlineChangedEventHandler(CommunicationStatusChanged), new object[] {sender, online});
      else
        _online = online;
    }

    /// <summary>
    /// Same marshalling as CommunicationStatusChanged, but any exception thrown by Invoke is
    /// swallowed, so a status change that arrives while the control cannot accept it is simply
    /// dropped.
    /// </summary>
    public void MicroreaderStatusChanged(object sender, bool connected)
    {
      if (this.InvokeRequired)
      {
        try
        {
          Invoke(new OnlineChangedEventHandler(MicroreaderStatusChanged), new object[] {sender, connected});
        }
        catch
        {
        }
      }
      else
        _microreaderConnected = connected;
    }

    /// <summary>
    /// Obsluha události volané ze třídy Communication.
    /// Nastává v případě, že se dorazí z readeru id.
    /// </summary>
    public void IDRead(object sender, UInt64 id)
    {
      if (this.InvokeRequired)
        Invoke(new IDReadEventHandler(IDRead), new object[] {sender, id});
      else
      {
        // A read ID is used only when this control was the last one selected and the card-ID
        // filter combo has focus; otherwise it is ignored.
        if (_applicationControls.LastSelectedControl == this && this.ActiveControl == comboBoxFilterCardID)
        {
          bool read = false;
          // An open FindItemDlg, matched by form name equal to its type name, takes the ID first,
          // and the filter is then left unchanged.
          foreach (Form form in System.Windows.Forms.Application.OpenForms)
            if (form.Name == typeof(FindItemDlg).Name)
            {
              FindItemDlg fid = (FindItemDlg)form;
              fid.IdRead(sender, id);
              read = true;
            }
          if (read)
            return;
          // Every item in the combo's data source is cast to IDDescription, so the list must hold
          // only that type or the loop throws.
          var items = (List<IComboBoxItem>)comboBoxFilterCardID.DataSource;
          IDDescription idDescription = null;
          foreach (IDDescription user in items)
            if (user.Id == id)
            {
              idDescription = user;
              break;
            }
          if (idDescription != null)
          {
            // Selecting the item that is already selected raises no change, so the property is
            // reassigned to run its setter again. In archive mode this reloads the file with the
            // current filter.
            if (comboBoxFilterCardID.SelectedItem == idDescription)
              CurrentArchiveFileName = CurrentArchiveFileName;
            else
              comboBoxFilterCardID.SelectedItem = idDescription;
          }
          else
          {
            // An ID with no known description reuses the single _idDescriptionManually entry,
            // overwriting its Id, and inserts it after the first item only once.
            _idDescriptionManually.Id = id;
            if (!items.Contains(_idDescriptionManually))
            {
              items.Insert(1, _idDescriptionManually);
              // The data source is reset to null and then back, because a plain List does not
              // notify the combo that an item was inserted.
              comboBoxFilterCardID.DataSource = null;
              comboBoxFilterCardID.DataSource = items;
            }
            comboBoxFilterCardID.SelectedItem = _idDescriptionManually;
            comboBoxFilterCardID.Refresh();
          }
        }
      }
    }

    #endregion Event handlers

    #region Events archiv

    /// <summary>
    /// Null means online mode and any other value means that archive month. The value is stored at
    /// the end even if loading threw.
    /// </summary>
    public EventsArchiveFileName CurrentArchiveFileName
    {
      get
      {
        return _currentArchiveFileName;
      }
      set
      {
        if (value == null)
        {
          bool onlineChanged = false;
          // The grid is rebuilt from the online buffer only when switching from archive mode; if
          // the control is already online, nothing is cleared.
          if (_eventsOnline == false)
          {
            _eventsOnline = true;
            onlineChanged = true;
          }
          // The online buffer is locked so its contents cannot change while they are filtered into
          // rows.
          lock (_onlineEventsBuffer)
          {
            ArchiveEventCondition archiveEventCondition = GetCondition();
            if (onlineChanged)
            {
              dataGridViewSystemEvents.Rows.Clear();
              foreach (ArchiveEvent archiveEvent in _onlineEventsBuffer)
                if (MeetCondition(archiveEvent, archiveEventCondition))
                {
                  var newRow = new DataGridViewRow();
                  newRow.CreateCells(dataGridViewSystemEvents);
                  // The card column joins the label and the ID as 16 hex digits; for example ID 26
                  // with label Blue gives "Blue [000000000000001A]", and ID 0 gives an empty cell.
                  newRow.SetValues(archiveEvent.DateTime.ToString(rsEventDateFormat),
                           archiveEvent.DateTime.ToString(rsEventTimeFormat),
                           archiveEvent.ReaderDescription,
                           GetEventDescription(archiveEvent.EventId),
                           archiveEvent.UserDescription,
                           archiveEvent.CardId > 0 ? archiveEvent.CardLabel + " [" + archiveEvent.CardId.ToString( "X16" ) + "]" : string.Empty,
                           archiveEvent.KeyCode.ToString());
                  newRow.Tag = archiveEvent;
                  // Rows are queued and not added to the grid directly.
                  _rowsBuffer.Enqueue(newRow);
                }
            }
          }
        }
        else
        {
          _eventsOnline = false;
          try
          {
            // The header shows a count of 0 until pages arrive, and a new row queue replaces the
            // old one so stale online rows are dropped.
            RefreshLabelEvents(value.Year, value.Month, 0);
            _rowsBuffer = new ConcurrentQueue<DataGridViewRow>();
            dataGridViewSystemEvents.Rows.Clear();
            Cursor.Current = Cursors.WaitCursor;
            // A fresh error report must exist before loading, because the archive iterator appends
            // to it for every skipped record.
            _openFileErrorReport = new System.Text.StringBuilder();
            // The current filter condition travels with the file name in its Tag, so the load
            // applies the filter that was active when it started.
            value.Tag = GetCondition();
            LoadEventsArchive(value);
            Cursor.Current = Cursors.Default;
          }
          catch (Exception e)
          {
            Cursor.Current = Cursors.Default;
            HiTMessageBox.Exception(e);
          }
          if (_openFileErrorReport.Length > 0)
            HiTMessageBox.Warning(_openFileErrorReport.ToString());
        }
        _currentArchiveFileName = value;
      }
    }

    /// <summary>
    /// Online režim.
    /// </summary>
    public bool EventsOnline
    {
      // Acts only on a real change. Switching on first goes through CurrentArchiveFileName = null,
      // which rebuilds the online rows, then hides paging and cancels any archive read still in
      // progress.
      set
      {
        if (value != _eventsOnline)
        {
          if (value == true)
          {
            CurrentArchiveFileName = null;
            panelNavigatorContainer.Visible = false;
            if (backgroundWorkerEventsArchiveReader.IsBusy)
              backgroundWorkerEventsArchiveReader.CancelAsync();
          }
          _eventsOnline = value;
          RefreshLabelEvents();
        }
      }
      get
      {
        return _eventsOnline;
      }
    }

    /// <summary>
    /// Highlights the hovered command panel orange and resets every other tab-stop panel in
    /// panelEventCommands to blue, so only one panel is highlighted at a time.
    /// </summary>
    private void panelCommandMouseEnter(object sender, EventArgs e)
    {
      foreach (Control control in panelEventCommands.Controls)
        if ((control is Panel) && ((Panel)control).TabStop)
          if (control == sender)
            control.BackColor = Colors.LightOrange;
          else
            control.BackColor = Colors.LightBlue;
    }

    private void panelCommandMouseLeave(object sender, EventArgs e)
    {
      if (sender is Control)
        ((Control)sender).BackColor = Colors.LightBlue;
    }

    /// <summary>
    /// Inner controls sit two levels below their command panel, so Parent.Parent is the panel to
    /// highlight.
    /// </summary>
    private void panelCommandInnerControlEnter(object sender, EventArgs e)
    {
      panelCommandMouseEnter(((Control)sender).Parent.Parent, EventArgs.Empty);
    }

    private void panelCommandInnerControlLeave(object sender, EventArgs e)
    {
      panelCommandMouseLeave(((Control)sender).Parent.Parent, EventArgs.Empty);
    }

    /// <summary>
    /// Picture controls sit directly in the command panel, so one Parent is enough.
    /// </summary>
    private void panelCommandPictureControlEnter(object sender, EventArgs e)
    {
      panelCommandMouseEnter(((Control)sender).Parent, EventArgs.Empty);
    }

    private void panelCommandPictureControlLeave(object sender, EventArgs e)
    {
      panelCommandMouseLeave(((Control)sender).Parent, EventArgs.Empty);
    }

    /// <summary>
    /// Does nothing until an application file is loaded. Online mode is entered even when
    /// disconnected, and the user is then told how to connect.
    /// </summary>
    private void EventsOnline_Click(object sender, EventArgs e)
    {
      if (!String.IsNullOrEmpty(_applicationControls.Application.FileName))
      {
        EventsOnline = true;
        if (!_online)
          HiTMessageBox.Information(rsHiTAccessIsNotConnectedToTheReaders + Environment.NewLine + rsPressTheConnectButtonToDisplayEventsOnline);
      }
    }

    /// <summary>
    /// Scans the archive files, keeps those whose names match the application's base name, and
    /// enables the three recent-month links and the panels that depend on them. On any exception
    /// the error is shown and an empty list is returned.
    /// </summary>
    private List<EventsArchiveFileName> RefreshArchiveFileList()
    {
      var archiveFileNames = new List<EventsArchiveFileName>();
      try
      {
        var fileList = _applicationControls.Application.GetArchiveFileList();
        string archiveBaseFileName = System.IO.Path.GetFileNameWithoutExtension(_applicationControls.Application.FileName);
        var archiveFileNamesTemp = new List<EventsArchiveFileName>();
        DateTime now = DateTime.Now;
        DateTime previousMonth = now.AddMonths(-1);
        DateTime previousMonth2 = now.AddMonths(-2);
        // The month-link Tags are cleared first, so a link whose month has no file ends up
        // disabled.
        linkLabelCurrentMonth.Tag = null;
        linkLabelPreviousMonth.Tag = null;
        linkLabelPrePreviousMonth.Tag = null;
        // "MMMM" gives the full month name in the current culture.
        linkLabelCurrentMonth.Text = now.ToString("MMMM");
        linkLabelPreviousMonth.Text = previousMonth.ToString("MMMM");
        linkLabelPrePreviousMonth.Text = previousMonth2.ToString("MMMM");
        foreach (string filename in fileList)
        {
          String fullName = System.IO.Path.GetFileNameWithoutExtension(filename);
          int year = 0;
          int month = 0;
          // The name (without extension) must end in a 4-digit year at length-7, one separator
          // character, and a 2-digit month at length-2; the rest must equal the base name,
          // ignoring case. For a 12-character name the prefix is its first 12-8=4 characters, the
          // year starts at index 5 and the month at index 10. The two separator characters are not
          // checked.
          if (fullName.Length > 8 &&
              int.TryParse(fullName.Substring(fullName.Length - 2 , 2), out month ) && 
              int.TryParse(fullName.Substring(fullName.Length - 7, 4), out year) &&
              String.Compare(archiveBaseFileName, fullName.Substring(0, fullName.Length - 8), true) == 0)
          {
            var item = new EventsArchiveFileName(year, month, filename );
            archiveFileNamesTemp.Add(item);
            if (now.Year == year && now.Month == month)
              linkLabelCurrentMonth.Tag = item;
            if ( previousMonth.Year == year && previousMonth.Month == month)
              linkLabelPreviousMonth.Tag = item;
            if (previousMonth2.Year == year && previousMonth2.Month == month)
              linkLabelPrePreviousMonth.Tag = item;
          }
        }
        linkLabelCurrentMonth.Enabled = linkLabelCurrentMonth.Tag is EventsArchiveFileName;
        linkLabelPreviousMonth.Enabled = linkLabelPreviousMonth.Tag is EventsArchiveFileName;
        linkLabelPrePreviousMonth.Enabled = linkLabelPrePreviousMonth.Tag is EventsArchiveFileName;
        panelOnline.Enabled = !String.IsNullOrEmpty(_applicationControls.Application.FileName);
        panelArchive.Enabled = archiveFileNamesTemp.Count > 0;
        panelTools.Enabled = archiveFileNamesTemp.Count > 0;
        // Sorted by year, then month, so the list runs from oldest to newest.
        archiveFileNames = archiveFileNamesTemp.OrderBy(item => item.Year).ThenBy(item => item.Month).ToList();
      }
      catch (Exception e)
      {
        HiTMessageBox.Exception(e);
      }
      return archiveFileNames;
    }

    /// <summary>
    /// The dialog gets a freshly scanned list and the current selection; a null result means
    /// nothing was chosen and the mode stays as it is.
    /// </summary>
    private void OpenArchive_Click(object sender, EventArgs e)
    {
      if (!String.IsNullOrEmpty(_applicationControls.Application.FileName))
      {
        EventsArchiveFileName currentArchiveEventFileName = OpenEventsArchiveDialog.Show(RefreshArchiveFileList(), CurrentArchiveFileName, this._applicationControls.MainWindow);
        if (currentArchiveEventFileName != null)
          CurrentArchiveFileName = currentArchiveEventFileName;
      }
    }

    /// <summary>
    /// Whenever the control is shown, the archive list, the license warning, its panel size and the
    /// filter condition builder are refreshed.
    /// </summary>
    private void EventsControl_VisibleChanged(object sender, EventArgs e)
    {
      if (this.Visible)
      {
        RefreshArchiveFileList();
        CheckLicensesForEvents();
        SetPanelReadersWithoutLicenseMaxSize();
        RefreshConditionBuilder();
      }
    }

    /// <summary>
    /// Načte archiv událostí.
    /// </summary>
    /// <param name="archiveEventFileName">Název souboru uložený v EventsArchiveFileName.</param>
    private void LoadEventsArchive(EventsArchiveFileName archiveEventFileName)
    {
      // RunWorkerAsync throws if the worker is still busy, so a previous read is cancelled and the
      // UI keeps pumping messages until that worker has actually stopped.
      panelNavigatorContainer.Visible = true;
      if (backgroundWorkerEventsArchiveReader.IsBusy)
        backgroundWorkerEventsArchiveReader.CancelAsync();
      while (backgroundWorkerEventsArchiveReader.IsBusy)
        System.Windows.Forms.Application.DoEvents();
      backgroundWorkerEventsArchiveReader.RunWorkerAsync(archiveEventFileName);
    }

    /// <summary>
    /// Page indexes are 1-based and valid from 1 to the page count; with 5 pages, 0 or 6 greys
    /// every arrow and shows "0". Any exception is swallowed after the cursor is restored.
    /// </summary>
    private void DisplayPage(int pageIndex)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        dataGridViewSystemEvents.Rows.Clear();
        // The page list is locked so it cannot change while a page is copied into rows.
        lock (_archiveEventPages)
        {
          if (pageIndex > 0 && pageIndex < _archiveEventPages.Count + 1)
          {
            // The TextChanged handler is detached while the index text is written, so showing a
            // page does not re-trigger page navigation from the text box.
            textBoxCurrentPageIndex.TextChanged -= new EventHandler(textBoxCurrentPageIndex_TextChanged);
            textBoxCurrentPageIndex.Text = pageIndex.ToString();
            textBoxCurrentPageIndex.Tag = pageIndex;
            textBoxCurrentPageIndex.TextChanged += new EventHandler(textBoxCurrentPageIndex_TextChanged);
            // Lets the new page number paint before the rows are built.
            System.Windows.Forms.Application.DoEvents();
            panelPaging.Visible = true;
            var rowCollection = new List<DataGridViewRow>();
            foreach (ArchiveEvent archiveEvent in _archiveEventPages[pageIndex - 1])
            {
              var newRow = new DataGridViewRow();
              newRow.CreateCells(dataGridViewSystemEvents);
              newRow.Tag = archiveEvent;
              newRow.SetValues(archiveEvent.DateTime.ToString(rsEventDateFormat),
                       archiveEvent.DateTime.ToString(rsEventTimeFormat),
                       archiveEvent.ReaderDescription,
                       GetEventDescription(archiveEvent.EventId),
                       archiveEvent.UserDescription,
                       archiveEvent.CardId > 0 ? archiveEvent.CardLabel + " [" + archiveEvent.CardId.ToString( "X16" ) + "]" : string.Empty,
                       archiveEvent.KeyCode.ToString());
              rowCollection.Add(newRow);
            }
            // All rows are added in one AddRange, which is faster than adding them one at a time.
            dataGridViewSystemEvents.Rows.AddRange(rowCollection.ToArray());
            // First and Previous are active only after page 1, and Next and Last only before the
            // final page; on a single page all four arrows are grey.
            if (pageIndex > 1)
            {
              pictureBoxEventFirst.Image = global::RenvaRex.Controls.Properties.Resources.arrow_first_24;
              pictureBoxEventPrevious.Image = global::RenvaRex.Controls.Properties.Resources.arrpw_left_24;
            }
            else
            {
              pictureBoxEventFirst.Image = global::RenvaRex.Controls.Properties.Resources.arrow_first_24_grey;
              pictureBoxEventPrevious.Image = global::RenvaRex.Controls.Properties.Resources.arrpw_left_24_grey;
            }
            if (pageIndex < _archiveEventPages.Count)
            {
              pictureBoxEventNext.Image = global::RenvaRex.Controls.Properties.Resources.arrpw_right_24;
              pictureBoxEventLast.Image = global::RenvaRex.Controls.Properties.Resources.arrow_last_24;
            }
            else
            {
              pictureBoxEventNext.Image = global::RenvaRex.Controls.Properties.Resources.arrow_right_24_grey;
              pictureBoxEventLast.Image = global::RenvaRex.Controls.Properties.Resources.arrow_last_24_grey;
            }
          }
          else
          {
            pictureBoxEventFirst.Image = global::RenvaRex.Controls.Properties.Resources.arrow_first_24_grey;
            pictureBoxEventPrevious.Image = global::RenvaRex.Controls.Properties.Resources.arrpw_left_24_grey;
            pictureBoxEventNext.Image = global::RenvaRex.Controls.Properties.Resources.arrow_right_24_grey;
            pictureBoxEventLast.Image = global::RenvaRex.Controls.Properties.Resources.arrow_last_24_grey;
            textBoxCurrentPageIndex.Tag = 0;
            textBoxCurrentPageIndex.Text = "0";
          }
        }
        Cursor.Current = Cursors.Default;
      }
      catch (Exception)
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Vrací výčet jednotlivých událostí z archivu (iterátor).
    /// </summary>
    /// <param name="path">Cesta k archivu událostí.</param>
    /// <returns>Událost v jednom kroku iterace.</returns>
    private IEnumerator<ArchiveEvent> GetArchiveEvents(string path)
    {
      using (TextFieldParser parser = new TextFieldParser(path))
      {
        // Lines starting with "#" and blank lines are skipped by the parser and are not counted in
        // lineNumber, so the reported line is the record number.
        parser.CommentTokens = new string[] { "#" };
        parser.SetDelimiters(new string[] { "," });
        parser.HasFieldsEnclosedInQuotes = false;
        int lineNumber = 0;
        while (!parser.EndOfData)
        {
          lineNumber++;
          string[] data = parser.ReadFields();
          // A record needs exactly 7 fields: date, two GUIDs, then hex values for event ID (byte),
          // user (UInt64), key code (byte) and card ID (UInt64).
          if (data.Length == 7)
          {
            DateTime dateTime = DateTime.Now;
            Guid readerInstance = Guid.Empty;
            Guid ioMapInstance = Guid.Empty;
            byte eventId = 0;
            UInt64 userInstance = 0;
            byte keyCode = 0;
            UInt64 cardId = 0;
            // Fields are checked in order and only the first bad one is reported, with the record
            // number and its 1-based field number. For example "1G" in field 4 is not valid hex,
            // so an error is reported for field 4, while "0A" would parse as 10.
            if (!ArchiveEvent.TryParseFromStringExtended(data[0], out dateTime))
              _openFileErrorReport.AppendLine(String.Format(rsLineX + " " + rsFieldX_DateTime, lineNumber.ToString(), "1", data[0]));
            else if (!Guid.TryParse(data[1], out readerInstance))
              _openFileErrorReport.AppendLine(String.Format(rsLineX + " " + rsFieldX_Guid, lineNumber.ToString(), "2", data[1]));
            else if (!Guid.TryParse(data[2], out ioMapInstance))
              _openFileErrorReport.AppendLine(String.Format(rsLineX + " " + rsFieldX_Guid, lineNumber.ToString(), "3", data[2]));
            else if (!byte.TryParse(data[3], System.Globalization.NumberStyles.HexNumber, null, out eventId))
              _openFileErrorReport.AppendLine(String.Format(rsLineX + " " + rsFieldX_Byte, lineNumber.ToString(), "4", data[3]));
            else if (!UInt64.TryParse(data[4], System.Globalization.NumberStyles.HexNumber, null, out userInstance))
              _openFileErrorReport.AppendLine(String.Format(rsLineX + " " + rsFieldX_UInt64, lineNumber.ToString(), "5", data[4]));
            else if (!byte.TryParse(data[5], System.Globalization.NumberStyles.HexNumber, null, out keyCode))
              _openFileErrorReport.AppendLine(String.Format(rsLineX + " " + rsFieldX_Byte, lineNumber.ToString(), "6", data[5]));
            else if (!UInt64.TryParse(data[6], System.Globalization.NumberStyles.HexNumber, null, out cardId))
              _openFileErrorReport.AppendLine(String.Format(rsLineX + " " + rsFieldX_UInt64, lineNumber.ToString(), "7", data[6]));
            else
              yield return new ArchiveEvent(dateTime, readerInstance, ioMapInstance, eventId, userInstance, keyCode, cardId);
          }
          else
            _openFileErrorReport.AppendLine(String.Format(rsLineX + " " + rsInvalidFieldsCountX, lineNumber.ToString(), data.Length.ToString()));
        }
        parser.Close();
      }
    }

    /// <summary>
    /// A month link whose Tag is not an archive file name is ignored.
    /// </summary>
    private void linkLabelMonth_Click(object sender, EventArgs e)
    {
      if (((LinkLabel)sender).Tag is EventsArchiveFileName)
        CurrentArchiveFileName = ((LinkLabel)sender).Tag as EventsArchiveFileName;
    }

    /// <summary>
    /// Prohledá čtečky a pro ty, které nemají licenci zobrazí informační panel v editoru Události včetně soupisu čteček bez licence.
    /// Pokud jsou všechny čtečky s licencí, nastaví viditelnost informačního panelu na False.
    /// </summary>
    public void CheckLicensesForEvents()
    {
      // Readers are collected only when both they and their line are enabled.
      var invalidReaders = new List<Reader>();
      foreach (Line line in _applicationControls.Application.Lines)
        if (line.Enabled)
          foreach (Reader reader in line.Readers)
            if (reader.Enabled)
              if (!(reader.IsHiT && reader.LicenseHEA))
                if (!reader.LicenseMLE && reader.HardwareType != JalvoNix.ELDARA.DeviceInfo.HardwareTypes.RT22)
                  invalidReaders.Add(reader);
      if (invalidReaders.Count > 0)
      {
        if (invalidReaders.Count == 1)
          labelReadersWithoutLicenseForEvents.Text = String.Format(rsEventsArchiveCannotBeReadFromTheXReader, invalidReaders[0].ToString());
        else
        {
          String description = String.Empty;
          // Each reader goes on its own " - " line; every line but the last ends with a comma and
          // the last ends with a period. Readers A and B give " - A," and " - B.".
          for (int i = 0; i < invalidReaders.Count; i++)
          {
            if (i == invalidReaders.Count - 1)
              description += Environment.NewLine + " - " + invalidReaders[i].ToString() + ".";
            else
              description += Environment.NewLine + " - " + invalidReaders[i].ToString() + ",";
          }
          labelReadersWithoutLicenseForEvents.Text = rsEventsArchiveFromFollowingReadersCannotBeRead + description;
        }
        panelReadersWithoutLicenseForEvents.Visible = true;
      }
      else
        panelReadersWithoutLicenseForEvents.Visible = false;
    }

    /// <summary>
    /// The panel is at least one icon high, including its vertical padding, and at most two icons
    /// high. A height of 0 in MaximumSize leaves that side unlimited.
    /// </summary>
    private void SetPanelReadersWithoutLicenseMaxSize()
    {
      panelReadersWithoutLicenseForEvents.MinimumSize = new Size(0,
        pictureBoxReadersWithoutLicenseForEvents.Height +
        pictureBoxReadersWithoutLicenseForEvents.Padding.Top +
        pictureBoxReadersWithoutLicenseForEvents.Padding.Bottom);
      panelReadersWithoutLicenseForEvents.MaximumSize = new Size(0,
        pictureBoxReadersWithoutLicenseForEvents.Height * 2);
      // The label's maximum width is the panel width minus the icon's left edge, twice the icon
      // width and the right padding. For example 400-4-32-32-8 gives 324 pixels.
      labelReadersWithoutLicenseForEvents.MaximumSize = new Size(
        panelReadersWithoutLicenseForEvents.Width - pictureBoxReadersWithoutLicenseForEvents.Left -
        pictureBoxReadersWithoutLicenseForEvents.Width - pictureBoxReadersWithoutLicenseForEvents.Width -
        panelReadersWithoutLicenseForEvents.Padding.Right,
        0);
    }

    private void EventsControl_SizeChanged(object sender, EventArgs e)
    {
      SetPanelReadersWithoutLicenseMaxSize();
    }

    private void Tools_Click(object sender, EventArgs e)
    {
      // The tools menu opens directly under the clicked control, and only when an application file
      // is loaded.
      if (!String.IsNullOrEmpty(_applicationControls.Application.FileName))
        contextMenuStripTools.Show((Control)sender, 0, ((Control)sender).Height);
    }

    /// <summary>
    /// Prepares both sets of menu items from the current grid selection each time the menu opens.
    /// </summary>
    private void contextMenuStripTools_Opening(object sender, CancelEventArgs e)
    {
      var rowIndices = new List<int>();
      var cardIds = new List<UInt64>();
      // Selected cells can share a row, so row indexes are made distinct and then sorted, which
      // keeps the card IDs in grid order.
      foreach (DataGridViewCell cell in dataGridViewSystemEvents.SelectedCells)
        if (!rowIndices.Contains(cell.RowIndex))
          rowIndices.Add(cell.RowIndex);
      rowIndices = rowIndices.OrderBy(item => item).ToList();
      // Every row Tag is cast to ArchiveEvent. Card ID 0 means no card and is skipped, as are
      // repeated IDs.
      foreach (int index in rowIndices)
        if (((ArchiveEvent)dataGridViewSystemEvents.Rows[index].Tag).CardId > 0 && !cardIds.Contains(((ArchiveEvent)dataGridViewSystemEvents.Rows[index].Tag).CardId))
          cardIds.Add(((ArchiveEvent)dataGridViewSystemEvents.Rows[index].Tag).CardId);
      if ( cardIds.Count > 0)
      {
        copyCardIDToolStripMenuItem.Enabled = true;
        // The distinct card IDs are stored in the item's Tag for its click handler; the text
        // switches between single and plural wording with the count.
        copyCardIDToolStripMenuItem.Tag = cardIds;
        copyCardIDToolStripMenuItem.Text = cardIds.Count == 1 ? rsCopyCardIDToColipboard : String.Format(rsCopyCardIDsToColipboard, cardIds.Count.ToString());
      }
      else
      {
        copyCardIDToolStripMenuItem.Enabled = false;
        copyCardIDToolStripMenuItem.Tag = null;
        copyCardIDToolStripMenuItem.Text = rsCopyCardIDToColipboard;
      }
      copyCardIDToClipboardToolStripMenuItem.Text = copyCardIDToolStripMenuItem.Text;
      // Saving to CSV needs rows on screen and archive mode; it is off while online.
      saveEventsToTheCSVFileToolStripMenuItem.Enabled =
        dataGridViewSystemEvents.Rows.Count > 0 && CurrentArchiveFileName != null;
      // The second menu mirrors the first menu's enabled states and text.
      copyCardIDToClipboardToolStripMenuItem.Enabled = copyCardIDToolStripMenuItem.Enabled;
      saveEventsToTheCSVFileToolStripMenuItem1.Enabled = saveEventsToTheCSVFileToolStripMenuItem.Enabled;
      openArchiveToolStripMenuItem.Enabled = !String.IsNullOrEmpty(_applicationControls.Application.FileName);
      onlineToolStripMenuItem.Enabled = openArchiveToolStripMenuItem.Enabled;
      toolsToolStripMenuItem.Enabled = openArchiveToolStripMenuItem.Enabled;
    }

    #endregion Events archiv
  }
}
