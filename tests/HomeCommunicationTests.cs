/*
 * Drives the Home communication and camera code against live processes: a fixture-owned module
 * process reached over a loopback network line, and a python3 HTTP server started per camera test.
 * NewSite builds the database rows each test needs, and ReadCardEvent types a card at the module
 * and waits for the read event. Every test opens a communication or camera server and waits on
 * events or CommandsCount, bounded by timeouts. The tests then check the rows those components
 * wrote. The lost-events test renames the database file to force the lost-events path, then parses
 * the daily CSV and saves its rows back.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using JalvoNix.ELDARA;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Camera;
using JalvoNix.Home.Communication;
using JalvoNix.Home.Database;
using RALLARIO.Datatabase;
using Xunit;
using Module = JalvoNix.Home.BaseClasses.Module;

namespace JalvoNix.Tests
{
    /// <summary>
    /// The module stand-in as a system reader (APB_Prox_MF, firmware 5.11) at address 1 on a free
    /// loopback port.
    /// </summary>
    public class SystemReaderStandIn : ModuleStandInProcess
    {
        /// <summary>
        /// The whole argument string goes to the base class; its trailing 1 has to agree with the
        /// HWAddress that NewSite gives the module and with the leading "1 " that ReadCardEvent
        /// writes.
        /// </summary>
        public SystemReaderStandIn() : base("--type APB_Prox_MF --firmware 5.11 1")
        {
        }
    }

    /// <summary>
    /// The Home program's communication (JalvoNix.Home.Communication) with the module stand-in, its cameras (JalvoNix.Home.Camera) with the
    /// HTTP stand-in (stubs/http), and the lost-events CSV, on a SQL Server Compact stand-in file.
    /// </summary>
    public class HomeCommunicationTests : IClassFixture<SystemReaderStandIn>
    {
        private const string CardHex = "000000A1B2C3D4E5";
        private readonly SystemReaderStandIn _standIn;

        /// <summary>
        /// xUnit builds the SystemReaderStandIn fixture once for this class, so every test here
        /// talks to the same module process.
        /// </summary>
        public HomeCommunicationTests(SystemReaderStandIn standIn)
        {
            _standIn = standIn;
        }

        /// <summary>
        /// A network line to the stand-in with module 1 on it, entry to an area that a person with
        /// a card belongs to.
        /// </summary>
        private Module NewSite(IDatabaseServices db)
        {
            Area house = new Area(0, 0, 0, "House", 1, 0);
            // The rows are saved in dependency order (area, line, module, person, card), and each
            // Id is read only after its owner has been saved.
            db.Save(house);
            Line line = new Line();
            line.Name = "Line 1";
            line.Type = Line.LineTypes.Network;
            line.Param0 = "127.0.0.1";
            line.Param1 = _standIn.Port.ToString();
            line.Timeout = 200;
            db.Save(line);
            Module module = new Module();
            module.Name = "Entrance";
            module.IdLine = line.Id;
            module.IdAreaTo = house.Id;
            module.HWAddress = 1;
            db.Save(module);
            Person person = new Person();
            person.Family = "Novakova";
            person.Name1 = "Jana";
            db.Save(person);
            Card card = new Card();
            card.IdPerson = person.Id;
            card.Code = CardCode.Parse(CardHex);
            db.Save(card);
            // Putting the person in the area the module leads into is what makes the upload give
            // the card access (see UploadCardItems_FollowTheAreaUnlessThePersonHasAnException).
            db.SaveRelation(house, person);
            return module;
        }

        /// <summary>
        /// Types the card at the stand-in's module 1 until an event with it is read.
        /// </summary>
        private Event ReadCardEvent(IDatabaseServices db, BlockingCollection<long> read)
        {
            // TrimStart drops the leading zeros, so the process receives "1 A1B2C3D4E5".
            _standIn.Process.StandardInput.WriteLine("1 " + CardHex.TrimStart('0'));
            long id;
            // Each TryTake waits up to 10 s. Events from other cards are loaded and skipped, and
            // the loop ends with the timeout only when no id arrives within 10 s.
            while (read.TryTake(out id, 10000))
            {
                Event ev = new Event();
                ev.Id = id;
                db.Load(ev);
                // This compares against the padded 16-digit form, which is how CardCode.ToString
                // prints a code.
                if (ev.CardCode.ToString() == CardHex)
                    return ev;
            }
            throw new TimeoutException("no card event read");
        }

        [Fact]
        public void Upload_PutsThePersonsCardInTheModule_AndItsEventReachesTheDatabase()
        {
            SQLServerCEDatabase db = HomeDataTests.NewDatabase();
            Module module = NewSite(db);
            EmbeddedCommunication communication = new EmbeddedCommunication(db);
            BlockingCollection<long> read = new BlockingCollection<long>();
            // The handler is attached before Open so that no read event is missed.
            communication.EventRead += (s, id) => read.Add(id);
            communication.Open(false, 1);
            // Closed and opened again, the communication keeps only the line it opened last.
            communication.Close();
            communication.Open(false, 1);
            try
            {
                // After Close and Open, exactly one line must be present.
                Assert.Single(communication.Lines);
                communication.UploadAccessRights();
                // The access rights have to be in the module before the card is typed; otherwise
                // the event would not be AccessGranted.
                Assert.True(SpinWait.SpinUntil(() => communication.CommandsCount == 0, 20000), "upload not finished");

                Event ev = ReadCardEvent(db, read);

                // AccessGranted shows that the uploaded card reached the module. IdModule and
                // PersonDescription show that the event was matched back to the database rows.
                Assert.Equal((int)DeviceEvent.EventTypes.AccessGranted, ev.EventCode);
                Assert.Equal(module.Id, ev.IdModule);
                Assert.Equal("Novakova Jana", ev.PersonDescription);
            }
            finally
            {
                // Close runs in finally so that the communication is shut down even when an
                // assertion fails.
                communication.Close();
            }
        }

        [Fact]
        public void UploadSettings_WritesTheStoredSettingsToASystemReader()
        {
            SQLServerCEDatabase db = HomeDataTests.NewDatabase();
            NewSite(db);
            EmbeddedCommunication communication = new EmbeddedCommunication(db);
            communication.Open(false, 1);
            try
            {
                // This waits for the settings read that follows Open to finish, so the StrikeTime
                // change below cannot overlap it.
                Assert.True(SpinWait.SpinUntil(() => communication.CommandsCount == 0 && db.GetModules().Single().DeviceSettingRead, 20000), "settings not read");
                Module module = db.GetModules().Single();
                module.StrikeTime = 7;
                db.Save(module);
                communication.UploadSettings();
                // Waiting for CommandsCount > 0 first stops the next check from passing before the
                // upload has queued anything.
                Assert.True(SpinWait.SpinUntil(() => communication.CommandsCount > 0, 5000), "settings not sent");
                Assert.True(SpinWait.SpinUntil(() => communication.CommandsCount == 0, 20000), "settings not written");

                // Read back from the module into the database, as after a module change.
                module.StrikeTime = 3;
                // StrikeTime is set to 3 and DeviceSettingRead is cleared. Only a value read back
                // from the module can then turn the stored StrikeTime into 7.
                module.DeviceSettingRead = false;
                db.Save(module);
                communication.DownloadModuleSetting(module);
                Assert.True(SpinWait.SpinUntil(() => db.GetModules().Single().DeviceSettingRead, 20000), "settings not read back");
                Assert.Equal(7, db.GetModules().Single().StrikeTime);
            }
            finally
            {
                communication.Close();
            }
        }

        [Fact]
        public void EventsQueuedWhileTheDatabaseIsAway_AreWrittenToTheLostEventsCsv_AndImportedBack()
        {
            // This test uses its own file path because it renames that file.
            string file = Path.Combine(Path.GetTempPath(), "jalvonix-lost-" + Guid.NewGuid().ToString("N") + ".sdf");
            SQLServerCEDatabase db = HomeDataTests.NewDatabase(file);
            Module module = NewSite(db);
            EmbeddedCommunication communication = new EmbeddedCommunication(db);
            ManualResetEventSlim lost = new ManualResetEventSlim();
            communication.DatabaseConnectionLost += (s, e) => lost.Set();
            communication.Open(false, 1);
            // The CSV name carries today's date, e.g. lost.events.20260310.csv.
            string csv = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BRASADEX", "JalvoNix.Home.Communication", "Lost Events",
                string.Format("lost.events.{0:yyyyMMdd}.csv", DateTime.Now));
            try
            {
                communication.UploadAccessRights();
                // The settings read from the module go to the database before it goes away.
                Assert.True(SpinWait.SpinUntil(() => communication.CommandsCount == 0 && db.GetModules().Single().DeviceSettingRead, 20000), "upload not finished");
                // The communication thread's own database work after the upload (module info) ends first.
                Thread.Sleep(1000);
                // Renaming the .sdf takes the database away, so saving the event for the card
                // typed next fails. The communication then raises DatabaseConnectionLost and the
                // event goes to the CSV.
                File.Move(file, file + ".away");
                _standIn.Process.StandardInput.WriteLine("1 " + CardHex.TrimStart('0'));
                Assert.True(lost.Wait(10000), "database loss not reported");
            }
            finally
            {
                communication.Close();
            }
            // The file is moved back only after Close, so the rows imported below are saved to the
            // original database.
            File.Move(file + ".away", file);

            // Read back as the Home program's import does (MainWindow importLostEventsToolStripMenuItem_Click).
            List<Event> imported = new List<Event>();
            // The CSV is read as Unicode, with fields separated by semicolons and possibly quoted.
            using (Microsoft.VisualBasic.FileIO.TextFieldParser reader = new Microsoft.VisualBasic.FileIO.TextFieldParser(csv, System.Text.Encoding.Unicode))
            {
                reader.HasFieldsEnclosedInQuotes = true;
                reader.SetDelimiters(new string[] { ";" });
                // counter is the 1-based row number that FromLostCsv receives.
                int counter = 0;
                while (!reader.EndOfData)
                {
                    counter++;
                    string[] fields = reader.ReadFields();
                    // The daily CSV can hold rows from other databases, so only rows whose first
                    // field equals this database's name (its file name) are imported.
                    if (fields[0] == db.DatabaseName)
                    {
                        Event ev = Event.FromLostCsv(fields, counter);
                        db.Save(ev);
                        imported.Add(ev);
                    }
                }
            }

            Event card = imported.Single(e => e.CardCode.ToString() == CardHex);
            // The event is loaded again by Id to prove the import saved it, not just that it was
            // parsed.
            Event saved = new Event();
            saved.Id = card.Id;
            db.Load(saved);
            Assert.Equal(module.Id, saved.IdModule);
            Assert.Equal((int)DeviceEvent.EventTypes.AccessGranted, saved.EventCode);
            Assert.Equal("Novakova Jana", saved.PersonDescription);
        }

        /// <summary>
        /// A free loopback port served by python3 -m http.server over stubs/http.
        /// </summary>
        private static Process StartHttpStandIn(out int port)
        {
            // Binding to port 0 lets the OS pick a free port, which is read and then released for
            // python to bind.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // The search walks up from the test's base directory until it finds a folder that
            // contains stubs/http.
            while (!Directory.Exists(Path.Combine(folder, "stubs", "http")))
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            ProcessStartInfo start = new ProcessStartInfo("python3", string.Format("-m http.server --bind 127.0.0.1 {0} --directory \"{1}\"", port, Path.Combine(folder, "stubs", "http")));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            Process process = Process.Start(start);
            // An out parameter cannot be captured in a lambda, so the port is copied into a local.
            int p = port;
            Assert.True(SpinWait.SpinUntil(() =>
            {
                // A TCP connect succeeds once the server is listening. A SocketException means it
                // has not started yet, so the spin continues.
                try { using (new TcpClient("127.0.0.1", p)) return true; }
                catch (SocketException) { return false; }
            }, 10000), "http stand-in did not start");
            return process;
        }

        [Fact]
        public void CameraRule_TakesTheSnapshotOfItsEvent_AndSavesItWithTheEvent()
        {
            int port;
            Process http = StartHttpStandIn(out port);
            SQLServerCEDatabase db = HomeDataTests.NewDatabase();
            Module module = NewSite(db);
            JalvoNix.Home.BaseClasses.Camera camera = new JalvoNix.Home.BaseClasses.Camera(0, "Door camera", string.Empty,
                string.Format("http://127.0.0.1:{0}/snapshot.jpg", port), string.Empty, "admin", "secret", 0, 5000);
            db.Save(camera);
            CameraRule rule = new CameraRule(0, "Entry", string.Empty, camera.Id, module.Id, EventDescription.EventTypes.Access, 1, 0);
            db.Save(rule);
            Event ev = new Event();
            ev.IdModule = module.Id;
            ev.EventCode = (int)EventDescription.EventTypes.Access;
            ev.EventDateTime = DateTime.Now;
            // The event is saved first so it has an Id for GetImages to look up.
            db.Save(ev);

            CameraServer server = new CameraServer(db);
            ManualResetEventSlim taken = new ManualResetEventSlim();
            server.CameraEvent += (s, e) => taken.Set();
            server.Open(1);
            try
            {
                // InsertEvent hands the event to the server, which matches it against the rule by
                // module and type and fetches the snapshot.
                server.InsertEvent(ev);
                Assert.True(taken.Wait(10000), "no picture taken");
            }
            finally
            {
                server.Close();
                // The python process is killed in finally so it does not outlive a failed test.
                http.Kill();
            }

            CameraEventArgs image = db.GetImages(ev).Single();
            Assert.Equal(rule.Id, image.RuleId);
            Assert.Equal("Door camera", image.CameraName);
            // The picture is decoded as a bitmap, and the width checked is 64 pixels.
            Assert.Equal(64, image.Bitmap.Width);
        }
    }
}
