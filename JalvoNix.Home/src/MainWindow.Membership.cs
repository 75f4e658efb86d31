/*
 * These are the main window's handlers for access cards, person-to-area membership and per-module
 * access exceptions. Changes are saved through _database and mirrored in three controls: treeView1
 * holds areas with module nodes beneath them, listView1 lists all persons, and listView2 lists the
 * persons of the selected area. Adding a person to an area also links them to every ancestor area,
 * loaded one parent id at a time. Removing a person walks down through the tree's child area nodes
 * instead. Copy and paste move person ids through the clipboard as a small XML document, and the
 * three KeyDown handlers call the same methods as the menu items, each first recording
 * LastUserInteraction.
 */
namespace JalvoNix.Home {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml;
    using JalvoNix.Forms;
    using JalvoNix.Home.BaseClasses;
    using JalvoNix.Home.Communication;
    using JalvoNix.Home.Database;
    using RALLARIO.Datatabase;
    using RALLARIO.Winform.Configuration;
    using RALLARIO.Winform.Dialogs;
    using RALLARIO.Winform.Dialogs.Sql;
    using RALLARIO.Winform.Translations;
    using RALLARIO.Winform.Utils;
    using Syntax = RALLARIO.Datatabase.SyntaxRules;
    using Module = JalvoNix.Home.BaseClasses.Module;

    public partial class MainWindow : Form, ITranslatable {
        /// <summary>
        /// Lets the user edit the card set in a dialog, then compares the returned list with the
        /// list loaded before. A card missing from the result counts as deleted, a returned card
        /// tagged with a Person brings a new person, and other returned cards are saved only when
        /// flagged Changed. The three list views are refreshed afterwards.
        /// </summary>
        private void accessCardsToolStripMenuItem_Click(object sender, EventArgs e) {
            if (_database != null) {
                List<Card> oldCards = _database.GetCards();
                List<Card> cards;
                List<Card> deletedCards;
                List<Person> persons = _database.GetPersons();
                // Persons are keyed by Id so the dialog can look up each card's owner.
                // SortedList.Add throws on a duplicate Id, so two persons sharing an Id would stop
                // the handler here.
                SortedList<int, Person> dictPersons = new SortedList<int, Person>();
                foreach (Person p in persons) {
                    dictPersons.Add(p.Id, p);
                }
                if (EditCardsDlg.Edit(oldCards, out cards, out deletedCards, dictPersons, false, _microreader, this)) {
                    try {
                        Cursor.Current = Cursors.WaitCursor;
                        // Removing every returned card from oldCards leaves only the cards the
                        // dialog dropped. The match uses whatever equality Card defines, so if two
                        // instances of the same card do not compare equal, the card ends up in the
                        // delete pass below.
                        foreach (Card c in cards) {
                            //Poista joukosta c kaikki kortit, jotka on olemassa myös vanhassa joukossa.
                            if (oldCards.Contains(c)) {
                                oldCards.Remove(c);
                            }
                        }
                        //Jäljelle jäävät poistetaan kannasta
                        foreach (Card c in oldCards) {
                            // A dropped card is not removed from the database. It is flagged
                            // Deleted and its person link is cleared, and the person record stays
                            // as it is.
                            c.Deleted = true;
                            c.IdPerson = 0; //Irrottaa kortin ihmisestä. Käyttäjää ei poisteta, vaikka kortti poistettaisiin.
                            _database.Save(c);
                        }
                        foreach (Card c in cards) {
                            // A card tagged with a Person carries a person made in the dialog. The
                            // person is saved before its Id is copied into the card's IdPerson,
                            // and the Tag is cleared so only the id link stays on the card.
                            if (c.Tag is Person) {
                                _database.Save(c.Tag as Person);
                                c.IdPerson = (c.Tag as Person).Id;
                                c.Tag = null;
                            }
                            if (c.Changed) {
                                _database.Save(c);
                            }
                        }
                        // The person, area and presence views are rebuilt only after every save
                        // has finished. If any save throws, the error is shown and these refreshes
                        // are skipped.
                        RefreshPersonListView();
                        RefreshAreaListView();
                        RefreshPresenceListView();
                    }
                    catch (Exception ex) {
                        MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally {
                        // The cursor is restored in finally, so a failed save cannot leave the
                        // wait cursor showing.
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            else {
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each key test stands alone rather than in an else-if chain, but the modifier checks keep
        /// the combinations apart. Plain Enter edits, Alt+Enter opens site properties, and Ctrl+A
        /// and Ctrl+C select and copy.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e) {
            LastUserInteraction = DateTime.Now;
            if (e.KeyCode == Keys.Delete) {
                DeletePerson();
            }
            if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control) {
                foreach (ListViewItem item in listView1.Items) {
                    item.Selected = true;
                }
            }
            // Plain Enter edits the person only when none of Shift, Alt or Ctrl is held, which
            // leaves Alt+Enter free for the site-properties branch below.
            if (e.KeyCode == Keys.Enter && !((e.Modifiers & Keys.Shift) == Keys.Shift || (e.Modifiers & Keys.Alt) == Keys.Alt || (e.Modifiers & Keys.Control) == Keys.Control)) {
                EditPerson();
            }
            if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.Alt) {
                EditSiteProperties();
            }
            if (e.KeyCode == Keys.Insert) {
                NewPerson();
            }
            if (e.KeyCode == Keys.F5) {
                addToSelectedAreaUsersToolStripMenuItem_Click(this, EventArgs.Empty);
            }
            if (e.KeyCode == Keys.C && e.Modifiers == Keys.Control) {
                copyToolStripMenuItem_Click(this, EventArgs.Empty);
            }
            // F3 steps through search results only while the find panel is visible and there is at
            // least one hit. Shift+F3 goes backwards, and other modifiers do nothing.
            if (e.KeyCode == Keys.F3 && panel21.Visible && _foundItems.Count > 0) {
                if (e.Modifiers == Keys.None) {
                    buttonFindNext_Click(this, EventArgs.Empty);
                }
                else if (e.Modifiers == Keys.Shift) {
                    buttonFindPrev_Click(this, EventArgs.Empty);
                }
            }
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e) {
            EditPerson();
        }

        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e) {
            DeletePerson();
        }

        /// <summary>
        /// Insert adds a child only when a node is selected and no modifier is held. Ctrl+Up and
        /// Ctrl+Down reorder, and Enter and F2 both open the area editor.
        /// </summary>
        private void treeView1_KeyDown(object sender, KeyEventArgs e) {
            LastUserInteraction = DateTime.Now;
            if (e.KeyCode == Keys.Insert && e.Modifiers == Keys.None) {
                if (treeView1.SelectedNode != null) {
                    childToolStripMenuItem_Click(this, EventArgs.Empty);
                }
            }
            if (e.KeyCode == Keys.Delete) {
                DeleteArea();
            }
            if (e.KeyCode == Keys.Up && e.Modifiers == Keys.Control) {
                moveUpToolStripMenuItem_Click(this, EventArgs.Empty);
            }
            if (e.KeyCode == Keys.Down && e.Modifiers == Keys.Control) {
                moveDownToolStripMenuItem_Click(this, EventArgs.Empty);
            }
            if (e.KeyCode == Keys.Enter) {
                editAreaToolStripMenuItem_Click(this, EventArgs.Empty);
            }
            if (e.KeyCode == Keys.F2) {
                editAreaToolStripMenuItem_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Clears a subtree depth first. The first child is emptied recursively and then removed,
        /// repeating until no children are left. Removing by index 0 avoids changing the collection
        /// while enumerating it, and the recursion goes as deep as the subtree.
        /// </summary>
        private void RemoveChildNodes(TreeNode node) {
            while (node.Nodes.Count > 0) {
                RemoveChildNodes(node.Nodes[0]);
                node.Nodes.RemoveAt(0);
            }
        }

        /// <summary>
        /// Deletes the selected area from the database and the tree after two guards and a
        /// confirmation, then picks a neighbouring node so something stays selected.
        /// </summary>
        private void DeleteArea() {
            if (_database != null) {
                if (treeView1.SelectedNode != null && treeView1.SelectedNode.Tag is Area) {
                    // A top-level area can be deleted only while another top-level node exists.
                    // With two root nodes, either one may go.
                    if ((treeView1.SelectedNode.Tag as Area).IdParent == 0 && treeView1.Nodes.Count == 1) {
                        //Viimeistä juurialuetta ei voi poistaa, jotta alueARus ei katoa kokonaan juurilta.
                        MessageBox.Show(rsCannotDeleteRootArea, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    //Ei voida poistaa viimeistä alialuetta
                    if (treeView1.SelectedNode.Level == 1) {
                        int subLevels = 0;
                        foreach (TreeNode node in treeView1.SelectedNode.Parent.Nodes) {
                            if (node.Tag is Area) {
                                subLevels++;
                            }
                        }
                        if (subLevels <= 1) {
                            MessageBox.Show(string.Format(rsCannotDeleteArea, (treeView1.SelectedNode.Tag as Area).Name), DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    if (MessageBox.Show(string.Format(rsReallyWantToDeleteArea, (treeView1.SelectedNode.Tag as Area).Name), DiaText.QUESTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        // The database row goes first, then the tree children are cleared and the
                        // node itself is removed. treeView1.SelectedNode is still the deleted node
                        // until the new selection is set.
                        _database.Delete(treeView1.SelectedNode.Tag as Area);
                        RemoveChildNodes(treeView1.SelectedNode);
                        if (treeView1.SelectedNode.Parent != null) {
                            // For a child node, the parent is taken before the node is detached,
                            // because after removal the node no longer knows its parent.
                            TreeNode nodeToSelect = treeView1.SelectedNode.Parent;
                            nodeToSelect.Nodes.Remove(treeView1.SelectedNode);
                            treeView1.SelectedNode = nodeToSelect;
                        }
                        else {
                            // For a root node, a replacement is chosen before removal: the
                            // previous sibling, else the next, else nothing. Once the node is
                            // removed, PrevNode and NextNode can no longer be read from it.
                            TreeNode nodeToSelect = treeView1.SelectedNode;
                            if (nodeToSelect.PrevNode != null) {
                                nodeToSelect = nodeToSelect.PrevNode;
                            }
                            else if (nodeToSelect.NextNode != null) {
                                nodeToSelect = nodeToSelect.NextNode;
                            }
                            else {
                                nodeToSelect = null;
                            }
                            treeView1.Nodes.Remove(treeView1.SelectedNode);
                            if (nodeToSelect != null) {
                                treeView1.SelectedNode = nodeToSelect;
                            }
                        }
                        RefreshAreaListView();
                    }
                }
            }
            else {
                MessageBox.Show(rsNoDatabaseSelected, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e) {
            DeleteArea();
        }

        /// <summary>
        /// Adds the persons selected in listView1 to the selected area, or to the area that owns
        /// the selected module node. They are then shown and selected in listView2.
        /// </summary>
        private void addToSelectedAreaUsersToolStripMenuItem_Click(object sender, EventArgs e) {
            TreeNode selectedNode = null;
            if (treeView1.SelectedNode != null) {
                if (treeView1.SelectedNode.Tag is Module) {
                    selectedNode = treeView1.SelectedNode.Parent;
                }
                else {
                    selectedNode = treeView1.SelectedNode;
                }
            }
            if (selectedNode != null && listView1.SelectedItems.Count > 0) {
                List<Person> persons = new List<Person>();
                foreach (ListViewItem item in listView1.SelectedItems) {
                    persons.Add(item.Tag as Person);
                }
                Area area = selectedNode.Tag as Area;
                // Walks up the area chain, saving a relation at each level. Each parent is loaded
                // by building an Area with only its Id and calling Load. For example, area 7 whose
                // parent is 3, whose IdParent is 0, links each person to areas 7 and 3 and then
                // stops.
                while (area != null) {
                    foreach (Person person in persons) {
                        _database.SaveRelation(area, person);
                    }
                    if (area.IdParent > 0) {
                        int id = area.IdParent;
                        area = new Area();
                        area.Id = id;
                        _database.Load(area);
                    }
                    else {
                        area = null;
                    }
                }
                // Existing selections are cleared so that afterwards exactly the affected persons
                // are selected, whether they were already listed or newly added.
                listView2.SelectedItems.Clear();
                foreach (Person person in persons) {
                    bool exists = false;
                    foreach (ListViewItem item in listView2.Items) {
                        if ((item.Tag as Person).Id == person.Id) {
                            exists = true;
                            item.Selected = true;
                            break;
                        }
                    }
                    if (!exists) {
                        // Fresh null lists are passed for every new person, so nothing
                        // CreateListViewItem stores in them is shared between persons.
                        List<Module> modules = null;
                        List<int> groups = null;
                        ListViewItem item = CreateListViewItem(person, listView2, ref modules, ref groups);
                        listView2.Items.Add(item);
                        item.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation with the selected count and the area name, removes the relations,
        /// then removes the same rows from listView2. The database pass must come first because it
        /// reads listView2.SelectedItems, and those rows are gone after the removal loop.
        /// </summary>
        private void Unregister() {
            if (treeView1.SelectedNode != null && listView2.SelectedItems.Count > 0) {
                TreeNode selectedNode = null;
                if (treeView1.SelectedNode.Tag is Module) {
                    selectedNode = treeView1.SelectedNode.Parent;
                }
                else {
                    selectedNode = treeView1.SelectedNode;
                }
                if (MessageBox.Show(string.Format(rsRemoveFromAreaQuestion, listView2.SelectedItems.Count, selectedNode.Text), DiaText.QUESTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    Cursor.Current = Cursors.WaitCursor;
                    Unregister(selectedNode);
                    //Listview listan valitut poistetaan
                    while (listView2.SelectedItems.Count > 0) {
                        listView2.Items.Remove(listView2.SelectedItems[0]);
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
        }


        /// <summary>
        /// Deletes the relation between every selected listView2 person and this area, then
        /// recurses into each child node tagged as Area, skipping module nodes. Unlike adding,
        /// which climbs to the ancestors, this reaches the descendants. Every level reads the same
        /// listView2 selection.
        /// </summary>
        private void Unregister(TreeNode areaNode) {
            Area area = areaNode.Tag as Area;
            foreach (ListViewItem item in listView2.SelectedItems) {
                Person person = item.Tag as Person;
                _database.DeleteRelation(area, person);
            }
            //Poistetaan henkilö myös rekursiivisesti aliaueilta.
            foreach (TreeNode node in areaNode.Nodes) {
                if (node.Tag is Area) {
                    Unregister(node);
                }
            }
        }


        private void unregisterToolStripMenuItem_Click(object sender, EventArgs e) {
            Unregister();
        }

        /// <summary>
        /// Delete unregisters, Enter opens the exception editor, and Ctrl+A, Ctrl+V and Ctrl+C
        /// select all, paste and copy. Each test is independent of the others.
        /// </summary>
        private void listView2_KeyDown(object sender, KeyEventArgs e) {
            LastUserInteraction = DateTime.Now;
            if (e.KeyCode == Keys.Delete) {
                Unregister();
            }
            if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control) {
                foreach (ListViewItem item in listView2.Items) {
                    item.Selected = true;
                }
            }
            if (e.KeyCode == Keys.Enter) {
                EditExceptions();
            }
            if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control) {
                pasteToolStripMenuItem_Click(this, EventArgs.Empty);
            }
            if (e.KeyCode == Keys.C && e.Modifiers == Keys.Control) {
                copyToolStripMenuItem1_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Collects the current access state of every selected person on every relevant module,
        /// shows it in the access dialog, and writes the chosen state back for every person and
        /// module pair.
        /// </summary>
        private void EditExceptions() {
            if (listView2.SelectedItems.Count >= 0 && treeView1.SelectedNode != null) {
                List<Person> persons = new List<Person>();
                foreach (ListViewItem item in listView2.SelectedItems) {
                    persons.Add(item.Tag as Person);
                }
                List<Module> modules = null;
                Area area = null;
                string caption = treeView1.SelectedNode.Text;
                Image image = null;
                // For a module node, the area is the parent node's Area. A module whose IdAreaFrom
                // equals that area is refused, and the warning text says only entry modules take
                // exceptions.
                if (treeView1.SelectedNode.Tag is Module) {
                    area = treeView1.SelectedNode.Parent.Tag as Area;
                    Module module = treeView1.SelectedNode.Tag as Module;
                    if (area.Id == module.IdAreaFrom) {
                        MessageBox.Show(rsAccessExceptionCanBeSetOnlyForEntryModules, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    modules = new List<Module>();
                    modules.Add(module);
                    image = imageList2.Images[treeView1.SelectedNode.ImageIndex];
                }
                else {
                    // For an area node, every module returned by GetModules for the area is edited
                    // together.
                    area = treeView1.SelectedNode.Tag as Area;
                    modules = _database.GetModules(area);
                    image = imageList2.Images[treeView1.SelectedNode.ImageIndex];
                }
                if (modules.Count <= 0) {
                    MessageBox.Show(rsSelectedAreaDoesNotContainEntryModule, DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Schedule setSelectedScheduleId = null;
                // The list sent to the dialog is the stored schedules in their Order, with the
                // Denied sentinel first and the Granted sentinel last.
                List<Schedule> schedules = _database.GetSchedules().OrderBy(item => item.Order).ToList();
                schedules.Insert(0, Schedule.Denied);
                schedules.Add(Schedule.Granted);
                //ensimmäisessä vaiheessa tarkistetaan löytyykö valitulle alueelta yhtään uutta profiilia (true), 
                //jos sellainen löytyy, aikataulussa valitaan aina ensimmäinen lista-item (koska edellistä profiilia ei tiedetä).
                bool hasNewModule = false;
                List<Schedule> currentScheduleIds = new List<Schedule>();
                foreach (Person person in persons) {
                    List<Access> accesses = _database.GetAccess(person);
                    foreach (Module module in modules) {
                        bool hasModule = false;
                        // Each matching access adds at most one distinct state: Granted, Denied,
                        // or the schedule whose Id matches IdSchedule. The continue moves on to
                        // the next access, not the next module. A person and module pair with no
                        // access row sets hasNewModule.
                        foreach (Access access in accesses) {
                            if (access.IdModule == module.Id) {
                                hasModule = true;
                                if (access.Granted) {
                                    if (!currentScheduleIds.Contains(Schedule.Granted)) {
                                        currentScheduleIds.Add(Schedule.Granted);
                                    }
                                    continue;
                                }
                                if (access.Denied) {
                                    if (!currentScheduleIds.Contains(Schedule.Denied)) {
                                        currentScheduleIds.Add(Schedule.Denied);
                                    }
                                    continue;
                                }
                                foreach (Schedule schedule in schedules) {
                                    if (access.IdSchedule == schedule.Id) {
                                        if (!currentScheduleIds.Contains(schedule)) {
                                            currentScheduleIds.Add(schedule);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        if (!hasModule) {
                            hasNewModule = true;
                        }
                    }
                }

                // addNew is set when the selection is mixed: either two or more distinct states,
                // or one state while some pair has no access yet. For example, one person Granted
                // and another on schedule 4 gives a count of 2, addNew true and no preselection.
                // When every pair shares one state, that state is preselected and addNew is false.
                bool addNew = (currentScheduleIds.Count > 1 | (currentScheduleIds.Count == 1 & hasNewModule));
                if (currentScheduleIds.Count == 1) {
                    setSelectedScheduleId = currentScheduleIds[0];
                }
                if (EditAccessDlg.Select(addNew, setSelectedScheduleId, schedules, out setSelectedScheduleId, caption, image, persons, modules, area)) {
                    //setSelectedScheduleId tallennetaan nyt vaikka sitä ei olisi muutettu
                    if (setSelectedScheduleId == null) {
                        foreach (Person person in persons) {
                            foreach (Module module in modules) {
                                Access access = new Access();
                                access.IdPerson = person.Id;
                                access.IdModule = module.Id;
                                _database.Delete(access);
                            }
                        }
                    }
                    else {
                        foreach (Person person in persons) {
                            foreach (Module module in modules) {
                                Access access = new Access();
                                access.IdModule = module.Id;
                                access.IdPerson = person.Id;
                                access.IdSchedule = setSelectedScheduleId.Id;
                                // The sentinels are compared by reference. Granted and Denied are
                                // stored as flags, with IdSchedule still copied from the
                                // sentinel's Id.
                                if (setSelectedScheduleId == Schedule.Granted) {
                                    access.Granted = true;
                                }
                                else if (setSelectedScheduleId == Schedule.Denied) {
                                    access.Denied = true;
                                }
                                else {
                                    access.IdSchedule = setSelectedScheduleId.Id;
                                }
                                _database.Save(access);
                            }
                        }
                    }
                    // The same two variables are passed by ref for every selected item, so
                    // whatever UpdateAreaListViewImageIndex stores in them on one call is there
                    // for the next.
                    List<Module> modulesInArea = null;
                    {
                        List<int> groupsInArea = null;
                        foreach (ListViewItem item in listView2.SelectedItems) {
                            UpdateAreaListViewImageIndex(item, ref modulesInArea, ref groupsInArea);
                        }
                    }
                }
            }
        }

        private void listView2_DoubleClick(object sender, EventArgs e) {
            EditExceptions();
        }

        private void exceptionsToolStripMenuItem_Click(object sender, EventArgs e) {
            EditExceptions();
        }
        /// <summary>
        /// Before the selection moves, the image index of the area being left is lowered by 5, or
        /// that of the area owning the module being left. A node whose index is 2 or less is left
        /// alone. A non-Area node is assumed to have a parent.
        /// </summary>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
            if (treeView1.SelectedNode != null) {
                if (treeView1.SelectedNode.Tag is Area) {
                    if (treeView1.SelectedNode.ImageIndex > 2) {
                        treeView1.SelectedNode.ImageIndex -= 5;
                    }
                }
                else {
                    if (treeView1.SelectedNode.Parent.ImageIndex > 2) {
                        treeView1.SelectedNode.Parent.ImageIndex -= 5;
                    }
                }
            }
        }
        private void label5_Click(object sender, EventArgs e) {
            // label5.Tag holds a TreeNode only when one was assigned to it. Anything else, null
            // included, shows the "not assigned as entry" message.
            if (label5.Tag is TreeNode) {
                treeView1.SelectedNode = label5.Tag as TreeNode;
            }
            else {
                MessageBox.Show(rsModuleNotAssignedAsEntryForAnyArea, DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// New needs an open database on the first tab. Edit also needs exactly one selected person
        /// and a focused listView1, and Delete needs one or more selected persons.
        /// </summary>
        private void usersToolStripMenuItem_DropDownOpening(object sender, EventArgs e) {
            newToolStripMenuItem.Enabled = _database != null && tabControl1.SelectedTab == tabPage1;
            editToolStripMenuItem1.Enabled = listView1.SelectedItems.Count == 1 & _database != null && listView1.Focused && tabControl1.SelectedTab == tabPage1;
            deleteToolStripMenuItem2.Enabled = listView1.SelectedItems.Count > 0 & _database != null && listView1.Focused && tabControl1.SelectedTab == tabPage1;
            LastUserInteraction = DateTime.Now;
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e) {
            if (listView1.SelectedItems.Count > 0) {
                XmlDocument xmldoc = new XmlDocument();
                // Clipboard format: a root named JalvoNix.Home.ClipboardData with one User
                // element per person, carrying only the Id. Paste and
                // ClipboardContainsIdPersonList read this same shape.
                xmldoc.LoadXml("<?xml version=\"1.0\" encoding=\"unicode\"?><JalvoNix.Home.ClipboardData></" + "JalvoNix.Home.ClipboardData" + ">");
                // Every selected person becomes one User element whose Id attribute is the
                // person's Id. The serialized document goes to the clipboard as Unicode text.
                foreach (ListViewItem item in listView1.SelectedItems) {
                    XmlElement userElement = xmldoc.CreateElement("User");
                    userElement.SetAttribute("Id", (item.Tag as Person).Id.ToString());
                    xmldoc.DocumentElement.AppendChild(userElement);
                }
                Clipboard.SetText(xmldoc.InnerXml, TextDataFormat.UnicodeText);
            }
        }

        /// <summary>
        /// Reports whether the clipboard holds the XML written by the copy handlers. The root and
        /// element names are compared case-insensitively, and one User child is enough; its Id
        /// attribute is not checked.
        /// </summary>
        private bool ClipboardContainsIdPersonList() {
            XmlDocument doc = new XmlDocument();
            // With XmlResolver set to null, loading clipboard text fetches nothing outside the
            // text itself.
            doc.XmlResolver = null;
            try {
                doc.LoadXml(Clipboard.GetText(TextDataFormat.UnicodeText));
                if (string.Equals(doc.DocumentElement.Name, "JalvoNix.Home.ClipboardData", StringComparison.OrdinalIgnoreCase)) {
                    foreach (XmlNode node in doc.DocumentElement.ChildNodes) {
                        if (string.Equals(node.Name, "User", StringComparison.OrdinalIgnoreCase)) {
                            return true;
                        }
                    }
                }
            }
            catch {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Adds the persons whose ids are on the clipboard to the selected area, or to the owning
        /// area of a selected module, climbing through the ancestors as adding from listView1 does.
        /// Nothing happens when no tree node is selected.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e) {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            try {
                if (treeView1.SelectedNode != null) {
                    Cursor.Current = Cursors.WaitCursor;
                    Area area = null;
                    if (treeView1.SelectedNode.Tag is Area) {
                        area = treeView1.SelectedNode.Tag as Area;
                    }
                    else {
                        area = treeView1.SelectedNode.Parent.Tag as Area;
                    }
                    List<int> ids = new List<int>();
                    xmldoc.LoadXml(Clipboard.GetText(TextDataFormat.UnicodeText));
                    int id = 0;
                    if (string.Equals(xmldoc.DocumentElement.Name, "JalvoNix.Home.ClipboardData", StringComparison.OrdinalIgnoreCase)) {
                        foreach (XmlNode node in xmldoc.DocumentElement.ChildNodes) {
                            if (string.Equals(node.Name, "User", StringComparison.OrdinalIgnoreCase)) {
                                // A User element without an Id, or with one that is not an
                                // integer, is skipped. Repeated ids are kept once.
                                if (node.Attributes["Id"] != null && int.TryParse(node.Attributes["Id"].Value, out id)) {
                                    if (!ids.Contains(id)) {
                                        ids.Add(id);
                                    }
                                }
                            }
                        }
                    }
                    // Only persons already shown in listView1 are pasted. A clipboard id that
                    // matches no row there is ignored without any message.
                    foreach (ListViewItem item in listView1.Items) {
                        if (ids.Contains((item.Tag as Person).Id)) {
                            Person person = item.Tag as Person;
                            Area parent = area;
                            while (parent != null) {
                                _database.SaveRelation(parent, person);
                                if (parent.IdParent > 0) {
                                    int parentId = parent.IdParent;
                                    parent = new Area();
                                    parent.Id = parentId;
                                    _database.Load(parent);
                                }
                                else {
                                    parent = null;
                                }
                            }
                            // A person already in listView2 is just selected. Otherwise a row is
                            // created and selected, as in the add handler.
                            bool exists = false;
                            foreach (ListViewItem x in listView2.Items) {
                                if ((x.Tag as Person).Id == person.Id) {
                                    x.Selected = true;
                                    exists = true;
                                    break;
                                }
                            }
                            if (!exists) {
                                List<Module> modules = null;
                                List<int> groups = null;
                                ListViewItem x = CreateListViewItem(person, listView2, ref modules, ref groups);
                                listView2.Items.Add(x);
                                x.Selected = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the same clipboard format as the listView1 copy handler, so a copy from either
        /// list can be pasted.
        /// </summary>
        private void copyToolStripMenuItem1_Click(object sender, EventArgs e) {
            if (listView2.SelectedItems.Count > 0) {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml("<?xml version=\"1.0\" encoding=\"unicode\"?><JalvoNix.Home.ClipboardData></" + "JalvoNix.Home.ClipboardData" + ">");
                foreach (ListViewItem item in listView2.SelectedItems) {
                    XmlElement userElement = xmldoc.CreateElement("User");
                    userElement.SetAttribute("Id", (item.Tag as Person).Id.ToString());
                    xmldoc.DocumentElement.AppendChild(userElement);
                }
                Clipboard.SetText(xmldoc.InnerXml, TextDataFormat.UnicodeText);
            }
        }

        private void configurationToolStripMenuItem_DropDownOpening(object sender, EventArgs e) {
            try {
                LastUserInteraction = DateTime.Now;
                // Every configuration entry follows whether a database is open. Password
                // additionally needs a database version above 2, and the && means Version is not
                // read when _database is null.
                accessCardsToolStripMenuItem.Enabled = _database != null;
                accessCoToolStripMenuItem.Enabled = accessCardsToolStripMenuItem.Enabled;
                hardwareToolStripMenuItem.Enabled = accessCardsToolStripMenuItem.Enabled;
                collectModeToolStripMenuItem.Enabled = accessCardsToolStripMenuItem.Enabled;
                passwordToolStripMenuItem.Enabled = accessCardsToolStripMenuItem.Enabled && (_database.Version > 2);
                camerasToolStripMenuItem.Enabled = accessCardsToolStripMenuItem.Enabled;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Selects in listView1 the persons selected in listView2, matched by Id. It then moves
        /// focus there and scrolls to the first selected row, which becomes the focused item.
        /// </summary>
        private void selectInAllUsersListToolStripMenuItem_Click(object sender, EventArgs e) {
            listView1.SelectedItems.Clear();
            List<int> ids = new List<int>();
            foreach (ListViewItem item in listView2.SelectedItems) {
                ids.Add((item.Tag as Person).Id);
            }
            foreach (ListViewItem item in listView1.Items) {
                if (ids.Contains((item.Tag as Person).Id)) {
                    item.Selected = true;
                }
            }
            listView1.Select();
            if (listView1.SelectedItems.Count > 0) {
                listView1.EnsureVisible(listView1.Items.IndexOf(listView1.SelectedItems[0]));
                listView1.FocusedItem = listView1.SelectedItems[0];
            }
        }
    }
}
