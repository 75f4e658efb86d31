/*
 * Shows users in a grid with one column per reader, styles each cell from the user's allowed flag,
 * permission expiration and per-reader schedule, and drives the grid's context and tools menus.
 * Reader columns carry a KeyValuePair<UInt32, Reader> in their Tag, which painting, menu building
 * and permission lookup all read to find the reader behind a column. A timer tick recounts the
 * bound users and keeps one warning control per duplicated card ID in the warnings panel. Keyboard
 * shortcuts add and delete users, paste text into one column, and set schedules on the selected
 * permission cells. Permissions move between users through the clipboard as XML, and are filtered
 * against the current readers and schedules on paste.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;

using HiT;
using RenvaRex.Controls;
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using RALLARIO.Winform.Utils;
using RALLARIO.Winform.Dialogs;
using TF.XmlLoadSave;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
	public partial class UsersControl : UserControl, IHiTControl, ITranslatable
	{
		/// <summary>
		/// Picks a style for each data cell as it paints. When the style differs from the current
		/// one, it assigns it and invalidates the row. Comparing first matters because the
		/// invalidation paints the row again, and without the check every paint would trigger
		/// another one.
		/// </summary>
		private void dataGridViewUsers_CellPainting (object sender, DataGridViewCellPaintingEventArgs e)
		{
			try
			{
				if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
				{
					User     u = (User)dataGridViewUsers.Rows[e.RowIndex].DataBoundItem;
					Reader   r = null;
					DateTime d = DateTime.Now.Date;
					// Both sides are truncated to dates, so an expiration on today's date already
					// counts as expired, whatever the time of day.
					Boolean  x = u.UsePermissionExpiration && u.PermissionExpiration.Date <= d;

					if (dataGridViewUsers.Columns[e.ColumnIndex] == ColumnAccessAllowed)
					{
						DataGridViewCellStyle before = dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Style;
						// The check box looks enabled only when the user is allowed and not
						// expired.
						DataGridViewCellStyle after  = u.Allowed && !x ? _csCheckBoxDefault : _csCheckBoxDisabled;

						if (after != before)
						{
							dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = after;
							dataGridViewUsers.InvalidateRow(e.RowIndex);
						}
					}

					else if (dataGridViewUsers.Columns[e.ColumnIndex] == ColumnCardID)
					{
						DataGridViewCellStyle before = dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Style;
						// Four styles cross active or disabled with whether the card ID is empty
						// (Uid 0), so a user without a card stands out in both states.
						DataGridViewCellStyle after  = u.Allowed && !x ? u.Uid == 0 ? _csTextBoxEmptyIDDefault  : _csTextBoxDefault 
						                                               : u.Uid == 0 ? _csTextBoxEmptyIDDisabled : _csTextBoxDisabled;

						if (after != before)
						{
							dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = after;
							dataGridViewUsers.InvalidateRow(e.RowIndex);
						}
					}

					else if (dataGridViewUsers.Columns[e.ColumnIndex].Tag is KeyValuePair<UInt32, Reader>)
					{
						r = ((KeyValuePair<UInt32, Reader>)dataGridViewUsers.Columns[e.ColumnIndex].Tag).Value;
						Permission p = ((User)dataGridViewUsers.Rows[e.RowIndex].DataBoundItem).FindPermission(r.Id);

						// A user with no permission record for this reader keeps whatever style
						// the cell already has.
						if (p != null)
						{
							DataGridViewCellStyle before = dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Style;
							DataGridViewCellStyle after;

							// Schedule index 0 gets the denied style, 255 gets the allowed style,
							// and every other value gets the schedule style.
							switch (p.ScheduleIndex)
							{
								case 0  : after = u.Allowed && !x ? _csPermissionDeniedDefault  : _csPermissionDeniedDisabled  ; break;
								case 255: after = u.Allowed && !x ? _csPermissionAllowedDefault : _csPermissionAllowedDisabled; break;
								default : after = u.Allowed && !x ? _csPermissionScheduleDefault: _csPermissionScheduleDisabled; break;
							}

							if (after != before)
							{
								dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = after;
								dataGridViewUsers.InvalidateRow(e.RowIndex);
							}
						}
					}

					else
					{
						// Any other column uses the plain text style, greyed out when the user is
						// disabled or expired.
						DataGridViewCellStyle before = dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Style;
						DataGridViewCellStyle after  = u.Allowed && !x ? _csTextBoxDefault: _csTextBoxDisabled;

						if (after != before)
						{
							dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = after;
							dataGridViewUsers.InvalidateRow(e.RowIndex);
						}
					}
				}
			}
			catch (Exception ex) { }
		}

		private void dataGridViewUsers_CellEndEdit (object sender, DataGridViewCellEventArgs e)
		{
			RefreshDescription();

			// Closes the expiration drop-down once editing of the cell ends, so it doesn't stay
			// open after leaving the cell.
			PermissionExpirationControl.HideDropDownControl();
		}

		private void contextMenuStripUsersAndPermissions_Opening (object sender, CancelEventArgs e)
		{
			// The menu is suppressed while a cell editor is active.
			if (dataGridViewUsers.IsCurrentCellInEditMode)
			{
				e.Cancel = true;
				return;
			}

			Point              p    = dataGridViewUsers.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
			// Uses the cursor's X but a Y halfway down the column header, so the column is found
			// from the header whatever row was clicked. For example, right-clicking row 40 under a
			// reader column still resolves to that reader.
			DataGridView.HitTestInfo info = dataGridViewUsers.HitTest(p.X, dataGridViewUsers.ColumnHeadersHeight / 2);

			if (info.ColumnIndex > -1)
			{
				if (dataGridViewUsers.Columns[info.ColumnIndex].Tag is KeyValuePair<UInt32, Reader>)
				{
                    var reader = ((KeyValuePair<UInt32, Reader>)dataGridViewUsers.Columns[info.ColumnIndex].Tag).Value;

                    openDoorToolStripMenuItem.Text    = String.Format(rsOpenDoor, reader.Name);
					openDoorToolStripMenuItem.Tag     = reader;
					openDoorToolStripMenuItem.Enabled = _online;
                    activate2ndOutputFunctionToolStripMenuItem.Text    = String.Format(rsActivateSecondOutputFunction, reader.Name);
                    activate2ndOutputFunctionToolStripMenuItem.Tag     = reader;
                    // The second output item also needs the reader enabled, licensed, able to
                    // configure output 2, and set to a function other than None.
                    activate2ndOutputFunctionToolStripMenuItem.Enabled = _online && reader.Enabled && reader.LicenseSystemReader && reader.SupportsOutput2FunctionConfiguration && reader.Output2Function != JalvoNix.ELDARA.DeviceSetting.Output2Functions.None;
                }
				else
				{
					// Outside a reader column both items show "-", are disabled and have their Tag
					// cleared, so their click handlers find no reader.
					openDoorToolStripMenuItem.Text    = String.Format(rsOpenDoor, "-");
					openDoorToolStripMenuItem.Tag     = null;
					openDoorToolStripMenuItem.Enabled = false;
                    activate2ndOutputFunctionToolStripMenuItem.Text    = String.Format(rsActivateSecondOutputFunction, "-");
                    activate2ndOutputFunctionToolStripMenuItem.Tag     = null;
                    activate2ndOutputFunctionToolStripMenuItem.Enabled = false;
                }
			}
			else
			{
				openDoorToolStripMenuItem.Text    = String.Format(rsOpenDoor, "-");
				openDoorToolStripMenuItem.Tag     = null;
				openDoorToolStripMenuItem.Enabled = false;
                activate2ndOutputFunctionToolStripMenuItem.Text    = String.Format(rsActivateSecondOutputFunction, "-");
                activate2ndOutputFunctionToolStripMenuItem.Tag     = null;
                activate2ndOutputFunctionToolStripMenuItem.Enabled = false;
            }

            List<User> users = GetSelectedUsers();
			List<DataGridViewPermissionCell> selectedPermissions = GetSelectedPermissionCells();

			// Granted, denied and schedule need at least one permission cell selected. The plate
			// and phone items need exactly one selected user.
			grantedToolStripMenuItem.Enabled = selectedPermissions.Count > 0;
			deniedToolStripMenuItem .Enabled = grantedToolStripMenuItem.Enabled;
			selectScheduleToolStripMenuItem.Enabled = grantedToolStripMenuItem.Enabled;

			enterPlateNumberToolStripMenuItem.Enabled = users.Count == 1;
			enterPlateNumberToolStripMenuItem1.Enabled = enterPlateNumberToolStripMenuItem.Enabled;

			enterMobilePhoneNumberToolStripMenuItem.Enabled = users.Count == 1;
			enterMobilePhoneNumberToolStripMenuItem1.Enabled = enterMobilePhoneNumberToolStripMenuItem.Enabled;
		}

		/// <summary>
		/// Returns the selected permission cells in SelectedCells order, or an empty list when none
		/// are selected.
		/// </summary>
		private List<DataGridViewPermissionCell> GetSelectedPermissionCells ()
		{
			List<DataGridViewPermissionCell> permissionCells = new List<DataGridViewPermissionCell>();

			foreach (DataGridViewCell cell in dataGridViewUsers.SelectedCells)
			{
				if (cell is DataGridViewPermissionCell)
				{
					permissionCells.Add((DataGridViewPermissionCell)cell);
				}
			}

			return permissionCells;
		}

		private void ResizePanelWarnings ()
		{
			// The width limit is the panel's client width minus its horizontal padding and the
			// icon column. For example, 600 minus 8 and 8 minus 40 gives 544. The height is
			// unbounded so the text wraps instead of being clipped.
			labelWarnings.MaximumSize = new Size(panelWarnings.ClientSize.Width - panelWarnings.Padding.Left - panelWarnings.Padding.Right - panelWarningPictureContainer.Width, Int32.MaxValue);

			foreach (Control control in panelWarnings.Controls)
			{
				if (control is DuplicateUIDControl)
				{
					control.MaximumSize = labelWarnings.MaximumSize;
				}
			}
		}

		private void panelWarnings_SizeChanged (Object sender, EventArgs e)
		{
			ResizePanelWarnings();
		}

		private void timerRefreshDescription_Tick (Object sender, EventArgs e)
		{
			// Stopping first makes each start of the timer lead to exactly one recount.
			timerRefreshDescription.Stop();

			Int32                        usersCount        =   0;
			Int32                        disabledUsersCount=   0;
			Int32                        cardsWithoutIDs   =   0;
			// Despite its name, the dictionary holds every nonzero Uid, including those used by
			// one user. The uids list gets only the Uids seen a second time.
			Dictionary<UInt64, List<User>> duplicatedCardIDs = new Dictionary<UInt64, List<User>>();
			List<UInt64>                   uids              = new List<UInt64>();
			Boolean                      visible;

			// With any other data source the counts stay zero, uids stays empty, and every
			// existing duplicate warning is removed below.
			if (dataGridViewUsers.DataSource is SortableBindingList<User>)
			{
				Collection<User> users = (SortableBindingList<User>)dataGridViewUsers.DataSource;

				usersCount = users.Count;

				foreach (User user in users)
				{
					if (!user.Allowed)
					{
						disabledUsersCount++;
					}

					// Uid 0 means no card ID. It is counted here and kept out of the duplicate
					// check.
					if (user.Uid == 0)
					{
						cardsWithoutIDs++;
					}

					if (user.Uid != 0)
					{
						if (duplicatedCardIDs.ContainsKey(user.Uid))
						{
							duplicatedCardIDs[user.Uid].Add(user);

							// A third user with the same Uid appends to the dictionary entry but
							// doesn't add the Uid to uids again.
							if (!uids.Contains(user.Uid))
							{
								uids.Add(user.Uid);
							}
						}
						else
						{
							List<User> list = new List<User>();
							list.Add(user);
							duplicatedCardIDs.Add(user.Uid, list);
						}
					}
				}
			}

			labelUsersAndPermissions.Text = String.Format(rsUsersAndDescriptionsStatus, usersCount, disabledUsersCount, cardsWithoutIDs);
			// Visibility is decided before uids is reduced by the loop below.
			visible                       = uids.Count > 0;

			// Reconciles the existing warnings. Controls whose Uid is no longer duplicated are
			// unsubscribed and removed. Those still duplicated get the new user list, and their
			// Uid is dropped from uids, so only new duplicates remain afterwards.
			for (Int32 i = 0; i < panelWarnings.Controls.Count; i++)
			{
				if (panelWarnings.Controls[i] is DuplicateUIDControl)
				{
					UInt64 uid = ((DuplicateUIDControl)panelWarnings.Controls[i]).UID;

					if (!uids.Contains(uid))
					{
						((DuplicateUIDControl)panelWarnings.Controls[i]).UserClicked -= duplicateUIDControl_UserClicked;
						panelWarnings.Controls.RemoveAt(i);
						// Stepping back after RemoveAt keeps the control that shifted into this
						// index from being skipped.
						i--;
					}
					else
					{
						((DuplicateUIDControl)panelWarnings.Controls[i]).Users = duplicatedCardIDs[uid];
						uids.Remove(uid);
					}
				}
			}

			labelWarnings.Text = rsUsersListContainsDuplicateCardIDs;

			// Creates warning controls only for duplicates without one, using the same width limit
			// as ResizePanelWarnings.
			foreach (UInt64 uid in uids)
			{
				DuplicateUIDControl duplicateUIDControl = new DuplicateUIDControl();

				duplicateUIDControl.MaximumSize = new Size(panelWarnings.ClientSize.Width - panelWarnings.Padding.Left - panelWarnings.Padding.Right - panelWarningPictureContainer.Width, Int32.MaxValue);
				duplicateUIDControl.UserClicked += duplicateUIDControl_UserClicked;
				duplicateUIDControl.Dock         = DockStyle.Top;
				duplicateUIDControl.UID          = uid;
				duplicateUIDControl.Users        = duplicatedCardIDs[uid];

				panelWarnings.Controls.Add(duplicateUIDControl);
				panelWarnings.Controls.SetChildIndex(duplicateUIDControl, 0);
			}

			panelWarnings.Visible = visible;
		}

		/// <summary>
		/// Finds the row bound to the clicked user by reference, then that row's card ID cell. It
		/// clears every other selected cell, makes the card ID cell current and focuses the grid.
		/// If the user is no longer in the grid, nothing happens.
		/// </summary>
		private void duplicateUIDControl_UserClicked (Object sender, User user)
		{
			DataGridViewRow row = null;

			foreach (DataGridViewRow searchRow in dataGridViewUsers.Rows)
			{
				if ((User)searchRow.DataBoundItem == user)
				{
					row = searchRow;
					break;
				}
			}

			if (row != null)
			{
				DataGridViewCell cell = null;

				foreach (DataGridViewCell searchCell in row.Cells)
				{
					if (searchCell.OwningColumn == ColumnCardID)
					{
						cell = searchCell;
						break;
					}
				}

				if (cell != null)
				{
					foreach (DataGridViewCell unselectCell in dataGridViewUsers.SelectedCells)
					{
						if (unselectCell != cell)
						{
							unselectCell.Selected = false;
						}
					}

					dataGridViewUsers.CurrentCell = cell;
					dataGridViewUsers.Select();
				}
			}
		}

		private void ToolsClick(Object sender, EventArgs e)
		{
			try
			{
				// Opens the tools menu just below the clicked control, whose height gives the Y
				// offset.
				contextMenuStripTools.Show((Control)sender, 0, ((Control)sender).Height);
			}
			catch (Exception ex)
			{
				HiTMessageBox.Exception(ex);
			}
		}

		private void dataGridViewUsers_KeyDown (Object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Insert && e.Modifiers == Keys.None)
			{
				e.Handled = true;
				UserAddClick(this, EventArgs.Empty);
			}

			else if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.None)
			{
				e.Handled = true;
				UserDeleteClick(this, EventArgs.Empty);
			}

			else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
			{
				e.Handled = true;

				try
				{
					// Text is pasted only when the clipboard doesn't hold pasteable permissions.
					// In that case Ctrl+V is still marked handled, but nothing is done here.
					if (Clipboard.ContainsText() && !CanPastePermissions())
					{
						String              text  = Clipboard.GetText();
						List<User>   users = new List<User>();
						String              name  = String.Empty;
						PropertyInfo        info  = null;

						// The first selected cell's column picks the target property, which must
						// be a public String property of User marked with
						// XmlSerializableAttribute. A cell from any other column ends the paste
						// before anything is written.
						foreach (DataGridViewCell cell in dataGridViewUsers.SelectedCells)
						{
							if (name == String.Empty)
							{
								name = cell.OwningColumn.DataPropertyName;

								foreach (PropertyInfo pinfo in typeof(User).GetProperties())
								{
									if (pinfo.Name == name)
									{
										if (pinfo.PropertyType == typeof(String))
										{
											foreach (Object obj in pinfo.GetCustomAttributes(true))
											{
												if (obj is XmlSerializableAttribute)
												{
													info = pinfo;
													break;
												}
											}

											if (info != null)
											{
												break;
											}
										}

										// Reached when the property with the column's name is not
										// a String or lacks the attribute.
										return;
									}
								}

								// No User property matches the column's DataPropertyName.
								if (info == null)
								{
									return;
								}
							}
							else if (name != cell.OwningColumn.DataPropertyName)
							{
								return;
							}

							// Several selected cells in one row update that user only once.
							if (!users.Contains((User)cell.OwningRow.DataBoundItem))
							{
								users.Add((User)cell.OwningRow.DataBoundItem);
							}
						}

						foreach (User user in users)
						{
							// Every collected user gets the same clipboard text, written only
							// after all the selected cells have passed the checks.
							info.SetValue(user, text, null);
						}

						dataGridViewUsers.Refresh();
					}
				}
				catch (Exception ex)
				{
					HiTMessageBox.Exception(ex);
				}
			}
			else if (e.Modifiers == Keys.Control)
			{
				// Ctrl+1 to Ctrl+9 pick the Nth schedule in sorted order, not the schedule with
				// that number. Ctrl+0 or Ctrl+O sets 0, and Ctrl+~ or the numpad decimal key sets
				// 255. For example, with schedules 3 and 7, Ctrl+2 applies 7.
				Int32 scheduleIndex = -1;

				switch (e.KeyCode)
				{
					case Keys.NumPad1:
					case Keys.D1 : scheduleIndex = 0; break;
					case Keys.NumPad2:
					case Keys.D2 : scheduleIndex = 1; break;
					case Keys.NumPad3:
					case Keys.D3 : scheduleIndex = 2; break;
					case Keys.NumPad4:
					case Keys.D4 : scheduleIndex = 3; break;
					case Keys.NumPad5:
					case Keys.D5 : scheduleIndex = 4; break;
					case Keys.NumPad6:
					case Keys.D6 : scheduleIndex = 5; break;
					case Keys.NumPad7:
					case Keys.D7 : scheduleIndex = 6; break;
					case Keys.NumPad8:
					case Keys.D8 : scheduleIndex = 7; break;
					case Keys.NumPad9:
					case Keys.D9 : scheduleIndex = 8; break;
					case Keys.NumPad0:
					case Keys.D0 :
					case Keys.O  :
						e.Handled = true;
						SetScheduleIndexToSelectedPermissionCells(0);
						break;
					case Keys.Oemtilde:
					case Keys.Decimal:
						e.Handled = true;
						SetScheduleIndexToSelectedPermissionCells(255);
						break;
				}

				if (scheduleIndex >= 0)
				{
					e.Handled = true;

					List<Schedule> schedules = GetSortedSchedules();

					// A digit past the number of schedules is consumed without changing anything.
					// For example, Ctrl+3 with two schedules does nothing.
					if (scheduleIndex < schedules.Count)
					{
						SetScheduleIndexToSelectedPermissionCells(schedules[scheduleIndex].Number);
					}
				}
			}
		}

		/// <summary>
		/// Returns the current cell user's permission for the reader in the column Tag. It returns
		/// null when the current cell is not a permission cell or the user has no permission for
		/// that reader.
		/// </summary>
		private Permission GetCurrentPermission ()
		{
			if (dataGridViewUsers.CurrentCell is DataGridViewPermissionCell)
			{
				return ((User)dataGridViewUsers.CurrentCell.OwningRow.DataBoundItem).FindPermission(((KeyValuePair<UInt32, Reader>)dataGridViewUsers.CurrentCell.OwningColumn.Tag).Value.Id);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Returns null when the current cell is not a permission cell or there are no schedules.
		/// </summary>
		private Schedule GetNextSchedule ()
		{
			Schedule       nextSchedule = null;
			List<Schedule> schedules    = GetSortedSchedules();

			// Cycling moves to the first schedule whose number is at least the current index + 1
			// and wraps around to the first one. For example, with schedules 2 and 5, an index of
			// 5 goes back to 2. A current cell without a permission for its reader counts as denied (0).
			if (dataGridViewUsers.CurrentCell is DataGridViewPermissionCell &&  schedules.Count > 0)
			{
				Permission currentPermission = GetCurrentPermission();
				Int32 nextScheduleIndex = (currentPermission != null ? currentPermission.ScheduleIndex : 0) + 1;

				foreach (Schedule schedule in schedules)
				{
					if (schedule.Number >= nextScheduleIndex)
					{
						nextSchedule = schedule;
						break;
					}
				}

				if (nextSchedule == null)
				{
					nextSchedule = schedules[0];
				}
			}

			return nextSchedule;
		}

		private void columnsToolStripMenuItem_Click (Object sender, EventArgs e)
		{
			DataGridViewColumnsDlg.ShowDialog(rsUsersListColumns, dataGridViewUsers);
		}

		private void openDoorToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			// Raises OpenDoorRequested with the reader as sender and null arguments. A reader
			// marked as not in use only shows a message.
			if (openDoorToolStripMenuItem.Tag is Reader)
			{
				Reader reader = (Reader)((ToolStripMenuItem)sender).Tag;

				if (reader.Enabled)
				{
					if (OpenDoorRequested != null)
					{
						OpenDoorRequested(reader, null);
					}
				}
				else
				{
                    HiTMessageBox.Information(String.Format(rsCannotOpenDoorReaderIsMarkedAsDoNotUseNow, reader.Name));
                }
			}
		}

        private void activate2ndOutputFunctionToolStripMenuItem_Click (Object sender, EventArgs e)
        {
            // Works like the open door handler but raises ActivateSecondOutputFunctionRequested.
            if (activate2ndOutputFunctionToolStripMenuItem.Tag is Reader)
            {
                Reader reader = (Reader)((ToolStripMenuItem)sender).Tag;

                if (reader.Enabled)
                {
                    if (ActivateSecondOutputFunctionRequested != null)
                    {
                        ActivateSecondOutputFunctionRequested(reader, null);
                    }
                }
                else
                {
                    HiTMessageBox.Information(String.Format(rsCannotActivateSecondOutputFunctionReaderIsMarkedAsDoNotUseNow, reader.Name));
                }
            }
        }

        private void contextMenuStripTools_Opening (Object sender, CancelEventArgs e)
		{
			// Copy needs every selected cell in one row, and paste needs permissions XML on the
			// clipboard plus a selected user. Footprint export needs exactly one selected user.
			copyPermissionsToolStripMenuItem     .Enabled = CopyPermissionsRowIndex() >= 0;
			pastePermissionsToolStripMenuItem    .Enabled = CanPastePermissions     ();
			exportFootprintToolStripMenuItem     .Enabled = GetSelectedUsers().Count == 1;
		}

		private void CollectingIDs_Click(Object sender, EventArgs e)
		{
			// Clicking again while collecting stops it. Otherwise collecting starts at once when
			// allowed, or after a Yes to the returned question, which also clears and focuses the
			// HID input box.
			if (IsCollecting)
			{
				IsCollecting = false;
			}
			else
			{
				String question;

				if (!CanStartCollecting(out question))
				{
					if (HiTMessageBox.Question(question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						textBoxHIDDeviceInput.Select();
						textBoxHIDDeviceInput.Text = String.Empty;
						IsCollecting               = true;
					}
				}
				else
				{
					IsCollecting = true;
				}
			}
		}

		private void dataGridViewUsers_RowPostPaint (Object sender, DataGridViewRowPostPaintEventArgs e)
		{
			// Draws the 1-based row number in the row header; row index 0 shows 1. The text area
			// is 4 pixels narrower than the header.
			Rectangle  bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dataGridViewUsers.RowHeadersWidth - 4, e.RowBounds.Height);

			e.Graphics.DrawString((e.RowIndex + 1).ToString(), this.Font, SystemBrushes.ControlText, bounds, _rowHeaderCellFormat);
		}

		private void dataGridViewUsers_CellMouseEnter (Object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 && e.ColumnIndex > -1 && _users != null)
			{
				// Hovering a column header sets the comparer mode before any click there, so
				// sorting by card ID compares as strings and every other column does not.
				_users.Comparer.CompareAsStrings = dataGridViewUsers.Columns[e.ColumnIndex] == ColumnCardID;
			}

			// The hand cursor shows only over data cells of permission columns.
			if (e.RowIndex > -1 && e.ColumnIndex > -1 && dataGridViewUsers.Columns[e.ColumnIndex] is DataGridViewPermissionColumn)
			{
				dataGridViewUsers.Cursor = Cursors.Hand;
			}
			else
			{
				dataGridViewUsers.Cursor = Cursors.Default;
			}
		}

		private void dataGridViewUsers_CellMouseLeave (Object sender, DataGridViewCellEventArgs e)
		{
			dataGridViewUsers.Cursor = Cursors.Default;
		}

		private void CopyPermissions ()
		{
			try
			{
				Int32 index = CopyPermissionsRowIndex();

				if (index >= 0)
				{
					// Copies the single selected user's permissions, then wraps them in a
					// DocumentElement root so that PastePermissions and CanPastePermissions can
					// find the Permissions element among the root's children.
					Permissions copy = new Permissions(((User)dataGridViewUsers.Rows[index].DataBoundItem).Permissions);
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.AppendChild(xmlDocument.CreateElement("DocumentElement"));

					xmlDocument.DocumentElement.AppendChild(copy.SaveToXml(xmlDocument));

					Clipboard.SetText(xmlDocument.InnerXml, TextDataFormat.UnicodeText);
				}
				else
				{
					// Reached when no cell is selected or the selection spans more than one row.
					HiTMessageBox.Information(rsToCopyPermissionsSelectSingleUser);
				}
			}
			catch (Exception ex)
			{
				HiTMessageBox.Exception(ex);
			}
		}

		private void PastePermissions ()
		{
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				// With the resolver set to null, the XML loaded from the clipboard does not
				// resolve external resources.
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(Clipboard.GetText());

				foreach (XmlNode node in xmlDocument.DocumentElement)
				{
					if (node.Name == typeof(Permissions).Name)
					{
						Permissions copy            = new Permissions();
						List<Guid>  readerGuids     = _applicationControls.Application.GetReaders().Select(item => item.Key).ToList();
						List<Byte>   scheduleNumbers = GetSortedSchedules().Select(item => item.Number).ToList();

						copy.LoadFromXml(node);

						// Entries for readers that no longer exist are dropped. Entries whose
						// schedule number no longer exists, and is neither 0 nor 255, fall back to
						// 0, the denied value.
						for (Int32 i = 0; i < copy.Data.Count; i++)
						{
							if (!readerGuids.Contains(copy.Data[i].Id_Reader))
							{
								copy.Data.RemoveAt(i);
								// Stepping back after RemoveAt keeps the entry that shifted into
								// this index from being skipped.
								i--;
							}
							else if (!scheduleNumbers.Contains(copy.Data[i].ScheduleIndex)
							         && copy.Data[i].ScheduleIndex != 0
							         && copy.Data[i].ScheduleIndex != 255)
							{
								copy.Data[i].ScheduleIndex = 0;
							}
						}

						List<User> users = PastePermissionsUsers();

						// The confirmation names one user, lists 2 to 9, or gives only the count
						// for 10 or more. Every variant defaults to the second button.
						if (users.Count == 0)
						{
							return;
						}
						else if (users.Count == 1)
						{
							if (HiTMessageBox.Question(String.Format(rsPastePermissionsQuestionSingleUser + " " + rsPastePermissionsWith, users[0].FirstNameAndLastName), MessageBoxDefaultButton.Button2) != DialogResult.Yes)
							{
								return;
							}
						}
						else if (users.Count < 10)
						{
							String message = String.Empty;

							foreach (User user in users)
							{
								// Builds a tab-indented list with a comma and line break between
								// entries, for example "\t- A,\n\t- B", and then ends it with a
								// period.
								message += (message == String.Empty ? "\t- " : "," + Environment.NewLine + "\t- ") + user.FirstNameAndLastName;
							}

							message += ".";

							if (HiTMessageBox.Question(rsPastePermissionsQuestionUsersList + " " + rsPastePermissionsWith + Environment.NewLine + message, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
							{
								return;
							}

						}
						else
						{
							if (HiTMessageBox.Question(String.Format(rsPastePermissionsQuestionCountOfUsers + " " + rsPastePermissionsWith, users.Count.ToString()), MessageBoxDefaultButton.Button2) != DialogResult.Yes)
							{
								return;
							}
						}

						foreach (User user in users)
						{
							// Existing permissions are replaced, not merged. Each user gets its
							// own clones, so no two users share Permission objects.
							user.Permissions.Clear();

							foreach (Permission permission in copy.Data)
							{
								user.Permissions.Add((Permission)permission.Clone());
							}
						}

						dataGridViewUsers.Refresh();
					}
				}
			}
			catch (Exception ex)
			{
				HiTMessageBox.Exception(ex);
			}
		}

		/// <summary>
		/// Returns the shared row index when all selected cells lie in one row. It returns -1 when
		/// they span rows or nothing is selected.
		/// </summary>
		private Int32 CopyPermissionsRowIndex ()
		{
			Int32 rowIndex = -1;

			foreach (DataGridViewCell cell in dataGridViewUsers.SelectedCells)
			{
				if (rowIndex == -1)
				{
					rowIndex = cell.RowIndex;
				}
				else if (rowIndex != cell.RowIndex)
				{
					return -1;
				}
			}

			return rowIndex;
		}

		/// <summary>
		/// Returns each selected row's User once, skipping rows not bound to a User. Because each
		/// user is inserted at the front, the list runs in reverse SelectedCells order.
		/// </summary>
		private List<User> PastePermissionsUsers()
		{
			List<User> users = new List<User>();

			foreach (DataGridViewCell cell in dataGridViewUsers.SelectedCells)
			{
				if (cell.OwningRow.DataBoundItem is User && !users.Contains((User)cell.OwningRow.DataBoundItem))
				{
					users.Insert(0, (User)cell.OwningRow.DataBoundItem);
				}
			}

			return users;
		}

		/// <summary>
		/// Returns true only when the clipboard text parses as XML, its root has a Permissions
		/// child, and at least one user is selected. Any exception, including unparseable text,
		/// yields false.
		/// </summary>
		private Boolean CanPastePermissions()
		{
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(Clipboard.GetText());

				foreach (XmlNode node in xmlDocument.DocumentElement)
				{
					if (node.Name == typeof(Permissions).Name)
					{
						return PastePermissionsUsers().Count > 0;
					}
				}

				return false;
			}
			catch
			{
				return false;
			}
		}

		private void copyPermissionsToolStripMenuItem_Click (Object sender, EventArgs e)
		{
			CopyPermissions();
		}

		private void pastePermissionsToolStripMenuItem_Click (Object sender, EventArgs e)
		{
			PastePermissions();
		}

		private void toolsToolStripMenuItem_DropDownOpening (Object sender, EventArgs e)
		{
			copyPermissionsToClipboardToolStripMenuItem        .Enabled = CopyPermissionsRowIndex() >= 0;
			pastePermissionsFromClipboardToolStripMenuItem     .Enabled = CanPastePermissions     ();
			exportFootprintToolStripMenuItem1                   .Enabled = GetSelectedUsers().Count == 1;
		}

		private void copyPermissionsToClipboardToolStripMenuItem_Click (Object sender, EventArgs e)
		{
			CopyPermissions();
		}

		private void pastePermissionsFromClipboardToolStripMenuItem_Click (Object sender, EventArgs e)
		{
			PastePermissions();
		}

		/// <summary>
		/// Adds count users, naming each from the two pattern boxes with the running index and
		/// raising the index by one. For example, the pattern "User {0}" at index 5 gives "User 5"
		/// and moves the index to 6. Within one call, Uids run from 1 to count, and each user gets
		/// a permission of 255 for every reader on every line.
		/// </summary>
		private void CreateXCards (Int32 count)
		{
			for (Int32 i = 0; i < count; i++)
			{
				User user   = new User();

				user.LastName  = String.Format(textBoxCollectingIDsLastNamePattern .Text, numericUpDownCollectingIDsIndex.Value);
				user.CardLabel = String.Format(textBoxCollectingIDsLabelPattern    .Text, numericUpDownCollectingIDsIndex.Value);

				numericUpDownCollectingIDsIndex.Value += 1;

				user.Uid = (UInt64)(i + 1);

				foreach (Line line in _lines)
				{
					foreach (Reader reader in line.Readers)
					{
						Permission permission = new Permission();

						permission.Id_Reader     = reader.Id;
						permission.ScheduleIndex = 255;

						user.Permissions.Add(permission);
					}
				}

				_users.Add(user);
			}

			dataGridViewUsers.Refresh();
		}

		private void button1_Click_1(object sender, System.EventArgs e)
		{
			// Adds 2000 users through CreateXCards.
			CreateXCards(2000);
		}
	}
}
