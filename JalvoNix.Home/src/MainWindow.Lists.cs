/*
 * Fills and maintains the main window's access-control views: the area/module tree, the
 * all-persons list (listView1), the persons of the selected area (listView2) and the presence list
 * (listView4). The tree is rebuilt from the database's areas and schedules, and FillNode sets each
 * node's text, icon and tooltip. listView2 and listView4 are built from the Person objects already
 * held in listView1, so listView1 has to be loaded first. Icon choice for a person depends on the
 * node selected in treeView1, and the ref lists passed through the item builders cache the entry
 * lookups for a whole batch. Context-menu openers enable commands from the current selection, and
 * the column and sort handlers give each list a comparer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;

using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Camera;
using JalvoNix.Home.Communication;
using JalvoNix.Home.Database;
using JalvoNix.Forms;

using RALLARIO.Winform.Dialogs;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;

namespace JalvoNix.Home
{
    public partial class MainWindow : Form, ITranslatable
    {
        #region upload persons to area

        /// <summary>
        /// Picks a person's status icon and tooltip for the selected tree node. entryModules and
        /// entryAreaPersonIdList are a cache shared by reference: they are filled only while
        /// entryModules is null, so a caller that passes the same variables for many items queries
        /// the database once per batch. Pass fresh null lists whenever the tree selection changes.
        /// </summary>
        private void UpdateAreaListViewImageIndex(ListViewItem item, ref List<Module> entryModules, ref List<int> entryAreaPersonIdList)
        {
            Person person = item.Tag as Person;

            // With no node selected only the blocked flag matters, giving icon 1 (blocked) or 0
            // (allowed).
            if (treeView1.SelectedNode == null)
            {
                if (person.AccessBlocked)
                {
                    item.ImageIndex = 1;
                    item.ToolTipText = rsAccessBlocked;
                }
                else
                {
                    item.ImageIndex = 0;
                    item.ToolTipText = rsAccessAllowed;
                }
            }
            else if (person.AccessBlocked)
            {
                item.ImageIndex = 1;
                item.ToolTipText = rsAccessBlocked;
            }
            else
            {
                // Builds the cache. For a Module node, entryModules holds that module only if it
                // leads into its parent area, so an exit module leaves the list empty. For an Area
                // node it holds every module of that area.
                if (entryModules == null)
                {
                    if (treeView1.SelectedNode.Tag is Module)
                    {
                        entryModules = new List<Module>();

                        // A module is an entry module when IdAreaTo equals the Id of the Area on
                        // the parent node. This assumes a Module node's parent is always tagged
                        // with an Area.
                        if ((treeView1.SelectedNode.Tag as Module).IdAreaTo == (treeView1.SelectedNode.Parent.Tag as Area).Id)
                        {
                            entryModules.Add(treeView1.SelectedNode.Tag as Module);

                            // A positive IdAreaFrom means the entry module is reached from another
                            // area. Only that area's person ids are loaded, through a throwaway
                            // Area that carries just the Id.
                            if ((treeView1.SelectedNode.Tag as Module).IdAreaFrom > 0)
                            {
                                Area areaFrom = new Area();
                                areaFrom.Id = (treeView1.SelectedNode.Tag as Module).IdAreaFrom;

                                entryAreaPersonIdList = _database.GetPersonIdList(areaFrom);
                            }
                        }
                    }
                    else
                    {
                        entryModules = _database.GetModules(treeView1.SelectedNode.Tag as Area);
                    }
                }

                // Stays null for Area nodes and for modules with no source area, so the check is
                // skipped. When it is set, a person missing from the source area gets icon 2 and
                // no access check is made.
                if (entryAreaPersonIdList != null)
                {
                    if (!entryAreaPersonIdList.Contains(person.Id))
                    {
                        item.ImageIndex = 2;
                        item.ToolTipText = rsAccessRestrictedByEntryArea;
                        return;
                    }
                }

                // Keeps only this person's Access records whose IdModule matches an entry module.
                // The break adds each record at most once. For example, records for modules 7 and
                // 9 with entry modules {5, 7} give a subset of one.
                List<Access> accesss = _database.GetAccess(item.Tag as Person);

                List<Access> subset = new List<Access>();

                foreach (Access access in accesss)
                {
                    foreach (Module module in entryModules)
                    {
                        if (access.IdModule == module.Id)
                        {
                            subset.Add(access);
                            break;
                        }
                    }
                }

                // An empty subset gives icon 4 with the "allowed" tooltip, which includes the
                // exit-module case where entryModules is empty. Any match gives icon 3
                // (exceptions).
                if (subset.Count == 0)
                {
                    item.ImageIndex = 4;
                    item.ToolTipText = rsAccessAllowed;
                }
                else
                {
                    item.ImageIndex = 3;
                    item.ToolTipText = rsAccessExceptions;
                }
            }
        }

        /// <summary>
        /// Rebuilds listView2 from the persons in listView1 who belong to the selected area. Items
        /// keep listView1's order. Errors are shown in a message box, and EndUpdate always runs.
        /// </summary>
        private void RefreshAreaListView()
        {
            listView2.Items.Clear();

            if (_database != null)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    listView2.BeginUpdate();
                    listView2.Items.Clear();


                    // Starts empty, so with no selection, or with an exit module selected, no
                    // person passes the filter.
                    List<int> dbPersonIds = new List<int>();
                    object tag = null;
                    if (treeView1.SelectedNode != null)
                    {
                        tag = treeView1.SelectedNode.Tag;

                        if (tag is Area)
                        {
                            //by IN-passages:
                            dbPersonIds = _database.GetPersonIdList(tag as Area);
                        }
                        else
                        {
                            //by OUT-passages:
                            if ((treeView1.SelectedNode.Parent.Tag as Area).Id == (tag as Module).IdAreaTo)
                                dbPersonIds = _database.GetPersonIdList(treeView1.SelectedNode.Parent.Tag as Area);
                        }
                    }

                    List<ListViewItem> upload = new List<ListViewItem>();

                    // Reset on every refresh so the icon cache matches the current tree selection.
                    List<Module> entryModules = null;
                    List<int> entryAreaPersonIdList = null;

                    foreach (ListViewItem item in listView1.Items)
                    {
                        // Matches by Person Id and creates new items rather than moving
                        // listView1's items, because a ListViewItem can belong to only one
                        // ListView.
                        if (dbPersonIds.Contains((item.Tag as Person).Id))
                            upload.Add(CreateListViewItem(item.Tag as Person, listView2, ref entryModules, ref entryAreaPersonIdList));
                    }
                    listView2.Items.AddRange(upload.ToArray());


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    listView2.EndUpdate();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        #endregion upload persons to area

        #region upload tree

        /// <summary>
        /// Rebuilds the whole tree. Top-level areas are those with IdParent 0, and their
        /// descendants come from CreateChildNodes. An area whose parent never becomes a node is
        /// left out.
        /// </summary>
        private void RefreshAreaTree()
        {
            treeView1.Nodes.Clear();
            if (_database != null)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    List<Area> areas = _database.GetAreas();
                    List<Schedule> schedules = _database.GetSchedules();

                    for (int i = 0; i < areas.Count; i++)
                    {
                        if (areas[i].IdParent == 0)
                        {
                            TreeNode node = new TreeNode(areas[i].Name);
                            node.Tag = areas[i];
                            FillNode(node, schedules);
                            treeView1.Nodes.Add(node);
                            // Each placed area is removed so later searches scan fewer entries.
                            // The i-- keeps the loop from skipping the element that shifts into
                            // slot i.
                            areas.Remove(areas[i]);
                            i--;
                        }
                    }

                    for (int i = 0; i < treeView1.Nodes.Count; i++)
                        CreateChildNodes(treeView1.Nodes[i], areas, schedules);

                    // The menu item's Tag holds a bool flag that is read here, so it must be set
                    // before the first refresh.
                    if ((bool)hideModulesToolStripMenuItem.Tag)
                    {
                        HideModules();
                        HideModules();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Attaches every remaining area whose IdParent equals this node's area Id, removing each
        /// one from the shared list, then recurses into the new Area children. Because placed areas
        /// leave the list, each area appears in the tree at most once.
        /// </summary>
        private void CreateChildNodes(TreeNode node, List<Area> areas, List<Schedule> schedules)
        {
            int parentId = (node.Tag as Area).Id;
            for (int i = 0; i < areas.Count; i++)
            {
                if (areas[i].IdParent == parentId)
                {
                    TreeNode child = new TreeNode(areas[i].Name);
                    child.Tag = areas[i];
                    FillNode(child, schedules);
                    areas.Remove(areas[i]);
                    i--;
                    node.Nodes.Add(child);
                }
            }

            // Only Area-tagged children are descended into; nodes with other tags are skipped.
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                if (node.Nodes[i].Tag is Area)
                    CreateChildNodes(node.Nodes[i], areas, schedules);
            }
        }

        /// <summary>
        /// Sets text, icon and tooltip from the node's Tag. Area icons are 0 (denied by default), 2
        /// (granted with no schedule) and 1 (schedule). Module icons are 3 (entry) and 4 (exit).
        /// The selected icon is always the normal icon plus 5, so an entry module selected shows
        /// image 8, and the image list needs both sets.
        /// </summary>
        private void FillNode(TreeNode node, List<Schedule> schedules)
        {
            if (node.Tag is Area)
            {
                Area area = node.Tag as Area;
                node.Text = area.Name;

                // AccessDenied wins over any schedule. IdSchedule 0 means "no schedule".
                if (area.AccessDenied)
                {
                    node.ImageIndex = 0;
                    node.ToolTipText = rsDefaultAccessDenied;
                }
                else if (area.IdSchedule == 0)
                {
                    node.ImageIndex = 2;
                    node.ToolTipText = rsDefaultAccessGranted;
                }
                else		//use of schedules:
                {
                    Schedule schedule = null;
                    // Linear search of the preloaded schedules. An Id with no match shows "?" in
                    // the tooltip instead of failing.
                    foreach (Schedule sch in schedules)
                    {
                        if (sch.Id == (node.Tag as Area).IdSchedule)
                        {
                            schedule = sch;
                            break;
                        }
                    }

                    node.ImageIndex = 1;
                    if (schedule != null)
                        node.ToolTipText = String.Format(rsDefaultAccessSchedule, schedule);
                    else
                        node.ToolTipText = String.Format(rsDefaultAccessSchedule, "?");
                }
                node.SelectedImageIndex = node.ImageIndex + 5;
            }
            else if (node.Tag is Module)
            {
                Module module = node.Tag as Module;
                node.Text = module.GetHWDescription();

                // The same entry/exit rule as elsewhere: a module is an entry module when it leads
                // into the parent node's area.
                if (module.IdAreaTo == (node.Parent.Tag as Area).Id)
                {
                    node.ImageIndex = 3;
                    node.ToolTipText = rsEntryModule;
                }
                else
                {
                    node.ImageIndex = 4;
                    node.ToolTipText = rsExitModule;
                }
                node.SelectedImageIndex = node.ImageIndex + 5;
            }
        }
        /// <summary>
        /// Reloads each Area and Module in place through _database.Load and repaints it, recursing
        /// into area children and keeping the tree's shape and expansion. Each recursive call has
        /// its own try/catch, so an error inside a subtree shows a message and the outer loop moves
        /// on to the next sibling. The inner finally also resets the cursor before the outer loop
        /// ends.
        /// </summary>
        private void UpdateNodes(TreeNodeCollection nodes, List<Schedule> schedules)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i].Tag is Area)
                    {
                        Area area = nodes[i].Tag as Area;
                        _database.Load(area);
                        FillNode(nodes[i], schedules);

                        UpdateNodes(nodes[i].Nodes, schedules);
                    }
                    else if (nodes[i].Tag is Module)
                    {
                        Module module = nodes[i].Tag as Module;
                        _database.Load(module);
                        FillNode(nodes[i], schedules);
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
            }
        }

        #endregion upload tree

        #region upload persons

        /// <summary>
        /// Reloads every person from the database into listView1. The search-hit set _foundItems is
        /// carried over by Person Id, because the old ListViewItem objects are discarded.
        /// </summary>
        private void RefreshPersonListView()
        {
            List<int> found = new List<int>();
            // The hit ids must be collected before _foundItems and the list are cleared.
            foreach (ListViewItem item in _foundItems)
            {
                found.Add((item.Tag as Person).Id);
            }

            _foundItems.Clear();
            listView1.Items.Clear();

            if (_database != null)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    listView1.BeginUpdate();
                    listView1.Items.Clear();

                    List<Person> persons = _database.GetPersons();
                    // A pre-sized array plus a single AddRange, inside BeginUpdate, avoids a
                    // redraw per item.
                    ListViewItem[] items = new ListViewItem[persons.Count];
                    int i = 0;

                    List<Module> entryModules = null;
                    List<int> entryAreaPersonIdList = null;

                    foreach (Person p in persons)
                    {
                        ListViewItem l = CreateListViewItem(p, listView1, ref entryModules, ref entryAreaPersonIdList);
                        items[i++] = l;

                        // The new item replaces the old one in _foundItems when the person was a
                        // hit before the reload.
                        if (found.Contains(p.Id))
                            _foundItems.Add(l);
                    }
                    listView1.Items.AddRange(items);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    listView1.EndUpdate();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        #endregion upload persons

        #region upload Buchungsliste

        /// <summary>
        /// Rebuilds the presence list (listView4) from the Person objects currently in listView1,
        /// not from the database. It reflects listView1's contents and order at the moment of the
        /// call, with one new item per person.
        /// </summary>
        private void RefreshPresenceListView()
        {
            listView4.Items.Clear();
            if (_database != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    listView4.BeginUpdate();
                    listView4.Items.Clear();
                    List<Person> persons = new List<Person>();
                    foreach (ListViewItem item in listView1.Items)
                        persons.Add(item.Tag as Person);

                    ListViewItem[] items = new ListViewItem[persons.Count];
                    int i = 0;

                    List<Module> entryModules = null;
                    List<int> entryAreaPersonIdList = null;

                    foreach (Person p in persons)
                    {
                        items[i++] = CreateListViewItem(p, listView4, ref entryModules, ref entryAreaPersonIdList);
                    }
                    listView4.Items.AddRange(items);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    listView4.EndUpdate();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        #endregion upload Buchungsliste

        #region options - columns

        /// <summary>
        /// Stops the Status column from being moved and stops any column from being dropped into
        /// the first display position. The same rule holds for listView2 and listView4.
        /// </summary>
        private void listView1_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            if (e.Header.Name == "Status")
                e.Cancel = true;
            else if (e.NewDisplayIndex == 0)
                e.Cancel = true;
        }

        private void listView2_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            if (e.Header.Name == "Status")
                e.Cancel = true;
            else if (e.NewDisplayIndex == 0)
                e.Cancel = true;
        }

        private void listView4_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            if (e.Header.Name == "Status")
                e.Cancel = true;
            else if (e.NewDisplayIndex == 0)
                e.Cancel = true;
        }

        /// <summary>
        /// Rebuilds the sort submenu each time from the visible columns. Each entry's Tag holds the
        /// ColumnHeader that sortPersonListItem_Click sorts by.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            sortToolStripMenuItem.DropDownItems.Clear();
            for (int i = 0; i < columnsToolStripMenuItem.DropDownItems.Count; i++)
            {
                if ((columnsToolStripMenuItem.DropDownItems[i] as ToolStripMenuItem).Checked)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem((columnsToolStripMenuItem.DropDownItems[i] as ToolStripMenuItem).Text);
                    item.Tag = (columnsToolStripMenuItem.DropDownItems[i] as ToolStripMenuItem).Tag;
                    sortToolStripMenuItem.DropDownItems.Add(item);
                    item.Click += new EventHandler(sortPersonListItem_Click);
                }
            }

            // Whether newToolStripMenuItem1 is enabled, meaning a database is open, also drives
            // the sort and column submenus.
            newToolStripMenuItem1.Enabled = _database != null;
            sortToolStripMenuItem.Enabled = newToolStripMenuItem1.Enabled;
            columnsToolStripMenuItem.Enabled = newToolStripMenuItem1.Enabled;

            // Edit and delete also need listView1 to have focus, while copy and site properties
            // only need a selection.
            editToolStripMenuItem.Enabled = listView1.SelectedItems.Count == 1 && _database != null && listView1.Focused;
            deleteToolStripMenuItem1.Enabled = listView1.SelectedItems.Count > 0 && _database != null && listView1.Focused;
            copyToolStripMenuItem.Enabled = newToolStripMenuItem1.Enabled && listView1.SelectedItems.Count > 0;
            sitePropertiesToolStripMenuItem.Enabled = newToolStripMenuItem1.Enabled && listView1.SelectedItems.Count > 0;

            // With a Module node selected, the target area is its parent. Either way the node's
            // Tag must be an Area for the menu text.
            TreeNode topNode = null;
            if (treeView1.SelectedNode != null)
            {
                if (treeView1.SelectedNode.Tag is Module)
                    topNode = treeView1.SelectedNode.Parent;
                else
                    topNode = treeView1.SelectedNode;
            }

            if (topNode != null)
            {
                addToSelectedAreaUsersToolStripMenuItem.Enabled = listView1.SelectedItems.Count > 0;
                addToSelectedAreaUsersToolStripMenuItem.Text = String.Format(rsAddToSelectedAreaUsers, (topNode.Tag as Area).Name);
            }
            else
            {
                addToSelectedAreaUsersToolStripMenuItem.Enabled = false;
                addToSelectedAreaUsersToolStripMenuItem.Text = rsNoAreaSelected;
            }

            showEventsToolStripMenuItem1.Enabled = listView1.SelectedItems.Count == 1;
            exportFootprintToolStripMenuItem.Enabled = showEventsToolStripMenuItem1.Enabled;
            copyAccessRightsToolStripMenuItem.Enabled = _database != null && listView1.SelectedItems.Count == 1;
            // Pasting rights needs at least one target person and access-rights data on the
            // clipboard.
            pasteAccessRightsToolStripMenuItem.Enabled = _database != null && listView1.SelectedItems.Count > 0 && ClipboardContainsAccessRights();
        }

        /// <summary>
        /// Rebuilds the listView2 sort submenu in the same way and enables commands from the
        /// listView2 selection and the area chosen in the tree.
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            sortToolStripMenuItem1.DropDownItems.Clear();
            for (int i = 0; i < columnsToolStripMenuItem1.DropDownItems.Count; i++)
            {
                if ((columnsToolStripMenuItem1.DropDownItems[i] as ToolStripMenuItem).Checked)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem((columnsToolStripMenuItem1.DropDownItems[i] as ToolStripMenuItem).Text);
                    item.Tag = (columnsToolStripMenuItem1.DropDownItems[i] as ToolStripMenuItem).Tag;
                    sortToolStripMenuItem1.DropDownItems.Add(item);
                    item.Click += new EventHandler(sortAreaPersonListItem_Click);
                }
            }

            TreeNode topNode = null;
            if (treeView1.SelectedNode != null)
            {
                if (treeView1.SelectedNode.Tag is Module)
                    topNode = treeView1.SelectedNode.Parent;
                else
                    topNode = treeView1.SelectedNode;
            }

            if (topNode != null)
            {
                // Removing persons needs listView2 to have focus and a selection. The menu text
                // names the area they would leave.
                unregisterToolStripMenuItem.Enabled = listView2.SelectedItems.Count > 0 && listView2.Focused;
                unregisterToolStripMenuItem.Text = String.Format(rsRemoveFromSelectedAreaUsers, (topNode.Tag as Area).Name);
            }
            else
            {
                unregisterToolStripMenuItem.Enabled = false;
                unregisterToolStripMenuItem.Text = rsNoAreaSelected;
            }
            sortToolStripMenuItem1.Enabled = _database != null;
            columnsToolStripMenuItem1.Enabled = sortToolStripMenuItem1.Enabled;

            exceptionsToolStripMenuItem.Enabled = listView2.SelectedItems.Count > 0;
            // Pasting persons needs an open database, a tree selection and a person-id list on the
            // clipboard.
            pasteToolStripMenuItem.Enabled = _database != null && treeView1.SelectedNode != null && ClipboardContainsIdPersonList();
            copyToolStripMenuItem1.Enabled = listView2.SelectedItems.Count > 0;
            selectInAllUsersListToolStripMenuItem.Enabled = listView2.SelectedItems.Count > 0;
            showEventsToolStripMenuItem2.Enabled = listView2.SelectedItems.Count == 1;
        }

        /// <summary>
        /// Rebuilds the presence-list sort submenu and enables the report commands.
        /// </summary>
        private void contextMenuStrip4_Opening(object sender, CancelEventArgs e)
        {
            sortToolStripMenuItem2.DropDownItems.Clear();
            for (int i = 0; i < columnsToolStripMenuItem2.DropDownItems.Count; i++)
            {
                if ((columnsToolStripMenuItem2.DropDownItems[i] as ToolStripMenuItem).Checked)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem((columnsToolStripMenuItem2.DropDownItems[i] as ToolStripMenuItem).Text);
                    item.Tag = (columnsToolStripMenuItem2.DropDownItems[i] as ToolStripMenuItem).Tag;
                    sortToolStripMenuItem2.DropDownItems.Add(item);
                    item.Click += new EventHandler(sortPresenceListItem_Click);
                }
            }

            sortToolStripMenuItem2.Enabled = _database != null;
            columnsToolStripMenuItem2.Enabled = sortToolStripMenuItem2.Enabled;

            //Functions for printing out reports (Version 4.x DB):
            if (_database != null)
            {
                // Reports need at least one presence item and a database whose Version is 4 or
                // higher. The selected-users report also needs a selection.
                reportsToolStripMenuItem.Enabled = listView4.Items.Count > 0 && (_database.Version >= 4);
                savePrintableHTMLReportselectedUsersToolStripMenuItem.Enabled = reportsToolStripMenuItem.Enabled && listView4.SelectedItems.Count > 0 && (_database.Version >= 4);
            }
            else
                reportsToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Each menu entry's Tag is a ColumnHeader, and its Index is its position in the Columns
        /// collection rather than its display position. This matches the index that ColumnClick
        /// reports.
        /// </summary>
        private void sortPersonListItem_Click(object sender, EventArgs e)
        {
            ColumnHeader header = (sender as ToolStripMenuItem).Tag as ColumnHeader;

            // A new comparer is set on every click and Sort is called explicitly, so the list is
            // re-sorted immediately by that column.
            listView1.ListViewItemSorter = new AreaPersonlListComparer(header.Index);
            listView1.Sort();
        }

        private void sortAreaPersonListItem_Click(object sender, EventArgs e)
        {
            ColumnHeader header = (sender as ToolStripMenuItem).Tag as ColumnHeader;

            listView2.ListViewItemSorter = new AreaPersonlListComparer(header.Index);
            listView2.Sort();
        }

        private void sortPresenceListItem_Click(object sender, EventArgs e)
        {
            ColumnHeader header = (sender as ToolStripMenuItem).Tag as ColumnHeader;

            listView4.ListViewItemSorter = new AreaPersonlListComparer(header.Index);
            listView4.Sort();
        }
        #endregion options - columns

        #region sort list view
        /// <summary>
        /// Clicking a header sorts by that column's index with a new AreaPersonlListComparer, the
        /// same comparer the sort menus use.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listView1.ListViewItemSorter = new AreaPersonlListComparer(e.Column);
            listView1.Sort();
        }

        private void listView2_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listView2.ListViewItemSorter = new AreaPersonlListComparer(e.Column);
            listView2.Sort();
        }

        private void listView4_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listView4.ListViewItemSorter = new AreaPersonlListComparer(e.Column);
            listView4.Sort();
        }
        #endregion sort list view

        #region context menu

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewPerson();
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            EditPerson();
        }

        /// <summary>
        /// Opens the edit dialog for a single selected person. If the dialog returns true, the
        /// person, cards, access rights and photos are written back and the person's items in all
        /// three lists are refreshed. A false result changes nothing.
        /// </summary>
        private void EditPerson()
        {
            if (listView1.SelectedItems.Count == 1)
            {
                ListViewItem oldItem = listView1.SelectedItems[0];
                Person person = oldItem.Tag as Person;

                // oldCards holds every card in the database, and allCards holds only this person's
                // cards. Both lists go into the dialog, and the reconciliation below works on
                // whatever they hold after it returns.
                List<Card> oldCards = _database.GetCards();

                List<Card> allCards = new List<Card>();
                foreach (Card c in oldCards)
                {
                    if (c.IdPerson == person.Id)
                        allCards.Add(c);
                }

                List<Access> oldAccesss = _database.GetAccess(person);

                List<Card> deletedCards = null;
                List<Card> newCards = null;
                List<Access> newAccesss = null;
                List<Photo> photos = null;
                List<Photo> deletedPhotos = null;

                // The out lists are used without null checks, so a true result assumes the dialog
                // set all of them.
                if (EditPersonDlg.Edit(person, oldCards, out deletedCards, allCards, out newCards, oldAccesss, out newAccesss, _database, _microreader, out photos, out deletedPhotos))
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        panel21.Visible = false;
                        // The person is saved first. Any later failure jumps to the catch block,
                        // and the earlier saves are not undone here.
                        _database.Save(person);
                        // oldCards minus deletedCards: every card left in oldCards is then flagged
                        // Deleted, unlinked from any person, saved and dropped from allCards.
                        // Matching uses List.Contains and Remove, so it relies on Card equality.
                        foreach (Card c in deletedCards)
                        {
                            if (oldCards.Contains(c))
                                oldCards.Remove(c);
                        }

                        foreach (Card c in oldCards)
                        {
                            if (allCards.Contains(c))
                                allCards.Remove(c);

                            c.Deleted = true;
                            c.IdPerson = 0;
                            _database.Save(c);
                        }

                        // Of the person's cards, those not in newCards are unlinked in memory. In
                        // this step such a change is saved only for cards that are also in
                        // deletedCards.
                        foreach (Card c in newCards)
                        {
                            if (allCards.Contains(c))
                                allCards.Remove(c);
                        }

                        foreach (Card c in allCards)
                        {
                            c.IdPerson = 0;
                        }

                        // Cards in deletedCards that also appear in newCards are linked to this
                        // person. Any card in deletedCards with Changed set is saved, so unchanged
                        // cards cause no write.
                        foreach (Card c in deletedCards)
                        {
                            if (newCards.Contains(c))
                                c.IdPerson = person.Id;

                            if (c.Changed)
                                _database.Save(c);
                        }

                        // Access records that are in oldAccesss but not in newAccesss are deleted.
                        // Records in newAccesss are saved only when Changed.
                        foreach (Access a in newAccesss)
                        {
                            if (oldAccesss.Contains(a))
                                oldAccesss.Remove(a);
                        }

                        foreach (Access a in oldAccesss)
                        {
                            _database.Delete(a);
                        }

                        foreach (Access a in newAccesss)
                        {
                            if (a.Changed)
                                _database.Save(a);
                        }

                        foreach (Photo ph in deletedPhotos)
                        {
                            _database.Delete(ph);
                        }

                        // Photos are renumbered from 1 in list order, so three photos get Order 1,
                        // 2 and 3, and each is tied to the person. Only photos with Changed set
                        // are saved.
                        int i = 1;
                        foreach (Photo ph in photos)
                        {
                            ph.Id_Person = person.Id;
                            ph.Order = i++;
                            if (ph.Changed)
                                _database.Save(ph);
                        }

                        // Set after _database.Save(person), so this count is not part of that
                        // save.
                        person.PhotosCount = photos.Count;

                        // Shared cache for the three updates below, built once for the current
                        // tree selection.
                        List<Module> entryModules = null;
                        List<int> entryAreaPersonIdList = null;
                        UpdateListViewItem(oldItem, listView1, ref entryModules, ref entryAreaPersonIdList);

                        // Only the first listView2 item with this person's Id is updated, and the
                        // same holds for listView4.
                        foreach (ListViewItem item in listView2.Items)
                        {
                            if ((item.Tag as Person).Id == person.Id)
                            {
                                UpdateListViewItem(item, listView2, ref entryModules, ref entryAreaPersonIdList);
                                break;
                            }
                        }
                        foreach (ListViewItem item in listView4.Items)
                        {
                            if ((item.Tag as Person).Id == person.Id)
                            {
                                UpdateListViewItem(item, listView4, ref entryModules, ref entryAreaPersonIdList);
                                break;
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
                    }
                }
            }
        }
        #endregion context menu
    }
}
