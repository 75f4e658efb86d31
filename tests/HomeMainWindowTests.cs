/*
 * Drives the Home main window as Main creates it. Run shows a new MainWindow, opens a scripted
 * database file through its private openDatabase and runs the test body on the UI thread. It then
 * closes the window, while a timer answers any message box. Private handlers are invoked by name
 * through Call and Click, and modal dialogs they open are driven by Steps timers started
 * beforehand. Closing a window saves its settings, which later windows read back, so a test that
 * changes a setting removes it again. Some tests also run other processes: a module process, a
 * Python HTTP server, and a compiled driver running the real program.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using JalvoNix.Forms;
using JalvoNix.Home;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using RALLARIO.Datatabase;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Dialogs;
using RALLARIO.Winform.Translations;
using Xunit;
using Module = JalvoNix.Home.BaseClasses.Module;

namespace JalvoNix.Tests
{
    /// <summary>
    /// Jobs that live only in the Home main window, through MainWindow as Main creates it, on a
    /// database file made over the SQL Server Compact stand-in and opened by the window's
    /// openDatabase. Message boxes are answered Yes (or the answer given, or OK) and their texts
    /// kept.
    /// </summary>
    public class HomeMainWindowTests
    {
        private static string NewDatabaseFile(Action<IDatabaseServices> fill)
        {
            // Builds and scripts the file as the other test classes do and lets fill add rows. It
            // then closes the file so the window opens it on its own connection.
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
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static object Call(object owner, string name, params object[] args)
        {
            // Invokes a non-public instance method, such as an event handler, by name with the
            // given arguments and passes back its return value.
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// The texts of the message boxes the windows of this test showed.
        /// </summary>
        private readonly List<string> _messages = new List<string>();

        /// <summary>
        /// Shows a new main window on the database file, runs body and closes the window (which
        /// saves its settings).
        /// </summary>
        private List<string> Run(string file, Action<MainWindow> body, string answer = "Yes")
        {
            Timer boxes = new Timer { Interval = 50 };
            // The timer runs on the UI thread and keeps ticking inside any modal loop. It clicks
            // the button captioned answer, else OK, else closes the box.
            boxes.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null)
                    return;
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                // Falls back to the box's title when it has no message field.
                _messages.Add(text == null ? box.Text : (string)text.GetValue(box));
                Button yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer || b.Text == "OK");
                if (yes != null)
                    yes.PerformClick();
                else
                    box.Close();
            };
            boxes.Start();
            // An empty argument list, as Main passes with no command line.
            MainWindow window = new MainWindow(new string[0]);
            try
            {
                window.Show();
                Application.DoEvents();
                // timer3 is stopped once the window has shown, so it does not tick during the test
                // body.
                Get<Timer>(window, "timer3").Stop();
                // With a null file, the window keeps whatever database it opened by itself, which
                // the reopening test relies on.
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
            // Every Run returns the same list, so texts from earlier runs in the same test stay in
            // it.
            return _messages;
        }

        private static void WaitFor(Func<bool> condition, string what)
        {
            // The same polling as in the dialog tests, with a 30 second limit.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the steps on the dialog of type T once it is shown, each when the one before has
        /// returned; each is posted, so that a dialog or message box it opens does not hold up the
        /// ticks.
        /// </summary>
        private static Timer Steps<T>(params Action<T>[] steps) where T : Form
        {
            int step = 0;
            // busy is set while a posted step runs. A step that opens a modal dialog returns only
            // when that dialog closes, and the timer, still ticking inside its loop, waits
            // meanwhile.
            bool busy = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // The timer stops only when every step has run and returned.
                if (step == steps.Length && !busy)
                    timer.Stop();
                if (busy || dialog == null || step == steps.Length)
                    return;
                busy = true;
                Action<T> next = steps[step++];
                dialog.BeginInvoke((Action)(() => { next(dialog); busy = false; }));
            };
            timer.Start();
            // Returned so that a caller whose dialog may not show as often as there are steps can
            // stop it.
            return timer;
        }

        private static TreeNode Node(TreeNodeCollection nodes, string text)
        {
            // Depth first, each node before its children; returns the first node whose text
            // matches, or null.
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
            // Calls the handler named item + "_Click" with the window as sender, as a menu click
            // would reach it.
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
                // The child command adds a node under the selected one and selects it.
                Click(window, "childToolStripMenuItem");
                TreeNode floor1 = tree.SelectedNode;
                Assert.Same(Node(tree.Nodes, "Building"), floor1.Parent);
                // Calls the handler directly with the new label, as the end of a user's label edit
                // would.
                Call(window, "treeView1_AfterLabelEdit", tree, new NodeLabelEditEventArgs(floor1, "Floor 1"));
                // Ends the label edit on the node, cancelling it, since the name was already given
                // through the handler.
                floor1.EndEdit(true);
                // The new area command adds a sibling of the selected node.
                Click(window, "newAreaToolStripMenuItem");
                TreeNode floor2 = tree.SelectedNode;
                Assert.Same(floor1.Parent, floor2.Parent);
                Call(window, "treeView1_AfterLabelEdit", tree, new NodeLabelEditEventArgs(floor2, "Floor 2"));
                floor2.EndEdit(true);

                // Moving Floor 2 up makes it first under Building; it stays selected and label1
                // shows its name.
                Click(window, "moveUpToolStripMenuItem");
                Assert.Equal(0, floor2.Index);
                Assert.Same(floor2, tree.SelectedNode);
                Assert.Equal("Floor 2", Get<Label>(window, "label1").Text);

                tree.SelectedNode = floor1;
                // Run answers Yes to the deletion's box, which names the area in quotes; the node
                // leaves the tree and its parent becomes selected.
                Click(window, "deleteToolStripMenuItem");
                Assert.Null(floor1.TreeView);
                Assert.Same(floor2.Parent, tree.SelectedNode);
            });
            // Read after the window has closed, through a separate connection.
            check.Open();
            List<Area> areas = check.GetAreas();
            Area building = areas.Single(a => a.Name == "Building");
            Area stored = areas.Single(a => a.Name == "Floor 2");
            Assert.Equal(building.Id, stored.IdParent);
            // Neither the deleted area nor a default "New area" name was stored, so both renames
            // reached the database.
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
                // Novak leaves listView1, and the presence list listView4 is left with one person
                // as well.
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
                // A nonzero Button gives the module a toolbar button tagged with it.
                module.Button = 1;
                db.Save(module);
            });
            Run(file, window =>
            {
                ToolStrip toolStrip = Get<ToolStrip>(window, "toolStrip1");
                ToolStripItem button = toolStrip.Items.Cast<ToolStripItem>().Single(i => i.Tag is Module);
                // A door button is enabled once its module reports a status.
                button.Enabled = true;
                // A right click at the button's centre, passed to the handler the toolbar's
                // MouseUp calls.
                Point center = new Point(button.Bounds.X + button.Bounds.Width / 2, button.Bounds.Y + button.Bounds.Height / 2);
                Call(window, "toolStrip1_MouseUp", toolStrip, new MouseEventArgs(MouseButtons.Right, 1, center.X, center.Y, 0));
                ContextMenuStrip menu = Get<ContextMenuStrip>(window, "contextMenuStrip5");
                // Both the menu and its open-door item carry the clicked module.
                Assert.Same(button.Tag, menu.Tag);
                Assert.Same(button.Tag, Get<ToolStripMenuItem>(window, "openDoorselectOrEnterCardIDToolStripMenuItem").Tag);
                menu.Close();
            });
        }

        [Fact]
        public void Start_ReopensTheDatabaseTheLastWindowHadOpen()
        {
            string file = NewDatabaseFile(null);
            // Closing this window saves the open database in the settings. The second window,
            // given no file, opens it again from them, and its tree shows the seeded Building.
            Run(file, window => { });
            Run(null, window =>
            {
                Assert.NotNull(Get<IDatabaseServices>(window, "_database"));
                Assert.NotNull(Node(Get<TreeView>(window, "treeView1").Nodes, "Building"));
            });
        }

        /// <summary>
        /// Connected to the module stand-in, a click on a module's door button releases the
        /// door of that module alone.
        /// </summary>
        [Fact]
        public void DoorButton_WhileConnected_ReleasesThatModulesDoor()
        {
            // The module process gets the arguments shown and prints a line for each door it
            // releases.
            using (ModuleStandInProcess standIn = new ModuleStandInProcess("--type REM67 --firmware 6.05 1 2"))
            {
                List<string> released = new List<string>();
                // Output lines arrive on another thread, so the list is locked both here and where
                // it is read.
                standIn.Process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("door released")) lock (released) released.Add(e.Data); };
                string file = NewDatabaseFile(db =>
                {
                    Line line = new Line();
                    line.Name = "Line 1";
                    line.Type = Line.LineTypes.Network;
                    line.Param0 = "127.0.0.1";
                    line.Param1 = standIn.Port.ToString();
                    line.Timeout = 200;
                    db.Save(line);
                    // Two modules on one line, at addresses 1 and 2, each with its own door
                    // button.
                    for (int address = 1; address <= 2; address++)
                    {
                        Module module = new Module();
                        module.Name = "Door " + address;
                        module.IdLine = line.Id;
                        module.HWAddress = address;
                        module.Button = address;
                        db.Save(module);
                    }
                });
                Run(file, window =>
                {
                    // toolStripButton2 starts the communication, and toolStripButton3 stops it
                    // again before the window closes.
                    Get<ToolStripButton>(window, "toolStripButton2").PerformClick();
                    ToolStripItem door2 = Get<ToolStrip>(window, "toolStrip1").Items.Cast<ToolStripItem>().Single(i => i.Tag is Module && (i.Tag as Module).HWAddress == 2);
                    // A door button is enabled once the modules report their status.
                    WaitFor(() => door2.Enabled, "the module status");
                    door2.PerformClick();
                    WaitFor(() => { lock (released) return released.Count > 0; }, "the door release");
                    Get<ToolStripButton>(window, "toolStripButton3").PerformClick();
                });
                // Each release line is cut at " for ". Exactly one release, that of module 2, is
                // expected, so module 1's door was not released.
                Assert.Equal(new[] { "Module 2: door released" }, released.Select(r => r.Substring(0, r.IndexOf(" for "))));
            }
        }

        /// <summary>
        /// Program, Open: the SQL CE tab's link creates a new database file; the offered upgrade
        /// is declined, so the window shows its upgrade panel, whose link brings the file to the
        /// last version.
        /// </summary>
        [Fact]
        public void OpenDatabase_CreatesANewFile_AndTheUpgradePanelBringsItToTheLastVersion()
        {
            // Only a path; the dialog creates the file during the test.
            string file = Path.Combine(Path.GetTempPath(), "jalvonix-home-" + Guid.NewGuid().ToString("N") + ".sdf");
            // Run answers "No", which declines the upgrade offered when the new file opens.
            List<string> messages = Run(null, window =>
            {
                // Both Steps timers start before the menu click, which blocks in OpenDatabaseDlg.
                // tabPage3 is the SQL CE tab, and its link opens CreateSQLCEDatabaseFileDlg, which
                // the second timer drives. OK is pressed once the new file has enabled it.
                Steps<OpenDatabaseDlg>(
                    d => Get<TabControl>(d, "tabControl1").SelectedTab = Get<TabPage>(d, "tabPage3"),
                    d => Call(d, "linkLabel2_LinkClicked", null, null),
                    d => WaitFor(() => Get<Button>(d, "okBtn").Enabled, "the OK button"),
                    d => Get<Button>(d, "okBtn").PerformClick());
                Steps<CreateSQLCEDatabaseFileDlg>(
                    d => Get<TextBox>(d, "textBox1").Text = file,
                    d => Get<Button>(d, "okBtn").PerformClick());
                Click(window, "openDatabaseToolStripMenuItem");
                // panel15 shows because the upgrade was declined; linkLabel1 runs the upgrade and
                // hides it.
                Panel upgrade = Get<Panel>(window, "panel15");
                Assert.True(upgrade.Visible);
                Call(window, "linkLabel1_LinkClicked", null, null);
                Assert.False(upgrade.Visible);
            }, "No");
            // The offer, answered No, then the upgrade's confirmation.
            Assert.Equal(new[] { "Database upgrade is available. Do You want to upgrade it now?", "The database was upgraded to version 18." }, messages);
            SQLServerCEDatabase check = new SQLServerCEDatabase(DatabaseInfo.SQLServerCE35ConnectionString(file));
            check.Open();
            // The file now holds every script, with its version equal to their count.
            Assert.Equal(ScriptInfo.ScriptFileNames.Length, check.Version);
        }

        /// <summary>
        /// The events archive shows the database's events in pages of the size set in the
        /// options, with next and last.
        /// </summary>
        [Fact]
        public void EventsArchive_PagesTheEventsByThePageSizeSetInTheOptions()
        {
            string file = NewDatabaseFile(db =>
            {
                // Five access events on one module, each one minute earlier than the last.
                Module module = new Module();
                module.Name = "Entrance";
                module.HWAddress = 1;
                db.Save(module);
                for (int i = 0; i < 5; i++)
                {
                    Event ev = new Event();
                    ev.IdModule = module.Id;
                    ev.EventCode = (int)EventDescription.EventTypes.Access;
                    ev.EventDateTime = DateTime.Now.AddMinutes(-i);
                    db.Save(ev);
                }
            });
            List<string> pages = new List<string>();
            MainWindow shown = null;
            try
            {
                Run(file, window =>
                {
                    shown = window;
                    // Both Steps timers start before the clicks that open their dialogs: one sets
                    // page size 2 in the options, the other records each page of the archive.
                    Steps<ProgramOptionsDlg>(d => Get<NumericUpDown>(d, "numericUpDown4").Value = 2, d => Get<Button>(d, "okBtn").PerformClick());
                    Click(window, "optionsToolStripMenuItem");
                    // Records the page label and the row count, plus " >" while button4, the next
                    // button, is enabled.
                    Action<EventsArchiveForm> page = d => pages.Add(Get<Label>(d, "label4").Text + ": " + Get<DataGridView>(d, "dataGridView1").Rows.Count + (Get<Button>(d, "button4").Enabled ? " >" : ""));
                    Steps<EventsArchiveForm>(
                        page,
                        d => { Get<Button>(d, "button4").PerformClick(); page(d); },
                        d => { Get<Button>(d, "button5").PerformClick(); page(d); },
                        d => d.Close());
                    Click(window, "openArchiveToolStripMenuItem");
                });
            }
            finally
            {
                // The next window starts again with the program's own page size.
                NameValueCollection saved = ConfigurationXml.GetSection(shown, shown.Name);
                saved.Remove("DefaultPageSize");
                ConfigurationXml.SetSection(shown, shown.Name, saved);
            }
            // Five events at two per page make three pages of 2, 2 and 1 rows; the next button is
            // disabled only on the last page.
            Assert.Equal(new[] { "Page 1 of 3, 5 events: 2 >", "Page 2 of 3, 5 events: 2 >", "Page 3 of 3, 5 events: 1" }, pages);
        }

        /// <summary>
        /// The presence tab lists the persons, and its printable HTML report of all users
        /// holds each of them.
        /// </summary>
        [Fact]
        public void PresenceTab_ListsThePersons_AndTheHtmlReportHoldsThem()
        {
            string file = NewDatabaseFile(db =>
            {
                foreach (string family in new[] { "Novak", "Svoboda" })
                {
                    Person person = new Person();
                    person.Family = family;
                    person.Name1 = "Jan";
                    db.Save(person);
                }
            });
            // Leaves a second of margin before the run for the file time comparison below.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Run(file, window =>
            {
                TabControl tabs = Get<TabControl>(window, "tabControl1");
                tabs.SelectedTab = Get<TabPage>(window, "tabPage2");
                // Item tags print family and first name; the sort makes the list order irrelevant.
                Assert.Equal(new[] { "Novak Jan", "Svoboda Jan" }, Get<ListView>(window, "listView4").Items.Cast<ListViewItem>().Select(i => i.Tag.ToString()).OrderBy(n => n));
                Click(window, "savePrintableHTMLReportallUsersToolStripMenuItem");
            });
            // The report is the single html file in the printing folder written since start.
            string report = new DirectoryInfo(Paths.DefaultPrintingPath).GetFiles("*.html").Single(f => f.LastWriteTime >= start).FullName;
            string html = File.ReadAllText(report);
            Assert.Contains("Novak Jan", html);
            Assert.Contains("Svoboda Jan", html);
        }

        /// <summary>
        /// The check for updates reads the update list its link (a language text) names, here
        /// served from 127.0.0.1: a newer version is offered, the same version is not.
        /// </summary>
        [Fact]
        public void CheckForUpdates_OffersANewerVersionOnly()
        {
            // With no entry assembly (the test runner) the product asking is the forms library.
            AssemblyName product = typeof(CheckVersion).Assembly.GetName();
            Version newer = new Version(product.Version.Major, product.Version.Minor, product.Version.Build + 1, 0);
            string folder = Path.Combine(Path.GetTempPath(), "jalvonix-updates-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string list = Path.Combine(folder, "list.xml");
            // The update list names the product, the version on offer and a setup link.
            Func<Version, string> offer = version => string.Format("<updates><product name=\"{0}\" version=\"{1}\" link=\"http://127.0.0.1/setup.exe\" filename=\"setup.exe\"><note title=\"News\">Faster</note></product></updates>", product.Name, version);
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // Python's http.server serves the folder on a free port, so the list can be rewritten
            // between checks.
            ProcessStartInfo start = new ProcessStartInfo("python3", string.Format("-m http.server --bind 127.0.0.1 {0} --directory \"{1}\"", port, folder));
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            Process http = Process.Start(start);
            // A language whose only text is the update link, written into the program's folder
            // under its File name.
            LanguageDefinition language = new LanguageDefinition { Name = "Updates", Code = "UP", File = "UP-test.xml" };
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, language.File), string.Format(
                "<Texts><Section Name=\"JalvoNix.Forms.SoftwareUpdates\"><Text Key=\"rsUpgradeLink\">http://127.0.0.1:{0}/list.xml</Text></Section></Texts>", port));
            List<string> offers = new List<string>();
            // Each update dialog has its version label recorded and is closed. The timer is
            // stopped in the finally block because the second dialog is not expected to appear.
            Action<UpdateInfoDlg> take = d => { offers.Add(Get<Label>(d, "labelVersion").Text); d.Close(); };
            Timer answers = Steps(take, take);
            try
            {
                Run(null, window =>
                {
                    LanguageDefinition before = TranslationManager.Manager.ActiveLanguage;
                    // Switching the active language makes the check read the update link from the
                    // test's text; the previous language is restored afterwards.
                    TranslationManager.Manager.ActiveLanguage = language;
                    try
                    {
                        BackgroundWorker check = Get<BackgroundWorker>(window, "backgroundWorkerUpdateInfo");
                        File.WriteAllText(list, offer(newer));
                        Click(window, "checkForUpdatesToolStripMenuItem");
                        // Waits for the offer and for the background worker to finish before the
                        // list is rewritten.
                        WaitFor(() => offers.Count > 0 && !check.IsBusy, "the offer");
                        File.WriteAllText(list, offer(product.Version));
                        Click(window, "checkForUpdatesToolStripMenuItem");
                        // The second check either shows a box, which Run answers OK and records in
                        // _messages, or a second offer; either one ends the wait.
                        WaitFor(() => (_messages.Count > 0 || offers.Count > 1) && !check.IsBusy, "the answer");
                    }
                    finally
                    {
                        TranslationManager.Manager.ActiveLanguage = before;
                    }
                });
            }
            finally
            {
                answers.Stop();
                http.Kill();
            }
            // Only the newer version was offered, and the same version gave the not-found message.
            Assert.StartsWith("A new version " + newer + " released on ", offers.Single());
            Assert.Equal(new[] { "New release not found." }, _messages);
        }

        /// <summary>
        /// The Home program (its Main, from a driver beside it that keeps the user idle for 7
        /// minutes) reopens its database and starts the communication; the line's failed
        /// openings make the communication request a restart, and timer4 then closes the window
        /// and starts the launcher with the exe and the delay the configuration file sets.
        /// </summary>
        [Fact]
        public void AutoRestart_RequestedAndUserIdle_ClosesTheWindowAndStartsTheLauncher()
        {
            // A line nobody listens on: each opening fails and asks for a restart a second later.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string file = NewDatabaseFile(db =>
            {
                Line line = new Line();
                line.Name = "Line 1";
                line.Type = Line.LineTypes.Network;
                line.Param0 = "127.0.0.1";
                line.Param1 = port.ToString();
                db.Save(line);
                Module module = new Module();
                module.Name = "Entrance";
                module.IdLine = line.Id;
                module.HWAddress = 1;
                db.Save(module);
                db.Save(new DatabaseVariable("CommunicationThreadRestartDelay", "1", 0));
            });
            // A fresh HOME, so the program's configuration comes only from the file written below.
            string home = Path.Combine(Path.GetTempPath(), "jalvonix-home-" + Guid.NewGuid().ToString("N"));
            string config = Path.Combine(home, ".config", "RALLARIO", "JalvoNix.Home", "Configuration.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(config));
            // Even positions open a Value element with the key, and odd ones escape the value and
            // close it. "LastDatabaseOpen","True" gives <Value
            // Key="LastDatabaseOpen">True</Value>, and escaping keeps the connection string valid
            // XML.
            File.WriteAllText(config, "<Configuration><Section Owner=\"JalvoNix.Home.MainWindow\" Name=\"MainWindow\">" + string.Concat(new[] {
                "LastDatabaseOpen", "True", "LastDatabaseType", "SQLCE", "LastConnectionString", DatabaseInfo.SQLServerCE35ConnectionString(file),
                "AutoStartCommunication", "True", "AutoRestart_MinUserIdle", "6", "AutoRestart_LaunchDelay", "61" }
                .Select((v, i) => i % 2 == 0 ? "<Value Key=\"" + v + "\">" : System.Security.SecurityElement.Escape(v) + "</Value>")) + "</Section></Configuration>");
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string driver = Path.Combine(folder, "JalvoNix.Home.IdleDriver.exe");
            // The driver is compiled into the program's folder, so its base directory holds
            // JalvoNix.Home.exe and its libraries.
            CompilerParameters parameters = new CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll" }, driver) { GenerateExecutable = true };
            // Every 200 ms the driver sets MainWindow's _lastUserInteraction 7 minutes back,
            // beyond the 6 of AutoRestart_MinUserIdle, and then runs the program's Main. Its
            // company and product attributes match the folders of the configuration path above.
            CompilerResults compiled = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(parameters,
                "using System; using System.Reflection; using System.Windows.Forms;" +
                "[assembly: AssemblyCompany(\"RALLARIO\")] [assembly: AssemblyProduct(\"JalvoNix.Home\")] [assembly: AssemblyVersion(\"1.0.0.0\")]" +
                "static class Driver { [STAThread] static void Main() {" +
                "  Timer idle = new Timer { Interval = 200 };" +
                "  idle.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f.GetType().Name == \"MainWindow\")" +
                "    f.GetType().GetField(\"_lastUserInteraction\", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, DateTime.Now.AddMinutes(-7)); };" +
                "  idle.Start();" +
                "  Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + \"JalvoNix.Home.exe\").EntryPoint.Invoke(null, new object[] { new string[0] }); } }");
            // A compile error fails here rather than at the process start.
            Assert.Empty(compiled.Errors);
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + driver + "\"");
            start.UseShellExecute = false;
            // HOME points the program at the prepared configuration.
            start.EnvironmentVariables["HOME"] = home;
            Process program = Process.Start(start);
            string launcher = Path.Combine(folder, "TF.AppLauncher.exe");
            List<string[]> launched = new List<string[]>();
            try
            {
                // Closing the window ends Main, and with it the driver process.
                Assert.True(program.WaitForExit(60000), "the window did not close");
                // Searches /proc for the launcher; each cmdline file holds a process's arguments
                // separated by NUL characters.
                foreach (string process in Directory.GetDirectories("/proc").Where(d => Path.GetFileName(d).All(char.IsDigit)))
                {
                    string[] command;
                    // A process may exit between listing and reading, which throws an IOException
                    // and is skipped.
                    try { command = File.ReadAllText(Path.Combine(process, "cmdline")).TrimEnd('\0').Split('\0'); }
                    catch (IOException) { continue; }
                    // The launcher is killed so it does not start the program again. Its arguments
                    // are kept from the launcher path on, which drops the runtime before it.
                    if (command.Contains(launcher) && command.Contains(driver))
                    {
                        launched.Add(command.Skip(Array.IndexOf(command, launcher)).ToArray());
                        Process.GetProcessById(int.Parse(Path.GetFileName(process))).Kill();
                    }
                }
            }
            finally
            {
                // Kills the driver if it never closed, then removes the compiled file.
                if (!program.HasExited)
                    program.Kill();
                File.Delete(driver);
            }
            // Exactly one launcher, given the driver as its exe and 61 from
            // AutoRestart_LaunchDelay.
            Assert.Equal(new[] { launcher, driver, "61" }, launched.Single());
        }
    }
}
