/*
 * Loads and saves hardware modules' factory data, communication lines, event descriptions with
 * their camera rules, a person's area assignments, holidays and cards in a SQL Server Compact
 * database, and soft-deletes a person. Each method opens its own connection from
 * _connectionString, runs one or more parameterized commands and closes that connection, so no
 * connection is shared between calls. The stored _databaseVersion decides which columns a
 * statement reads or writes, so newer columns are touched only when the schema has them. Loaded
 * objects get Changed set to false, and saved objects are reset to false after a successful write.
 * New rows learn their key by reading the table's maximum id right after the insert.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Database
{
    public partial class SQLServerCEDatabase: IDatabaseServices
    {
        #region IDatabaseServices Members
        
        /// <summary>
        /// Only updates an existing Modul row and never inserts one, so the module must already be
        /// stored under its Id.
        /// </summary>
        public void SaveModuleInfo(Module module)
        {
            try
            {
                // The check runs before any connection is opened, so an Id of 0 fails without
                // touching the database.
                if (module.Id == 0)
                {
                    throw new Exception("Cannot save module factory information (Module.Id = 0).");
                }

                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;

                conn.Open();
                // Each branch adds the columns that appear from that schema version on. For
                // example, version 12 fails the first two tests and takes the below-14 branch, so
                // it writes MemCfg, Cfg13, Cfg39 and Cfg38 but not Cfg78. VycteniLicence is always
                // set by the database's own GetDate, not by a value from the client.
                if (_databaseVersion < 8)
                {
                    sqlCommand.CommandText = "update Modul set Hardware = @Hardware, Firmware = @Firmware, Licence = @Licence, SerioveCislo = @SerioveCislo, VycteniLicence = GetDate(), Priznaky = @Priznaky where IdModul = @IdModul";                    
                }
                else if (_databaseVersion < 11)
                {
                    sqlCommand.CommandText = "update Modul set Hardware = @Hardware, Firmware = @Firmware, Licence = @Licence, SerioveCislo = @SerioveCislo, VycteniLicence = GetDate(), Priznaky = @Priznaky, MemCfg = @MemCfg where IdModul = @IdModul";
                }
                else if (_databaseVersion < 14)
                {
                    sqlCommand.CommandText = "update Modul set Hardware = @Hardware, Firmware = @Firmware, Licence = @Licence, SerioveCislo = @SerioveCislo, VycteniLicence = GetDate(), Priznaky = @Priznaky, MemCfg = @MemCfg, Cfg13 = @Cfg13, Cfg39 = @Cfg39, Cfg38 = @Cfg38 where IdModul = @IdModul";
                }
                else if (_databaseVersion < 17)
                {
                    sqlCommand.CommandText = "update Modul set Hardware = @Hardware, Firmware = @Firmware, Licence = @Licence, SerioveCislo = @SerioveCislo, VycteniLicence = GetDate(), Priznaky = @Priznaky, MemCfg = @MemCfg, Cfg13 = @Cfg13, Cfg39 = @Cfg39, Cfg38 = @Cfg38, Cfg78 = @Cfg78 where IdModul = @IdModul";
                }
                else if (_databaseVersion < 19)
                {
                    sqlCommand.CommandText = "update Modul set Hardware = @Hardware, Firmware = @Firmware, Licence = @Licence, SerioveCislo = @SerioveCislo, VycteniLicence = GetDate(), Priznaky = @Priznaky, MemCfg = @MemCfg, Cfg13 = @Cfg13, Cfg39 = @Cfg39, Cfg38 = @Cfg38, Cfg78 = @Cfg78, Cfg102 = @Cfg102 where IdModul = @IdModul";
                }
                else
                {
                    sqlCommand.CommandText = "update Modul set Hardware = @Hardware, Firmware = @Firmware, Licence = @Licence, SerioveCislo = @SerioveCislo, VycteniLicence = GetDate(), Priznaky = @Priznaky, MemCfg = @MemCfg, Cfg13 = @Cfg13, Cfg39 = @Cfg39, Cfg38 = @Cfg38, Cfg78 = @Cfg78, Cfg102 = @Cfg102, Cfg104 = @Cfg104, Cfg105 = @Cfg105 where IdModul = @IdModul";
                }

                // These six parameters are bound for every version, because their placeholders
                // appear in every branch of the statement above.
                sqlCommand.Parameters.AddWithValue("@IdModul", module.Id);
                sqlCommand.Parameters.AddWithValue("@Hardware", module.HardwareType);
                sqlCommand.Parameters.AddWithValue("@Firmware", module.FirmwareVersion);
                sqlCommand.Parameters.AddWithValue("@Licence", module.License);
                sqlCommand.Parameters.AddWithValue("@SerioveCislo", module.SerialNumber);
                sqlCommand.Parameters.AddWithValue("@Priznaky", module.Flags);

                // These thresholds must match the branch limits above so that the bound parameters
                // equal the placeholders in the chosen text. Version 12 passes the checks for 8
                // and 11 but not 14, which binds exactly the names the below-14 statement uses.
                // Changing a limit in only one of the two places makes the statement and its
                // parameters disagree.
                if (_databaseVersion >= 8)
                {
                    sqlCommand.Parameters.AddWithValue("@MemCfg", module.MemoryConfiguration);
                }

                if (_databaseVersion >= 11)
                {
                    sqlCommand.Parameters.AddWithValue("@Cfg13", module.Cfg13);
                    sqlCommand.Parameters.AddWithValue("@Cfg39", module.Cfg39);
                    sqlCommand.Parameters.AddWithValue("@Cfg38", module.Cfg38);
                }

                if (_databaseVersion >= 14)
                {
                    sqlCommand.Parameters.AddWithValue("@Cfg78", module.Cfg78);
                }

                if (_databaseVersion >= 17)
                {
                    sqlCommand.Parameters.AddWithValue("@Cfg102", module.Cfg102);
                }

                if (_databaseVersion >= 19)
                {
                    sqlCommand.Parameters.AddWithValue("@Cfg104", module.Cfg104);
                    sqlCommand.Parameters.AddWithValue("@Cfg105", module.Cfg105);
                }

                // The update is matched by IdModul and its affected row count is not checked, so
                // an id with no row changes nothing and raises no error here.
                sqlCommand.ExecuteNonQuery();
                conn.Close();
            }
            catch
            {
                throw;
            }            
        }

        /// <summary>
        /// Returns every Linka row with no filter and no ordering, each mapped to a Line marked
        /// unchanged.
        /// </summary>
        public List<Line> GetLines()
        {
            List<Line> lines = new List<Line>();

            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;

                conn.Open();
                // The Timeout column is read only from schema version 9 on. Older schemas use the
                // shorter column list.
                if (_databaseVersion < 9)
                {
                    sqlCommand.CommandText = "select IdLinka as IdLinka, Typ as Typ, Nazev as Nazev, Param0 as Param0, Param1 as Param1, Poznamka as Poznamka, Priznaky as Priznaky from Linka";
                }
                else
                {
                    sqlCommand.CommandText = "select IdLinka as IdLinka, Typ as Typ, Nazev as Nazev, Param0 as Param0, Param1 as Param1, Poznamka as Poznamka, Priznaky as Priznaky, Timeout as Timeout from Linka";
                }
                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    Line line = new Line();
                    // These direct casts expect non-null column values. A NULL column comes back
                    // as DBNull, and the cast then throws.
                    line.Id = (int)reader["IdLinka"];
                    // Typ is stored as an integer and cast to the Line.LineTypes enum.
                    line.Type = (Line.LineTypes)(int)reader["Typ"];
                    line.Name = (string)reader["Nazev"];
                    line.Param0 = (string)reader["Param0"];
                    line.Param1 = (string)reader["Param1"];
                    line.Note = (string)reader["Poznamka"];
                    line.Flags = (int)reader["Priznaky"];
                    // For whole-number versions, greater than 8 is the same test as the at-least-9
                    // branch of the select, so Timeout is read only when the query selected it.
                    // Otherwise it keeps Line's default.
                    if (_databaseVersion > 8)
                    {
                        line.Timeout = (int)reader["Timeout"];
                    }
                    line.Changed = false;
                    lines.Add(line);
                }
                reader.Close();
                conn.Close();
            }
            catch
            {
                throw;
            }

            return lines;
        }

        /// <summary>
        /// An Id of 0 means the line is new and is inserted; any other Id updates the row with that
        /// IdLinka.
        /// </summary>
        public void Save(Line line)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;
                conn.Open();
                if (line.Id == 0)
                {
                    if (_databaseVersion < 9)
                    {
                        sqlCommand.CommandText = "insert into Linka (Typ, Nazev, Param0, Param1, Poznamka, Priznaky) values (@Typ, @Nazev, @Param0, @Param1, @Poznamka, @Priznaky)";                        
                    }
                    else
                    {
                        sqlCommand.CommandText = "insert into Linka (Typ, Nazev, Param0, Param1, Poznamka, Priznaky, Timeout) values (@Typ, @Nazev, @Param0, @Param1, @Poznamka, @Priznaky, @Timeout)";
                        // @Timeout is bound only in the branch whose statement names it.
                        sqlCommand.Parameters.AddWithValue("@Timeout", line.Timeout);
                    }

                    sqlCommand.Parameters.AddWithValue("@Typ", line.Type);
                    sqlCommand.Parameters.AddWithValue("@Nazev", line.Name);
                    sqlCommand.Parameters.AddWithValue("@Param0", line.Param0);
                    sqlCommand.Parameters.AddWithValue("@Param1", line.Param1);
                    sqlCommand.Parameters.AddWithValue("@Poznamka", line.Note);
                    sqlCommand.Parameters.AddWithValue("@Priznaky", line.Flags);
                    sqlCommand.ExecuteNonQuery();
                    // Clearing the parameters leaves the following select with no bindings left
                    // over from the insert.
                    sqlCommand.Parameters.Clear();

                    // The new row's key is read back as the largest IdLinka in the table and
                    // stored in line.Id, so the next save of this object takes the update path.
                    sqlCommand.CommandText = "select Max(IDLinka) from Linka";
                    object oResult = sqlCommand.ExecuteScalar();
                    // If no value comes back, line.Id stays 0.
                    if (oResult != null)
                    {
                        line.Id = (int)oResult;
                    }
                }
                else
                {
                    if (_databaseVersion < 9)
                    {
                        sqlCommand.CommandText = "update Linka set Typ = @Typ, Nazev = @Nazev, Param0 = @Param0, Param1 = @Param1, Poznamka = @Poznamka, Priznaky = @Priznaky where IdLinka = @IdLinka";
                    }
                    else
                    {
                        sqlCommand.CommandText = "update Linka set Typ = @Typ, Nazev = @Nazev, Param0 = @Param0, Param1 = @Param1, Poznamka = @Poznamka, Priznaky = @Priznaky, Timeout = @Timeout where IdLinka = @IdLinka";
                        sqlCommand.Parameters.AddWithValue("@Timeout", line.Timeout);
                    }
                    
                    sqlCommand.Parameters.AddWithValue("@Typ", line.Type);
                    sqlCommand.Parameters.AddWithValue("@Nazev", line.Name);
                    sqlCommand.Parameters.AddWithValue("@Param0", line.Param0);
                    sqlCommand.Parameters.AddWithValue("@Param1", line.Param1);
                    sqlCommand.Parameters.AddWithValue("@Poznamka", line.Note);
                    sqlCommand.Parameters.AddWithValue("@Priznaky", line.Flags);
                    // @IdLinka is needed only by the update's where clause, so the insert path
                    // never binds it.
                    sqlCommand.Parameters.AddWithValue("@IdLinka", line.Id);
                    sqlCommand.ExecuteNonQuery();
                }                
                conn.Close();
                // Changed is cleared only after every statement has run and the connection has
                // closed, so a save that throws leaves the line marked as changed.
                line.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the module's Popis rows in ascending KodUdalosti order. From schema version 6 on,
        /// it also attaches the module's camera rules to matching descriptions.
        /// </summary>
        public EventDescription[] GetEventDescriptions(Module module)
        {
            List<EventDescription> eventDescriptions = new List<EventDescription>();
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;

                conn.Open();
                sqlCommand.CommandText = "select KodUdalosti, Popis, Priznaky from Popis where Id_Modul = @Id_Modul order by KodUdalosti";
                sqlCommand.Parameters.AddWithValue("@Id_Modul", module.Id);
                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {                    
                    // The constructor receives the module's Id, the event code, the text and the
                    // flags. Changed is then set to false, so a freshly loaded description counts
                    // as unmodified.
                    EventDescription eventDesc = new EventDescription(module.Id, (int)reader["KodUdalosti"], (string)reader["Popis"], (int)reader["Priznaky"]);
                    eventDesc.Changed = false;
                    eventDescriptions.Add(eventDesc);                    
                }
                reader.Close();
                conn.Close();

                // Camera rules exist from schema version 6. GetRules runs after this method's
                // connection has closed. Each rule is added to every description whose EventType
                // equals the rule's EventType. For example, rules with EventType 3 and 5 against
                // descriptions that have only EventType 3 attach the first rule and drop the
                // second. The nested loop compares every description with every rule.
                if (_databaseVersion > 5)
                {
                    List<CameraRule> cameraRules = GetRules(module);
                    foreach (EventDescription eventDescription in eventDescriptions)
                    {                        
                        foreach (CameraRule cameraRule in cameraRules)
                        {
                            if (eventDescription.EventType == cameraRule.EventType)
                            {
                                eventDescription.CameraRules.Add(cameraRule);
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }

            return eventDescriptions.ToArray();
        }

        /// <summary>
        /// Inserts or updates the single Popis row keyed by module Id and event code, then saves
        /// the description's camera rules.
        /// </summary>
        public void Save(EventDescription eventDescription)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;

                conn.Open();
                sqlCommand.CommandText = "select Priznaky from Popis where Id_Modul = @Id_Modul and KodUdalosti = @KodUdalosti";
                // All four parameters are bound at the start so one set serves the existence
                // check, the insert and the update. The select refers only to @Id_Modul and
                // @KodUdalosti.
                sqlCommand.Parameters.AddWithValue("@Id_Modul", eventDescription.IdModule);
                sqlCommand.Parameters.AddWithValue("@KodUdalosti", eventDescription.IdEvent);
                sqlCommand.Parameters.AddWithValue("@Popis", eventDescription.Description);
                sqlCommand.Parameters.AddWithValue("@Priznaky", eventDescription.Flags);

                // ExecuteScalar returns null when no row matches, which selects the insert. An
                // existing row selects the update.
                if (sqlCommand.ExecuteScalar() == null)
                {
                    sqlCommand.CommandText = "insert into Popis (Id_Modul, KodUdalosti, Popis, Priznaky) values (@Id_Modul, @KodUdalosti, @Popis, @Priznaky)";                                        
                    sqlCommand.ExecuteNonQuery();
                }
                else
                {
                    sqlCommand.CommandText = "update Popis set Popis = @Popis, Priznaky = @Priznaky where Id_Modul = @Id_Modul and KodUdalosti = @KodUdalosti";
                    sqlCommand.ExecuteNonQuery();
                }
                conn.Close();

                // From schema version 6, each attached camera rule is written through
                // Save(CameraRule) after this connection has closed. Changed is cleared only after
                // all of them succeed.
                if (_databaseVersion > 5)
                {
                    foreach (CameraRule cameraRule in eventDescription.CameraRules)
                    {
                        Save(cameraRule);
                    }
                }
                eventDescription.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Uses one connection for all descriptions and writes only those whose Changed flag is
        /// set, with the same insert-or-update logic as the single-item Save.
        /// </summary>
        public void Save(List<EventDescription> eventDescriptions)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;

                conn.Open();
                foreach (EventDescription eventDescription in eventDescriptions)
                {
                    if (eventDescription.Changed)
                    {
                        // The command object is reused for every item, so its parameters are
                        // cleared first. Without this, AddWithValue would add a second @Id_Modul
                        // and the other names on each pass.
                        sqlCommand.Parameters.Clear();
                        sqlCommand.CommandText = "select Priznaky from Popis where Id_Modul = @Id_Modul and KodUdalosti = @KodUdalosti";
                        sqlCommand.Parameters.AddWithValue("@Id_Modul", eventDescription.IdModule);
                        sqlCommand.Parameters.AddWithValue("@KodUdalosti", eventDescription.IdEvent);
                        sqlCommand.Parameters.AddWithValue("@Popis", eventDescription.Description);
                        sqlCommand.Parameters.AddWithValue("@Priznaky", eventDescription.Flags);

                        if (sqlCommand.ExecuteScalar() == null)
                        {
                            sqlCommand.CommandText = "insert into Popis (Id_Modul, KodUdalosti, Popis, Priznaky) values (@Id_Modul, @KodUdalosti, @Popis, @Priznaky)";
                            sqlCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            sqlCommand.CommandText = "update Popis set Popis = @Popis, Priznaky = @Priznaky where Id_Modul = @Id_Modul and KodUdalosti = @KodUdalosti";
                            sqlCommand.ExecuteNonQuery();
                        }
                        // Each flag is cleared right after that item's write. If a later item
                        // throws, the earlier items stay marked as saved.
                        eventDescription.Changed = false;
                    }
                }
                conn.Close();

                // Camera rules are saved for every description in the list, changed or not, after
                // the shared connection has closed.
                if (_databaseVersion > 5)
                {
                    foreach (EventDescription eventDescription in eventDescriptions)
                    {
                        foreach (CameraRule cameraRule in eventDescription.CameraRules)
                        {
                            Save(cameraRule);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the Id_Oblast values linked to the person in OblastOsoba, in no set order, or an
        /// empty list when there are none.
        /// </summary>
        public List<int> GetAssignedAreaIdList(Person person)
        {
            List<int> assignedAreaIdList = new List<int>();
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;

                conn.Open();
                sqlCommand.CommandText = "select Id_Oblast as Id_Oblast from OblastOsoba where ID_Osoba = @IDOsoba";
                sqlCommand.Parameters.AddWithValue("@IDOsoba", person.Id);
                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    assignedAreaIdList.Add((int)reader["Id_Oblast"]);
                }
                reader.Close();
                conn.Close();
            }
            catch
            {
                throw;
            }

            return assignedAreaIdList;
        }

        /// <summary>
        /// Returns all holidays sorted by month and then day. For example, Mesic 1 with Den 6 comes
        /// before Mesic 12 with Den 24.
        /// </summary>
        public List<Holiday> GetHolidays()
        {
            List<Holiday> holidays = new List<Holiday>();
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;

                conn.Open();
                sqlCommand.CommandText = "select IdSvatek as IdSvatek, Nazev as Nazev, Den as Den, Mesic as Mesic, Priznaky as Priznaky from Svatek order by Mesic, Den";
                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    // Priznaky is not a constructor argument, so the stored flags are assigned
                    // after construction.
                    Holiday holiday = new Holiday((int)reader["IdSvatek"], (int)reader["Den"], (int)reader["Mesic"], (string)reader["Nazev"]);
                    holiday.Flags = (int)reader["Priznaky"];
                    holiday.Changed = false;
                    holidays.Add(holiday);
                }
                reader.Close();
                conn.Close();
            }
            catch
            {
                throw;
            }

            return holidays;
        }

        public void Save(Holiday holiday)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;

                conn.Open();
                sqlCommand.Parameters.AddWithValue("@Nazev", holiday.Name);
                sqlCommand.Parameters.AddWithValue("@Den", holiday.Day);
                sqlCommand.Parameters.AddWithValue("@Mesic", holiday.Month);
                sqlCommand.Parameters.AddWithValue("@Priznaky", holiday.Flags);

                if (holiday.Id == 0)
                {
                    sqlCommand.CommandText = "insert into Svatek (Nazev, Den, Mesic, Priznaky) values (@Nazev, @Den, @Mesic, @Priznaky)";
                    sqlCommand.ExecuteNonQuery();
                    
                    // The key is read back as the table's largest IDSvatek, the same way as for
                    // lines. The four parameters still bound are not referenced by this select.
                    sqlCommand.CommandText = "select Max(IDSvatek) from Svatek";
                    object oResult = sqlCommand.ExecuteScalar();
                    if (oResult != null)
                    {
                        holiday.Id = (int)oResult;
                    }
                }
                else
                {
                    sqlCommand.Parameters.AddWithValue("@IDSvatek", holiday.Id);
                    sqlCommand.CommandText = "update Svatek set Nazev = @Nazev, Den = @Den, Mesic = @Mesic, Priznaky = @Priznaky where IDSvatek = @IDSvatek";
                    sqlCommand.ExecuteNonQuery();
                }
                conn.Close();
                holiday.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the Svatek row with the holiday's Id. The Holiday object itself is not modified.
        /// </summary>
        public void Delete(Holiday holiday)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;

                conn.Open();
                sqlCommand.Parameters.AddWithValue("@IDSvatek", holiday.Id);
                sqlCommand.CommandText = "delete from Svatek where IDSvatek = @IDSvatek";
                sqlCommand.ExecuteNonQuery();
                conn.Close();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns only cards whose lowest flag bit is clear. For example, Priznaky 5 (binary 101)
        /// is excluded and Priznaky 4 (binary 100) is included.
        /// </summary>
        public List<Card> GetCards()
        {
            List<Card> cards = new List<Card>();
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;

                conn.Open();
                sqlCommand.CommandText = "select IdKarta as IdKarta, Id_Osoba as Id_Osoba, Kod as Kod, Popis as Popis, Priznaky as Priznaky from Karta where (Priznaky & 0x0001) = 0x0000";
                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    Card card = new Card();
                    card.Id = (int)reader["IdKarta"];
                    // Ordinal 1 is Id_Osoba by the select's column order. NULL becomes 0, which is
                    // the value Save(Card) turns back into NULL.
                    if (reader.IsDBNull(1))
                    {
                        card.IdPerson = 0;
                    }
                    else
                    {
                        card.IdPerson = (int)reader["Id_Osoba"];
                    }

                    CardCode cardCode = null;
                    // If the stored Kod does not parse, card.Code is not set here and the card is
                    // still added to the result.
                    if (CardCode.TryParse((string)reader["Kod"], out cardCode))
                    {
                        card.Code = cardCode;
                    }
                    card.Description = (string)reader["Popis"];
                    card.Flags = (int)reader["Priznaky"];
                    card.Changed = false;
                    cards.Add(card);
                }
                reader.Close();
                conn.Close();
            }
            catch
            {
                throw;
            }

            return cards;
        }

        /// <summary>
        /// Uses the same lowest-flag-bit filter, restricted to the person's Id. The card is built
        /// through the constructor from the raw Kod string instead of through CardCode.TryParse.
        /// </summary>
        public List<Card> GetCards(Person person)
        {
            List<Card> cards = new List<Card>();
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;

                conn.Open();
                sqlCommand.CommandText = "select IdKarta as IdKarta, Id_Osoba as Id_Osoba, Kod as Kod, Popis as Popis, Priznaky as Priznaky from Karta where (Priznaky & 0x0001) = 0x0000 and Id_Osoba = @Id_Osoba";
                sqlCommand.Parameters.AddWithValue("@Id_Osoba", person.Id);
                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    int idPerson = 0;
                    if (!reader.IsDBNull(1))
                    {
                        idPerson = (int)reader["Id_Osoba"];
                    }
                    Card card = new Card((int)reader["IdKarta"], idPerson, (string)reader["Kod"], (string)reader["Popis"], (int)reader["Priznaky"]);

                    card.Changed = false;
                    cards.Add(card);
                }
                reader.Close();
                conn.Close();
            }
            catch
            {
                throw;
            }

            return cards;
        }

        /// <summary>
        /// Finds the card's row by its code string before looking at card.Id. If a row with the
        /// same Kod exists, its IdKarta overwrites card.Id. For example, a card with Id 0 whose
        /// code is already stored under IdKarta 17 gets Id 17 and is updated, not inserted.
        /// </summary>
        public void Save(Card card)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;

                conn.Open();
                sqlCommand.CommandText = "select IdKarta from Karta where Kod=@Kod";

                // card.Code.ToString() is the stored form of the code, so Code must be non-null
                // here.
                sqlCommand.Parameters.AddWithValue("@Kod", card.Code.ToString());
                object oResult = sqlCommand.ExecuteScalar();
                // When no row has this code, card.Id keeps its incoming value: 0 leads to an
                // insert, and any other value updates the row with that IdKarta.
                if (oResult != null)
                {
                    card.Id = (int)oResult;
                }

                // The lookup's @Kod is cleared so it is not bound twice when the full parameter
                // set is added below.
                sqlCommand.Parameters.Clear();
                // An IdPerson of 0 means the card has no owner and is stored as NULL, which
                // matches how GetCards reads a NULL Id_Osoba back as 0.
                if (card.IdPerson == 0)
                {
                    sqlCommand.Parameters.AddWithValue("@Id_Osoba", DBNull.Value);
                }
                else
                {
                    sqlCommand.Parameters.AddWithValue("@Id_Osoba", card.IdPerson);
                }
                sqlCommand.Parameters.AddWithValue("@Kod", card.Code.ToString());
                sqlCommand.Parameters.AddWithValue("@Popis", card.Description);
                sqlCommand.Parameters.AddWithValue("@Priznaky", card.Flags);

                if (card.Id == 0)
                {
                    sqlCommand.CommandText = "insert into Karta (Id_Osoba, Kod, Popis, Priznaky) values (@Id_Osoba, @Kod, @Popis, @Priznaky)";
                    sqlCommand.ExecuteNonQuery();

                    // The new key is read back as the largest IdKarta in the table and stored in
                    // card.Id.
                    sqlCommand.CommandText = "select Max(IdKarta) from Karta";
                    oResult = null;
                    oResult = sqlCommand.ExecuteScalar();
                    if (oResult != null)
                    {
                        card.Id = (int)oResult;
                    }
                }
                else
                {
                    sqlCommand.Parameters.AddWithValue("@IdKarta", card.Id);
                    sqlCommand.CommandText = "update Karta set Id_Osoba = @Id_Osoba, Kod = @Kod, Popis = @Popis, Priznaky = @Priznaky where IdKarta = @IdKarta";
                    sqlCommand.ExecuteNonQuery();
                }
                conn.Close();
                // Changed is cleared only after all statements have run and the connection has
                // closed.
                card.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Does not delete the Osoba row. It clears Id_Osoba on the person's cards, removes their
        /// OblastOsoba and Pristup rows, and then stores the person's flags after marking the
        /// person deleted.
        /// </summary>
        public void Delete(Person person)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand sqlCommand = new SqlCeCommand();
                sqlCommand.Connection = conn;

                conn.Open();

                // @Id_Osoba is bound once and reused by all four statements. Only @Priznaky is
                // added later, for the final update.
                sqlCommand.CommandText = "update Karta set Id_Osoba = null where Id_Osoba = @Id_Osoba";
                sqlCommand.Parameters.AddWithValue("@Id_Osoba", person.Id);
                sqlCommand.ExecuteNonQuery();

                sqlCommand.CommandText = "delete from OblastOsoba where Id_Osoba = @Id_Osoba";
                sqlCommand.ExecuteNonQuery();

                sqlCommand.CommandText = "delete from Pristup where Id_Osoba = @Id_Osoba";
                sqlCommand.ExecuteNonQuery();

                // Deleted is set before Flags is read for the parameter, so the stored flags are
                // whatever Person reports after that change.
                person.Deleted = true;
                // The where clause compares the IdOsoba column with the @Id_Osoba parameter bound
                // for the earlier statements.
                sqlCommand.CommandText = "update Osoba set Priznaky = @Priznaky where IdOsoba = @Id_Osoba";
                sqlCommand.Parameters.AddWithValue("@Priznaky", person.Flags);
                sqlCommand.ExecuteNonQuery();

                conn.Close();
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}
