/*
 * Drives the Home program's data dialogs end to end. Each test builds a database with
 * HomeDataTests.NewDatabase and queues user steps with Answer. It then opens a dialog modally and
 * checks what reached the database or the files. Answer's timer runs on the UI thread and ticks
 * inside ShowDialog's message loop, so it has to be started before the modal call. Persons
 * flattens the database into one sorted string, so a whole set of persons and cards is compared in
 * one assertion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JalvoNix.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using RALLARIO.Datatabase;
using Xunit;

namespace JalvoNix.Tests
{
    /// <summary>
    /// The Home program's CSV import/export, backup/restore, options, deleted users and password
    /// dialogs (JalvoNix.Forms), driven as a user would on a database file over the SQL Server Compact
    /// stand-in.
    /// </summary>
    public class HomeDialogsTests
    {
        /// <summary>
        /// Saves the person first so that its Id is set before a card is tied to it; a null
        /// cardCode gives a person with no card.
        /// </summary>
        private static Person NewPerson(IDatabaseServices db, string family, string cardCode)
        {
            Person person = new Person();
            person.Family = family;
            db.Save(person);
            if (cardCode != null)
                db.Save(new Card(0, person.Id, cardCode, string.Empty, 0));
            return person;
        }

        /// <summary>
        /// Reads a non-public instance field, such as a dialog's control, by name from the object's
        /// runtime type. For an unknown name GetField returns null, and the call then throws.
        /// </summary>
        private static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static string Persons(IDatabaseServices db)
        {
            // Each person becomes its family name followed by ":" and the code for each card, and
            // the entries are sorted. So Horak with card 00000000000000A1 and Kral with none give
            // "Horak:00000000000000A1,Kral", whatever order the database returns.
            return string.Join(",", db.GetPersons().Select(p => p.Family + string.Concat(db.GetCards(p).Select(c => ":" + c.Code))).OrderBy(s => s));
        }

        /// <summary>
        /// Runs the steps, one per tick, on the dialog of type T once it is shown, until it closes.
        /// A message box shown meanwhile is answered Yes (or OK) and its text kept in messages.
        /// </summary>
        private static void Answer<T>(List<string> messages, params Action<T>[] steps) where T : Form
        {
            int step = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                // A message box is handled before any step, so no step is posted to the dialog
                // while a box it opened is still waiting.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box != null)
                {
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    messages.Add(text == null ? string.Empty : (string)text.GetValue(box));
                    // The ampersand is removed so that a mnemonic caption such as "&Yes" still
                    // matches; a box without Yes is closed instead.
                    Button yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (yes != null)
                        yes.PerformClick();
                    else
                        box.Close();
                    return;
                }
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // The timer stops only once every step has been posted and the dialog is gone;
                // until the dialog appears, the ticks just wait.
                if (dialog == null && step == steps.Length)
                    timer.Stop();
                if (dialog == null || step == steps.Length)
                    return;
                // Run outside the tick: Mono fires no tick while a message box opened in one is up.
                Action<T> next = steps[step++];
                dialog.BeginInvoke((Action)(() => next(dialog)));
            };
            timer.Start();
        }

        [Fact]
        public void CsvImportCreatesThePersons_AndExportWritesThem()
        {
            SQLServerCEDatabase db = HomeDataTests.NewDatabase();
            string csv = HomeDataTests.NewFile(".csv");
            // A line with an invalid card ID and a line whose card is already taken are left out.
            File.WriteAllText(csv, "Person.Family;Person.Name 1;Card.Code;Card.Description\r\n"
                + "Horak;Jiri;00000000000000A1;Blue tag\r\nKral;Adam;;\r\nBad;Row;XYZ!;\r\nDup;Row;00000000000000a1;\r\n", Encoding.Unicode);
            List<string> messages = new List<string>();
            int refreshed = 0;
            // Answer is set up before Open because Open blocks in the modal dialog until the steps
            // close it.
            Answer<ImportCSVDlg>(messages, d => Get<TextBox>(d, "textBox1").Text = csv, d => Get<Button>(d, "okBtn").PerformClick());
            ImportCSVDlg.Open(db, (s, e) => refreshed++, null);

            // The Bad line has an invalid card ID, and the Dup line's code differs from Horak's
            // only in letter case, so only Horak and Kral are created.
            Assert.Equal("Horak:00000000000000A1,Kral", Persons(db));
            Assert.Equal("Jiri", db.GetPersons().Single(p => p.Family == "Horak").Name1);
            Assert.Equal(1, refreshed);
            // messages holds only the import summary here, so Single also shows that no other box
            // was shown.
            Assert.Contains("Imported persons: 2", messages.Single());

            string export = HomeDataTests.NewFile(".csv");
            Answer<ExportCSVDlg>(messages, d => Get<TextBox>(d, "textBox1").Text = export, d => Get<Button>(d, "okBtn").PerformClick());
            Assert.Equal(DialogResult.OK, new ExportCSVDlg(db).ShowDialog());
            string[] lines = File.ReadAllLines(export, Encoding.Unicode);
            // A header line plus one line per person.
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("Person.Title 1;Person.Title 2;Person.Name 1;", lines[0]);
            Assert.Contains(lines, l => l.Contains(";Jiri;;Horak;") && l.EndsWith(";00000000000000A1;Blue tag"));

            // The exported file imports again; its cards are already in the database.
            Answer<ImportCSVDlg>(messages, d => Get<TextBox>(d, "textBox1").Text = export, d => Get<Button>(d, "okBtn").PerformClick());
            ImportCSVDlg.Open(db, (s, e) => refreshed++, null);
            // Horak's line is left out because its card is taken, while Kral, who has no card, is
            // added once more.
            Assert.Equal("Horak:00000000000000A1,Kral,Kral", Persons(db));
        }

        [Fact]
        public void BackupThenRestore_GivesTheSameDataBack_NotWhileCommunicating()
        {
            SQLServerCEDatabase db = HomeDataTests.NewDatabase();
            NewPerson(db, "Novak", "00000000000000B2");
            Person gone = NewPerson(db, "Svoboda", null);
            string before = Persons(db);
            string backup = HomeDataTests.NewFile(".sdf");
            List<string> messages = new List<string>();

            EditGeneralSettingsDlg dlg = new EditGeneralSettingsDlg(db);
            // button2 writes the backup to LastBackupPath, so the test can look for the file
            // afterwards.
            dlg.LastBackupPath = backup;
            Answer<EditGeneralSettingsDlg>(messages, d => Get<Button>(d, "button2").PerformClick(), d => Get<Button>(d, "okBtn").PerformClick());
            Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            Assert.True(File.Exists(backup));

            // The data is changed after the backup so that a restore shows: Svoboda is gone and
            // Dvorak is added.
            db.Delete(gone);
            NewPerson(db, "Dvorak", null);
            dlg = new EditGeneralSettingsDlg(db);
            dlg.LastBackupPath = backup;
            dlg.CommunicationActive = true;
            string refused = null;
            // The first restore click is refused while communication is active. The middle step
            // snapshots the data to show nothing was restored, then clears the flag so that the
            // second click restores.
            Answer<EditGeneralSettingsDlg>(messages,
                d => Get<Button>(d, "button3").PerformClick(),
                d => { refused = Persons(db); d.CommunicationActive = false; },
                d => Get<Button>(d, "button3").PerformClick());
            Assert.Equal(DialogResult.Retry, dlg.ShowDialog());
            // messages is shared with the backup run, so the refusal is checked at its position in
            // the list rather than as the only entry.
            Assert.Equal("Stop the communication before restoring the database.", messages[1]);
            Assert.Equal("Dvorak,Novak:00000000000000B2", refused);
            Assert.Equal(db.ConnectionString, dlg.RestoredDatabaseConnectionString);
            // A new connection on the returned string reads the restored data, which must equal
            // the snapshot taken before the backup, "Novak:00000000000000B2,Svoboda".
            SQLServerCEDatabase restored = new SQLServerCEDatabase(dlg.RestoredDatabaseConnectionString);
            restored.Open();
            Assert.Equal(before, Persons(restored));
        }

        [Fact]
        public void DeletedUsers_RestoresTheSelectedPerson()
        {
            SQLServerCEDatabase db = HomeDataTests.NewDatabase();
            Person person = NewPerson(db, "Gone", null);
            // The deleted person is what the dialog lists; after it is restored, GetDeletedPersons
            // is empty.
            db.Delete(person);
            Answer<EditDeletedUsersDlg>(new List<string>(),
                d => Get<ListView>(d, "listView1").Items[0].Selected = true,
                d => Get<Button>(d, "button1").PerformClick(),
                d => Get<Button>(d, "okBtn").PerformClick());
            Assert.True(EditDeletedUsersDlg.Edit(db, null));
            Assert.Equal("Gone", Persons(db));
            Assert.Empty(db.GetDeletedPersons());
        }

        [Fact]
        public void Options_RefuseAnInvalidMicroreaderAddress()
        {
            ProgramOptionsDlg dlg = new ProgramOptionsDlg();
            // A valid starting address, so only the typed text decides the outcome.
            dlg.MicroreaderServerIPAddress = IPAddress.Loopback;
            List<string> messages = new List<string>();
            Answer<ProgramOptionsDlg>(messages,
                d => Get<TextBox>(d, "textBox1").Text = "127.0.0.300",
                d => Get<Button>(d, "okBtn").PerformClick(),
                d => Get<TextBox>(d, "textBox1").Text = "10.0.0.5",
                d => Get<Button>(d, "okBtn").PerformClick());
            Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            Assert.Equal(new[] { "Invalid IP address." }, messages);
            Assert.Equal(IPAddress.Parse("10.0.0.5"), dlg.MicroreaderServerIPAddress);
        }

        [Fact]
        public void Password_AcceptsOnlyTheDatabasePassword()
        {
            List<string> messages = new List<string>();
            Answer<EnterPasswordDlg>(messages,
                d => Get<TextBox>(d, "textBox1").Text = "wrong",
                d => Get<Button>(d, "okBtn").PerformClick(),
                d => Get<TextBox>(d, "textBox1").Text = "secret",
                d => Get<Button>(d, "okBtn").PerformClick());
            // The second argument is the password the dialog checks against. The wrong entry
            // yields one message, and the dialog stays open until the right one is given.
            Assert.True(EnterPasswordDlg.EnterPassword("Enter user password", "secret"));
            Assert.Equal(new[] { "Invalid password." }, messages);
        }
    }
}
