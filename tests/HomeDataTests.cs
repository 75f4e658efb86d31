/*
 * Checks the Home database layer on fresh SQL Server Compact files, plus a SQL Server test that
 * goes through a connection to 127.0.0.1. NewDatabase creates a file, applies the first schema
 * script and opens it, then upgrades it with the remaining scripts and opens it again. The other
 * tests build their rows through the helpers NewPerson, NewModule and NewCard. Each test saves
 * objects and asserts on the read queries: persons, cards, access, areas, upload items, the event
 * archive and statistics, and the footprint export. Schedule XML round-tripping needs no database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using RALLARIO.Datatabase;
using Xunit;

namespace JalvoNix.Tests
{
    /// <summary>
    /// The Home program's data (JalvoNix.Home.Database over JalvoNix.Home.BaseClasses): databases made by the schema scripts on a new
    /// SQL Server Compact file (the SQLite stand-in), and SQL Server through its stand-in.
    /// </summary>
    public class HomeDataTests
    {
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no hyphens) keeps every test's file separate.
        /// </summary>
        internal static string NewFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "jalvonix-home-" + Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// Runs the schema scripts from the database's version on, as the upgrade link does.
        /// </summary>
        private static void Upgrade(IDatabaseServices db)
        {
            // Scripts are loaded from the test's base directory, where ScriptFileNames are
            // expected to sit.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Script i takes the database from version i to i+1. A database at version 1 with five
            // scripts runs indexes 1 to 4 and ends at version 5.
            for (int i = db.Version; i < ScriptInfo.ScriptFileNames.Length; i++)
                db.ExecuteScript(ScriptLoader.LoadScript(folder + Path.DirectorySeparatorChar + ScriptInfo.ScriptFileNames[i]));
        }

        /// <summary>
        /// A new database file: created, given the first script, opened and upgraded.
        /// </summary>
        internal static SQLServerCEDatabase NewDatabase()
        {
            return NewDatabase(NewFile(".sdf"));
        }

        internal static SQLServerCEDatabase NewDatabase(string file)
        {
            string connectionString = DatabaseInfo.SQLServerCE35ConnectionString(file);
            SQLServerCEDatabase db = new SQLServerCEDatabase(connectionString);
            db.CreateDatabase(connectionString, file, "1033");
            // The first script has to run before Open, because Open on a newly created file throws
            // (see the schema test).
            db.ExecuteScript(ScriptLoader.LoadScript(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ScriptInfo.ScriptFileNames[0])));
            db.Open();
            Upgrade(db);
            // The database is opened again after the upgrade; the schema test reads Version only
            // after this second Open.
            db.Open();
            return db;
        }

        private static Person NewPerson(IDatabaseServices db, string family, string name)
        {
            Person person = new Person();
            person.Family = family;
            person.Name1 = name;
            db.Save(person);
            return person;
        }

        private static Module NewModule(IDatabaseServices db, int idAreaTo)
        {
            Line line = new Line();
            line.Name = "Line 1";
            // No Type is set, so the line keeps its default type with "COM1" as its parameter.
            line.Param0 = "COM1";
            db.Save(line);
            Module module = new Module();
            module.Name = "Entrance";
            module.IdLine = line.Id;
            module.IdAreaTo = idAreaTo;
            // Address 5 is printed as "05 - Entrance" in the archive's ModuleDescription.
            module.HWAddress = 5;
            db.Save(module);
            return module;
        }

        private static Card NewCard(IDatabaseServices db, Person person, string code, string description)
        {
            Card card = new Card();
            card.IdPerson = person.Id;
            card.Code = CardCode.Parse(code);
            card.Description = description;
            db.Save(card);
            return card;
        }

        [Fact]
        public void SchemaScripts_CreateADatabaseThatOpensAtTheLastVersion()
        {
            string file = NewFile(".sdf");
            string connectionString = DatabaseInfo.SQLServerCE35ConnectionString(file);
            SQLServerCEDatabase db = new SQLServerCEDatabase(connectionString);
            db.CreateDatabase(connectionString, file, "1033");
            // Assert.Throws needs exactly System.Exception, not a subclass.
            Assert.Throws<Exception>(() => db.Open());

            db.ExecuteScript(ScriptLoader.LoadScript(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ScriptInfo.ScriptFileNames[0])));
            db.Open();
            // Version is 1 after the first script alone.
            Assert.Equal(1, db.Version);
            Upgrade(db);
            db.Open();

            Assert.Equal(ScriptInfo.ScriptFileNames.Length, db.Version);
            Assert.Equal(string.Empty, db.GetUserPassword());
            // DatabaseName is the file name; the lost-events import compares it with each CSV row.
            Assert.Equal(Path.GetFileName(file), db.DatabaseName);
            Assert.Empty(db.GetPersons());
        }

        [Fact]
        public void Schedule_SavedToXml_IsReadBackWithItsOrderAndFlags()
        {
            Schedule schedule = new Schedule();
            schedule.Id = 7;
            schedule.Order = 5;
            schedule.Flags = 3;
            // Changing one interval makes Monday differ from a default day, so the string
            // comparison proves the intervals round-trip.
            schedule.Monday.Intervals[0].Stop.Hour = 12;

            Schedule read = Schedule.FromXmlNode(schedule.SaveToXml(new System.Xml.XmlDocument()));

            Assert.Equal(new[] { 7, 5, 3 }, new[] { read.Id, read.Order, read.Flags });
            Assert.Equal(schedule.Monday.ToString(), read.Monday.ToString());
        }

        [Fact]
        public void Person_WithCardAndAccess_IsReadBack()
        {
            SQLServerCEDatabase db = NewDatabase();
            Person person = new Person();
            person.Family = "Novakova";
            person.Name1 = "Jana";
            person.Pin = 1234;
            person.Expiration = new DateTime(2030, 1, 31);
            db.Save(person);
            Module module = NewModule(db, 0);
            NewCard(db, person, "00000000AB12CD34", "Blue tag");
            Access access = new Access();
            access.IdPerson = person.Id;
            access.IdModule = module.Id;
            access.Denied = true;
            db.Save(access);

            Person read = db.GetPersons().Single();
            Assert.Equal(person.Id, read.Id);
            Assert.Equal("Novakova", read.Family);
            Assert.Equal(1234, read.Pin);
            Assert.Equal(new DateTime(2030, 1, 31), read.Expiration);
            // A person loaded from the database is not marked Changed.
            Assert.False(read.Changed);
            Card card = db.GetCards(read).Single();
            Assert.Equal("00000000AB12CD34", card.Code.ToString());
            Assert.Equal("Blue tag", card.Description);
            Assert.Equal(1, db.GetCardsCount(read));
            Access right = db.GetAccess(read).Single();
            Assert.Equal(module.Id, right.IdModule);
            Assert.True(right.Denied);
        }

        [Fact]
        public void DeletedPerson_LeavesTheListsAndKeepsNoCards()
        {
            SQLServerCEDatabase db = NewDatabase();
            Person person = NewPerson(db, "Svoboda", "Petr");
            NewPerson(db, "Dvorak", "Jan");
            NewCard(db, person, "0000000000000777", "Key");

            // Deleting a person moves them to the deleted list.
            db.Delete(person);

            Assert.Equal("Dvorak", db.GetPersons().Single().Family);
            Assert.Equal("Svoboda", db.GetDeletedPersons().Single().Family);
            // The card stays in the database with IdPerson 0.
            Assert.Equal(0, db.GetCards().Single().IdPerson);
        }

        [Fact]
        public void PersonWhosePhotosAreAllDeleted_IsStillListedAndRead()
        {
            SQLServerCEDatabase db = NewDatabase();
            Person person = NewPerson(db, "Cerny", "Tomas");
            Photo photo = new Photo(0, person.Id, 1, 0, "face.jpg", new byte[] { 1, 2, 3 });
            db.Save(photo);
            // Adding and then deleting a photo leaves the person with a photo row count of zero,
            // which must not drop them from the list.
            db.Delete(photo);

            Assert.Equal(0, db.GetPersons().Single().PhotosCount);
            Assert.Equal("Cerny", db.GetPerson(person.Id).Family);
        }

        [Fact]
        public void ModulesOfAnArea_KeepTheirSettings38To43()
        {
            SQLServerCEDatabase db = NewDatabase();
            Area house = new Area(0, 0, 0, "House", 0, 0);
            db.Save(house);
            Module module = NewModule(db, house.Id);
            // Each setting holds its own number, so any swap between columns shows up.
            module.Cfg38 = 38;
            module.Cfg41 = 41;
            module.Cfg43 = 43;
            db.Save(module);

            Module read = db.GetModules(house).Single();
            Assert.Equal(new[] { 38, 41, 43 }, new[] { read.Cfg38, read.Cfg41, read.Cfg43 });
        }

        [Fact]
        public void Areas_WithTheirPersons()
        {
            SQLServerCEDatabase db = NewDatabase();
            Area site = new Area(0, 0, 0, "Site", 0, 0);
            db.Save(site);
            Area house = new Area(0, site.Id, 0, "House", 7, 0);
            Area garage = new Area(0, site.Id, 0, "Garage", 9, 0);
            db.Save(house);
            db.Save(garage);
            Person person = NewPerson(db, "Novak", "Karel");
            db.SaveRelation(house, person);
            // Saving the same relation twice must still yield one person id, as checked below.
            db.SaveRelation(house, person);

            List<Area> children = db.GetAreas(site);
            Assert.Equal(new[] { "House", "Garage" }, children.Select(a => a.Name));
            // Order is asserted as 1 and 2, following the save order of the two children.
            Assert.Equal(new[] { 1, 2 }, children.Select(a => a.Order));
            // The count of three includes the parent area, Site.
            Assert.Equal(3, db.GetAreas().Count);
            Assert.Equal(new[] { person.Id }, db.GetPersonIdList(house));
            Assert.Equal(new[] { house.Id }, db.GetAssignedAreaIdList(person));

            db.DeleteRelation(house, person);
            Assert.Empty(db.GetPersonIdList(house));
        }

        [Fact]
        public void UploadCardItems_FollowTheAreaUnlessThePersonHasAnException()
        {
            SQLServerCEDatabase db = NewDatabase();
            Area house = new Area(0, 0, 0, "House", 1, 0);
            db.Save(house);
            Module module = NewModule(db, house.Id);
            Person jana = NewPerson(db, "Novakova", "Jana");
            Person petr = NewPerson(db, "Svoboda", "Petr");
            Person karel = NewPerson(db, "Novak", "Karel");
            NewCard(db, jana, "0000000000000001", "Jana");
            NewCard(db, petr, "0000000000000002", "Petr");
            NewCard(db, karel, "0000000000000003", "Karel");
            foreach (Person person in new[] { jana, petr, karel })
                db.SaveRelation(house, person);
            Access denied = new Access();
            denied.IdPerson = petr.Id;
            denied.IdModule = module.Id;
            denied.Denied = true;
            db.Save(denied);
            // Karel is in the area but blocked, so his card must not appear in the upload at all.
            karel.AccessBlocked = true;
            db.Save(karel);

            List<UploadCardItem> items = db.GetUploadCardItems(module);

            // Jana follows the area, giving access 0xFF. Petr's Denied access row keeps his card
            // listed but with access 0x00, and Karel is left out.
            Assert.Equal(new[] { "0000000000000001", "0000000000000002" }, items.Select(i => i.Card.ToString()));
            Assert.Equal(0xFF, items[0].Access);
            Assert.Equal(0x00, items[1].Access);
        }

        [Fact]
        public void Event_IsFoundByTheArchiveQuery()
        {
            SQLServerCEDatabase db = NewDatabase();
            Area house = new Area(0, 0, 0, "House", 1, 0);
            db.Save(house);
            Module module = NewModule(db, house.Id);
            Person person = NewPerson(db, "Novakova", "Jana");
            NewCard(db, person, "00000000AB12CD34", "Blue tag");
            Event ev = new Event();
            ev.IdModule = module.Id;
            ev.EventCode = 1;
            ev.EventDateTime = new DateTime(2026, 3, 10, 7, 45, 0);
            ev.CardCode = CardCode.Parse("00000000AB12CD34");
            db.Save(ev);

            // The range from March 1 to March 10 finds an event at 07:45 on March 10, so the end
            // date covers that whole day.
            List<List<Event>> pages = db.GetEvents(100, new DateTime(2026, 3, 10), new DateTime(2026, 3, 1), person);
            Event found = pages.SelectMany(p => p).Single();

            Assert.Equal(ev.Id, found.Id);
            Assert.Equal(new DateTime(2026, 3, 10, 7, 45, 0), found.EventDateTime);
            Assert.Equal("Novakova Jana", found.PersonDescription);
            // The card description is its Description followed by the 16-digit code in brackets.
            Assert.Equal("Blue tag [00000000AB12CD34]", found.CardDescription);
            Assert.Equal("05 - Entrance", found.ModuleDescription);
            // With March 9 as the end date, the same query finds nothing.
            Assert.Empty(db.GetEvents(100, new DateTime(2026, 3, 9), new DateTime(2026, 3, 1), person).SelectMany(p => p));
            // The statistics count the event under its year and month.
            Assert.Equal(1, db.GetStatistics().Single(s => s.Year == 2026 && s.Month == 3).Count);
        }

        [Fact]
        public void Footprint_ExportsThePersonsOwnData()
        {
            SQLServerCEDatabase db = NewDatabase();
            Person person = NewPerson(db, "Novakova", "Jana");
            NewPerson(db, "Svoboda", "Petr");
            NewCard(db, person, "00000000AB12CD34", "Blue tag");
            // An empty extension gives a unique folder path, which is created next.
            string folder = NewFile(string.Empty);
            Directory.CreateDirectory(folder);

            foreach (Footprint footprint in Footprint.Footprints)
                db.Export(person.Id, footprint, folder);

            string personalData = File.ReadAllText(Path.Combine(folder, Footprint.PersonalData.Path));
            Assert.Contains("Novakova", personalData);
            // The other person's family name must not leak into the exported personal data.
            Assert.DoesNotContain("Svoboda", personalData);
            Assert.Contains("Blue tag", File.ReadAllText(Path.Combine(folder, Footprint.AccessCards.Path)));
            Assert.True(Directory.Exists(Path.Combine(folder, Footprint.PersonalImages.Path)));
        }

        [Fact]
        public void SqlServerDatabase_ThroughItsStandIn_SavesAndReadsAPerson()
        {
            // A new path is set in JALVONIX_SQLSERVER_DATA before any connection is made.
            Environment.SetEnvironmentVariable("JALVONIX_SQLSERVER_DATA", NewFile(string.Empty));
            string database = "Home" + Guid.NewGuid().ToString("N");
            SQLServerDatabase db = new SQLServerDatabase(DatabaseInfo.SQLServer2005ConnectionString("127.0.0.1", database, string.Empty, string.Empty, true));
            // The database is created through a connection to master, then given the scripts and
            // opened as with SQL Server Compact.
            db.CreateDatabase(DatabaseInfo.SQLServer2005ConnectionString("127.0.0.1", "master", string.Empty, string.Empty, true), database, string.Empty);
            db.ExecuteScript(ScriptLoader.LoadScript(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ScriptInfo.ScriptFileNames[0])));
            db.Open();
            Upgrade(db);
            db.Open();
            Person first = NewPerson(db, "Novakova", "Jana");
            Person second = NewPerson(db, "Svoboda", "Petr");

            Assert.Equal(ScriptInfo.ScriptFileNames.Length, db.Version);
            // Person ids come out consecutive on SQL Server too.
            Assert.Equal(first.Id + 1, second.Id);
            Assert.Equal(new[] { "Novakova", "Svoboda" }, db.GetPersons().OrderBy(p => p.Id).Select(p => p.Family));
        }
    }
}
