/*
 * Handlers for MainWindow that paste access rights from clipboard XML onto selected persons,
 * export data, restart the program once the user has been idle, drive the find bars of two list
 * views, list modules by status and open doors. Most handlers stamp LastUserInteraction with the
 * current time, and timer4_Tick waits until _lastUserInteraction is older than _minUserIdle
 * minutes before carrying out a requested restart. Both find bars share _foundItems: a text change
 * rebuilds it and selects the first match, and the next, previous and F3 handlers step through it
 * relative to the current selection. Hiding a find panel clears its text, which re-runs the search
 * with empty text and resets the colours.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using JalvoNix.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Camera;
using JalvoNix.Home.Database;
using JalvoNix.Home.Communication;
using System.Reflection;
using RALLARIO.Winform.Utils;
using RALLARIO.Datatabase;
using TF.SystemInfo;
using RALLARIO.Winform.Dialogs;
using JalvoNix.ELDARA;
using RALLARIO.Winform.Dialogs.Sql;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Translations;
using Module = JalvoNix.Home.BaseClasses.Module;


namespace JalvoNix.Home
{
	public partial class MainWindow : Form, ITranslatable
	{
		#region | Tree view context menu |

		/// <summary>
		/// Applies the pasted rights to every person selected in listView1. ModulesOverwrite
		/// deletes the person's rights and then saves all pasted ones. ModulesSkip saves all pasted
		/// ones without deleting. ModulesAdd saves only rights for modules the person lacks. Every
		/// pasted area id then becomes an area relation for each person, whichever option was
		/// chosen.
		/// </summary>
		void pasteAccessRightsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ClipboardContainsAccessRights())
			{
				// The dialog opens with the previous choice preselected; a result of _None leaves
				// everything untouched.
				CopyAccessRightsOptions options = SelectCopyAcessRightOptionsDlg.Select(this.lastCopyAccessRightsOptions);
				if (options != CopyAccessRightsOptions._None)
				{
					// Stored so the next paste offers the same option.
					this.lastCopyAccessRightsOptions = options;
					List<int> ids = new List<int>();
					List<Access> accessRights = new List<Access>();

					XmlDocument xmlDoc = new XmlDocument();
					// With no resolver, LoadXml does not fetch external DTDs or entities named in
					// the clipboard text.
					xmlDoc.XmlResolver = null;
					try
					{
						xmlDoc.LoadXml(Clipboard.GetText(TextDataFormat.UnicodeText));
						// Children named "Area" give area ids and children named like the Access
						// type give rights; other children are ignored. A missing or non-numeric
						// Id ends the paste at that point. Rows already written stay written and
						// the error is shown to the user.
						foreach (XmlNode xmlNode in xmlDoc.DocumentElement.ChildNodes)
						{
							if (xmlNode.Name == "Area")
							{
								ids.Add(int.Parse(xmlNode.Attributes["Id"].Value));
							}

							if (xmlNode.Name == typeof(Access).Name)
							{
								Access accessRight = new Access();
								accessRight.LoadFromXml(xmlNode);
								accessRights.Add(accessRight);
							}
						}

						foreach (ListViewItem item in listView1.SelectedItems)
						{
							Person person = item.Tag as Person;
							if (options == CopyAccessRightsOptions.ModulesOverwrite || options == CopyAccessRightsOptions.ModulesSkip)
							{
								if (options == CopyAccessRightsOptions.ModulesOverwrite)
								{
									_database.DeleteAllAccessRights(person);
								}

								foreach (Access accessRight in accessRights)
								{
									// The same Access instances serve every selected person;
									// IdPerson is reassigned just before each Save, so each Save
									// carries the current person's id.
									accessRight.IdPerson = person.Id;
									_database.Save(accessRight);
								}
							}
							else if (options == CopyAccessRightsOptions.ModulesAdd)
							{
								// Matching is by IdModule only. Example: the person has modules 3
								// and 5 and the clipboard holds 5 and 7, so only the right for 7
								// is saved.
								List<Access> personModules = _database.GetAccess(person);
								foreach (Access accessRight in accessRights)
								{
									bool found = false;
									foreach (Access personModule in personModules)
									{
										if (personModule.IdModule == accessRight.IdModule)
										{
											found = true;
											break;
										}
									}

									if (!found)
									{
										accessRight.IdPerson = person.Id;
										_database.Save(accessRight);
									}
								}
							}

							// One Area object with only Id set is reused as the relation key for
							// every pasted id.
							Area area = new Area();
							foreach (int id in ids)
							{
								area.Id = id;
								_database.SaveRelation(area, person);
							}

							// Both UpdateListViewItem calls get the same two ref variables, so
							// whatever the first call leaves in them is what the second call
							// receives.
							List<Module> modules = null; List<int> lines = null;
							UpdateListViewItem(item, listView1, ref modules, ref lines);

							// The person can also appear in listView4; its row is found by person
							// Id and refreshed, and the loop stops at the first match.
							foreach (ListViewItem itemLV4 in listView4.Items)
							{
								if ((itemLV4.Tag as Person).Id == person.Id)
								{
									UpdateListViewItem(itemLV4, listView4, ref modules, ref lines);
									break;
								}
							}
						}
						// Runs the tree selection handler with null event args, so that handler
						// has to cope with a null e.
						treeView1_AfterSelect(this, null);
						// Areas are highlighted for a person only when exactly one is selected;
						// otherwise nulls are passed.
						if (listView1.SelectedItems.Count == 1)
						{
							HighlightAssignedAreas(treeView1.Nodes, listView1.SelectedItems[0].Tag as Person, ids);
						}
						else
						{
							HighlightAssignedAreas(treeView1.Nodes, null, null);
						}
					}
					catch (FormatException ex)
					{
						MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		#endregion

		#region | Tools menu |

		void exportDataToCSVFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Without an open database the export dialog is not shown and an error message appears
			// instead.
			if (_database != null)
			{
				ExportCSVDlg dlg = new ExportCSVDlg(_database);
				dlg.ShowDialog();
			}
			else
			{
				MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}



		void timer4_Tick(object sender, EventArgs e)
		{
			// Any open modal form counts as activity, so a requested restart cannot start while a
			// dialog is showing.
			foreach (Form f in Application.OpenForms)
			{
				if (f.Modal)
				{
					LastUserInteraction = DateTime.Now;
					break;
				}
			}

			// Example: with _minUserIdle at 5 and the last interaction at 10:00, the restart
			// happens on the first tick after 10:05.
			if (_programRestartRequested && _lastUserInteraction.AddMinutes(_minUserIdle) < DateTime.Now)
			{
				// These flags are set before Close() so they are already in place while the window
				// shuts down.
				_autoStartCommunication = true;
				_reopenDatabase = true;
				ProcessStartInfo psi = new ProcessStartInfo();
				psi.UseShellExecute = true;
				psi.WorkingDirectory = Environment.CurrentDirectory;
				// The executable path is quoted so a path with spaces stays one argument; the
				// restart delay follows as a second argument.
				psi.Arguments = "\"" + Application.ExecutablePath + "\" " + _programRestartDelay.ToString();
				psi.FileName = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + "TF.AppLauncher.exe";
				psi.WindowStyle = ProcessWindowStyle.Normal;
				// A launcher that fails to start is ignored, and the window still closes.
				try
				{
					Process.Start(psi);
				}
				catch
				{
				}
				Close();
			}
		}

		#endregion

		#region | LastUserAction/ -Interaction | 

		/// <summary>
		/// This handler and the click and key handlers after it only refresh the idle timestamp
		/// that timer4_Tick checks.
		/// </summary>
		void helpToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
		}

		void traToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
		}

		void treeView1_Click(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
		}

		void listView2_Click(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
		}

		void listView1_Click(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			// AddFindHistory is called with the search text only when at least one clicked
			// selection is a current match and the search box is not empty.
			if(listView1.SelectedItems.Count > 0 && _foundItems.Count > 0 && textBox1.Text != string.Empty)
			{
				bool b = false;
				foreach (ListViewItem itemSelected in listView1.SelectedItems)
				{
					if (_foundItems.Contains(itemSelected))
					{
						b=true;
					}
				}
				if (b)
				{
					AddFindHistory(textBox1.Text);
				}
			}
		}

		void dataGridView3_Click(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
		}

		void dataGridView3_KeyDown(object sender, KeyEventArgs e)
		{
			LastUserInteraction = DateTime.Now;
		}

		/// <summary>
		/// Case-insensitive search: both sides are upper-cased and an item matches if any subitem
		/// contains the text. For example, "mei" matches "Meier". Matches get the highlight colour
		/// and all other rows are reset. The first match is selected and the label shows "1/N".
		/// Text with no match turns the panel tomato-coloured and shows "0".
		/// </summary>
		void textBox1_TextChanged(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			// Clearing the selection first means that, after the first match is selected,
			// SelectedItems[0] is that match.
			listView1.SelectedItems.Clear();


			string findText = textBox1.Text.ToUpper();
			_foundItems.Clear();
			if (findText != string.Empty)
			{
				for (int i = 0; i < listView1.Items.Count; i++)
				{
					bool found = false;
					for (int j = 0; j < listView1.Items[i].SubItems.Count; j++)
					{
						if (listView1.Items[i].SubItems[j].Text.ToUpper().Contains(findText))
						{
							found = true;
							break;
						}
					}

					if (found)
					{
						listView1.Items[i].BackColor = _foundListViewItemBackColor;
						_foundItems.Add(listView1.Items[i]);
					}
					else
					{
						listView1.Items[i].BackColor = listView1.BackColor;
					}
				}
			}
			else
			{
				for (int i = 0; i < listView1.Items.Count; i++)
				{
					listView1.Items[i].BackColor = listView1.BackColor;
				}
			}

			if (_foundItems.Count > 0)
			{
				listView1.EnsureVisible(_foundItems[0].Index);
				_foundItems[0].Selected = true;
				listView1.FocusedItem = listView1.SelectedItems[0];

				panel19.BackColor = _foundListViewItemBackColor;
				label8.Text = string.Format("{0}/{1}", 1, _foundItems.Count);
			}
			else
			{
				if (findText == string.Empty)
				{
					panel19.BackColor = SystemColors.Window;
					label8.Text = string.Empty;
				}
				else
				{
					panel19.BackColor = Color.Tomato;
					label8.Text = "0";
				}
			}
		}

		/// <summary>
		/// Hiding the panel empties the text box, which fires TextChanged and so resets the
		/// highlighting, the panel colour and the label.
		/// </summary>
		void panel21_VisibleChanged(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			if (panel21.Visible)
			{
				textBox1.Select();
			}
			else
			{
				textBox1.Text = string.Empty;
			}
		}

		/// <summary>
		/// Hiding the panel also clears the search text through panel21_VisibleChanged.
		/// </summary>
		void buttonFindClose_Click(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			panel21.Visible = false;
			listView1.Select();
			_foundItems.Clear();
		}

		/// <summary>
		/// Opens the find bar belonging to the active tab: panel21 for tabPage1 and panel22 for
		/// tabPage2. Other tabs do nothing.
		/// </summary>
		void findToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			if (tabControl1.SelectedTab == tabPage1)
			{
				panel21.Visible = true;
				textBox1.Select();
			}
			else if (tabControl1.SelectedTab == tabPage2)
			{
				panel22.Visible = true;
				textBox2.Select();
			}
		}

		/// <summary>
		/// Steps back from the first selected item that is a match and stays put on the first match
		/// without wrapping. If no selected item is a match, it scans upward for the nearest match
		/// and falls back to the first match. Example: matches on rows 2, 7 and 12 with row 9
		/// selected gives row 7; with row 1 selected it gives row 2.
		/// </summary>
		void buttonFindPrev_Click(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			try
			{
				if (panel21.Visible && _foundItems.Count > 0)
				{
					if (listView1.SelectedItems.Count > 0)
					{
						ListViewItem foundItem = null;
						for (int i = 0; i < listView1.SelectedItems.Count; i++)
						{
							if (_foundItems.Contains(listView1.SelectedItems[i]))
							{
								foundItem = listView1.SelectedItems[i];
								// At index 0 foundItem stays on the first match, so previous does
								// not wrap around.
								if (_foundItems.IndexOf(foundItem) <= 0)
									break;

								foundItem = _foundItems[_foundItems.IndexOf(foundItem) - 1];
								break;
							}
						}

						if (foundItem == null)
						{
							// The scan starts at the selected row itself and moves toward row 0.
							for (int i = listView1.Items.IndexOf(listView1.SelectedItems[0]); i > -1; i--)
							{
								if (_foundItems.Contains(listView1.Items[i]))
								{
									foundItem = listView1.Items[i];
									break;
								}
							}
						}

						if (foundItem == null)
						{
							foundItem = _foundItems[0];
						}

						listView1.SelectedItems.Clear();
						foundItem.Selected = true;
						listView1.EnsureVisible(listView1.SelectedItems[0].Index);
						listView1.FocusedItem = listView1.SelectedItems[0];
						// The label shows the 1-based position of the newly selected match among
						// all matches.
						label8.Text = string.Format("{0}/{1}", _foundItems.IndexOf(listView1.SelectedItems[0]) + 1, _foundItems.Count);
					}
					else
					{
						listView1.SelectedItems.Clear();
						_foundItems[0].Selected = true;
						listView1.EnsureVisible(listView1.SelectedItems[0].Index);
						listView1.FocusedItem = listView1.SelectedItems[0];
						label8.Text = string.Format("{0}/{1}", _foundItems.IndexOf(listView1.SelectedItems[0]) + 1, _foundItems.Count);
					}
					listView1.Select();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Mirrors buttonFindPrev_Click in the other direction. It checks the selection from the
		/// last item backward, steps one match forward and stays on the last match. If no selected
		/// item is a match, it scans down from the last selected row and falls back to the last
		/// match. Example: matches on rows 2, 7 and 12 with row 9 selected gives row 12.
		/// </summary>
		void buttonFindNext_Click(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			try
			{
				if (_foundItems.Count > 0 && panel21.Visible)
				{
					if (listView1.SelectedItems.Count > 0)
					{
						ListViewItem foundItem = null;
						for (int i = listView1.SelectedItems.Count - 1; i > -1; i--)
						{
							if (_foundItems.Contains(listView1.SelectedItems[i]))
							{
								foundItem = listView1.SelectedItems[i];
								if (_foundItems.IndexOf(foundItem) >= _foundItems.Count - 1)
									break;
								
								foundItem = _foundItems[_foundItems.IndexOf(foundItem) + 1];
								break;
							}
						}

						if (foundItem == null)
						{
							for (int i = listView1.Items.IndexOf(listView1.SelectedItems[listView1.SelectedItems.Count - 1]); i < listView1.Items.Count; i++)
							{
								if (_foundItems.Contains(listView1.Items[i]))
								{
									foundItem = listView1.Items[i];
									break;
								}
							}
						}

						if (foundItem == null)
						{
							foundItem = _foundItems[_foundItems.Count - 1];
						}

						listView1.SelectedItems.Clear();
						foundItem.Selected = true;
						listView1.EnsureVisible(listView1.SelectedItems[0].Index);
						listView1.FocusedItem = listView1.SelectedItems[0];
						label8.Text = string.Format("{0}/{1}", _foundItems.IndexOf(listView1.SelectedItems[0]) + 1, _foundItems.Count);
					}
					else
					{
						listView1.SelectedItems.Clear();
						_foundItems[_foundItems.Count - 1].Selected = true;
						listView1.EnsureVisible(listView1.SelectedItems[0].Index);
						listView1.FocusedItem = listView1.SelectedItems[0];
						label8.Text = string.Format("{0}/{1}", _foundItems.IndexOf(listView1.SelectedItems[0]) + 1, _foundItems.Count);
					}
					listView1.Select();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void AddFindHistory(string findText)
		{
		}

		/// <summary>
		/// Return and F3 always jump back to the first match, not the next one. Escape hides the
		/// bar, which also clears the search through panel21_VisibleChanged.
		/// </summary>
		void textBox1_KeyDown(object sender, KeyEventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.F3)
			{
				listView1.Select();
				if (_foundItems.Count > 0)
				{
					listView1.SelectedItems.Clear();
					_foundItems[0].Selected = true;
					listView1.EnsureVisible(listView1.SelectedItems[0].Index);
					listView1.FocusedItem = listView1.SelectedItems[0];
				}
			}
			if (e.KeyCode == Keys.Escape)
			{
				panel21.Visible = false;
				listView1.Select();
			}
		}

		void findToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			// The context menu entry reuses the main menu Find handler, so the tab check applies
			// here too.
			findToolStripMenuItem_Click(this, EventArgs.Empty);
		}

		#endregion

		void cyPresenceControl1_UserInteraction(object sender, EventArgs e)
		{
			// Forwards the presence control's interaction event to the shared UserInteraction
			// handler.
			UserInteraction(sender, e);
		}

		/// <summary>
		/// The close button of the listView4 find bar; it mirrors buttonFindClose_Click.
		/// </summary>
		void button3_Click(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			panel22.Visible = false;
			listView4.Select();
			_foundItems.Clear();
		}

		/// <summary>
		/// Same search as textBox1_TextChanged, applied to listView4 with panel23 and label9.
		/// Because _foundItems is shared, searching here replaces listView1's matches.
		/// </summary>
		void textBox2_TextChanged(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			listView4.SelectedItems.Clear();


			string findText = textBox2.Text.ToUpper();
			_foundItems.Clear();
			if (findText != string.Empty)
			{
				for (int i = 0; i < listView4.Items.Count; i++)
				{
					bool found = false;
					for (int j = 0; j < listView4.Items[i].SubItems.Count; j++)
					{
						if (listView4.Items[i].SubItems[j].Text.ToUpper().Contains(findText))
						{
							found = true;
							break;
						}
					}

					if (found)
					{
						listView4.Items[i].BackColor = _foundListViewItemBackColor;
						_foundItems.Add(listView4.Items[i]);
					}
					else
					{
						listView4.Items[i].BackColor = listView4.BackColor;
					}
				}
			}
			else
			{
				for (int i = 0; i < listView4.Items.Count; i++)
				{
					listView4.Items[i].BackColor = listView4.BackColor;
				}
			}

			if (_foundItems.Count > 0)
			{
				listView4.EnsureVisible(_foundItems[0].Index);
				_foundItems[0].Selected = true;
				listView4.FocusedItem = listView4.SelectedItems[0];

				panel23.BackColor = _foundListViewItemBackColor;
				label9.Text = string.Format("{0}/{1}", 1, _foundItems.Count);
			}
			else
			{
				if (findText == string.Empty)
				{
					panel23.BackColor = SystemColors.Window;
					label9.Text = string.Empty;
				}
				else
				{
					panel23.BackColor = Color.Tomato;
					label9.Text = "0";
				}
			}
		}

		void panel22_VisibleChanged(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			if (panel22.Visible)
			{
				textBox2.Select();
			}
			else
			{
				textBox2.Text = string.Empty;
			}
		}

		/// <summary>
		/// Next match in listView4, following the same steps as buttonFindNext_Click but without
		/// the error message box.
		/// </summary>
		void button1_Click_1(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			if (_foundItems.Count > 0 && panel22.Visible)
			{
				if (listView4.SelectedItems.Count > 0)
				{
					ListViewItem foundItem = null;
					for (int i = listView4.SelectedItems.Count - 1; i > -1; i--)
					{
						if (_foundItems.Contains(listView4.SelectedItems[i]))
						{
							foundItem = listView4.SelectedItems[i];
							if (_foundItems.IndexOf(foundItem) >= _foundItems.Count - 1)
								break;

							foundItem = _foundItems[_foundItems.IndexOf(foundItem) + 1];
							break;
						}
					}

					if (foundItem == null)
					{
						for (int i = listView4.Items.IndexOf(listView4.SelectedItems[listView4.SelectedItems.Count - 1]); i < listView4.Items.Count; i++)
						{
							if (_foundItems.Contains(listView4.Items[i]))
							{
								foundItem = listView4.Items[i];
								break;
							}
						}
					}

					if (foundItem == null)
					{
						foundItem = _foundItems[_foundItems.Count - 1];
					}

					listView4.SelectedItems.Clear();
					foundItem.Selected = true;
					listView4.EnsureVisible(listView4.SelectedItems[0].Index);
					listView4.FocusedItem = listView4.SelectedItems[0];
					label9.Text = string.Format("{0}/{1}", _foundItems.IndexOf(listView4.SelectedItems[0]) + 1, _foundItems.Count);
				}
				else
				{
					listView4.SelectedItems.Clear();
					_foundItems[_foundItems.Count - 1].Selected = true;
					listView4.EnsureVisible(listView4.SelectedItems[0].Index);
					listView4.FocusedItem = listView4.SelectedItems[0];
					label9.Text = string.Format("{0}/{1}", _foundItems.IndexOf(listView4.SelectedItems[0]) + 1, _foundItems.Count);
				}
				listView4.Select();
			}
		}

		/// <summary>
		/// Previous match in listView4, following the same steps as buttonFindPrev_Click.
		/// </summary>
		void button2_Click(object sender, EventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			if (panel22.Visible && _foundItems.Count > 0)
			{
				if (listView4.SelectedItems.Count > 0)
				{
					ListViewItem foundItem = null;
					for (int i = 0; i < listView4.SelectedItems.Count; i++)
					{
						if (_foundItems.Contains(listView4.SelectedItems[i]))
						{
							foundItem = listView4.SelectedItems[i];
							if (_foundItems.IndexOf(foundItem) <= 0)
								break;

							foundItem = _foundItems[_foundItems.IndexOf(foundItem) - 1];
							break;
						}
					}

					if (foundItem == null)
					{
						for (int i = listView4.Items.IndexOf(listView4.SelectedItems[0]); i > -1; i--)
						{
							if (_foundItems.Contains(listView4.Items[i]))
							{
								foundItem = listView4.Items[i];
								break;
							}
						}
					}

					if (foundItem == null)
					{
						foundItem = _foundItems[0];
					}

					listView4.SelectedItems.Clear();
					foundItem.Selected = true;
					listView4.EnsureVisible(listView4.SelectedItems[0].Index);
					listView4.FocusedItem = listView4.SelectedItems[0];
					label9.Text = string.Format("{0}/{1}", _foundItems.IndexOf(listView4.SelectedItems[0]) + 1, _foundItems.Count);
				}
				else
				{
					listView4.SelectedItems.Clear();
					_foundItems[0].Selected = true;
					listView4.EnsureVisible(listView4.SelectedItems[0].Index);
					listView4.FocusedItem = listView4.SelectedItems[0];
					label9.Text = string.Format("{0}/{1}", _foundItems.IndexOf(listView4.SelectedItems[0]) + 1, _foundItems.Count);
				}
				listView4.Select();
			}
		}

		void listView4_KeyDown(object sender, KeyEventArgs e)
		{
			// F3 alone moves to the next match and Shift+F3 to the previous one; any other
			// modifier does nothing.
			if (e.KeyCode == Keys.F3 && panel22.Visible && _foundItems.Count > 0)
			{
				if (e.Modifiers == Keys.None)
					button1_Click_1(this, EventArgs.Empty);
				else if (e.Modifiers == Keys.Shift)
					button2_Click(this, EventArgs.Empty);
			}
		}

		void textBox2_KeyDown(object sender, KeyEventArgs e)
		{
			LastUserInteraction = DateTime.Now;
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.F3)
			{
				listView4.Select();
				if (_foundItems.Count > 0)
				{
					listView4.SelectedItems.Clear();
					_foundItems[0].Selected = true;
					listView4.EnsureVisible(listView4.SelectedItems[0].Index);
					listView4.FocusedItem = listView4.SelectedItems[0];
				}
			}
			if (e.KeyCode == Keys.Escape)
			{
				panel22.Visible = false;
				listView4.Select();
			}
		}

		/// <summary>
		/// Lists bypassed hardware. A bypassed line gives one entry ending in "/ *", and its
		/// modules are not listed one by one. Otherwise each bypassed module of the line is listed
		/// with its hardware description. Example: a monocable line "A" with Param0 3 gives "A (3)
		/// / *". Other line types show "Param0:Param1".
		/// </summary>
		void label10_Click(object sender, EventArgs e)
		{
			if (_database != null)
			{
				List<Line> lines = _database.GetLines();
				List<Module> modules = _database.GetModules();
				List<string> s = new List<string>();
				foreach (Line line in lines)
				{
					if (line.Bypass)
					{
						if (line.Type == Line.LineTypes.Monocable)
							s.Add(line.Name + " (" + line.Param0 + ") / *");
						else
							s.Add(line.Name + " (" + line.Param0 + ":" + line.Param1 + ") / *");
					}
					else
					{
						foreach (Module module in modules)
						{
							if (module.IdLine == line.Id && module.Bypass)
							{
								if (line.Type == Line.LineTypes.Monocable)
									s.Add(line.Name + " (" + line.Param0 + ") / " + module.GetHWDescription());
								else
									s.Add(line.Name + " (" + line.Param0 + ":" + line.Param1 + ") / " + module.GetHWDescription());
							}
						}
					}
				}
				ListInfoDlg.Show(rsBypassedModules, s, this);
			}
			else
			{
				MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void label11_Click(object sender, EventArgs e)
		{
			if (_database != null)
			{
				List<Module> modules = _database.GetModules();
				List<Line> lines = _database.GetLines();
				List<string> s = new List<string>();
				foreach (Line line in lines)
				{
					foreach (Module module in modules)
					{
						// The version is printed as high byte, dot, low byte in two digits.
						// Example: 515 (0x0203) prints as "2.03".
						if (module.FirmwareVersionInt > JalvoNix.Home.BaseClasses.Module.MaxSupportedFirmwareVersion && line.Id == module.IdLine)
						{
							if (line.Type == Line.LineTypes.Monocable)
								s.Add(line.Name + " (" + line.Param0 + ") / " + module.GetHWDescription() + " (" + rsFirmwareVersion + ": " + ((module.FirmwareVersionInt >> 8) & 255).ToString() + "." + (module.FirmwareVersionInt & 255).ToString("00") + ")");
							else
								s.Add(line.Name + " (" + line.Param0 + ":" + line.Param1 + ") / " + module.GetHWDescription() + " (" + rsFirmwareVersion + ": " + ((module.FirmwareVersionInt >> 8) & 255).ToString() + "." + (module.FirmwareVersionInt & 255).ToString("00") + ")");
						}
					}
				}
				ListInfoDlg.Show(rsModulesWithNotSupportedFirmwareVersion, s, this);
			}
			else
			{
				MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void label12_Click(object sender, EventArgs e)
		{
			if (_database != null)
			{
				List<Module> modules = _database.GetModules();
				List<Line> lines = _database.GetLines();
				List<string> s = new List<string>();
				foreach (Line line in lines)
				{
					foreach (Module module in modules)
					{
						// Values below 256 have a zero high byte; these modules are listed under
						// the bootloader-mode heading.
						if (module.FirmwareVersionInt < 256 && line.Id == module.IdLine)
						{
							if (line.Type == Line.LineTypes.Monocable)
								s.Add(line.Name + " (" + line.Param0 + ") / " + module.GetHWDescription());
							else
								s.Add(line.Name + " (" + line.Param0 + ":" + line.Param1 + ") / " + module.GetHWDescription());
						}
					}
				}
				ListInfoDlg.Show(rsModulesOperatingInBootloaderMode, s, this);
			}
			else
			{
				MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			// Widths below 16 are raised to 16, so a column cannot be collapsed out of sight.
			// Setting the width raises this event again, but 16 passes the check, so it does not
			// repeat.
			if ((sender as ListView).Columns[e.ColumnIndex].Width < 16)
			{
				(sender as ListView).Columns[e.ColumnIndex].Width = 16;
			}
		}


		#region | Open door |

		public void OpenDoorWithCardItem_Click(object sender, EventArgs e)
		{
			// Only menu items whose Tag holds OpenDoorArgs trigger a card open; other senders are
			// ignored.
			if (sender is ToolStripMenuItem && (sender as ToolStripMenuItem).Tag is OpenDoorArgs)
			{
				OpenDoorWithCard((sender as ToolStripMenuItem).Tag as OpenDoorArgs);
			}
		}

		private void openDoorToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// Skipped when there is no communication object or the Tag is not a Module.
			if ((sender as ToolStripMenuItem).Tag is Module && _communication != null)
			{
				_communication.OpenDoor((sender as ToolStripMenuItem).Tag as Module);
			}
		}

		/// <summary>
		/// _communication is used without a null check, so callers need it set before calling.
		/// </summary>
		private void OpenDoorWithCard(OpenDoorArgs args)
		{
			_communication.OpenDoorWithCard(args);
		}

		#endregion

		private void openDoorselectOrEnterCardIDToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The cast throws if the menu item's Tag is not a Module.
			Module module = (Module)openDoorselectOrEnterCardIDToolStripMenuItem.Tag;
			// Remote opening is refused when the module's keypad is in operation-code mode.
			if (module.KeypadFunctionSetting == DeviceSetting.KeypadFunctionSettings.KeypadOperationCodeMode)
			{
				MessageBox.Show(rsRemoteOpenDoorInPINModeNotAvailable, DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			OpenDoorArgs args = null;
			// The dialog is seeded with the previous arguments; null means nothing was chosen, and
			// then no door is opened.
			args = SelectOrEnterCardIDAndKeyCodeDialog.Select(_lastOpenDoorArgs, _database, this);
			if (args != null)
			{
				_lastOpenDoorArgs = args;
				_lastOpenDoorArgs.IdModule = module.Id;
				OpenDoorWithCard(_lastOpenDoorArgs);
				bool alreadyInList = false;
				// An entry counts as a duplicate when Id, KeyCode and IdModule all match; new
				// entries go to the front so the newest is listed first.
				for (int i = 0 ; i < _lastOpenDoorArgsList.Count; i++)
				{
					if (_lastOpenDoorArgsList[i].Id == _lastOpenDoorArgs.Id && _lastOpenDoorArgsList[i].KeyCode == _lastOpenDoorArgs.KeyCode && _lastOpenDoorArgsList[i].IdModule == _lastOpenDoorArgs.IdModule)
					{
						alreadyInList = true;
						break;
					}
				}
				if (!alreadyInList)
				{
					_lastOpenDoorArgsList.Insert(0, _lastOpenDoorArgs);
				}
			}
		}
	}
}
