/*
 * Handles the person list and the area tree of the main window. A new person is saved through
 * EditPersonDlg and then added to the person and presence lists. A deletion removes the selected
 * persons from the database and then from every list that shows them. Areas are added, renamed and
 * moved in treeView1, and each change is saved through _database before or while the tree is
 * updated. Nearly every action first checks that _database is set, because it stays null while no
 * database is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Camera;
using JalvoNix.Home.Communication;
using JalvoNix.Home.Database;
using JalvoNix.Forms;
using RALLARIO.Winform.Translations;
using Module = JalvoNix.Home.BaseClasses.Module;

namespace JalvoNix.Home
{
	/// <summary>
	/// The fields, person and area handlers and strings of the main window that no other part holds.
	/// </summary>
	public partial class MainWindow : Form, ITranslatable
	{
		/// <summary>
		/// Null while no database is open; the person and area handlers test it and stop, or show
		/// rsNoDatabaseSelected, before touching the database.
		/// </summary>
		private IDatabaseServices _database = null;
		private EmbeddedCommunication _communication = null;
		private CameraServer _cameraServer = null;
		private DatabaseType _lastDatabaseType = DatabaseType.None;
		private bool _autoStartCommunication = false;
		private bool _startUpdate = false;
		private bool _displayAreaNamesInPresenceControl = false;
		/// <summary>
		/// Volatile, so a write from one thread is seen by reads on other threads without caching.
		/// </summary>
		private volatile bool _programRestartRequested = false;
		private OpenDoorArgs _lastOpenDoorArgs = null;

		/// <summary>
		/// Card events of the module readers and the microreader, for the dialogs that collect cards.
		/// </summary>
		private event Communication.CardEventHandler CardEvent;

		/// <summary>
		/// Write-only: setting it stores the time in _lastUserInteraction, and there is no getter
		/// here.
		/// </summary>
		private DateTime LastUserInteraction
		{
			set { _lastUserInteraction = value; }
		}

		#region Persons
		/// <summary>
		/// Saves a new person in the order EditPerson uses: the person, then cards, access rights and
		/// photos, and adds it to the person and presence lists.
		/// </summary>
		private void NewPerson()
		{
			if (_database == null)
			{
				MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Person person = new Person();
			// All cards in the database go to the dialog; the deletion loop below compares them
			// with the list the dialog returns.
			List<Card> oldCards = _database.GetCards();
			List<Card> cards, personCards;
			List<Access> accesss;
			List<Photo> photos, deletedPhotos;
			// The out lists are the full card list after editing, the cards chosen for this
			// person, the access rights and the photos; a false return means the dialog was
			// cancelled and nothing is saved.
			if (!EditPersonDlg.Edit(person, oldCards, out cards, new List<Card>(), out personCards, new List<Access>(), out accesss, _database, _microreader, out photos, out deletedPhotos))
				return;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				panel21.Visible = false;
				// The person is saved first because the cards, access rights and photos saved
				// below take person.Id.
				_database.Save(person);
				// A card present before the dialog but missing from its returned list is marked
				// Deleted, detached from any person and saved.
				foreach (Card c in oldCards)
				{
					if (!cards.Contains(c))
					{
						c.Deleted = true;
						c.IdPerson = 0;
						_database.Save(c);
					}
				}
				// Only cards in personCards get the new person's Id; other cards keep their
				// IdPerson and are written only when their Changed flag is set.
				foreach (Card c in cards)
				{
					if (personCards.Contains(c))
						c.IdPerson = person.Id;
					if (c.Changed)
						_database.Save(c);
				}
				foreach (Access a in accesss)
				{
					a.IdPerson = person.Id;
					_database.Save(a);
				}
				// Photos are numbered from 1 in list order, so three photos get Order 1, 2 and 3.
				int i = 1;
				foreach (Photo ph in photos)
				{
					ph.Id_Person = person.Id;
					ph.Order = i++;
					_database.Save(ph);
				}
				person.PhotosCount = photos.Count;

				// Both lists start null and are passed by ref to both calls, so whatever the first
				// call leaves in them is handed to the second.
				List<Module> entryModules = null;
				List<int> entryAreaPersonIdList = null;
				ListViewItem item = CreateListViewItem(person, listView1, ref entryModules, ref entryAreaPersonIdList);
				listView1.Items.Add(item);
				// A ListViewItem can belong to only one ListView, so listView4 gets its own item
				// for the same person.
				listView4.Items.Add(CreateListViewItem(person, listView4, ref entryModules, ref entryAreaPersonIdList));
				listView1.SelectedItems.Clear();
				item.Selected = true;
				item.EnsureVisible();
			}
			catch (Exception ex)
			{
				// Saves done before the exception stay in the database; the person is then not
				// added to the lists.
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Deletes the persons selected in listView1 after a question and takes them out of all three
		/// lists.
		/// </summary>
		private void DeletePerson()
		{
			if (_database == null || listView1.SelectedItems.Count == 0)
				return;
			if (MessageBox.Show(string.Format(rsReallyWantToDeletePersons, listView1.SelectedItems.Count), DiaText.QUESTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				List<int> ids = new List<int>();
				// Ids are collected because listView2 and listView4 hold their own item objects,
				// so those items are matched by person Id rather than by reference.
				foreach (ListViewItem item in listView1.SelectedItems)
				{
					_database.Delete(item.Tag as Person);
					ids.Add((item.Tag as Person).Id);
				}
				foreach (ListView lv in new ListView[] { listView1, listView2, listView4 })
				{
					// ToList takes a copy first, because removing items while enumerating lv.Items
					// would break the enumeration; each removed item also leaves the _foundItems
					// search results.
					foreach (ListViewItem item in lv.Items.Cast<ListViewItem>().Where(x => ids.Contains((x.Tag as Person).Id)).ToList())
					{
						_foundItems.Remove(item);
						lv.Items.Remove(item);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				// Runs even after a failed delete, so the highlights and toolbar buttons match
				// whatever is left in the lists.
				HighlightAssignedAreas(treeView1.Nodes, null, null);
				EnableToolBarButtons();
			}
		}
		#endregion

		#region Area tree
		/// <summary>
		/// Marks the area of the new selection with its selected icon (BeforeSelect takes it back),
		/// shows its name and, for a module, the area it leads into, then reloads the area's users.
		/// Also called with null arguments to refresh after changes.
		/// </summary>
		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			TreeNode node = treeView1.SelectedNode;
			// A module node stands for the area above it, so the area's label and icon come from
			// the parent.
			TreeNode areaNode = node != null && node.Tag is Module ? node.Parent : node;
			// Only indexes 0 to 2 are raised by 5 (1 becomes 6), so a repeated call on an already
			// marked node does not add 5 again.
			if (areaNode != null && areaNode.ImageIndex <= 2)
				areaNode.ImageIndex += 5;
			label1.Text = areaNode != null ? areaNode.Text : string.Empty;
			label5.Tag = null;
			label5.Text = string.Empty;
			if (node != null && node.Tag is Module)
			{
				// label5.Tag keeps the node that FindModuleEntryNode returns; its parent's text
				// names the entry area, and "-" is shown when no TreeNode is returned.
				label5.Tag = FindModuleEntryNode(treeView1.Nodes, node.Tag as Module);
				label5.Text = rsEntryArea + (label5.Tag is TreeNode ? (label5.Tag as TreeNode).Parent.Text : "-");
			}
			RefreshAreaListView();
			HighlightAssignedAreas(treeView1.Nodes, null, null);
		}

		/// <summary>
		/// Maps a selected module node to its parent area node, the same way treeView1_AfterSelect
		/// does; null when nothing is selected.
		/// </summary>
		private TreeNode SelectedAreaNode()
		{
			TreeNode node = treeView1.SelectedNode;
			return node != null && node.Tag is Module ? node.Parent : node;
		}

		/// <summary>
		/// A new area beside the selected one (a root area when nothing is selected).
		/// </summary>
		private void newAreaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The selected area's parent becomes the parent of the new area, so the new area
			// becomes its sibling.
			TreeNode node = SelectedAreaNode();
			NewArea(node != null ? node.Parent : null);
		}

		/// <summary>
		/// Does nothing when no area is selected, because a child needs a parent.
		/// </summary>
		private void childToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeNode node = SelectedAreaNode();
			if (node != null)
				NewArea(node);
		}

		/// <summary>
		/// Saves a new area under parent, last among its siblings, and starts editing its name.
		/// </summary>
		private void NewArea(TreeNode parent)
		{
			if (_database == null)
			{
				MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try
			{
				// Order becomes one more than the highest Order among sibling areas; module nodes
				// are skipped. For siblings with Order 0, 1 and 4 the new area gets 5, and with no
				// siblings it gets 0.
				TreeNodeCollection nodes = parent == null ? treeView1.Nodes : parent.Nodes;
				int order = 0;
				foreach (TreeNode n in nodes)
					if (n.Tag is Area)
						order = Math.Max(order, (n.Tag as Area).Order + 1);
				// A root area gets parent id 0; otherwise the parent's Area.Id is used, so parent
				// must carry an Area tag.
				Area area = new Area(0, parent == null ? 0 : (parent.Tag as Area).Id, 0, rsNewArea, order, 0);
				// The area is saved before its node is built, so the node's Tag holds the saved
				// area.
				_database.Save(area);
				TreeNode node = new TreeNode(area.Name);
				node.Tag = area;
				FillNode(node, _database.GetSchedules());
				nodes.Add(node);
				// The node is selected first because editAreaToolStripMenuItem_Click edits
				// treeView1.SelectedNode.
				treeView1.SelectedNode = node;
				editAreaToolStripMenuItem_Click(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Edits the selected area's name in the tree; treeView1_AfterLabelEdit saves it.
		/// </summary>
		private void editAreaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (_database != null && treeView1.SelectedNode != null && treeView1.SelectedNode.Tag is Area)
			{
				// LabelEdit is switched on only for this edit and switched off again in
				// treeView1_AfterLabelEdit, so clicking a node cannot start an edit.
				treeView1.LabelEdit = true;
				treeView1.SelectedNode.BeginEdit();
			}
		}

		private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			treeView1.LabelEdit = false;
			Area area = e.Node.Tag as Area;
			// The label is null when the edit ends without a change; empty or blank names are
			// refused, and CancelEdit keeps the old text.
			if (area == null || string.IsNullOrEmpty(e.Label) || e.Label.Trim().Length == 0)
			{
				e.CancelEdit = true;
				return;
			}
			try
			{
				area.Name = e.Label.Trim();
				_database.Save(area);
				label1.Text = area.Name;
			}
			catch (Exception ex)
			{
				// When saving fails, CancelEdit puts the previous text back in the tree.
				e.CancelEdit = true;
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MoveArea(-1);
		}

		private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MoveArea(1);
		}

		/// <summary>
		/// Swaps the selected area with its previous (-1) or next (1) sibling area: the siblings'
		/// Order is renumbered 0..n-1 in the new order and the tree is sorted again.
		/// </summary>
		private void MoveArea(int direction)
		{
			TreeNode node = treeView1.SelectedNode;
			if (_database == null || node == null || !(node.Tag is Area))
				return;
			TreeNodeCollection nodes = node.Parent == null ? treeView1.Nodes : node.Parent.Nodes;
			// Only area siblings are counted, so module nodes under the same parent do not shift
			// the positions.
			List<Area> areas = nodes.Cast<TreeNode>().Where(n => n.Tag is Area).Select(n => n.Tag as Area).ToList();
			int i = areas.IndexOf(node.Tag as Area);
			int j = i + direction;
			// The first area cannot move up and the last cannot move down.
			if (j < 0 || j >= areas.Count)
				return;
			// Example: siblings A, B, C with Order 0, 1, 2; moving C up (i = 2, j = 1) gives A, C,
			// B, then the loop sets C to 1 and B to 2.
			areas[i] = areas[j];
			areas[j] = node.Tag as Area;
			try
			{
				for (int k = 0; k < areas.Count; k++)
				{
					areas[k].Order = k;
					// Only areas whose Changed flag is set are written.
					if (areas[k].Changed)
						_database.Save(areas[k]);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// The tree is sorted again even when a save failed, and the moved node is then
			// selected again.
			treeView1.Sort();
			treeView1.SelectedNode = node;
		}

		/// <summary>
		/// Brings the module nodes below node in line with modules after a hardware edit, when the
		/// modules are shown.
		/// </summary>
		private void updateModulesNode(TreeNode node, List<Module> modules)
		{
			// The menu item's Tag must hold a bool; true means module nodes are shown, and only
			// area nodes get module children.
			if (!(bool)hideModulesToolStripMenuItem.Tag || !(node.Tag is Area))
				return;
			// A selected module node moves the selection to its area before the module nodes are
			// removed, so the selection does not rest on a removed node.
			if (treeView1.SelectedNode != null && treeView1.SelectedNode.Tag is Module)
				treeView1.SelectedNode = treeView1.SelectedNode.Parent;
			RemoveModuleNodes(node);
			AddModuleNodes(node, modules, _database.GetSchedules());
		}
		#endregion

		/// <summary>
		/// A right click on a module's door button opens its menu (contextMenuStrip5) for that module.
		/// </summary>
		private void toolStrip1_MouseUp(object sender, MouseEventArgs e)
		{
			ToolStripItem item = toolStrip1.GetItemAt(e.Location);
			// Only a right click on an enabled item tagged with a Module opens the menu.
			if (e.Button == MouseButtons.Right && item != null && item.Tag is Module && item.Enabled)
			{
				// The module goes on the menu and on both open-door items, so their click handlers
				// know which door to open.
				contextMenuStrip5.Tag = item.Tag;
				openDoorToolStripMenuItem1.Tag = item.Tag;
				openDoorselectOrEnterCardIDToolStripMenuItem.Tag = item.Tag;
				contextMenuStrip5.Show(toolStrip1, e.Location);
			}
		}

		#region Strings
		/// <summary>
		/// Marked Translatable for the window's ITranslatable support; the values are the English
		/// texts, and their {0} and {1} placeholders are filled by string.Format.
		/// </summary>
		[Translatable] private static string rsAccessAllowed = "Access allowed";
		[Translatable] private static string rsAccessBlocked = "Access blocked";
		[Translatable] private static string rsAccessExceptionCanBeSetOnlyForEntryModules = "An access exception can be set only for the entry modules of the area.";
		[Translatable] private static string rsAccessExceptions = "Access exceptions are set";
		[Translatable] private static string rsAccessRestrictedByEntryArea = "Access restricted by the entry area";
		[Translatable] private static string rsAddToSelectedAreaUsers = "Add to users of area \"{0}\"";
		[Translatable] private static string rsAllModulesOrLinesBypassed = "All modules or lines are bypassed.";
		[Translatable] private static string rsBypassedModules = "Bypassed lines and modules";
		[Translatable] private static string rsCannotDeleteArea = "The area \"{0}\" cannot be deleted: it is the last area at its level.";
		[Translatable] private static string rsCannotDeleteRootArea = "The last root area cannot be deleted.";
		[Translatable] private static string rsCannotExportFootprintThereIsAnEmptyFolderRequired = "The footprint cannot be exported: an empty folder is required.";
		[Translatable] private static string rsCloseFindPanel = "Close";
		[Translatable] private static string rsCommErrors = "Communication errors";
		[Translatable] private static string rsConnectedDeviceIsNotSupportedInTheProgram = "The connected device {0} is not supported in this program.";
		[Translatable] private static string rsConnectedModuleIsHiT = "The connected module (SN {0}) is a HiT module, which cannot be used in {1}. The communication was closed.";
		[Translatable] private static string rsDatabaseVersion = "Database version: {0}";
		[Translatable] private static string rsDefaultAccessDenied = "Default access: denied";
		[Translatable] private static string rsDefaultAccessGranted = "Default access: granted";
		[Translatable] private static string rsDefaultAccessSchedule = "Default access: schedule {0}";
		[Translatable] private static string rsEnterUserPassword = "Enter the user password:";
		/// <summary>
		/// Used as a prefix and joined to the area name with +, not filled through string.Format.
		/// </summary>
		[Translatable] private static string rsEntryArea = "Entry to area: ";
		[Translatable] private static string rsEntryModule = "Entry module";
		[Translatable] private static string rsEventsImported = "{0} events were imported.";
		[Translatable] private static string rsEventsIportedProblemsFound = "{0} of {1} events were imported. Problems found:";
		[Translatable] private static string rsExitModule = "Exit module";
		[Translatable] private static string rsExpirationSetTo = "Expiration set to {0}";
		[Translatable] private static string rsExpiredAt = "Expired at {0}";
		[Translatable] private static string rsFileDownloadFailed = "The file download failed.";
		[Translatable] private static string rsFileWasDownloadedDoYouWantToInstall = "The file was downloaded. Do you want to install it now?";
		[Translatable] private static string rsFindNext = "Find next (F3)";
		[Translatable] private static string rsFindPrevious = "Find previous (Shift+F3)";
		[Translatable] private static string rsFirmwareVersion = "Firmware version";
		[Translatable] private static string rsForeignDatabaseEvents = "Events of database \"{0}\": {1}";
		[Translatable] private static string rsForeignModuleEvents = "Events of unknown module {0}: {1}";
		[Translatable] private static string rsHideModules = "Hide modules";
		[Translatable] private static string rsIDsCountForFollowingReadersExceedsTheirIDMemoryCapacity = "The number of IDs for the following readers exceeds their ID memory capacity:";
		[Translatable] private static string rsIDsCountForReadersExceedsItsIDMemoryCapacity = "The number of IDs for reader {0} ({1}) exceeds its ID memory capacity ({2}).";
		[Translatable] private static string rsMicroreaderOpenError = "The microreader cannot be opened.";
		[Translatable] private static string rsModuleNotAssignedAsEntryForAnyArea = "The module is not assigned as the entry of any area.";
		[Translatable] private static string rsModulesOperatingInBootloaderMode = "Modules operating in bootloader mode";
		[Translatable] private static string rsModulesWithNotSupportedFirmwareVersion = "Modules with a firmware version that is not supported";
		[Translatable] private static string rsModulesWithoutMLELicense = "Modules without MLE licence";
		/// <summary>
		/// Initial name of an area made by NewArea, which then starts editing the label so it can
		/// be renamed at once.
		/// </summary>
		[Translatable] private static string rsNewArea = "New area";
		[Translatable] private static string rsNoAreaSelected = "No area selected";
		[Translatable] private static string rsNoCardsAssigned = "No cards assigned";
		/// <summary>
		/// Shown by NewPerson and NewArea when _database is null.
		/// </summary>
		[Translatable] private static string rsNoDatabaseSelected = "No database is open.";
		[Translatable] private static string rsNoErrors = "No errors";
		[Translatable] private static string rsNoModulesDefined = "No modules are defined.";
		[Translatable] private static string rsReady = "Ready";
		[Translatable] private static string rsReallyWantToDeleteArea = "Do you really want to delete the area \"{0}\"?";
		/// <summary>
		/// Filled with the count of selected persons; 3 gives "Do you really want to delete 3
		/// selected user(s)?".
		/// </summary>
		[Translatable] private static string rsReallyWantToDeletePersons = "Do you really want to delete {0} selected user(s)?";
		[Translatable] private static string rsRemoteOpenDoorInPINModeNotAvailable = "Opening the door remotely with a card is not available while the keypad is in operation code mode.";
		[Translatable] private static string rsRemoveFromAreaQuestion = "Remove {0} user(s) from the area \"{1}\"?";
		[Translatable] private static string rsRemoveFromSelectedAreaUsers = "Remove from users of area \"{0}\"";
		[Translatable] private static string rsSelectedAreaDoesNotContainEntryModule = "The selected area has no entry module.";
		[Translatable] private static string rsShowModules = "Show modules";
		[Translatable] private static string rsSqlServerCompact35NotInstalled = "Microsoft SQL Server Compact 3.5 SP2 is not installed.";
		[Translatable] private static string rsSqlServerCompact35x64NotInstalled = "Microsoft SQL Server Compact 3.5 SP2 (x64) is not installed.";
		[Translatable] private static string rsSystemIsOfflineConnectQuestion = "The system is offline. Do you want to connect first?";
		[Translatable] private static string rsUpgradeComplete = "The database was upgraded to version {0}.";
		[Translatable] private static string rsUploadParams = "Upload the settings to the modules to apply the changes.";
		#endregion
	}
}
