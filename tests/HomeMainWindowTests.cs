using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalvoNix.Forms;
using JalvoNix.Home;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using RALLARIO.Datatabase;
using RALLARIO.Winform.Translations;
using Xunit;
using Module = JalvoNix.Home.BaseClasses.Module;

namespace JalvoNix.Tests
{
    /// <summary>
    /// Jobs that live only in the Home main window, through MainWindow as Main creates it, on a
    /// database file made over the SQL Server Compact stand-in and opened by the window's
    /// openDatabase. Message boxes are answered Yes (or OK) and their texts kept.
    /// </summary>
    public class HomeMainWindowTests
    {
        private static string NewDatabaseFile(Action<IDatabaseServices> fill)
        {
            string file = Path.Combine(Path.GetTempPath(), "jalvonix-home-" + Guid.NewGuid().ToString("N") + ".sdf");
            CreateSQLCEDatabaseFileDlg.CreateDatabaseFile(file);
            SQLServerCEDatabase db = new SQLServerCEDatabase(DatabaseInfo.SQLServerCE35ConnectionString(file));
            db.Open();
            for (int i = db.Version; i < ScriptInfo.ScriptFileNames.Length; i++)
                db.ExecuteScript(ScriptLoader.LoadScript(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ScriptInfo.ScriptFileNames[i])));
            db.Open();
            if (fill != null)
                fill(db);
            db.Close();
            return file;
        }

        private static T Get<T>(object owner, string name)
        {
            return (T)typeof(MainWindow).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static object Call(MainWindow window, string name, params object[] args)
        {
            return typeof(MainWindow).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, args);
        }

        /// <summary>
        /// Shows a new main window on the database file, runs body and closes the window (which
        /// saves its settings).
        /// </summary>
        private static List<string> Run(string file, Action<MainWindow> body)
        {
            List<string> messages = new List<string>();
            Timer boxes = new Timer { Interval = 50 };
            boxes.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null)
                    return;
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                messages.Add(text == null ? box.Text : (string)text.GetValue(box));
                Button yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes" || b.Text == "OK");
                if (yes != null)
                    yes.PerformClick();
                else
                    box.Close();
            };
            boxes.Start();
            MainWindow window = new MainWindow(new string[0]);
            try
            {
                window.Show();
                Application.DoEvents();
                Get<Timer>(window, "timer3").Stop();
                if (file != null)
                    Call(window, "openDatabase", DatabaseType.eSQLCE, DatabaseInfo.SQLServerCE35ConnectionString(file));
                body(window);
            }
            finally
            {
                window.Close();
                boxes.Stop();
                // The window listens to the shared translation manager; a closed one must not hear later tests.
                TranslationManager.Manager.ActiveLanguageChanged -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "Manager_ActiveLanguageChaged");
            }
            return messages;
        }

        private static TreeNode Node(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Text == text)
                    return node;
                TreeNode found = Node(node.Nodes, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static void Click(MainWindow window, string item)
        {
            Call(window, item + "_Click", window, EventArgs.Empty);
        }

        [Fact]
        public void AreaTree_NewChildRenameMoveAndDelete()
        {
            string file = NewDatabaseFile(null);
            SQLServerCEDatabase check = new SQLServerCEDatabase(DatabaseInfo.SQLServerCE35ConnectionString(file));
            List<string> messages = Run(file, window =>
            {
                TreeView tree = Get<TreeView>(window, "treeView1");
                // The empty database is seeded with Neighbourhood and its child Building.
                tree.SelectedNode = Node(tree.Nodes, "Building");
                Click(window, "childToolStripMenuItem");
                TreeNode floor1 = tree.SelectedNode;
                Assert.Same(Node(tree.Nodes, "Building"), floor1.Parent);
                Call(window, "treeView1_AfterLabelEdit", tree, new NodeLabelEditEventArgs(floor1, "Floor 1"));
                floor1.EndEdit(true);
                Click(window, "newAreaToolStripMenuItem");
                TreeNode floor2 = tree.SelectedNode;
                Assert.Same(floor1.Parent, floor2.Parent);
                Call(window, "treeView1_AfterLabelEdit", tree, new NodeLabelEditEventArgs(floor2, "Floor 2"));
                floor2.EndEdit(true);

                Click(window, "moveUpToolStripMenuItem");
                Assert.Equal(0, floor2.Index);
                Assert.Same(floor2, tree.SelectedNode);
                Assert.Equal("Floor 2", Get<Label>(window, "label1").Text);

                tree.SelectedNode = floor1;
                Click(window, "deleteToolStripMenuItem");
                Assert.Null(floor1.TreeView);
                Assert.Same(floor2.Parent, tree.SelectedNode);
            });
            check.Open();
            List<Area> areas = check.GetAreas();
            Area building = areas.Single(a => a.Name == "Building");
            Area stored = areas.Single(a => a.Name == "Floor 2");
            Assert.Equal(building.Id, stored.IdParent);
            Assert.DoesNotContain(areas, a => a.Name == "Floor 1" || a.Name == "New area");
            Assert.Contains(messages, m => m.Contains("\"Floor 1\""));
        }

        [Fact]
        public void DeletePerson_RemovesTheSelectedPersonFromDatabaseAndLists()
        {
            string file = NewDatabaseFile(db =>
            {
                foreach (string family in new[] { "Novak", "Svoboda" })
                {
                    Person person = new Person();
                    person.Family = family;
                    db.Save(person);
                }
            });
            Run(file, window =>
            {
                ListView persons = Get<ListView>(window, "listView1");
                Assert.Equal(2, persons.Items.Count);
                persons.Items.Cast<ListViewItem>().Single(i => (i.Tag as Person).Family == "Novak").Selected = true;
                Call(window, "DeletePerson");
                Assert.Equal("Svoboda", (persons.Items.Cast<ListViewItem>().Single().Tag as Person).Family);
                Assert.Single(Get<ListView>(window, "listView4").Items);
            });
            SQLServerCEDatabase check = new SQLServerCEDatabase(DatabaseInfo.SQLServerCE35ConnectionString(file));
            check.Open();
            Assert.Equal(new[] { "Svoboda" }, check.GetPersons().Select(p => p.Family));
        }

        [Fact]
        public void DoorButton_RightClickOpensItsMenuForThatModule()
        {
            string file = NewDatabaseFile(db =>
            {
                Line line = new Line();
                line.Name = "Line 1";
                line.Param0 = "127.0.0.1";
                db.Save(line);
                Module module = new Module();
                module.Name = "Main door";
                module.IdLine = line.Id;
                module.HWAddress = 1;
                module.Button = 1;
                db.Save(module);
            });
            Run(file, window =>
            {
                ToolStrip toolStrip = Get<ToolStrip>(window, "toolStrip1");
                ToolStripItem button = toolStrip.Items.Cast<ToolStripItem>().Single(i => i.Tag is Module);
                // A door button is enabled once its module reports a status.
                button.Enabled = true;
                Point center = new Point(button.Bounds.X + button.Bounds.Width / 2, button.Bounds.Y + button.Bounds.Height / 2);
                Call(window, "toolStrip1_MouseUp", toolStrip, new MouseEventArgs(MouseButtons.Right, 1, center.X, center.Y, 0));
                ContextMenuStrip menu = Get<ContextMenuStrip>(window, "contextMenuStrip5");
                Assert.Same(button.Tag, menu.Tag);
                Assert.Same(button.Tag, Get<ToolStripMenuItem>(window, "openDoorselectOrEnterCardIDToolStripMenuItem").Tag);
                menu.Close();
            });
        }

        [Fact]
        public void Start_ReopensTheDatabaseTheLastWindowHadOpen()
        {
            string file = NewDatabaseFile(null);
            Run(file, window => { });
            Run(null, window =>
            {
                Assert.NotNull(Get<IDatabaseServices>(window, "_database"));
                Assert.NotNull(Node(Get<TreeView>(window, "treeView1").Nodes, "Building"));
            });
        }
    }
}
