/*
 * Exports archive events to CSV, copies card IDs to the clipboard and rebuilds the filter combo
 * boxes for this events control. The CSV export works in three steps: it gathers events from every
 * cached page, from the grid's current rows or from the selected rows, asks for a file, and then
 * writes a header taken from the grid columns followed by one quoted line per event. The context
 * menu enables its follow items from the single selected event that GetSelectedEvent returns.
 * RefreshConditionBuilder refills the reader, event, user, card ID and key code lists, keeping
 * earlier selections where it can and widening each drop-down to fit its longest text.
 * RefreshLabelEvents sets the archive caption, and EstimateEventsCount guesses the number of lines
 * in a file from its size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Linq;
using System.Xml.Serialization;
using System.Reflection;
using JalvoNix.ELDARA;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;
using RALLARIO.Winform.Dialogs;
using RenvaRex.Dialogs;
using HiT.WinForms;
using RenvaRex.Classes;
using RenvaRex.Controls.Properties;

namespace RenvaRex.Controls {
	public partial class EventsControl : UserControl, IHiTControl, ITranslatable {
		/// <summary>
		/// Takes the ID list that was stored in the menu item's Tag and does nothing unless it is a
		/// List&lt;ulong&gt;. Each ID is written as 16 zero-padded uppercase hex digits, one per
		/// line, with no trailing newline; for example, 26 becomes 000000000000001A.
		/// </summary>
		private void copyCardIDToolStripMenuItem_Click(object sender, EventArgs e) {
			List<ulong> cardIds = copyCardIDToolStripMenuItem.Tag as List<ulong>;
			if (cardIds != null) {
				string text = string.Empty;
				for (int index = 0; index < cardIds.Count; index++) {
					text += index < cardIds.Count - 1 ? cardIds[index].ToString("X16") + Environment.NewLine : cardIds[index].ToString("X16");
				}
				Clipboard.SetText(text);
				HiTMessageBox.Information(DiaText.rsDataWereCopiedToTheClipboard);
			}
		}

		/// <summary>
		/// A field is quoted only when it contains the separator, a double quote, CR or LF. Inner
		/// quotes are then doubled, so with separator ";" the value a;"b" becomes "a;""b""". Any
		/// other value is returned unchanged.
		/// </summary>
		private string QuoteCSVfield(string seperator, string value) {
			if (value.Contains(seperator) || value.Contains("\"") || value.Contains("\n") || value.Contains("\r")) {
				return "\"" + value.Replace("\"", "\"\"") + "\"";
			}
			return value;
		}

		private void saveEventsToTheCSVFileToolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				List<ArchiveEvent> events = null;
				Cursor.Current = Cursors.WaitCursor;
				// The dialog opens with the last range choice preselected. Any result other than
				// All, CurrentPage or Selected returns before a file dialog is shown.
				SelectOutputRangeDialog.Results result = SelectOutputRangeDialog.ShowDialog(_lastSelection, true, Resources.aps_hit);
				switch (result) {
					case SelectOutputRangeDialog.Results.All:
						_lastSelection = SelectOutputRangeDialog.Results.All;
						events = new List<ArchiveEvent>();
						// All flattens every cached page in page order, including pages that are
						// not shown in the grid.
						foreach (List<ArchiveEvent> page in _archiveEventPages) {
							foreach (ArchiveEvent archiveEvent in page) {
								events.Add(archiveEvent);
							}
						}
						break;
					case SelectOutputRangeDialog.Results.CurrentPage:
						_lastSelection = SelectOutputRangeDialog.Results.CurrentPage;
						events = new List<ArchiveEvent>();
						// Each grid row carries its ArchiveEvent in Tag, and the cast expects that
						// for every row.
						foreach (DataGridViewRow row in dataGridViewSystemEvents.Rows) {
							events.Add((ArchiveEvent)row.Tag);
						}
						break;
					case SelectOutputRangeDialog.Results.Selected:
						_lastSelection = SelectOutputRangeDialog.Results.Selected;
						events = new List<ArchiveEvent>();
						foreach (DataGridViewRow row in dataGridViewSystemEvents.SelectedRows) {
							events.Add((ArchiveEvent)row.Tag);
						}
						break;
					default:
						return;
				}
				Cursor.Current = Cursors.Default;
				if (events != null) {
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					saveFileDialog.Filter = DiaText.CSVFilesFilter + "|*.csv";
					saveFileDialog.DefaultExt = ".csv";
					saveFileDialog.InitialDirectory = _lastCSVExpotFolder;
					string applicationName = Path.GetFileNameWithoutExtension(_applicationControls.Application.FileName);
					// The default name is the application file name, the archive year as four
					// digits and the month as two digits; for example, App.cfg with month 3 gives
					// App.<year>-03.events.csv.
					saveFileDialog.FileName = applicationName + "." + CurrentArchiveFileName.Year.ToString("0000") + "-" + CurrentArchiveFileName.Month.ToString("00") + ".events.csv";
					if (saveFileDialog.ShowDialog() == DialogResult.OK) {
						// The chosen folder is remembered so the next export starts there.
						_lastCSVExpotFolder = Path.GetDirectoryName(saveFileDialog.FileName);
						Cursor.Current = Cursors.WaitCursor;
						// The file is written as UTF-16 (Encoding.Unicode) and overwritten if it
						// exists, because append is false.
						StreamWriter writer = new StreamWriter(saveFileDialog.FileName, false, Encoding.Unicode);
						string line = string.Empty;
						// The header uses the grid's column header texts in column order and adds
						// rsOrder as the last column. The data lines below always have eight
						// fields, so the header matches them only while the grid has the seven
						// matching columns in the same order.
						for (int column = 0; column < dataGridViewSystemEvents.Columns.Count; column++) {
							line += column == 0 ? QuoteCSVfield(_csvSeparator, dataGridViewSystemEvents.Columns[column].HeaderText) : _csvSeparator + QuoteCSVfield(_csvSeparator, dataGridViewSystemEvents.Columns[column].HeaderText);
						}
						line = line + _csvSeparator + rsOrder;
						writer.WriteLine(line);
						for (int index = 0; index < events.Count; index++) {
							ArchiveEvent archiveEvent = events[index];
							// {0} is the separator and {1}..{8} are date, time, reader, event
							// description, user, card, key code and order. The card field stays
							// empty when CardId is 0; otherwise it holds the label plus the hex ID
							// in brackets. Key code and order are written without quoting.
							line = string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}",
								_csvSeparator,
								QuoteCSVfield(_csvSeparator, archiveEvent.DateTime.ToString(rsEventDateFormat)),
								QuoteCSVfield(_csvSeparator, archiveEvent.DateTime.ToString(rsEventTimeFormat)),
								QuoteCSVfield(_csvSeparator, archiveEvent.ReaderDescription),
								QuoteCSVfield(_csvSeparator, GetEventDescription(archiveEvent.EventId)),
								QuoteCSVfield(_csvSeparator, archiveEvent.UserDescription),
								archiveEvent.CardId > 0 ? QuoteCSVfield(_csvSeparator, archiveEvent.CardLabel + " [" + archiveEvent.CardId.ToString("X16") + "]") : string.Empty,
								archiveEvent.KeyCode.ToString(),
								archiveEvent.Order);
							writer.WriteLine(line);
						}
						writer.Close();
						Cursor.Current = Cursors.Default;
					}
				}
			} catch (Exception ex) {
				// Any failure, including one while writing the file, restores the cursor and shows
				// the exception.
				Cursor.Current = Cursors.Default;
				HiTMessageBox.Exception(ex);
			}
		}

		/// <summary>
		/// Returns an event only when exactly one row is selected and its Tag is an ArchiveEvent.
		/// No selection or several selected rows give null.
		/// </summary>
		private ArchiveEvent GetSelectedEvent() {
			if (dataGridViewSystemEvents.SelectedRows.Count == 1 && dataGridViewSystemEvents.SelectedRows[0].Tag is ArchiveEvent) {
				return (ArchiveEvent)dataGridViewSystemEvents.SelectedRows[0].Tag;
			}
			return null;
		}

		private void contextMenuStripEvents_Opening(object sender, CancelEventArgs e) {
			// The shared tools menu handler runs first, and then the follow items are set from the
			// selected event.
			contextMenuStripTools_Opening(sender, e);
			ArchiveEvent selectedEvent = GetSelectedEvent();
			if (selectedEvent == null) {
				followUserToolStripMenuItem.Enabled = false;
				followReaderToolStripMenuItem.Enabled = false;
				followEventToolStripMenuItem.Enabled = false;
				followReaderEventToolStripMenuItem.Enabled = false;
				return;
			}
			// Following a user or a reader needs a non-empty Guid. Following the event itself
			// needs only a single selected event.
			followUserToolStripMenuItem.Enabled = selectedEvent.UserId != Guid.Empty;
			followReaderToolStripMenuItem.Enabled = selectedEvent.ReaderId != Guid.Empty;
			followEventToolStripMenuItem.Enabled = true;
			followReaderEventToolStripMenuItem.Enabled = selectedEvent.ReaderId != Guid.Empty;
		}

		private void RefreshLabelEvents() {
			RefreshLabelEvents(0, 0, 0);
		}

		private void RefreshLabelEvents(int year, int month, int eventsCount) {
			// In online mode the label shows the online text, and year, month and count are
			// ignored.
			if (_eventsOnline) {
				labelEvents.Text = rsEventsOnline;
				return;
			}
			try {
				// The caption is the month name and year in the current culture. When the count is
				// above zero, it also gets the count and the word that Pluralize picks for it,
				// such as " - 21 " plus that word.
				DateTime date = new DateTime(year, month, 1);
				string text = date.ToString("MMMM yyyy");
				if (eventsCount > 0) {
					text = text + " - " + eventsCount.ToString() + " " + RALLARIO.Winform.Utils.Strings.Pluralize(eventsCount, rs1Events, rs25Events, rsXEvents);
				}
				labelEvents.Text = string.Format(rsEventsArchive, text);
			} catch (Exception ex) {
				HiTMessageBox.Exception(ex);
			}
		}

		private void RefreshConditionBuilder() {
			comboBoxFilterReader.Items.Clear();
			Dictionary<Guid, Reader> readers = _applicationControls.Application.GetReaders();
			float maxWidth = 0f;
			// This is the space from the reader combo's left edge to the control's right edge. It
			// caps every drop-down width set below, and all lists are measured with the reader
			// combo's font.
			int availableWidth = this.Width - comboBoxFilterReader.Location.X;
			SizeF size;

			foreach (KeyValuePair<Guid, Reader> pair in readers) {
				pair.Value.ComboBoxImage = pair.Value.Enabled ? Resources.reader_16 : Resources.reader_16_disabled;
				comboBoxFilterReader.Items.Add(pair.Value);
				size = HiT.WinForms.Utils.MeasureString(pair.Value.ComboBoxString, comboBoxFilterReader.Font);
				if (maxWidth < size.Width) {
					maxWidth = size.Width;
				}
			}
			// "*" is inserted at index 0 after the readers are added, so the wildcard comes first.
			// Deleted readers are added after it, at the end.
			comboBoxFilterReader.Items.Insert(0, "*");
			foreach (Reader reader in _applicationControls.Application.DeletedReaders) {
				reader.ComboBoxImage = Resources.delete_16;
				comboBoxFilterReader.Items.Add(reader);
				size = HiT.WinForms.Utils.MeasureString(reader.ComboBoxString, comboBoxFilterReader.Font);
				if (maxWidth < size.Width) {
					maxWidth = size.Width;
				}
			}
			comboBoxFilterReader.DisplayMember = "ComboBoxString";
			// The padding is the scrollbar width plus 20 pixels. A drop-down only ever gets wider:
			// with text 180 and scrollbar 17 the target is 217, and with 150 available the width
			// becomes 150, but only if it is currently below 217.
			maxWidth += SystemInformation.VerticalScrollBarWidth + 20;
			if (comboBoxFilterReader.DropDownWidth < maxWidth) {
				comboBoxFilterReader.DropDownWidth = (int)maxWidth < availableWidth ? (int)maxWidth : availableWidth;
			}

			maxWidth = 0f;
			List<DeviceEventDescription> eventDescriptions = new List<DeviceEventDescription>();
			// Values 0 to 254 are scanned, and only those defined in EventTypes are listed, sorted
			// by their description text.
			for (int eventType = 0; eventType < 255; eventType++) {
				if (Enum.IsDefined(typeof(DeviceEvent.EventTypes), eventType)) {
					eventDescriptions.Add(new DeviceEventDescription((DeviceEvent.EventTypes)eventType, GetEventDescription((DeviceEvent.EventTypes)eventType)));
				}
			}
			eventDescriptions = eventDescriptions.OrderBy(item => item.Description).ToList();
			comboBoxFilterEvent.Items.Clear();
			comboBoxFilterEvent.Items.Add("*");
			maxWidth = 0f;
			foreach (DeviceEventDescription eventDescription in eventDescriptions) {
				comboBoxFilterEvent.Items.Add(eventDescription);
				size = HiT.WinForms.Utils.MeasureString(eventDescription.ComboBoxString, comboBoxFilterReader.Font);
				if (maxWidth < size.Width) {
					maxWidth = size.Width;
				}
			}
			comboBoxFilterEvent.DisplayMember = "ComboBoxString";
			maxWidth += SystemInformation.VerticalScrollBarWidth + 20;
			if (comboBoxFilterEvent.DropDownWidth < maxWidth) {
				comboBoxFilterEvent.DropDownWidth = (int)maxWidth < availableWidth ? (int)maxWidth : availableWidth;
			}

			maxWidth = 0f;
			// If a User is selected, every user is listed. Otherwise the typed text is a
			// case-insensitive substring filter on first or last name, and empty text matches
			// everyone because Contains("") is true.
			User selectedUser = comboBoxFilterUser.SelectedItem is User ? (User)comboBoxFilterUser.SelectedItem : null;
			List<User> users = null;
			List<User> deletedUsers = null;
			if (comboBoxFilterUser.SelectedItem is User) {
				users = _applicationControls.Application.Users.OrderBy(item => item.FirstName).ThenBy(item => item.LastName).ToList();
				deletedUsers = _applicationControls.Application.DeletedUsers.OrderBy(item => item.FirstName).ThenBy(item => item.LastName).ToList();
			} else {
				string fragment = selectedUser == null ? comboBoxFilterUser.Text.ToLower().Trim() : string.Empty;
				users = _applicationControls.Application.Users
					.Where(item => item.FirstName.ToLower().Contains(fragment) || item.LastName.ToLower().Contains(fragment))
					.Select(item => item)
					.OrderBy(item => item.FirstName)
					.ThenBy(item => item.LastName)
					.ToList();
				deletedUsers = _applicationControls.Application.DeletedUsers
					.Where(item => item.FirstName.ToLower().Contains(fragment) || item.LastName.ToLower().Contains(fragment))
					.Select(item => item)
					.OrderBy(item => item.FirstName)
					.ThenBy(item => item.LastName)
					.ToList();
			}
			List<IComboBoxItem> userItems = new List<IComboBoxItem>();
			userItems.Add(_userAll);
			size = HiT.WinForms.Utils.MeasureString(_userAll.ComboBoxString, comboBoxFilterReader.Font);
			if (maxWidth < size.Width) {
				maxWidth = size.Width;
			}
			// The type and image are written onto the User objects taken from the application's
			// lists: allowed users become Active and all others Disabled.
			foreach (User user in users) {
				if (user.Allowed) {
					user.UserType = User.UserTypes.Active;
					user.ComboBoxImage = ImageUserActive;
				} else {
					user.UserType = User.UserTypes.Disabled;
					user.ComboBoxImage = ImageUserDisabled;
				}
				userItems.Add(user);
				size = HiT.WinForms.Utils.MeasureString(user.ComboBoxString, comboBoxFilterReader.Font);
				if (maxWidth < size.Width) {
					maxWidth = size.Width;
				}
			}
			foreach (User user in deletedUsers) {
				user.UserType = User.UserTypes.Deleted;
				user.ComboBoxImage = ImageUserDeleted;
				userItems.Add(user);
				size = HiT.WinForms.Utils.MeasureString(user.ComboBoxString, comboBoxFilterReader.Font);
				if (maxWidth < size.Width) {
					maxWidth = size.Width;
				}
			}
			// Setting DataSource replaces the list, so the earlier user is selected again only if
			// it is still in the new list.
			comboBoxFilterUser.DataSource = userItems;
			if (selectedUser != null && userItems.Contains(selectedUser)) {
				comboBoxFilterUser.SelectedItem = selectedUser;
			}
			comboBoxFilterUser.DisplayMember = "ComboBoxString";
			maxWidth += SystemInformation.VerticalScrollBarWidth + 20;
			if (comboBoxFilterUser.DropDownWidth < maxWidth) {
				comboBoxFilterUser.DropDownWidth = (int)maxWidth < availableWidth ? (int)maxWidth : availableWidth;
			}

			maxWidth = 0f;
			// The selected card ID is kept. A manual entry whose Id is 0 falls back to All,
			// because such an entry is not listed below.
			IDDescription selectedId = comboBoxFilterCardID.SelectedItem is IDDescription ? (IDDescription)comboBoxFilterCardID.SelectedItem : _idDescriptionAll;
			if (selectedId == _idDescriptionManually && _idDescriptionManually.Id == 0) {
				selectedId = _idDescriptionAll;
			}
			// Active users are indexed by Uid: Uid 0 is skipped and the first user with a given
			// Uid wins. The entries are then ordered by card label and then by Uid.
			Dictionary<ulong, User> usersByUid = new Dictionary<ulong, User>();
			foreach (User user in _applicationControls.Application.Users) {
				if (user.Uid > 0 && !usersByUid.ContainsKey(user.Uid)) {
					usersByUid.Add(user.Uid, user);
				}
			}
			usersByUid = usersByUid.OrderBy(item => item.Value.CardLabel).ThenBy(item => item.Value.Uid).ToDictionary(item => item.Key, item => item.Value);
			Dictionary<ulong, User> deletedUsersByUid = new Dictionary<ulong, User>();
			foreach (User user in _applicationControls.Application.DeletedUsers) {
				// A deleted user is listed only if no active user has the same Uid and the Uid has
				// not been seen among deleted users, so each Uid appears once.
				if (user.Uid > 0 && !usersByUid.ContainsKey(user.Uid) && !deletedUsersByUid.ContainsKey(user.Uid)) {
					deletedUsersByUid.Add(user.Uid, user);
				}
			}
			deletedUsersByUid = deletedUsersByUid.OrderBy(item => item.Value.CardLabel).ThenBy(item => item.Value.Uid).ToDictionary(item => item.Key, item => item.Value);
			List<IComboBoxItem> idItems = new List<IComboBoxItem>();
			idItems.Add(_idDescriptionAll);
			size = HiT.WinForms.Utils.MeasureString(_idDescriptionAll.ComboBoxString, comboBoxFilterReader.Font);
			if (maxWidth < size.Width) {
				maxWidth = size.Width;
			}
			// The manual entry appears right after All, and only while it holds a nonzero Id.
			if (_idDescriptionManually.Id > 0) {
				idItems.Add(_idDescriptionManually);
			}
			foreach (KeyValuePair<ulong, User> pair in usersByUid) {
				IDDescription idDescription = new IDDescription(pair.Value, pair.Value.Allowed ? IDDescription.DescriptionTypes.IdActive : IDDescription.DescriptionTypes.IdDisabled);
				idDescription.ComboBoxImage = pair.Value.Allowed ? ImageIdActive : ImageIdDisabled;
				idItems.Add(idDescription);
				size = HiT.WinForms.Utils.MeasureString(idDescription.ComboBoxString, comboBoxFilterReader.Font);
				if (maxWidth < size.Width) {
					maxWidth = size.Width;
				}
			}
			// Deleted IDs are not measured, so the drop-down width follows All and the active and
			// disabled IDs only.
			foreach (KeyValuePair<ulong, User> pair in deletedUsersByUid) {
				IDDescription idDescription = new IDDescription(pair.Value, IDDescription.DescriptionTypes.IdDeleted);
				idDescription.ComboBoxImage = ImageIdDeleted;
				idItems.Add(idDescription);
			}
			comboBoxFilterCardID.DataSource = idItems;
			if (selectedId != null && idItems.Contains(selectedId)) {
				comboBoxFilterCardID.SelectedItem = selectedId;
			}
			comboBoxFilterCardID.DisplayMember = "ComboBoxString";
			maxWidth += SystemInformation.VerticalScrollBarWidth + 20;
			if (comboBoxFilterCardID.DropDownWidth < maxWidth) {
				comboBoxFilterCardID.DropDownWidth = (int)maxWidth < availableWidth ? (int)maxWidth : availableWidth;
			}

			maxWidth = 0f;
			size = HiT.WinForms.Utils.MeasureString(_keyCodeAll.ComboBoxString, comboBoxFilterReader.Font);
			if (maxWidth < size.Width) {
				maxWidth = size.Width;
			}
			comboBoxFilterKeyCode.Items.Clear();
			comboBoxFilterKeyCode.Items.Add(_keyCodeAll);
			// The key code list holds All, then 0, then 255, then 1 to 254, which is 257 items.
			// Only the All text is measured for width.
			comboBoxFilterKeyCode.Items.Add(new KeyCodeDescription(0, string.Empty));
			comboBoxFilterKeyCode.Items.Add(new KeyCodeDescription(255, string.Empty));
			for (int keyCode = 1; keyCode < 255; keyCode++) {
				comboBoxFilterKeyCode.Items.Add(new KeyCodeDescription(keyCode, string.Empty));
			}
			comboBoxFilterKeyCode.DisplayMember = "ComboBoxString";
			maxWidth += SystemInformation.VerticalScrollBarWidth + 20;
			if (comboBoxFilterKeyCode.DropDownWidth < maxWidth) {
				comboBoxFilterKeyCode.DropDownWidth = (int)maxWidth < availableWidth ? (int)maxWidth : availableWidth;
			}
		}

		private void labelDisplayFilter_DoubleClick(object sender, EventArgs e) {
		}

		/// <summary>
		/// The estimate is the file length in bytes divided by the first line's length plus 2 for
		/// CRLF; for example, 12000 bytes with a 58-character first line gives 12000 / 60 = 200. It
		/// returns 0 when the file is missing or its first line is empty, and it relies on lines of
		/// equal length.
		/// </summary>
		private long EstimateEventsCount(string path) {
			if (File.Exists(path)) {
				FileInfo fileInfo = new FileInfo(path);
				string firstLine;
				using (StreamReader reader = new StreamReader(path)) {
					firstLine = reader.ReadLine();
				}
				if (string.IsNullOrEmpty(firstLine)) {
					return 0L;
				}
				return fileInfo.Length / (firstLine.Length + 2);
			}
			return 0L;
		}
	}
}
