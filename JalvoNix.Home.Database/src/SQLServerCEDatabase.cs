/*
 * Wraps a SQL Server CE database file: it creates the file, runs scripts, checks that an opened
 * file holds the expected name and version rows, and reads and writes people and areas. Each
 * method opens its own connection from the stored connection string and closes it before
 * returning, so Close has nothing to release. Open reads the schema version into a shared field.
 * Save and the private GetPersons read that field to pick SQL that matches the columns present.
 * Open or the Version property should therefore run before them. Until then the version stays 0
 * and the oldest SQL is used.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Text;
using JalvoNix;
using JalvoNix.Home;
using JalvoNix.Home.BaseClasses;
using System.Collections.Generic;
using System.Globalization;

namespace JalvoNix.Home.Database
{
    /// <summary>
    /// SQL Sever CE database class
    /// </summary>
    public partial class SQLServerCEDatabase : IDatabaseServices
    {
        #region Public variables and properties
        /// <summary>
        /// Schema version last read by Open or GetDatabaseVersion. Below 8 the Osoba table has no
        /// ExpiraceOpravneni column, and below 12 the person queries skip the photo count. It stays
        /// 0 until one of those methods runs.
        /// </summary>
        private int _databaseVersion = 0;

        /// <summary>
        /// Connection string
        /// </summary>
        private string _connectionString = string.Empty;
        /// <summary>
        /// Connection string
        /// </summary>
        public string ConnectionString
        {
            get { return _connectionString; }
        }

        /// <summary>
        /// Database version
        /// </summary>
        public int Version
        {
            get
            {
                // Queries the file again on every read rather than returning the cached field. As
                // a side effect it refreshes the field that Save and GetPersons use to choose
                // their SQL.
                return GetDatabaseVersion();
            }
        }

        /// <summary>
        /// Default data folder in the user's documents
        /// </summary>
        public static string DefaultDataPath
        {
            get
            {
                // Built while the cached field is empty and then reused. The folder under the
                // user's Personal folder is created on first access if absent. The returned path
                // ends in a directory separator so a file name can be appended directly.
                if (_defaultDataPath == string.Empty)
                {
                    string personal = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    if (System.IO.Directory.Exists(personal + Path.DirectorySeparatorChar + "APS mini Plus.Home") == false)
                        System.IO.Directory.CreateDirectory(personal + Path.DirectorySeparatorChar + "APS mini Plus.Home");
                    _defaultDataPath = personal + Path.DirectorySeparatorChar + "APS mini Plus.Home" + Path.DirectorySeparatorChar;
                }
                return _defaultDataPath;
            }
        }

        /// <summary>
        /// Database name
        /// </summary>
        private string _databaseName = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Standard constructor, give it connection string and it will set connection accordingly.
        /// </summary>
        /// <param name="connectionString">Connection string for ADO .NET</param>
        public SQLServerCEDatabase(string connectionString)
        {
            // The string is only stored; no connection is opened here, so a bad string first
            // surfaces in whichever method connects first.
            this._connectionString = connectionString;
        }
        #endregion

        #region IDatabaseServices methods
        /// <summary>
        /// Method for create database file (.SDF)
        /// </summary>
        /// <param name="connectionString">SQL connection string</param>
        /// <param name="database">Database name</param>
        /// <param name="collation">Database collation</param>
        public void CreateDatabase(string connectionString, string database, string collation)
        {
            // The database argument becomes the quoted Data Source file path. The collation
            // argument is passed as LCID, so it must be a numeric locale identifier rather than a
            // collation name. Max Database Size is the SQL CE size limit in megabytes.
            string connectVariable = string.Format("Data Source='{0}'; LCID={1}; Persist Security Info=False; Max Database Size = 4019",
                     database, collation);

            try
            {
                // SqlCeEngine.CreateDatabase fails if the file already exists, and the catch
                // passes that exception on unchanged.
                SqlCeEngine engine = new SqlCeEngine(connectVariable);
                engine.CreateDatabase();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Method for executing SQL script
        /// </summary>
        /// <param name="script">Array of string containting SQL commands</param>
        public void ExecuteScript(string[] script)
        {
            try
            {
                // One connection and one command are reused for every entry, so statements run in
                // array order. A statement that throws stops the rest, and the earlier ones stay
                // applied because no transaction is used.
                SqlCeConnection connection = new SqlCeConnection(this._connectionString);
                connection.Open();
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = connection;
                command.CommandType = CommandType.Text;

                for (int i = 0; i < script.Length; i++)
                {
                    // Splitting on CR, LF and tab drops entries made only of those characters:
                    // "\r\n\t" gives zero pieces and is skipped. A space is not a separator, so an
                    // entry of spaces alone still yields one piece and is executed.
                    if (script[i].Split("\r\n\t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Length > 0)
                    {
                        command.CommandText = script[i];
                        command.ExecuteNonQuery();
                    }
                }

                if (connection.State == ConnectionState.Open)
                    connection.Close();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Open connection to database 
        /// </summary>
        public void Open()
        {
            // Records how far the checks got so the catch can tell failures apart. It is 0 while
            // opening, 1 once the connection is open, and 2 as soon as the name lookup has
            // returned.
            int assertId = 0;

            try
            {
                SqlCeConnection sqlConnection = new SqlCeConnection(this._connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = sqlConnection;
                sqlConnection.Open();
                assertId = 1;

                // The file belongs to the program only if Promenna holds DatabaseName equal to
                // "JalvoNix.Home", compared case-insensitively. A missing row or a different
                // value throws.
                sqlCommand.CommandText = "select Hodnota from Promenna where Nazev='DatabaseName'";
                // ExecuteScalar returns null when no row matches. Hodnota is cast to string, so
                // the column is expected to hold text.
                object oName = sqlCommand.ExecuteScalar();
                assertId = 2;
                if (oName != null)
                {
                    if (string.Compare((string)oName, "JalvoNix.Home", true, CultureInfo.InvariantCulture) == 0)
                        _databaseName = (string)oName;
                    else
                        throw new Exception(string.Format("Invalid database name (\"{0}\")", (string)oName));
                }
                else
                    throw new Exception("No database name found.");


                // The version is also stored as text and parsed. A failed TryParse sets
                // _databaseVersion to 0 before the throw: "12" sets 12, while "v12" sets 0 and
                // throws.
                sqlCommand.CommandText = "select Hodnota from Promenna where Nazev='DatabaseVersion'";
                object oVersion = sqlCommand.ExecuteScalar();
                if (oVersion != null)
                {
                    if (int.TryParse((string)oVersion, out _databaseVersion) == false)
                        throw new Exception("Invalid database version.");
                }
                else
                    throw new Exception("No database version found.");


                // Ensures a placeholder person with IdOsoba 0 exists. Its Priznaky of 1 sets the
                // 0x0001 bit that the person queries treat as deleted, and GetPersons also
                // requires IdOsoba above 0, so the row never appears in the lists. Save treats Id
                // 0 as a new person, so it never updates this row.
                sqlCommand.CommandText = "select [IdOsoba] from [Osoba] where [IdOsoba] = 0";
                object oCount = sqlCommand.ExecuteScalar();
                if (oCount == null)
                {
                    // The engine rejects an explicit identity value unless identity_insert is on
                    // for the table. It is switched off again right after the single insert.
                    sqlCommand.CommandText = "set identity_insert [Osoba] on";
                    sqlCommand.ExecuteNonQuery();
                    sqlCommand.CommandText = "insert into [Osoba] ([IdOsoba], [Priznaky]) values (0, 1)";
                    sqlCommand.ExecuteNonQuery();
                    sqlCommand.CommandText = "set identity_insert [Osoba] off";
                    sqlCommand.ExecuteNonQuery();
                }

                sqlConnection.Close();
            }
            catch
            {
                // Trace: if the Promenna query itself throws, for example because the table is
                // absent, assertId is 1. The caller then gets the generic not-this-program message
                // instead of the engine error. A failure while opening (0), or any later failure
                // including a wrong name or bad version (2), is rethrown as it is.
                if (assertId == 1)
                    throw new Exception("Selected database is not JalvoNix.Home database.");
                else
                    throw;
            }
        }

        /// <summary>
        /// Close connection to database 
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Runs the same lookup and parse as the version step in Open, without the name check. It
        /// writes the shared field, so calling it changes which SQL Save and GetPersons choose.
        /// </summary>
        private int GetDatabaseVersion()
        {
            try
            {
                SqlCeConnection sqlConnection = new SqlCeConnection(this._connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = sqlConnection;
                sqlConnection.Open();

                sqlCommand.CommandText = "select Hodnota from Promenna where Nazev='DatabaseVersion'";
                object oVersion = sqlCommand.ExecuteScalar();
                if (oVersion != null)
                {
                    if (int.TryParse((string)oVersion, out _databaseVersion) == false)
                        throw new Exception("Invalid database version.");
                }
                else
                    throw new Exception("No database version found.");

                sqlConnection.Close();
            }
            catch
            {
                throw;
            }
            return _databaseVersion;
        }

        /// <summary>
        /// Get database full patch (including filename)
        /// </summary>
        public string GetDatabasePath()
        {
            string filename = string.Empty;
            try
            {
                System.Data.Common.DbConnection sqlConnection = new SqlCeConnection(this._connectionString);
                sqlConnection.Open();
                // DataSource is the file path from the connection string. The connection is opened
                // first, so a file that cannot be opened throws here instead of returning a path.
                filename = sqlConnection.DataSource;
                sqlConnection.Close();
            }
            catch
            {
                throw;
            }
            return filename;
        }

        /// <summary>
        /// Database name
        /// </summary>
        public string DatabaseName
        {
            get
            {
                // Each read reconnects and reports the file name, not the name stored in the
                // Promenna table.
                return GetDatabaseInfo();
            }
        }

        /// <summary>
        /// Database name
        /// </summary>
        public string GetDatabaseInfo()
        {
            try
            {
                SqlCeConnection sqlConnection = new SqlCeConnection(this._connectionString);
                sqlConnection.Open();
                // Overwrites the name Open recorded with the bare file name: a DataSource of
                // data\home.sdf yields home.sdf.
                _databaseName = Path.GetFileName(sqlConnection.DataSource);
                sqlConnection.Close();
            }
            catch
            {
                throw;
            }
            return _databaseName;
        }
        #endregion

        #region ISQLServices methods

        /// <summary>
        /// Store person into into database, auto-create id if needed.
        /// </summary>
        /// <param name="person"></param>
        public void Save(JalvoNix.Home.BaseClasses.Person person)
        {
            try
            {
                SqlCeConnection sqlConnection = new SqlCeConnection(this._connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = sqlConnection;

                sqlConnection.Open();
                // Id 0 marks a person not yet stored; it is inserted and then given the new id.
                // Any other Id updates the matching row. If no row has that id, nothing changes
                // and no error is raised.
                if (person.Id == 0)
                {
                    // Schemas below version 8 lack ExpiraceOpravneni, so that column is left out
                    // of the insert.
                    if (_databaseVersion < 8)
                    {
                        sqlCommand.CommandText = "insert into Osoba (TitulPred, TitulZa, Jmeno1, Jmeno2, Prijmeni, Poznamka, Budova, Vchod, Byt, Telefon, EMail, Priznaky, Pin) values (@TitulPred, @TitulZa, @Jmeno1, @Jmeno2, @Prijmeni, @Poznamka, @Budova, @Vchod, @Byt, @Telefon, @EMail, @Priznaky, @Pin)";
                    }
                    else
                    {
                        sqlCommand.CommandText = "insert into Osoba (TitulPred, TitulZa, Jmeno1, Jmeno2, Prijmeni, Poznamka, Budova, Vchod, Byt, Telefon, EMail, Priznaky, Pin, ExpiraceOpravneni) values (@TitulPred, @TitulZa, @Jmeno1, @Jmeno2, @Prijmeni, @Poznamka, @Budova, @Vchod, @Byt, @Telefon, @EMail, @Priznaky, @Pin, @ExpiraceOpravneni)";
                        // DateTime.MinValue stands for no expiration and is stored as NULL.
                        // GetPersons maps NULL back to MinValue, so the value round-trips.
                        if (person.Expiration == DateTime.MinValue)
                            sqlCommand.Parameters.AddWithValue("@ExpiraceOpravneni", DBNull.Value);
                        else
                            sqlCommand.Parameters.AddWithValue("@ExpiraceOpravneni", person.Expiration);
                    }

                    // The remaining fields are bound the same way for both schema versions. Flags
                    // carries the 0x0001 bit that the read queries treat as deleted.
                    sqlCommand.Parameters.AddWithValue("@TitulPred", person.Title1);
                    sqlCommand.Parameters.AddWithValue("@TitulZa", person.Title2);
                    sqlCommand.Parameters.AddWithValue("@Jmeno1", person.Name1);
                    sqlCommand.Parameters.AddWithValue("@Jmeno2", person.Name2);
                    sqlCommand.Parameters.AddWithValue("@Prijmeni", person.Family);
                    sqlCommand.Parameters.AddWithValue("@Poznamka", person.Note);
                    sqlCommand.Parameters.AddWithValue("@Budova", person.Building);
                    sqlCommand.Parameters.AddWithValue("@Vchod", person.Entrance);
                    sqlCommand.Parameters.AddWithValue("@Byt", person.Flat);
                    sqlCommand.Parameters.AddWithValue("@Telefon", person.Phone);
                    sqlCommand.Parameters.AddWithValue("@EMail", person.Email);
                    sqlCommand.Parameters.AddWithValue("@Priznaky", person.Flags);
                    sqlCommand.Parameters.AddWithValue("@Pin", person.Pin);

                    sqlCommand.ExecuteNonQuery();
                    // Emptied before the command is reused for the id lookup, which takes no
                    // parameters.
                    sqlCommand.Parameters.Clear();

                    // The new id is taken as the largest IDOsoba, relying on identity values
                    // growing so that the inserted row holds the maximum. The scalar is cast to
                    // int, matching how GetPersons reads IdOsoba as Int32.
                    sqlCommand.CommandText = "select Max(IDOsoba) from Osoba";
                    object id = sqlCommand.ExecuteScalar();
                    if (id != null)
                        person.Id = (int)id;
                }
                else
                {
                    // Same version split as the insert. From version 8 the update also writes
                    // ExpiraceOpravneni, again storing MinValue as NULL.
                    if (_databaseVersion < 8)
                    {
                        sqlCommand.CommandText = "update Osoba set TitulPred = @TitulPred, TitulZa = @TitulZa, Jmeno1 = @Jmeno1, Jmeno2 = @Jmeno2, Prijmeni = @Prijmeni, Poznamka = @Poznamka, Budova = @Budova, Vchod = @Vchod, Byt = @Byt, Telefon = @Telefon, EMail = @EMail, Priznaky = @Priznaky, Pin = @Pin where IDOsoba = @IDOsoba";
                    }
                    else
                    {
                        sqlCommand.CommandText = "update Osoba set TitulPred = @TitulPred, TitulZa = @TitulZa, Jmeno1 = @Jmeno1, Jmeno2 = @Jmeno2, Prijmeni = @Prijmeni, Poznamka = @Poznamka, Budova = @Budova, Vchod = @Vchod, Byt = @Byt, Telefon = @Telefon, EMail = @EMail, Priznaky = @Priznaky, Pin = @Pin,  ExpiraceOpravneni = @ExpiraceOpravneni where IDOsoba = @IDOsoba";
                        if (person.Expiration == DateTime.MinValue)
                            sqlCommand.Parameters.AddWithValue("@ExpiraceOpravneni", DBNull.Value);
                        else
                            sqlCommand.Parameters.AddWithValue("@ExpiraceOpravneni", person.Expiration);
                    }

                    sqlCommand.Parameters.AddWithValue("@TitulPred", person.Title1);
                    sqlCommand.Parameters.AddWithValue("@TitulZa", person.Title2);
                    sqlCommand.Parameters.AddWithValue("@Jmeno1", person.Name1);
                    sqlCommand.Parameters.AddWithValue("@Jmeno2", person.Name2);
                    sqlCommand.Parameters.AddWithValue("@Prijmeni", person.Family);
                    sqlCommand.Parameters.AddWithValue("@Poznamka", person.Note);
                    sqlCommand.Parameters.AddWithValue("@Budova", person.Building);
                    sqlCommand.Parameters.AddWithValue("@Vchod", person.Entrance);
                    sqlCommand.Parameters.AddWithValue("@Byt", person.Flat);
                    sqlCommand.Parameters.AddWithValue("@Telefon", person.Phone);
                    sqlCommand.Parameters.AddWithValue("@EMail", person.Email);
                    sqlCommand.Parameters.AddWithValue("@Priznaky", person.Flags);
                    sqlCommand.Parameters.AddWithValue("@Pin", person.Pin);
                    // @IDOsoba selects the row to overwrite. Every listed column is rewritten, not
                    // only the ones that changed.
                    sqlCommand.Parameters.AddWithValue("@IDOsoba", person.Id);

                    sqlCommand.ExecuteNonQuery();
                }
                sqlConnection.Close();

                // Cleared only after every statement has succeeded; if one throws, the person
                // keeps its Changed state.
                person.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Get all personns in database
        /// </summary>
        public List<JalvoNix.Home.BaseClasses.Person> GetPersons()
        {
            try
            {
                // Passes false so only rows without the deleted bit are returned.
                return GetPersons(false);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds one Person per Osoba row above id 0 whose deleted bit matches the argument. It
        /// picks one of three queries by the stored schema version; all three return the same
        /// column aliases, so one reading loop serves every version.
        /// </summary>
        private List<JalvoNix.Home.BaseClasses.Person> GetPersons(bool deleted)
        {
            List<JalvoNix.Home.BaseClasses.Person> personList = new List<JalvoNix.Home.BaseClasses.Person>();

            try
            {
                SqlCeConnection sqlConnection = new SqlCeConnection(this._connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = sqlConnection;
                sqlConnection.Open();

                // Compared with Priznaky masked to bit 0x0001. True selects deleted rows (Priznaky
                // 5 & 1 = 1); false selects the rest (Priznaky 4 & 1 = 0).
                string deletedFlag = deleted == true ? "0x0001" : "0x0000";
                // Below version 8 the expiration is selected as a NULL literal, so the reading
                // loop can look up the same column for every version.
                if (_databaseVersion < 8)
                    sqlCommand.CommandText = "select IdOsoba as IdOsoba, TitulPred as TitulPred, TitulZa as TitulZa, Jmeno1 as Jmeno1, Jmeno2 as Jmeno2, Prijmeni as Prijmeni, Poznamka as Poznamka, Budova as Budova, Vchod as Vchod, Byt as Byt, Telefon as Telefon, EMail as EMail, Priznaky as Priznaky, Pin as Pin, null as ExpiraceOpravneni from Osoba where (Priznaky & 0x0001) = " + deletedFlag + " and IdOsoba > 0";
                else if (_databaseVersion < 12)
                    sqlCommand.CommandText = "select IdOsoba as IdOsoba, TitulPred as TitulPred, TitulZa as TitulZa, Jmeno1 as Jmeno1, Jmeno2 as Jmeno2, Prijmeni as Prijmeni, Poznamka as Poznamka, Budova as Budova, Vchod as Vchod, Byt as Byt, Telefon as Telefon, EMail as EMail, Priznaky as Priznaky, Pin as Pin, ExpiraceOpravneni as ExpiraceOpravneni from Osoba where (Priznaky & 0x0001) = " + deletedFlag + " and IdOsoba > 0";
                else
                    sqlCommand.CommandText = "select O.IdOsoba as IdOsoba, O.TitulPred as TitulPred, O.TitulZa as TitulZa, O.Jmeno1 as Jmeno1, O.Jmeno2 as Jmeno2, O.Prijmeni as Prijmeni, O.Poznamka as Poznamka, O.Budova as Budova, O.Vchod as Vchod, O.Byt as Byt, O.Telefon as Telefon, O.EMail as EMail, O.Priznaky as Priznaky, O.Pin as Pin, O.ExpiraceOpravneni as ExpiraceOpravneni, count(F.IdFotka) as PocetFotografii from Osoba O left join Fotka F on (F.Id_Osoba = O.IdOsoba and ((F.Priznaky & 0x01 = 0x00) or (F.Priznaky is null))) where (O.Priznaky & 0x0001) = " + deletedFlag + "  and O.IdOsoba > 0 group by O.IdOsoba, O.TitulPred, O.TitulZa, O.Jmeno1, O.Jmeno2, O.Prijmeni, O.Poznamka, O.Budova, O.Vchod, O.Byt, O.Telefon, O.EMail, O.Priznaky, O.Pin, O.ExpiraceOpravneni";

                // From version 12 the query counts each person's photos through a left join on
                // Fotka. It counts only photos whose 0x01 bit is clear or whose Priznaky is NULL.
                // A person with three photos, one flagged, gets 2; a person with none gets 0,
                // because count ignores the NULL IdFotka of the unmatched row.
                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    DateTime expiration = System.DateTime.MinValue;
                    // A NULL expiration becomes DateTime.MinValue, the same marker Save turns back
                    // into NULL.
                    if (reader["ExpiraceOpravneni"] != DBNull.Value)
                        expiration = (System.DateTime)reader["ExpiraceOpravneni"];
                    int pocetFotografii = 0;
                    // PocetFotografii exists only in the version 12 query, so older schemas report
                    // 0 photos.
                    if (_databaseVersion >= 12)
                        pocetFotografii = (int)reader["PocetFotografii"];
                    // Text and integer columns are cast directly, so each is expected to hold a
                    // non-null value of that type.
                    Person person = new Person((System.Int32)reader["IdOsoba"], (System.String)reader["Jmeno1"], (System.String)reader["Jmeno2"], (System.String)reader["TitulPred"], (System.String)reader["TitulZa"], (System.String)reader["Prijmeni"], (System.String)reader["Poznamka"], (System.String)reader["Budova"], (System.String)reader["Vchod"], (System.String)reader["Byt"], (System.String)reader["Telefon"], (System.String)reader["EMail"], (System.Int32)reader["Priznaky"], (System.Int32)reader["Pin"], expiration, pocetFotografii);
                    // Marked unchanged because the object mirrors the stored row right after
                    // loading.
                    person.Changed = false;
                    personList.Add(person);
                }
                reader.Close();
                sqlConnection.Close();
            }
            catch
            {
                throw;
            }
            return (personList);
        }

        /// <summary>
        /// Get list of person in specified area from database
        /// </summary>
        /// <param name="area">Area object for loading persons</param>
        public List<int> GetPersonIdList(JalvoNix.Home.BaseClasses.Area area)
        {
            List<int> personIdList = new List<int>();
            try
            {
                SqlCeConnection sqlConnection = new SqlCeConnection(this._connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = sqlConnection;
                sqlConnection.Open();

                // Links the area membership table to Osoba and returns the ids of people tied to
                // the given area whose deleted bit is clear. The ids come in the order the engine
                // returns them.
                sqlCommand.CommandText = "select O.IdOsoba as IdOsoba from OblastOsoba OO left join Osoba O on (OO.ID_Osoba = O.IDOsoba) where OO.ID_Oblast = @ID_Oblast and (Priznaky & 0x0001) = 0x0000";
                sqlCommand.Parameters.AddWithValue("@ID_Oblast", area.Id);

                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    // IdOsoba comes from the joined Osoba row and is cast straight to Int32, so
                    // each membership row is expected to find its person.
                    personIdList.Add((Int32)reader["IdOsoba"]);
                }
                reader.Close();
                sqlConnection.Close();
            }
            catch
            {
                throw;
            }
            return (personIdList);
        }

        /// <summary>
        /// Get array of strings for autocomplete of title1
        /// </summary>
        public string[] GetTitle1Types()
        {
            List<string> typeList = new List<string>();

            try
            {
                SqlCeConnection sqlConnection = new SqlCeConnection(this._connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = sqlConnection;
                sqlConnection.Open();

                // Returns the distinct TitulPred values among people whose deleted bit is clear,
                // sorted, for autocomplete. An empty string counts as one distinct value.
                sqlCommand.CommandText = "select distinct(TitulPred) from Osoba where (Osoba.Priznaky & 0x01) = 0x00 order by TitulPred ";
                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    // GetString expects every returned value to be non-null.
                    typeList.Add(reader.GetString(0));
                }
                reader.Close();
                sqlConnection.Close();
            }
            catch
            {
                throw;
            }
            return (typeList.ToArray());
        }

        /// <summary>
        /// Get array of strings for autocomplete of title2
        /// </summary>
        public string[] GetTitle2Types()
        {
            List<string> typeList = new List<string>();

            try
            {
                SqlCeConnection sqlConnection = new SqlCeConnection(this._connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = sqlConnection;
                sqlConnection.Open();

                // Same pattern as GetTitle1Types, applied to TitulZa with the same non-deleted
                // filter and ordering.
                sqlCommand.CommandText = "select distinct(TitulZa) from Osoba where (Osoba.Priznaky & 0x01) = 0x00 order by TitulZa ";
                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    typeList.Add(reader.GetString(0));
                }
                reader.Close();
                sqlConnection.Close();
            }
            catch
            {
                throw;
            }
            return (typeList.ToArray());
        }

        /// <summary>
        /// Get array of strings for autocomplete of building
        /// </summary>
        public string[] GetBuildingTypes()
        {
            List<string> typeList = new List<string>();

            try
            {
                SqlCeConnection sqlConnection = new SqlCeConnection(this._connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = sqlConnection;
                sqlConnection.Open();

                // Same distinct, sorted, non-deleted pattern, applied to Budova.
                sqlCommand.CommandText = "select distinct(Budova) from Osoba where (Osoba.Priznaky & 0x01) = 0x00 order by Budova";
                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    typeList.Add(reader.GetString(0));
                }
                reader.Close();
                sqlConnection.Close();
            }
            catch
            {
                throw;
            }
            return (typeList.ToArray());
        }

        /// <summary>
        /// Get array of strings for autocomplete of entrance
        /// </summary>
        public string[] GetEntranceTypes()
        {
            List<string> typeList = new List<string>();

            try
            {
                SqlCeConnection sqlConnection = new SqlCeConnection(this._connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = sqlConnection;
                sqlConnection.Open();

                // Same distinct, sorted, non-deleted pattern, applied to Vchod.
                sqlCommand.CommandText = "select distinct(Vchod) from Osoba where (Osoba.Priznaky & 0x01) = 0x00 order by Vchod";
                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    typeList.Add(reader.GetString(0));
                }
                reader.Close();
                sqlConnection.Close();
            }
            catch
            {
                throw;
            }
            return (typeList.ToArray());
        }

        /// <summary>
        /// Get array of strings for autocomplete of flat
        /// </summary>
        public string[] GetFlatTypes()
        {
            List<string> typeList = new List<string>();

            try
            {
                SqlCeConnection sqlConnection = new SqlCeConnection(this._connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = sqlConnection;
                sqlConnection.Open();

                // Same distinct, sorted, non-deleted pattern, applied to Byt.
                sqlCommand.CommandText = "select distinct(Byt) from Osoba where (Osoba.Priznaky & 0x01) = 0x00 order by Byt";
                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    typeList.Add(reader.GetString(0));
                }
                reader.Close();
                sqlConnection.Close();
            }
            catch
            {
                throw;
            }
            return (typeList.ToArray());
        }

        /// <summary>
        /// Get all areas sorted by Order
        /// </summary>
        public List<JalvoNix.Home.BaseClasses.Area> GetAreas()
        {
            List<JalvoNix.Home.BaseClasses.Area> areaList = new List<JalvoNix.Home.BaseClasses.Area>();

            try
            {
                // Counts the areas seen so far under each parent id, so positions are numbered
                // separately within each parent.
                SortedList<int, int> orderList = new SortedList<int, int>();
                SqlCeConnection sqlConnection = new SqlCeConnection(this._connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = sqlConnection;
                sqlConnection.Open();

                // Rows come in Poradi order across all parents, so each per-parent counter assigns
                // positions in that order.
                sqlCommand.CommandText = "select IdOblast as IdOblast, Id_Oblast as Id_Oblast, Id_CPlan as Id_CPlan, Nazev as Nazev, Poradi as Poradi, Priznaky as Priznaky from Oblast order by Poradi";

                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    JalvoNix.Home.BaseClasses.Area area = new JalvoNix.Home.BaseClasses.Area();
                    area.Id = reader.GetInt32(0);
                    // A NULL parent or schedule leaves the property at the value a new Area holds.
                    if (!reader.IsDBNull(1))
                        area.IdParent = reader.GetInt32(1);
                    if (!reader.IsDBNull(2))
                        area.IdSchedule = reader.GetInt32(2);
                    area.Name = reader.GetString(3);
                    area.Order = reader.GetInt32(4);
                    area.Flags = reader.GetInt32(5);

                    // Replaces the stored Poradi with a 1-based position within the parent that
                    // has no gaps. Children of parent 3 stored with Poradi 5, 9 and 12 become 1, 2
                    // and 3.
                    if (orderList.ContainsKey(area.IdParent) == true)
                    {
                        orderList[area.IdParent] = orderList[area.IdParent] + 1;
                    }
                    else
                    {
                        orderList[area.IdParent] = 1;
                    }
                    area.Order = orderList[area.IdParent];

                    // Cleared before saving, so the returned list looks freshly loaded even when
                    // Order differs from what the file held.
                    area.Changed = false;
                    areaList.Add(area);
                }
                reader.Close();
                sqlConnection.Close();

                // Runs after the reader and connection are closed. It passes every area, with its
                // renumbered Order, to the Save overload for areas, so each call to GetAreas hands
                // the positions back for storage.
                foreach (JalvoNix.Home.BaseClasses.Area area in areaList)
                {
                    Save(area);
                }
            }
            catch
            {
                throw;
            }
            return areaList;
        }

        /// <summary>
        /// Get direct child areas of specified Area
        /// </summary>
        /// <param name="area"></param>
        public List<JalvoNix.Home.BaseClasses.Area> GetAreas(JalvoNix.Home.BaseClasses.Area area)
        {
            List<JalvoNix.Home.BaseClasses.Area> areaList = new List<JalvoNix.Home.BaseClasses.Area>();

            try
            {
                // Every returned row has the parent area.Id, so a single counter runs from 1 to n
                // in Poradi order.
                SortedList<int, int> orderList = new SortedList<int, int>();
                SqlCeConnection sqlConnection = new SqlCeConnection(this._connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = sqlConnection;
                sqlConnection.Open();

                // Only direct children are read: rows whose Id_Oblast equals the given area's Id.
                sqlCommand.CommandText = "select IdOblast as IdOblast, Id_Oblast as Id_Oblast, Id_CPlan as Id_CPlan, Nazev as Nazev, Poradi as Poradi, Priznaky as Priznaky from Oblast where Id_Oblast = @Id_Oblast order by Poradi";
                sqlCommand.Parameters.AddWithValue("@Id_Oblast", area.Id);

                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    JalvoNix.Home.BaseClasses.Area subArea = new JalvoNix.Home.BaseClasses.Area();
                    subArea.Id = reader.GetInt32(0);
                    if (!reader.IsDBNull(1))
                        subArea.IdParent = reader.GetInt32(1);
                    if (!reader.IsDBNull(2))
                        subArea.IdSchedule = reader.GetInt32(2);
                    subArea.Name = reader.GetString(3);
                    subArea.Order = reader.GetInt32(4);
                    subArea.Flags = reader.GetInt32(5);

                    if (orderList.ContainsKey(subArea.IdParent) == true)
                    {
                        orderList[subArea.IdParent] = orderList[subArea.IdParent] + 1;
                    }
                    else
                    {
                        orderList[subArea.IdParent] = 1;
                    }
                    subArea.Order = orderList[subArea.IdParent];

                    subArea.Changed = false;
                    areaList.Add(subArea);
                }
                reader.Close();
                sqlConnection.Close();

                // As in GetAreas, the renumbered children are passed to Save before the list is
                // returned.
                foreach (JalvoNix.Home.BaseClasses.Area myArea in areaList)
                {
                    Save(myArea);
                }
            }
            catch
            {
                throw;
            }
            return areaList;
        }
        #endregion
    }
}
