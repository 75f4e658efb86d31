/*
 * Manages a grid of users and their per-reader permissions, plus the command panels around it.
 * CanStartCollecting decides whether new IDs can be collected from the microreader or from the
 * selected system reader, and builds the message shown to the user. ApplySetting restores column
 * order, width, visibility and sort from the _setting string dictionary. Permission columns are
 * tagged with a KeyValuePair whose Value is a Reader. They are shown through CellFormatting and
 * sorted by sorting _users with User.PermissionSortingHelperDescriptor. That sort depends on the
 * static User.PermissionSortingHelperReader and on _lastPermissionSortDirection, which
 * ApplySetting and the header-click handler both set.
 */
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;
using System.Linq;
using RALLARIO.Winform.Dialogs;
using RALLARIO.Winform.Configuration;
using System.ComponentModel;

namespace RenvaRex.Controls
{
    public partial class UsersControl : UserControl, IHiTControl, ITranslatable
    {
		/// <summary>
		/// Returns true when the microreader is connected, or when the system is online and the
		/// selected reader and its line are both enabled. In that case message names the usable
		/// source. Otherwise message lists the reasons and ends with the HID-device question.
		/// Errors are gathered even when a source is available, but they are only shown when none
		/// is.
		/// </summary>
		private bool CanStartCollecting(out string message)
		{
			var errorsList = new List<string>();
			var availableList = new List<string>();
			bool canStart = false;
			if (_microreaderConnected)
			{
				availableList.Add(rsMicroreader);
				canStart = true;
			}
			else
			{
				errorsList.Add(rsMicroreaderIsNotConnected);
			}

			if (!_online)
				errorsList.Add(rsSystemIsNotConnected);

			// lineIsEnabled starts true, so a reader that belongs to no line is not reported as
			// being on a disabled line. Line is therefore only dereferenced below when a
			// containing line was found.
			Line line = null;
			bool lineIsEnabled = true;

			if (readerSelectedForNewIDsRegistration != null)
			{
				foreach (var l in _lines)
				{
					// The first line whose Readers contains the selected reader decides whether
					// that line is enabled.
					if (l.Readers.Contains(readerSelectedForNewIDsRegistration))
					{
						line = l;
						lineIsEnabled = line.Enabled;
						break;
					}
				}
			}

			if (!lineIsEnabled)
				errorsList.Add(string.Format(rsLineNotUsed, line.Name));

			// This else-if chain reports at most one reader-related error, checked in order: none
			// selected, then reader disabled.
			if (readerSelectedForNewIDsRegistration == null)
				errorsList.Add(rsSystemReaderNotSelected);
			else if (!readerSelectedForNewIDsRegistration.Enabled)
				errorsList.Add(string.Format(rsReaderSelectedForNewIDsRegistrationIsNotUsedNow, readerSelectedForNewIDsRegistration.Name));
			else if (_online && lineIsEnabled)
			{
				canStart = true;
				availableList.Add(readerSelectedForNewIDsRegistration.Name);
			}

			if (canStart)
			{
				string rdrName = string.Empty;
				// The microreader, when connected, is always added first, so the list holds one or
				// two entries. For example, a reader "Gate" alone gives rsReader + " \"Gate\"",
				// and both sources give the microreader, rsOr, then that reader text.
				if (availableList.Count == 1)
				{
					rdrName = _microreaderConnected ? availableList[0] : (rsReader + " \"" + availableList[0] + "\"");
				}
				else
				{
					rdrName = availableList[0] + " " + rsOr + " " + rsReader + " \"" + availableList[1] + "\"";
				}
				message = string.Format(rsForNewIDsRegistrationUseReader, rdrName);
				return true;
			}
			else
			{
				string msg = rsCannotCollectIDsBecause;
				// The microreader error is always present here, so the list is never empty. One
				// error is appended inline with a period. Two errors A and B give ":", a blank
				// line, then "\t- A," and "\t- B." on separate lines.
				if (errorsList.Count == 1)
				{
					msg += " " + errorsList[0] + ".";
				}
				else
				{
					msg += ":" + Environment.NewLine;
					for (int i = 0; i < errorsList.Count; i++)
						msg += Environment.NewLine + "\t- " + errorsList[i] + (i < errorsList.Count - 1 ? "," : ".");
				}
				msg += Environment.NewLine + Environment.NewLine + rsDoYouWantToContinueWithHIDStandardDevice;
				message = msg;
				return false;
			}
		}

		private void RefreshPanelUseSystemReaderForNewIDRegistration(object sender, EventArgs e)
		{
			// Marshals the call onto the UI thread and re-enters the same handler there.
			if (InvokeRequired) { Invoke(new EventHandler(RefreshPanelUseSystemReaderForNewIDRegistration), new object[] { sender, e }); return; }

			string msg;
			CanStartCollecting(out msg);
		}

        /// <summary>
        /// A missing key or an unparsable value leaves the current field or column property as it
        /// was.
        /// </summary>
        private void ApplySetting()
        {
            if (_setting != null)
            {
                if (_setting.ContainsKey("ImportLastFile"))
                    _importLastFile = _setting["ImportLastFile"];

                if (_setting.ContainsKey("ImportDelimiters"))
                    _importDelimiters = _setting["ImportDelimiters"];

                if (_setting.ContainsKey("ImportEncoding"))
                {
                    try
                    {
                        int intEncoding = 0;
                        if (Int32.TryParse(_setting["ImportEncoding"], out intEncoding))
                        {
                            // The setting holds a numeric code page. An unknown code page throws,
                            // the empty catch swallows it, and _importEncoding keeps its previous
                            // value.
                            Encoding enc = Encoding.GetEncoding(intEncoding);
                            _importEncoding = enc;
                        }
                    }
                    catch { }
                }

                if (_setting.ContainsKey("ImportHeaderOnFirstLine"))
                {
                    bool boolHeaderOnFirstLine;
                    if (Boolean.TryParse(_setting["ImportHeaderOnFirstLine"], out boolHeaderOnFirstLine))
                        _importHeaderOnFirstLine = boolHeaderOnFirstLine;
                }

                if (_setting.ContainsKey("ExportFootprintLastDirectory"))
                    _exportFootprintLastDirectory = _setting["ExportFootprintLastDirectory"];

                int intValue;
                bool boolValue;

                // Holds a rank for every column, where -1 means no saved position.
                Dictionary<DataGridViewColumn, int> displayIndecies = new Dictionary<DataGridViewColumn, int>();
                bool displayIndexSettingExists = false;
                string key;
                KeyValuePair<uint, Reader> intReaderKvPair;
                foreach (DataGridViewColumn col in dataGridViewUsers.Columns)
                {
                    displayIndecies.Add(col, -1);
                    
                    // Permission columns are keyed by their reader's Id and all other columns by
                    // DataPropertyName. Keys are formed as key + "_DisplayIndex", "_Width" or
                    // "_Visible".
                    if (col.Tag is KeyValuePair<uint, Reader>)
                    {
                        intReaderKvPair = (KeyValuePair<uint, Reader>)col.Tag;
                        key = intReaderKvPair.Value.Id.ToString();
                    }
                    else
                    {
                        key = col.DataPropertyName;
                    }

                    if (_setting.ContainsKey(key + "_DisplayIndex"))
                    {
                        if (Int32.TryParse(_setting[key + "_DisplayIndex"], out intValue))
                        {
                            displayIndexSettingExists = true;
                            // Saved positions are multiplied by 10 to leave gaps for inserting
                            // columns that have no saved position. For example, AccessAllowed
                            // saved at 3 becomes 30, and a missing PermissionExpiration gets 35.
                            displayIndecies[col] = intValue * 10;
                        }
                    }
                    if (_setting.ContainsKey(key + "_Width"))
                    {
                        // A saved width below the column's MinimumWidth is ignored.
                        if (Int32.TryParse(_setting[key + "_Width"], out intValue) && intValue >= col.MinimumWidth)
                            col.Width = intValue;
                    }
                    if (_setting.ContainsKey(key + "_Visible"))
                    {
                        if (Boolean.TryParse(_setting[key + "_Visible"], out boolValue))
                            col.Visible = boolValue;
                    }
                }

                // The order is rebuilt only if at least one saved display index parsed; otherwise
                // the designer order stays.
                if (displayIndexSettingExists)
                {
                    // If the anchor column also has no saved rank, it is still -1 here, so the
                    // result is 4. That places the column after rank 0 and before rank 10.
                    if (displayIndecies[ColumnPermissionExpiration] < 0)
                        displayIndecies[ColumnPermissionExpiration] = displayIndecies[ColumnAccessAllowed] + 5;

                    if (displayIndecies[ColumnPin] < 0)
                        displayIndecies[ColumnPin] = displayIndecies[ColumnCardID] + 5;

                    // Any columns still unranked are appended after the highest rank, each 10 past
                    // the previous one, in dictionary enumeration order.
                    int maxIndex = 0;
                    foreach (KeyValuePair<DataGridViewColumn, int> kvPair in displayIndecies)
                    {
                        if (maxIndex < kvPair.Value)
                            maxIndex = kvPair.Value;
                    }

                    try
                    {
                        for (int i = 0; i < displayIndecies.Count; i++)
                        {
                            if (displayIndecies.ElementAt(i).Value == -1)
                            {
                                maxIndex += 10;
                                displayIndecies[displayIndecies.ElementAt(i).Key] = maxIndex;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        HiTMessageBox.Exception(ex);
                    }

                    // The ranks are only used for ordering. Columns then get consecutive
                    // DisplayIndex values 0, 1, 2 … in ascending rank, so the multiplied numbers
                    // never reach the grid.
                    displayIndecies = displayIndecies.OrderBy(item => item.Value).ToDictionary(item => item.Key, item => item.Value);
                    for (int i = 0; i < displayIndecies.Count; i++)
                    {
                        DataGridViewColumn col = displayIndecies.ElementAt(i).Key;
                        col.DisplayIndex = i;
                    }
                }

                // Enum.IsDefined with a string matches names exactly, case included, so only
                // "Ascending" or "Descending" are applied.
                System.ComponentModel.ListSortDirection sortOrder = ListSortDirection.Ascending;
                if (_setting.ContainsKey("SortOrder"))
                {
                    if (Enum.IsDefined(typeof(ListSortDirection), _setting["SortOrder"]))
                        sortOrder = (ListSortDirection)Enum.Parse(typeof(ListSortDirection), _setting["SortOrder"]);
                }

                bool sorted = false;

                // A saved DataPropertyName takes precedence and is sorted by the grid itself. A
                // permission column is only tried when no DataPropertyName key exists.
                if (_setting.ContainsKey("SortedColumn_DataPropertyName"))
                {
                    foreach (DataGridViewColumn col in dataGridViewUsers.Columns)
                    {
                        if (col.DataPropertyName == _setting["SortedColumn_DataPropertyName"])
                        {
                            dataGridViewUsers.Sort(col, sortOrder);
                            sorted = true;
                            break;
                        }
                    }
                }
                else if (_setting.ContainsKey("SortedColumn_ModuleGuid"))
                {
                    Guid sortedModuleGuid = Guid.Empty;
                    if (Guid.TryParse(_setting["SortedColumn_ModuleGuid"], out sortedModuleGuid))
                    {
                        foreach (DataGridViewColumn col in dataGridViewUsers.Columns)
                        {
                            if (col.Tag is KeyValuePair<uint, Reader>)
                            {
                                intReaderKvPair = (KeyValuePair<uint, Reader>)col.Tag;
                                if (intReaderKvPair.Value.Id == sortedModuleGuid)
                                {
                                    // Permission columns are sorted through the bound list rather
                                    // than the grid. The static helper reader must be set before
                                    // the sort so the descriptor compares that reader's
                                    // permission. The direction is recorded so the next header
                                    // click toggles it.
                                    User.PermissionSortingHelperReader = sortedModuleGuid;
                                    _users.Sort(User.PermissionSortingHelperDescriptor, sortOrder);
                                    _lastPermissionSortDirection = sortOrder;
                                    dataGridViewUsers.Refresh();
                                    sorted = true;
                                    // The grid does not set glyphs for this list sort, so they are
                                    // set by hand: only the sorted column shows one.
                                    foreach (DataGridViewColumn col2 in dataGridViewUsers.Columns)
                                    {
                                        if (col == col2)
                                            col2.HeaderCell.SortGlyphDirection = (sortOrder == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending);
                                        else
                                            col2.HeaderCell.SortGlyphDirection = SortOrder.None;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }

                // When no saved sort matched a column, all glyphs are cleared so none suggests an
                // order that was not applied.
                if (!sorted)
                {
                    foreach (DataGridViewColumn col in dataGridViewUsers.Columns)
                    {
                        col.HeaderCell.SortGlyphDirection = SortOrder.None;
                    }
                }
            }
        }
		/// <summary>
		/// Highlights the hovered command panel and resets every other Panel child with TabStop
		/// set. The collecting panel returns to its own background colour instead of light blue.
		/// </summary>
		private void panelCommandMouseEnter(object sender, EventArgs e)
		{
			foreach (Control control in panelUsersCommands.Controls)
			{
				if (control is Panel && control.TabStop)
				{
					if (control == (Control)sender)
						control.BackColor = Colors.LightOrange;
					else if (control == panelCollectingIDs)
						control.BackColor = panelCollectingBackgroundColor;
					else
						control.BackColor = Colors.LightBlue;
				}
			}
		}

		/// <summary>
		/// Restores the normal colour of the panel the pointer left, keeping the collecting panel's
		/// special colour.
		/// </summary>
		private void panelCommandMouseLeave(object sender, EventArgs e)
		{
			if (sender is Control)
			{
				if (sender == panelCollectingIDs)
					((Control)sender).BackColor = panelCollectingBackgroundColor;
				else
					((Control)sender).BackColor = Colors.LightBlue;
			}
		}

		/// <summary>
		/// Controls nested two levels inside a command panel forward hover to that panel through
		/// Parent.Parent.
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
		/// Picture controls sit directly in the command panel, so a single Parent reaches it.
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
		/// Defers the description update to the tick of timerRefreshDescription instead of doing it
		/// at once.
		/// </summary>
		private void RefreshDescription()
		{
			timerRefreshDescription.Start();
		}

		private void dataGridViewUsers_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Only permission columns are formatted here; other columns keep their default
			// formatting.
			if (dataGridViewUsers.Columns[e.ColumnIndex].Tag is KeyValuePair<uint, Reader>)
			{
				User user = null;
				try
				{
					// If the row's bound item cannot be cast to User, the exception is shown and
					// the cell is left unformatted.
					user = (User)dataGridViewUsers.Rows[e.RowIndex].DataBoundItem;
				}
				catch (Exception ex)
				{
					HiTMessageBox.Exception(ex);
				}

				if (user != null)
				{
					Reader reader = ((KeyValuePair<uint, Reader>)dataGridViewUsers.Columns[e.ColumnIndex].Tag).Value;
					Permission permission = user.FindPermission(reader.Id);
					// Formatting has a side effect: a user with no permission for this reader gets
					// a new Permission added for it.
					if (permission == null)
					{
						permission = new Permission();
						permission.Id_Reader = reader.Id;
						user.Permissions.Add(permission);
					}
					e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					// 0x00 shows denied and 0xff shows granted. Any other value is matched against
					// User.Schedules by Number to show that schedule's ComboBoxString; if nothing
					// matches, e.Value is left unchanged.
					switch (permission.ScheduleIndex)
					{
						case 0x00:
							e.Value = DiaText.rsDenied;
							return;
						case 0xff:
							e.Value = DiaText.rsGranted;
							break;
						default:
							foreach (var schedule in User.Schedules)
							{
                                if (schedule.Number == permission.ScheduleIndex)
								{
									e.Value = schedule.ComboBoxString;
									return;
								}
							}
							break;
					}
				}
			}
		}

        private void CheckCardID(DataGridViewCellValidatingEventArgs e, string prevValue)
        {
            ulong id = 0;
            // An empty entry is accepted and stored as "0".
            if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                e.Cancel = false;
                return;
            }

            // HexNumber accepts hex digits with optional surrounding whitespace but no "0x"
            // prefix. So "1A2B" is accepted, while "0x1A" or "12G" fall through to the question.
            if (UInt64.TryParse(e.FormattedValue.ToString(),
                       System.Globalization.NumberStyles.HexNumber, null, out id))
            {
                e.Cancel = false;
                return;
            }

            // OK sets Cancel so the editor stays open for correction. Cancel accepts the edit but
            // writes back prevValue.
            if (HiTMessageBox.QuestionOKCancel(string.Format(
                rsValueIsNotValidCardID + Environment.NewLine +
                rsPressOKToEditValueOrCancelToUseOriginalValue,
                e.FormattedValue.ToString(), prevValue), MessageBoxDefaultButton.Button1)
                == DialogResult.OK)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = prevValue;
            }
        }

		private void dataGridViewUsers_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				DataGridViewColumn column = dataGridViewUsers.Columns[e.ColumnIndex];
                if (column == ColumnCardID)
                {
                    // The cell's FormattedValue still holds the committed value while validating,
                    // so it serves as the value to restore.
                    string prevValue = dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
                    CheckCardID(e, prevValue);
                }
                else if (column is DataGridViewPermissionColumn)
				{
					var tagPair = (KeyValuePair<uint, Reader>)((DataGridViewPermissionColumn)column).Tag;
					Guid id = tagPair.Value.Id;
					Permission permission = ((User)dataGridViewUsers.Rows[e.RowIndex].DataBoundItem).FindPermission(id);
					// A byte value is applied to every selected permission cell, then to this
					// user's permission for the column's reader.
					if (e.FormattedValue is byte)
					{
						SetScheduleIndexToSelectedPermissionCells((byte)e.FormattedValue);
						permission.ScheduleIndex = (byte)e.FormattedValue;
					}
				}
			}
			catch (Exception) { }
		}

		void UsersControl_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
			{
				// Assigning Lines to itself runs the property's setter again each time the control
				// becomes visible.
				this.Lines = Lines;
				RefreshDescription();
			}
			else
			{
				CloseFindPanel();
			}
		}

		void UserAddClick(object sender, EventArgs e)
		{
			// New rows are edited in the column of the first selected cell. With no selection or
			// an empty grid, ColumnLastName is used instead.
			int displayIndex = -1;
			if (dataGridViewUsers.SelectedCells.Count > 0)
				displayIndex = dataGridViewUsers.SelectedCells[0].ColumnIndex;
			if (dataGridViewUsers.Rows.Count == 0 || displayIndex < 0)
			{
				foreach (DataGridViewColumn col in dataGridViewUsers.Columns)
				{
					if (col == ColumnLastName)
						displayIndex = col.Index;
				}
			}

			User user = new User();
			// The new user gets one permission per reader on every line. It is granted (0xff) or
			// denied (0x00) according to the application's DefaultPermissionGranted.
			foreach (Line line in _lines)
			{
				foreach (Reader reader in line.Readers)
				{
					var permission = new Permission();
					permission.Id_Reader = reader.Id;
					if (_applicationControls.Application.DefaultPermissionGranted)
						permission.ScheduleIndex = 0xff;
					else
						permission.ScheduleIndex = 0x00;
					user.Permissions.Add(permission);
				}
			}
			_users.Add(user);

			// Finds the row bound to the new user, makes the chosen cell current and opens it for
			// editing.
			foreach (DataGridViewRow row in dataGridViewUsers.Rows)
			{
				if (row.DataBoundItem == user)
				{
					dataGridViewUsers.ClearSelection();
					if(displayIndex < -1)
						break;
					row.Cells[displayIndex].Selected = true;
					dataGridViewUsers.CurrentCell = row.Cells[displayIndex];
					dataGridViewUsers.BeginEdit(true);
					break;
				}
			}
		}
        
		void UserDeleteClick(object sender, EventArgs e)
		{
			var users = new List<User>();
			var list = new List<string>();

			try
			{
				Cursor.Current = Cursors.WaitCursor;
				int selectedRow = -1;
				// Several selected cells can share a row. selectedRow skips consecutive cells of
				// the same row, and the Contains check catches any others, so each user is
				// collected once.
				foreach (DataGridViewCell cell in dataGridViewUsers.SelectedCells)
				{
					if (selectedRow != cell.OwningRow.Index)
					{
						if (!users.Contains((User)cell.OwningRow.DataBoundItem))
						{
							users.Add((User)cell.OwningRow.DataBoundItem);
							selectedRow = cell.OwningRow.Index;
						}
					}
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}

			if (users.Count > 0)
			{
				// Fewer than 10 users are listed individually in the confirmation. For 10 or more,
				// only a count line is shown.
				if (users.Count < 10)
				{
					foreach (var user in users)
						list.Add(user.ToString());
					if (HiTMessageBox.DeleteQuestion(list) == DialogResult.Yes)
					{
						try
						{
							Cursor.Current = Cursors.WaitCursor;
							// With these handlers detached, repaints during removal cannot run
							// CellFormatting, which would add a Permission back to a user whose
							// list was just cleared. They are reattached in finally even if
							// removal fails.
							dataGridViewUsers.CellFormatting -= dataGridViewUsers_CellFormatting;
							dataGridViewUsers.CellValidating -= dataGridViewUsers_CellValidating;
							foreach (var user in users)
							{
								_users.Remove(user);
								user.Permissions.Clear();
								// Removed users are kept in DeletedUsers rather than simply
								// dropped.
								_applicationControls.Application.DeletedUsers.Add(user);
							}
						}
						catch (Exception ex)
						{
							HiTMessageBox.Exception(ex);
						}
						finally
						{
							Cursor.Current = Cursors.Default;
							dataGridViewUsers.CellValidating += dataGridViewUsers_CellValidating;
							dataGridViewUsers.CellFormatting += dataGridViewUsers_CellFormatting;
						}
					}
				}
				else
				{
					list.Add(string.Format(rsSelectedUsers, users.Count));
					list.Add(string.Empty);
					if (HiTMessageBox.DeleteQuestion(list) == DialogResult.Yes)
					{
						try
						{
							Cursor.Current = Cursors.WaitCursor;
							dataGridViewUsers.CellFormatting -= dataGridViewUsers_CellFormatting;
							dataGridViewUsers.CellValidating -= dataGridViewUsers_CellValidating;
							foreach (var user in users)
							{
								_users.Remove(user);
								user.Permissions.Clear();
								_applicationControls.Application.DeletedUsers.Add(user);
							}
						}
						catch (Exception ex)
						{
							Cursor.Current = Cursors.Default;
							HiTMessageBox.Exception(ex);
						}
						finally
						{
							Cursor.Current = Cursors.Default;
							dataGridViewUsers.CellValidating += dataGridViewUsers_CellValidating;
							dataGridViewUsers.CellFormatting += dataGridViewUsers_CellFormatting;
						}
					}
				}												 
			}																					  
		}
		
        /// <summary>
        /// When a checkbox edit is pending, copies the new value to every selected cell in the same
        /// column, giving multi-row toggling. It then repaints every row that had a selected cell.
        /// </summary>
        void _CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

			User u = (User)(dataGridViewUsers.Rows[e.RowIndex].DataBoundItem);

			if (dataGridViewUsers.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                var checkBoxCell = (DataGridViewCheckBoxCell)dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (checkBoxCell.EditingCellValueChanged)
                {
                    var actuallyProcessedRows = new List<int>();

                    // The clicked cell is selected first so it is included in the copy loop.
                    if (!checkBoxCell.Selected)
                        checkBoxCell.Selected = true;

                    // EditingCellFormattedValue holds the new checkbox state before it is
                    // committed.
                    bool value = (bool)checkBoxCell.EditingCellFormattedValue;

                    foreach (DataGridViewCell cell in dataGridViewUsers.SelectedCells)
                    {
                        if (!actuallyProcessedRows.Contains(cell.RowIndex))
                            actuallyProcessedRows.Add(cell.RowIndex);
                        if (cell.OwningColumn == checkBoxCell.OwningColumn)
                            cell.Value = value;
                    }

                    foreach (var rowIndex in actuallyProcessedRows)
                    {
                        dataGridViewUsers.InvalidateRow(rowIndex);
                    }
                }
			}
        }

        /// <summary>
        /// All four click events share one handler, so fast or double clicks on a checkbox also
        /// spread the value to the other selected cells.
        /// </summary>
        private void dataGridViewUsers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            _CellClick(sender, e);
        }

        private void dataGridViewUsers_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            _CellClick(sender, e);
        }

        private void dataGridViewUsers_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            _CellClick(sender, e);
        }

        private void dataGridViewUsers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            _CellClick(sender, e);
        }

        private void dataGridViewUsers_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
			// Only left clicks on the header row are handled. Selection and the current cell are
			// cleared first so no edit or selection spans the reordered rows.
			if (e.RowIndex < 0 && e.Button == MouseButtons.Left)
			{
				Cursor.Current = Cursors.WaitCursor;

				foreach (var cell in dataGridViewUsers.SelectedCells)
				{
					((DataGridViewCell)cell).Selected = false;
				}
				dataGridViewUsers.CurrentCell = null;

				if (dataGridViewUsers.Columns[e.ColumnIndex].Tag is KeyValuePair<uint, Reader>)
				{
					System.ComponentModel.ListSortDirection sortDirection = ListSortDirection.Ascending;
					// Clicking the same permission column as the last permission sort toggles its
					// direction. A different permission column becomes the helper reader and
					// starts ascending.
					if (User.PermissionSortingHelperReader.CompareTo(((KeyValuePair<uint, Reader>)dataGridViewUsers.Columns[e.ColumnIndex].Tag).Value.Id) == 0)
					{
						if (_lastPermissionSortDirection == ListSortDirection.Ascending)
							sortDirection = ListSortDirection.Descending;
						else
							sortDirection = ListSortDirection.Ascending;
					}
					else
						User.PermissionSortingHelperReader = ((KeyValuePair<uint, Reader>)dataGridViewUsers.Columns[e.ColumnIndex].Tag).Value.Id;
					foreach (DataGridViewColumn col in dataGridViewUsers.Columns)
					{
						if (col.Index == e.ColumnIndex)
						{
							if (sortDirection == ListSortDirection.Ascending)
								col.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
							else
								col.HeaderCell.SortGlyphDirection = SortOrder.Descending;
						}
						else
							col.HeaderCell.SortGlyphDirection = SortOrder.None;
					}
					_lastPermissionSortDirection = sortDirection;
					// Sorts the bound list by the helper reader's permission, then repaints
					// because the grid did not sort it itself.
					_users.Sort(User.PermissionSortingHelperDescriptor, sortDirection);
					dataGridViewUsers.Refresh();
				}
				else
				{
					// For other columns, only the glyphs on permission columns are cleared here.
					foreach (DataGridViewColumn col in dataGridViewUsers.Columns)
					{
						if(col.Tag is KeyValuePair<uint, Reader>)
							col.HeaderCell.SortGlyphDirection = SortOrder.None;
					}
				}
			}
        }

        private void dataGridViewUsers_Sorted(object sender, EventArgs e)
        {
            // Clears _isSorting and restores the cursor that the header click set to a wait
            // cursor.
            _isSorting = false;
			Cursor.Current = Cursors.Default;
        }

        private void dataGridViewUsers_MouseDown(object sender, MouseEventArgs e)
        {
        }
    }
}
