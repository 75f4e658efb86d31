/*
 * Reads and writes the JalvoNix.Home data in a SQL Server database through ADO.NET: database
 * creation, scripts, a check of the stored name and version, persons, areas and weekly schedules.
 * Every method opens its own SqlConnection from the stored connection string, so no connection is
 * shared between calls. Open must run first because it fills _databaseVersion. Save(Person) and
 * GetPersons branch on that field to pick SQL matching the schema; before Open it is 0, and they
 * use the oldest query shapes. Values go in as parameters; only fixed flag literals and the
 * bracket-quoted name in CreateDatabase are concatenated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;

using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Database {
    /// <summary>
    /// The core of the SQL Server database class: connection, schema version, persons, areas and
    /// schedules, after SQLServerCEDatabase's own.
    /// </summary>
    public partial class SQLServerDatabase : IDatabaseServices {
        #region Fields and properties

        /// <summary>
        /// Set by Open and overwritten by every Version read. Below 8 the expiration column is not
        /// used, and from 12 on persons also carry a photo count.
        /// </summary>
        private int _databaseVersion = 0;

        /// <summary>
        /// Connection string
        /// </summary>
        private string _connectionString = string.Empty;

        /// <summary>
        /// Database name
        /// </summary>
        private string _databaseName = string.Empty;

        /// <summary>
        /// Connection string
        /// </summary>
        public string ConnectionString {
            get { return _connectionString; }
        }

        /// <summary>
        /// Database version, read from the database on every call
        /// </summary>
        public int Version {
            get { return GetDatabaseVersion(); }
        }

        /// <summary>
        /// Database name
        /// </summary>
        public string DatabaseName {
            get { return GetDatabaseInfo(); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Standard constructor, give it connection string and it will set connection accordingly.
        /// </summary>
        /// <param name="connectionString">Connection string for ADO .NET</param>
        public SQLServerDatabase(string connectionString) {
            // Only stores the string; no connection is made until a method runs.
            _connectionString = connectionString;
        }

        #endregion

        #region Generic database functions

        /// <summary>
        /// Creates a new, empty database on the server the connection string names.
        /// </summary>
        /// <param name="connectionString">Connection string to the server</param>
        /// <param name="database">Database name</param>
        /// <param name="collation">Collation name, empty for the server's default</param>
        public void CreateDatabase(string connectionString, string database, string collation) {
            // Names cannot be parameters: the database name is quoted, the collation must be a
            // plain collation name.
            if (collation.Length > 0 && !Regex.IsMatch(collation, @"^\w+$"))
                throw new ArgumentException(string.Format("Invalid collation (\"{0}\").", collation));
            // Connects with the connectionString argument, not the stored _connectionString, so
            // the server can be reached before the new database exists.
            SqlConnection c = new SqlConnection(connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;
            try {
                c.Open();
                // The name is wrapped in brackets with each ] doubled, so a]b becomes [a]]b]. An
                // empty collation leaves out the collate clause.
                s.CommandText = "create database [" + database.Replace("]", "]]") + "]" + (collation.Length > 0 ? " collate " + collation : string.Empty);
                s.ExecuteNonQuery();
                c.Close();
            } catch {
                throw;
            }
        }

        /// <summary>
        /// Runs the script's statements in order on one connection, skipping empty ones.
        /// </summary>
        public void ExecuteScript(string[] script) {
            // Uses the stored connection string, so the script runs against the database this
            // instance was built for.
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;
            s.CommandType = CommandType.Text;
            try {
                c.Open();
                for (int i = 0; i < script.Length; i++) {
                    // An entry runs only if something other than carriage returns, line feeds and
                    // tabs is left in it. There is no transaction: a failing statement stops the
                    // rest, and the earlier ones stay applied.
                    if (script[i].Split("\r\n\t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Length > 0) {
                        s.CommandText = script[i];
                        s.ExecuteNonQuery();
                    }
                }
                if (c.State == ConnectionState.Open)
                    c.Close();
            } catch {
                throw;
            }
        }

        /// <summary>
        /// Checks that the database is a JalvoNix.Home database, reads its version and creates the
        /// reserved person 0.
        /// </summary>
        public void Open() {
            // As in SQLServerCEDatabase.Open: 1 means the connection opened but the name query
            // failed, which is reported as a foreign database.
            int assertId = 0;
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;
            try {
                c.Open();
                assertId = 1;

                s.CommandText = "select Hodnota from Promenna where Nazev='DatabaseName'";
                object oName = s.ExecuteScalar();
                // From here on, errors, including the name and version checks below, are rethrown
                // unchanged.
                assertId = 2;
                if (oName != null) {
                    // The match ignores case and is culture-invariant. _databaseName keeps the
                    // stored spelling until DatabaseName replaces it.
                    if (string.Compare((string)oName, "JalvoNix.Home", true, CultureInfo.InvariantCulture) == 0)
                        _databaseName = (string)oName;
                    else
                        throw new Exception(string.Format("Invalid database name (\"{0}\")", (string)oName));
                } else
                    throw new Exception("No database name found.");

                s.CommandText = "select Hodnota from Promenna where Nazev='DatabaseVersion'";
                object oVersion = s.ExecuteScalar();
                if (oVersion != null) {
                    // The version is stored as text. Parsing it into _databaseVersion decides the
                    // query shapes later used by Save(Person) and GetPersons.
                    if (int.TryParse((string)oVersion, out _databaseVersion) == false)
                        throw new Exception("Invalid database version.");
                } else
                    throw new Exception("No database version found.");

                s.CommandText = "select [IdOsoba] from [Osoba] where [IdOsoba] = 0";
                if (s.ExecuteScalar() == null) {
                    // Identity insert is switched on only for this one statement so the row can
                    // get id 0. Its Priznaky of 1 sets bit 0x0001, which GetPersons filters out,
                    // and IdOsoba > 0 excludes it there as well.
                    s.CommandText = "set identity_insert [Osoba] on insert into [Osoba] ([IdOsoba], [Priznaky]) values (0, 1) set identity_insert [Osoba] off";
                    s.ExecuteNonQuery();
                }

                c.Close();
            } catch {
                // Example: a database without a Promenna table fails the first query with assertId
                // 1 and gets the foreign-database message. A failure to connect leaves assertId at
                // 0 and is rethrown as is.
                if (assertId == 1)
                    throw new Exception("Selected database is not JalvoNix.Home database.");
                else
                    throw;
            }
        }

        /// <summary>
        /// Every method opens and closes its own connection, so there is nothing to close.
        /// </summary>
        public void Close() {
        }

        private int GetDatabaseVersion() {
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;
            try {
                c.Open();
                s.CommandText = "select Hodnota from Promenna where Nazev='DatabaseVersion'";
                object oVersion = s.ExecuteScalar();
                if (oVersion != null) {
                    // Overwrites the field Open set, so reading Version also changes the version
                    // that Save and GetPersons branch on. A failed parse sets it to 0 before the
                    // exception is thrown.
                    if (int.TryParse((string)oVersion, out _databaseVersion) == false)
                        throw new Exception("Invalid database version.");
                } else
                    throw new Exception("No database version found.");
                c.Close();
            } catch {
                throw;
            }
            return _databaseVersion;
        }

        /// <summary>
        /// Database and server, e.g. "JalvoNixHome (SERVER\SQLEXPRESS)"
        /// </summary>
        public string GetDatabaseInfo() {
            SqlConnection c = new SqlConnection(_connectionString);
            try {
                c.Open();
                // Replaces the name Open read from Promenna with the connection's database and
                // data source. Afterwards _databaseName no longer holds the stored name.
                _databaseName = string.Format("{0} ({1})", c.Database, c.DataSource);
                c.Close();
            } catch {
                throw;
            }
            return _databaseName;
        }

        #endregion

        #region Persons

        /// <summary>
        /// Stores the person; a new one (Id 0) gets its id from the database.
        /// </summary>
        public void Save(Person person) {
            // The parameters are added after the command text is chosen, which works because SQL
            // Server binds them by name.
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;
            try {
                c.Open();
                // Id 0 always means insert, so the reserved person 0 can never be updated through
                // this method.
                if (person.Id == 0) {
                    if (_databaseVersion < 8) {
                        s.CommandText = "insert into Osoba (TitulPred, TitulZa, Jmeno1, Jmeno2, Prijmeni, Poznamka, Budova, Vchod, Byt, Telefon, EMail, Priznaky, Pin) values (@TitulPred, @TitulZa, @Jmeno1, @Jmeno2, @Prijmeni, @Poznamka, @Budova, @Vchod, @Byt, @Telefon, @EMail, @Priznaky, @Pin) select @@identity";
                    } else {
                        s.CommandText = "insert into Osoba (TitulPred, TitulZa, Jmeno1, Jmeno2, Prijmeni, Poznamka, Budova, Vchod, Byt, Telefon, EMail, Priznaky, Pin, ExpiraceOpravneni) values (@TitulPred, @TitulZa, @Jmeno1, @Jmeno2, @Prijmeni, @Poznamka, @Budova, @Vchod, @Byt, @Telefon, @EMail, @Priznaky, @Pin, @ExpiraceOpravneni) select @@identity";
                        // The expiration column and its parameter are used only from version 8 on.
                        AddExpiration(s, person);
                    }
                    AddPersonValues(s, person);
                    // select @@identity comes back as a decimal, so it is unboxed as decimal
                    // before the cast to int. The new id is written back so a later Save updates
                    // instead of inserting.
                    person.Id = (int)(decimal)s.ExecuteScalar();
                } else {
                    if (_databaseVersion < 8) {
                        s.CommandText = "update Osoba set TitulPred = @TitulPred, TitulZa = @TitulZa, Jmeno1 = @Jmeno1, Jmeno2 = @Jmeno2, Prijmeni = @Prijmeni, Poznamka = @Poznamka, Budova = @Budova, Vchod = @Vchod, Byt = @Byt, Telefon = @Telefon, EMail = @EMail, Priznaky = @Priznaky, Pin = @Pin where IDOsoba = @IDOsoba";
                    } else {
                        s.CommandText = "update Osoba set TitulPred = @TitulPred, TitulZa = @TitulZa, Jmeno1 = @Jmeno1, Jmeno2 = @Jmeno2, Prijmeni = @Prijmeni, Poznamka = @Poznamka, Budova = @Budova, Vchod = @Vchod, Byt = @Byt, Telefon = @Telefon, EMail = @EMail, Priznaky = @Priznaky, Pin = @Pin,  ExpiraceOpravneni = @ExpiraceOpravneni where IDOsoba = @IDOsoba";
                        AddExpiration(s, person);
                    }
                    AddPersonValues(s, person);
                    // @IDOsoba is added only here, because only the update's where clause uses it.
                    s.Parameters.AddWithValue("@IDOsoba", person.Id);
                    s.ExecuteNonQuery();
                }
                c.Close();
                // Reached only after the statement succeeds, so a failed save leaves Changed as it
                // was.
                person.Changed = false;
            } catch {
                throw;
            }
        }

        /// <summary>
        /// DateTime.MinValue stands for "no expiration" and is stored as NULL.
        /// </summary>
        private static void AddExpiration(SqlCommand s, Person person) {
            if (person.Expiration == DateTime.MinValue)
                s.Parameters.AddWithValue("@ExpiraceOpravneni", DBNull.Value);
            else
                s.Parameters.AddWithValue("@ExpiraceOpravneni", person.Expiration);
        }

        /// <summary>
        /// Adds the thirteen parameters shared by insert and update. Save adds the id and
        /// expiration parameters itself.
        /// </summary>
        private static void AddPersonValues(SqlCommand s, Person person) {
            s.Parameters.AddWithValue("@TitulPred", person.Title1);
            s.Parameters.AddWithValue("@TitulZa", person.Title2);
            s.Parameters.AddWithValue("@Jmeno1", person.Name1);
            s.Parameters.AddWithValue("@Jmeno2", person.Name2);
            s.Parameters.AddWithValue("@Prijmeni", person.Family);
            s.Parameters.AddWithValue("@Poznamka", person.Note);
            s.Parameters.AddWithValue("@Budova", person.Building);
            s.Parameters.AddWithValue("@Vchod", person.Entrance);
            s.Parameters.AddWithValue("@Byt", person.Flat);
            s.Parameters.AddWithValue("@Telefon", person.Phone);
            s.Parameters.AddWithValue("@EMail", person.Email);
            s.Parameters.AddWithValue("@Priznaky", person.Flags);
            s.Parameters.AddWithValue("@Pin", person.Pin);
        }

        /// <summary>
        /// All persons that are not deleted
        /// </summary>
        public List<Person> GetPersons() {
            return GetPersons(false);
        }

        /// <summary>
        /// Persons with the deleted bit set (true) or clear (false); the reserved person 0 is left
        /// out.
        /// </summary>
        private List<Person> GetPersons(bool deleted) {
            List<Person> personList = new List<Person>();
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;
            try {
                c.Open();
                // Only one of these two fixed literals is ever concatenated; it is compared with
                // bit 0x0001 of Priznaky.
                string deletedFlag = deleted == true ? "0x0001" : "0x0000";
                // Before 8, expiration is selected as null, so all versions give the same reader
                // columns except PocetFotografii. From 12 on, a left join counts the person's
                // photos whose bit 0x01 is clear or whose flags are null. count(F.IdFotka) skips
                // the null row a person without photos produces, so that person gets 0.
                if (_databaseVersion < 8)
                    s.CommandText = "select IdOsoba as IdOsoba, TitulPred as TitulPred, TitulZa as TitulZa, Jmeno1 as Jmeno1, Jmeno2 as Jmeno2, Prijmeni as Prijmeni, Poznamka as Poznamka, Budova as Budova, Vchod as Vchod, Byt as Byt, Telefon as Telefon, EMail as EMail, Priznaky as Priznaky, Pin as Pin, null as ExpiraceOpravneni from Osoba where (Priznaky & 0x0001) = " + deletedFlag + " and IdOsoba > 0";
                else if (_databaseVersion < 12)
                    s.CommandText = "select IdOsoba as IdOsoba, TitulPred as TitulPred, TitulZa as TitulZa, Jmeno1 as Jmeno1, Jmeno2 as Jmeno2, Prijmeni as Prijmeni, Poznamka as Poznamka, Budova as Budova, Vchod as Vchod, Byt as Byt, Telefon as Telefon, EMail as EMail, Priznaky as Priznaky, Pin as Pin, ExpiraceOpravneni as ExpiraceOpravneni from Osoba where (Priznaky & 0x0001) = " + deletedFlag + " and IdOsoba > 0";
                else
                    s.CommandText = "select O.IdOsoba as IdOsoba, O.TitulPred as TitulPred, O.TitulZa as TitulZa, O.Jmeno1 as Jmeno1, O.Jmeno2 as Jmeno2, O.Prijmeni as Prijmeni, O.Poznamka as Poznamka, O.Budova as Budova, O.Vchod as Vchod, O.Byt as Byt, O.Telefon as Telefon, O.EMail as EMail, O.Priznaky as Priznaky, O.Pin as Pin, O.ExpiraceOpravneni as ExpiraceOpravneni, count(F.IdFotka) as PocetFotografii from Osoba O left join Fotka F on (F.Id_Osoba = O.IdOsoba and ((F.Priznaky & 0x01 = 0x00) or (F.Priznaky is null))) where (O.Priznaky & 0x0001) = " + deletedFlag + "  and O.IdOsoba > 0 group by O.IdOsoba, O.TitulPred, O.TitulZa, O.Jmeno1, O.Jmeno2, O.Prijmeni, O.Poznamka, O.Budova, O.Vchod, O.Byt, O.Telefon, O.EMail, O.Priznaky, O.Pin, O.ExpiraceOpravneni";

                SqlDataReader reader = s.ExecuteReader();
                while (reader.Read()) {
                    DateTime expiration = DateTime.MinValue;
                    // A NULL expiration, including the null selected before version 8, becomes
                    // DateTime.MinValue. AddExpiration stores that same value back as NULL.
                    if (reader["ExpiraceOpravneni"] != DBNull.Value)
                        expiration = (DateTime)reader["ExpiraceOpravneni"];
                    int pocetFotografii = 0;
                    // PocetFotografii exists only in the version-12 query; version 10, for
                    // example, leaves the count at 0.
                    if (_databaseVersion >= 12)
                        pocetFotografii = (int)reader["PocetFotografii"];
                    Person person = new Person((int)reader["IdOsoba"], (string)reader["Jmeno1"], (string)reader["Jmeno2"], (string)reader["TitulPred"], (string)reader["TitulZa"], (string)reader["Prijmeni"], (string)reader["Poznamka"], (string)reader["Budova"], (string)reader["Vchod"], (string)reader["Byt"], (string)reader["Telefon"], (string)reader["EMail"], (int)reader["Priznaky"], (int)reader["Pin"], expiration, pocetFotografii);
                    // Cleared after construction so a freshly read person counts as unchanged.
                    person.Changed = false;
                    personList.Add(person);
                }
                reader.Close();
                c.Close();
            } catch {
                throw;
            }
            return personList;
        }

        /// <summary>
        /// Ids of the persons in the area that are not deleted
        /// </summary>
        public List<int> GetPersonIdList(Area area) {
            List<int> personIdList = new List<int>();
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;
            try {
                c.Open();
                // The left join keeps an OblastOsoba row even without a matching person. Priznaky
                // is then NULL, the bit test is not true, and the row is dropped.
                s.CommandText = "select O.IdOsoba as IdOsoba from OblastOsoba OO left join Osoba O on (OO.ID_Osoba = O.IDOsoba) where OO.ID_Oblast = @ID_Oblast and (Priznaky & 0x0001) = 0x0000";
                s.Parameters.AddWithValue("@ID_Oblast", area.Id);
                SqlDataReader reader = s.ExecuteReader();
                // Ids come back in whatever order the database returns them, since the query has
                // no order by.
                while (reader.Read())
                    personIdList.Add((int)reader["IdOsoba"]);
                reader.Close();
                c.Close();
            } catch {
                throw;
            }
            return personIdList;
        }

        public string[] GetTitle1Types() {
            return GetTypes("select distinct(TitulPred) from Osoba where (Osoba.Priznaky & 0x01) = 0x00 order by TitulPred ");
        }

        public string[] GetTitle2Types() {
            return GetTypes("select distinct(TitulZa) from Osoba where (Osoba.Priznaky & 0x01) = 0x00 order by TitulZa ");
        }

        public string[] GetBuildingTypes() {
            return GetTypes("select distinct(Budova) from Osoba where (Osoba.Priznaky & 0x01) = 0x00 order by Budova");
        }

        public string[] GetEntranceTypes() {
            return GetTypes("select distinct(Vchod) from Osoba where (Osoba.Priznaky & 0x01) = 0x00 order by Vchod");
        }

        public string[] GetFlatTypes() {
            return GetTypes("select distinct(Byt) from Osoba where (Osoba.Priznaky & 0x01) = 0x00 order by Byt");
        }

        /// <summary>
        /// The distinct sorted values of one column, for autocomplete lists
        /// </summary>
        private string[] GetTypes(string query) {
            // Reads column 0 of every row as a string and keeps the order the query sorted them
            // in. Callers pass only fixed SQL that selects distinct values from persons whose bit
            // 0x01 is clear.
            List<string> typeList = new List<string>();
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;
            try {
                c.Open();
                s.CommandText = query;
                SqlDataReader reader = s.ExecuteReader();
                while (reader.Read())
                    typeList.Add(reader.GetString(0));
                reader.Close();
                c.Close();
            } catch {
                throw;
            }
            return typeList.ToArray();
        }

        #endregion

        #region Areas

        /// <summary>
        /// All areas; Order is renumbered 1..n per parent and written back.
        /// </summary>
        public List<Area> GetAreas() {
            // Sorting by Poradi is what makes the renumbering in the private overload follow the
            // stored order.
            return GetAreas("select IdOblast as IdOblast, Id_Oblast as Id_Oblast, Id_CPlan as Id_CPlan, Nazev as Nazev, Poradi as Poradi, Priznaky as Priznaky from Oblast order by Poradi", null);
        }

        /// <summary>
        /// The direct child areas of the area; Order is renumbered 1..n and written back.
        /// </summary>
        public List<Area> GetAreas(Area area) {
            return GetAreas("select IdOblast as IdOblast, Id_Oblast as Id_Oblast, Id_CPlan as Id_CPlan, Nazev as Nazev, Poradi as Poradi, Priznaky as Priznaky from Oblast where Id_Oblast = @Id_Oblast order by Poradi", area);
        }

        private List<Area> GetAreas(string query, Area parent) {
            List<Area> areaList = new List<Area>();
            // Maps a parent id to the number of its areas seen so far.
            SortedList<int, int> orderList = new SortedList<int, int>();
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;
            try {
                c.Open();
                s.CommandText = query;
                if (parent != null)
                    s.Parameters.AddWithValue("@Id_Oblast", parent.Id);
                SqlDataReader reader = s.ExecuteReader();
                while (reader.Read()) {
                    Area area = new Area();
                    area.Id = reader.GetInt32(0);
                    // A NULL parent or schedule leaves the property at whatever value a new Area
                    // starts with. All areas read with a NULL parent therefore share one counter
                    // under that value.
                    if (!reader.IsDBNull(1))
                        area.IdParent = reader.GetInt32(1);
                    if (!reader.IsDBNull(2))
                        area.IdSchedule = reader.GetInt32(2);
                    // Columns are read by position, in the order both queries select them.
                    area.Name = reader.GetString(3);
                    area.Order = reader.GetInt32(4);
                    area.Flags = reader.GetInt32(5);

                    // Example: areas of parent 5 stored with Poradi 10, 20 and 40 get Order 1, 2
                    // and 3. The first area of another parent starts again at 1.
                    if (orderList.ContainsKey(area.IdParent))
                        orderList[area.IdParent] = orderList[area.IdParent] + 1;
                    else
                        orderList[area.IdParent] = 1;
                    area.Order = orderList[area.IdParent];

                    area.Changed = false;
                    areaList.Add(area);
                }
                reader.Close();
                c.Close();

                // Runs after the reader and connection are closed, since Save opens its own
                // connection. Every area is written back, changed or not, so the renumbered Order
                // replaces the gaps in Poradi.
                foreach (Area area in areaList)
                    Save(area);
            } catch {
                throw;
            }
            return areaList;
        }

        /// <summary>
        /// Stores the area; a new one (Id 0) gets its id from the database. A parent or schedule
        /// of 0 is stored as NULL.
        /// </summary>
        public void Save(Area area) {
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;
            try {
                c.Open();
                // Parameters used by both statements are added before the branch. An IdParent or
                // IdSchedule of 0 or less is stored as NULL.
                s.Parameters.AddWithValue("@Id_Oblast", area.IdParent > 0 ? (object)area.IdParent : DBNull.Value);
                s.Parameters.AddWithValue("@Id_CPlan", area.IdSchedule > 0 ? (object)area.IdSchedule : DBNull.Value);
                s.Parameters.AddWithValue("@Nazev", area.Name);
                s.Parameters.AddWithValue("@Poradi", area.Order);
                s.Parameters.AddWithValue("@Priznaky", area.Flags);
                if (area.Id == 0) {
                    s.CommandText = "insert into Oblast (Id_Oblast, Id_CPlan, Nazev, Poradi, Priznaky) values (@Id_Oblast, @Id_CPlan, @Nazev, @Poradi, @Priznaky) select @@identity";
                    // The new id from @@identity is written back, so the next Save of this area
                    // updates instead of inserting.
                    area.Id = (int)(decimal)s.ExecuteScalar();
                } else {
                    s.CommandText = "update Oblast set Id_Oblast = @Id_Oblast, Id_CPlan = @Id_CPlan, Nazev = @Nazev, Poradi = @Poradi, Priznaky = @Priznaky where IDOblast = @IDOblast";
                    s.Parameters.AddWithValue("@IDOblast", area.Id);
                    s.ExecuteNonQuery();
                }
                c.Close();
                area.Changed = false;
            } catch {
                throw;
            }
        }

        #endregion

        #region Schedules

        /// <summary>
        /// All schedules (CPlan)
        /// </summary>
        public List<Schedule> GetSchedules() {
            List<Schedule> schedules = new List<Schedule>();
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;
            // Day prefixes in the same order as the scheduleDays array built for each row; the
            // eighth is the holiday.
            string[] days = { "Po", "Ut", "St", "Ct", "Pa", "So", "Ne", "Sv" };
            try {
                c.Open();
                s.CommandText = "select IdCplan, Cislo, Nazev, Priznaky, " +
                                "Po1ZH, Po1ZM, Po1KH, Po1KM, Po2ZH, Po2ZM, Po2KH, Po2KM, " +
                                "Ut1ZH, Ut1ZM, Ut1KH, Ut1KM, Ut2ZH, Ut2ZM, Ut2KH, Ut2KM, " +
                                "St1ZH, St1ZM, St1KH, St1KM, St2ZH, St2ZM, St2KH, St2KM, " +
                                "Ct1ZH, Ct1ZM, Ct1KH, Ct1KM, Ct2ZH, Ct2ZM, Ct2KH, Ct2KM, " +
                                "Pa1ZH, Pa1ZM, Pa1KH, Pa1KM, Pa2ZH, Pa2ZM, Pa2KH, Pa2KM, " +
                                "So1ZH, So1ZM, So1KH, So1KM, So2ZH, So2ZM, So2KH, So2KM, " +
                                "Ne1ZH, Ne1ZM, Ne1KH, Ne1KM, Ne2ZH, Ne2ZM, Ne2KH, Ne2KM, " +
                                "Sv1ZH, Sv1ZM, Sv1KH, Sv1KM, Sv2ZH, Sv2ZM, Sv2KH, Sv2KM from Cplan";
                SqlDataReader rd = s.ExecuteReader();
                while (rd.Read()) {
                    Schedule schedule = new Schedule();
                    // The query selects IdCplan; reading it as IdCPlan relies on the reader
                    // falling back to a case-insensitive name lookup.
                    schedule.Id = (int)rd["IdCPlan"];
                    schedule.Description = (string)rd["Nazev"];
                    schedule.Order = (int)rd["Cislo"];
                    schedule.Flags = (int)rd["Priznaky"];
                    ScheduleDay[] scheduleDays = { schedule.Monday, schedule.Tuesday, schedule.Wednesday, schedule.Thursday, schedule.Friday, schedule.Saturday, schedule.Sunday, schedule.Holiday };
                    // Each day has two windows; ZH/ZM are the start, KH/KM the stop.
                    for (int d = 0; d < days.Length; d++) {
                        for (int i = 0; i < 2; i++) {
                            // Builds names such as Ut2 for d = 1, i = 1; the suffixes then make
                            // Ut2ZH, Ut2ZM, Ut2KH and Ut2KM.
                            string column = days[d] + (i + 1).ToString(CultureInfo.InvariantCulture);
                            // Each column is unboxed as int, then cast to byte.
                            scheduleDays[d].Intervals[i].Start.Hour = (byte)(int)rd[column + "ZH"];
                            scheduleDays[d].Intervals[i].Start.Minute = (byte)(int)rd[column + "ZM"];
                            scheduleDays[d].Intervals[i].Stop.Hour = (byte)(int)rd[column + "KH"];
                            scheduleDays[d].Intervals[i].Stop.Minute = (byte)(int)rd[column + "KM"];
                        }
                    }
                    // Cleared only after every time is filled in, so a freshly loaded schedule
                    // starts out unchanged and with no pending access change.
                    schedule.Changed = false;
                    schedule.AccessChanged = false;
                    schedules.Add(schedule);
                }
                rd.Close();
                c.Close();
            } catch {
                throw;
            }
            return schedules;
        }

        #endregion
    }
}
