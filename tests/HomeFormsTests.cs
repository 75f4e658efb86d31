/*
 * Exercises the person, card and access dialogs on a freshly scripted database file. User steps
 * are queued through Answer before each modal call, and controls and results are read through
 * reflection. SaveEdit repeats the main window's saving after EditPersonDlg.Edit, so the tests
 * check what a real edit stores. One test talks to a separate microreader process over a local TCP
 * port, with WaitFor pumping UI messages while the card arrives. InsertCardsDlg is driven directly
 * through OnCardEvent instead of through steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JalvoNix.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Communication;
using JalvoNix.Home.Database;
using RALLARIO.Datatabase;
using Xunit;
using Module = JalvoNix.Home.BaseClasses.Module;

namespace JalvoNix.Tests
{
    /// <summary>
    /// The Home dialogs of people, cards and access (JalvoNix.Forms), driven as a user would, on a database
    /// file made by CreateSQLCEDatabaseFileDlg over the SQL Server Compact stand-in.
    /// </summary>
    public class HomeFormsTests
    {
        private static SQLServerCEDatabase NewDatabase()
        {
            // A unique temporary name keeps tests from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "jalvonix-forms-" + Guid.NewGuid().ToString("N") + ".sdf");
            CreateSQLCEDatabaseFileDlg.CreateDatabaseFile(file);
            SQLServerCEDatabase db = new SQLServerCEDatabase(DatabaseInfo.SQLServerCE35ConnectionString(file));
            db.Open();
            // Runs the upgrade scripts from the file's current version on, in order. A file at
            // version 0 with N script names runs all N; one already at N runs none.
            for (int i = db.Version; i < ScriptInfo.ScriptFileNames.Length; i++)
                db.ExecuteScript(ScriptLoader.LoadScript(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ScriptInfo.ScriptFileNames[i])));
            db.Open();
            return db;
        }

        private static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void WaitFor(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            // Pumps UI messages with DoEvents between polls, so events such as an arriving card
            // are handled on this thread. After 20 seconds the assertion fails and names the wait.
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the steps, one per tick, on the dialog of type T once it is shown; a message box
        /// shown meanwhile is closed and its text kept in messages.
        /// </summary>
        private static void Answer<T>(List<string> messages, params Action<T>[] steps) where T : Form
        {
            int step = 0;
            bool seen = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                // Only forms created on this thread are touched; a box owned by another thread
                // would need Invoke.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && !f.InvokeRequired);
                if (box != null)
                {
                    // Joins every control caption and the box's message field into one string, so
                    // an assertion can find a name shown anywhere in the box.
                    messages.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text).Concat(new[] { GetMessage(box) })));
                    // Boxes are closed, never answered, so the dialogs here only ever see a close.
                    box.Close();
                    return;
                }
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !f.InvokeRequired);
                if (dialog == null)
                {
                    // seen keeps the timer running until the dialog has appeared once, so a dialog
                    // that opens late is still driven; once it has closed, the timer stops.
                    if (seen)
                        timer.Stop();
                    return;
                }
                seen = true;
                // After the last step, the ticks only handle message boxes until the dialog
                // closes.
                if (step == steps.Length)
                    return;
                // Posted, so that a message box it opens does not hold up the next ticks.
                Action<T> next = steps[step++];
                dialog.BeginInvoke(next, dialog);
            };
            timer.Start();
        }

        private static string GetMessage(Form box)
        {
            FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? string.Empty : (string)field.GetValue(box);
        }

        private static Module NewModule(IDatabaseServices db, string name)
        {
            // A module needs a line, so the line is saved first and its Id set on the module.
            Line line = new Line();
            line.Name = "Line 1";
            line.Param0 = "127.0.0.1";
            db.Save(line);
            Module module = new Module();
            module.Name = name;
            module.IdLine = line.Id;
            module.HWAddress = 1;
            db.Save(module);
            return module;
        }

        private static Person NewPerson(IDatabaseServices db, string family)
        {
            Person person = new Person();
            person.Family = family;
            db.Save(person);
            return person;
        }

        private static Card NewCard(IDatabaseServices db, int idPerson, string code)
        {
            Card card = new Card(0, idPerson, code, string.Empty, 0);
            db.Save(card);
            return card;
        }

        /// <summary>
        /// Saves the result the way the main window's EditPerson does.
        /// </summary>
        private static void SaveEdit(IDatabaseServices db, Person person, List<Card> allCards, List<Card> personCards, List<Access> oldAccess, List<Access> access)
        {
            // The person is saved first so that a new person has its Id before cards are tied to
            // it.
            db.Save(person);
            foreach (Card c in allCards)
            {
                // Cards in the person's list get this person's Id; only cards marked as changed
                // are written.
                if (personCards.Contains(c))
                    c.IdPerson = person.Id;
                if (c.Changed)
                    db.Save(c);
            }
            // Access rows the dialog dropped are deleted first, then the changed ones are saved.
            foreach (Access a in oldAccess.Where(a => !access.Contains(a)))
                db.Delete(a);
            foreach (Access a in access.Where(a => a.Changed))
                db.Save(a);
        }

        [Fact]
        public void EditPerson_FieldsCardAndAccess_AreSaved()
        {
            SQLServerCEDatabase db = NewDatabase();
            Module module = NewModule(db, "Entrance");
            Person person = NewPerson(db, "Novak");
            List<Card> allCards = db.GetCards();
            List<Access> oldAccess = db.GetAccess(person);
            List<string> messages = new List<string>();
            Answer<EditPersonDlg>(messages,
                d => Get<TextBox>(d, "textBoxName1").Text = "Jan",
                d => Get<TabControl>(d, "tabControl1").SelectedIndex = 1,
                d => Get<TextBox>(d, "textBoxCardCode").Text = "AB12CD34",
                d => Get<Button>(d, "buttonAddCard").PerformClick(),
                d => Get<TabControl>(d, "tabControl1").SelectedIndex = 2,
                d => Get<ListView>(d, "listViewAccess").Items[0].Selected = true,
                d =>
                {
                    ComboBox access = Get<ComboBox>(d, "comboBoxAccess");
                    access.SelectedItem = Schedule.Denied;
                    // WinForms raises SelectionChangeCommitted only on a user's choice, not when
                    // SelectedItem is set in code, so the handler is invoked as that choice would
                    // invoke it.
                    d.GetType().GetMethod("comboBoxAccess_SelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d, new object[] { access, EventArgs.Empty });
                },
                d => Get<Button>(d, "okBtn").PerformClick());

            List<Card> allResult, personResult;
            List<Access> accessResult;
            List<Photo> photos, deletedPhotos;
            Assert.True(EditPersonDlg.Edit(person, allCards, out allResult, new List<Card>(), out personResult, oldAccess, out accessResult, db, null, out photos, out deletedPhotos));
            SaveEdit(db, person, allResult, personResult, oldAccess, accessResult);

            Person read = db.GetPersons().Single();
            Assert.Equal("Jan", read.Name1);
            // The typed code AB12CD34 comes back padded with zeros on the left to 16 characters.
            Assert.Equal("00000000AB12CD34", db.GetCards(read).Single().Code.ToString());
            Access saved = db.GetAccess(read).Single();
            Assert.Equal(module.Id, saved.IdModule);
            Assert.True(saved.Denied);
            Assert.Empty(messages);
        }

        [Fact]
        public void EditPerson_RefusesEmptyFamilyNameAndAnotherPersonsCard()
        {
            SQLServerCEDatabase db = NewDatabase();
            Person other = NewPerson(db, "Svoboda");
            NewCard(db, other.Id, "00000000000000AA");
            Person person = new Person();
            List<string> messages = new List<string>();
            bool stillOpen = false;
            // Typing AA matches Svoboda's card 00000000000000AA, so adding it is refused. OK with
            // no family name is refused too and the dialog stays open, so the last step records
            // that and cancels.
            Answer<EditPersonDlg>(messages,
                d => Get<TabControl>(d, "tabControl1").SelectedIndex = 1,
                d => Get<TextBox>(d, "textBoxCardCode").Text = "AA",
                d => Get<Button>(d, "buttonAddCard").PerformClick(),
                d => Get<Button>(d, "okBtn").PerformClick(),
                d => { stillOpen = d.Visible; d.DialogResult = DialogResult.Cancel; });

            List<Card> allResult, personResult;
            List<Access> accessResult;
            List<Photo> photos, deletedPhotos;
            Assert.False(EditPersonDlg.Edit(person, db.GetCards(), out allResult, new List<Card>(), out personResult, new List<Access>(), out accessResult, db, null, out photos, out deletedPhotos));
            Assert.True(stillOpen);
            // First the card refusal naming its owner, then the missing family name.
            Assert.Equal(2, messages.Count);
            Assert.Contains("Svoboda", messages[0]);
            Assert.Contains("family name", messages[1]);
        }

        /// <summary>
        /// The microreader client as the main window sets it up with no card length configured: the
        /// card sent by the microreader stand-in arrives whole in EditPersonDlg.
        /// </summary>
        [Fact]
        public void EditPerson_TakesCardFromMicroreader()
        {
            SQLServerCEDatabase db = NewDatabase();
            Person person = NewPerson(db, "Novak");
            // Port 0 makes the system pick a free port, which is read and then released so the
            // other process can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" --port {1}", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MicroreaderStandIn.exe"), port));
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            Process standIn = Process.Start(start);
            // Reading the first output line waits until the process reports that it listens; the
            // line is kept for the failure message.
            string listening = standIn.StandardOutput.ReadLine();
            MicroreaderClient microreader = new MicroreaderClient();
            microreader.ServerAddress = "127.0.0.1";
            microreader.ServerPort = port;
            microreader.Open();
            // The next line waits until the process reports the client's connection, before the
            // dialog opens.
            string connected = standIn.StandardOutput.ReadLine();
            List<string> messages = new List<string>();
            Answer<EditPersonDlg>(messages,
                d => standIn.StandardInput.WriteLine("12345678C0FFEE11"),
                d =>
                {
                    WaitFor(() => Get<ListBox>(d, "listBoxCards").Items.Count > 0, "the card read");
                    Get<Button>(d, "okBtn").PerformClick();
                });
            List<Card> allResult, personResult;
            List<Access> accessResult;
            List<Photo> photos, deletedPhotos;
            bool ok = EditPersonDlg.Edit(person, db.GetCards(), out allResult, new List<Card>(), out personResult, new List<Access>(), out accessResult, db, microreader, out photos, out deletedPhotos);
            // Closed and killed before the assertions, so a failing assertion does not leave the
            // process running.
            microreader.Close();
            standIn.Kill();

            // The two output lines are shown if the dialog was not confirmed.
            Assert.True(ok, listening + " / " + connected);
            Assert.Equal("12345678C0FFEE11", personResult.Single().Code.ToString());
        }

        [Fact]
        public void EditAccess_ReturnsChosenScheduleOrNullForDefault()
        {
            List<Schedule> schedules = new List<Schedule> { Schedule.Denied, Schedule.Granted };
            List<Person> persons = new List<Person> { new Person() };
            List<Module> modules = new List<Module> { new Module() };
            List<string> messages = new List<string>();
            Schedule result;

            // With true as the first argument, OK without a schedule is refused with one message;
            // then Granted is chosen and OK is accepted.
            Answer<EditAccessDlg>(messages,
                d => Get<Button>(d, "okBtn").PerformClick(),
                d => Get<ListBox>(d, "listBoxSchedules").SelectedItem = Schedule.Granted,
                d => Get<Button>(d, "okBtn").PerformClick());
            Assert.True(EditAccessDlg.Select(true, null, schedules, out result, "Area", null, persons, modules, new Area()));
            Assert.Same(Schedule.Granted, result);
            Assert.Single(messages);

            Answer<EditAccessDlg>(messages, d => Get<Button>(d, "okBtn").PerformClick());
            // With false, OK with no choice is accepted and gives null.
            Assert.True(EditAccessDlg.Select(false, null, schedules, out result, "Area", null, persons, modules, new Area()));
            Assert.Null(result);
        }

        [Fact]
        public void CollectMode_StoresEachNewCardOnce()
        {
            SQLServerCEDatabase db = NewDatabase();
            InsertCardsDlg dlg = new InsertCardsDlg();
            dlg.Database = db;
            dlg.Show();
            // Two events with the same code but different first arguments. The database stores the
            // card once, while the list shows both events with differing third columns.
            dlg.OnCardEvent(3, CardCode.Parse("00000000DEADBEEF"));
            dlg.OnCardEvent(0, CardCode.Parse("00000000DEADBEEF"));
            // The list is taken before Close so that its items can still be read afterwards.
            ListView list = Get<ListView>(dlg, "listView1");
            dlg.Close();

            Assert.Equal("00000000DEADBEEF", db.GetCards().Single().Code.ToString());
            Assert.Equal(2, list.Items.Count);
            Assert.NotEqual(list.Items[0].SubItems[2].Text, list.Items[1].SubItems[2].Text);
        }

        [Fact]
        public void EditCards_AddsAndDeletesAndRefusesDuplicate()
        {
            SQLServerCEDatabase db = NewDatabase();
            Card old = NewCard(db, 0, "0000000000000001");
            List<Card> oldCards = db.GetCards();
            List<string> messages = new List<string>();
            // Code "2" is padded to 0000000000000002, and the second Add of the same code is
            // refused with the one message. The first list item, the old card, is then deleted.
            Answer<EditCardsDlg>(messages,
                d => Get<TextBox>(d, "textBoxCardCode").Text = "2",
                d => Get<Button>(d, "buttonAdd").PerformClick(),
                d => Get<Button>(d, "buttonAdd").PerformClick(),
                d => { ListView l = Get<ListView>(d, "listView1"); l.SelectedItems.Clear(); l.Items[0].Selected = true; },
                d => Get<Button>(d, "buttonDelete").PerformClick(),
                d => Get<Button>(d, "okBtn").PerformClick());
            List<Card> cards, deleted;
            Assert.True(EditCardsDlg.Edit(oldCards, out cards, out deleted, new SortedList<int, Person>(), false, null, null));

            Assert.Equal("0000000000000002", cards.Single().Code.ToString());
            Assert.Equal(old.Id, deleted.Single().Id);
            Assert.Single(messages);
        }
    }
}
