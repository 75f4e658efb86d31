/*
 * Reads and writes rows of a SQL Server Compact database for events, named variables (including
 * two passwords), presence records, module schedule hours, cameras and camera rules. Each method
 * that touches the database opens its own SqlCeConnection from _connectionString, runs
 * parameterized commands, maps rows into domain objects and closes the connection before
 * returning, so no connection or reader is shared between calls. Loaded variables, presence
 * records, cameras and rules get Changed set to false, and each Save clears it after writing, so
 * that flag tracks divergence from the stored row. Presence and camera saves choose insert or
 * update by an id of zero and, after an insert, read the new key back with Max on the key column,
 * while variables are inserted or updated after a lookup by name. The password accessors go
 * through GetDatabaseVariable and Save(DatabaseVariable), and GetRules(Module) delegates to
 * GetRules(int).
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Text;
using System.Data;

using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Database
{
    /// <summary>
    /// Trida, ktera je data access provider pro SQL Server
    /// </summary>
    public partial class SQLServerCEDatabase: IDatabaseServices
    {
        /// <summary>
        /// Vrati seznam udalosti.
        /// </summary>
        /// <param name="year">Rok, pro ktery se ma pozadovany seznam udalosti ziskat.</param>
        /// <param name="month">Mesic, pro ktery se ma pozadovany seznam udalosti ziskat.</param>
        /// <returns>Spojovy seznam, ktery obsahuje pozadovane udalosti.</returns>
        public List<Event> GetEvents(int year, int month)
        {
            // Collects one Event per Udalost row of the given calendar month, in the order of the
            // query; the list stays empty when nothing matches.
            List<Event> events = new List<Event>();

            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                // Every joined table is reached by a left join, so an event row is returned even
                // when its module, area, person, description or card is missing; those columns
                // then come back as NULL and the loop below replaces them with placeholders. The
                // Popis join matches on both module and event code, so the same code may have a
                // different text per module. Sorting by IdUdalost after DatumACas keeps events
                // with an equal timestamp in a fixed order.
                SqlCeCommand command = new SqlCeCommand(
                    "select DatumACas"		                    + // 0
                        ", M.IdModul"			                + // 1
	                    ", M.Nazev"				                + // 2
	                    ", O.IdOblast"			                + // 3
	                    ", O.Nazev"				                + // 4
	                    ", P.IdOsoba"			                + // 5
	                    ", P.Prijmeni + ' ' + P.Jmeno1"	        + // 6
	                    ", U.Id_Karta"			                + // 7
	                    ", U.KodKarty"			                + // 8
                        ", K.Popis"                             + // 9
                        ", U.KodUdalosti"		                + // 10
                        ", D.Popis"				                + // 11
	                    ", D.Priznaky"			                + // 12
	                    ", U.KodKlavesy"		                + // 13
                        ", U.Ulozen"                            + // 14
                        ", U.Priznaky"                          + // 15
                        ", M.HWAdresa"                          + // 16
                    " from Udalost U"                           +
                    " left join Modul M on (U.Id_Modul = M.IdModul)" +
                    " left join Oblast O on (U.Id_Oblast = O.IdOblast)" +
                    " left join Osoba P on (U.Id_Osoba = P.IdOsoba)" +
                    " left join Popis D on (U.Id_Modul = D.Id_Modul and U.KodUdalosti = D.KodUdalosti)" +
                    " left join Karta K on (U.Id_Karta = K.IdKarta)" +
                    " where DatePart(YYYY, DatumACas) = @Year" +
                    " and DatePart(MM, DatumACas) = @Month"     +
                    " order by DatumACas, IdUdalost");

                // Year and month are compared separately through DatePart, so a month outside 1 to
                // 12 matches no row and simply yields an empty list.
                command.Parameters.AddWithValue("@Year", year);
                command.Parameters.AddWithValue("@Month", month);

                command.Connection = connection;
                connection.Open();
                SqlCeDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // The numbers in the query comments are the ordinals used by the reader calls
                    // below, so adding or moving a column in the select requires changing these
                    // indexes too.
                    Event _event = new Event();
                                        
                    // Columns 13, 14 and 15 are read without a null check, so a row with a
                    // missing KodKlavesy, Ulozen or Priznaky throws. M.IdModul comes from
                    // a left join, so an event whose module row is gone gets module id 0.
                    _event.IdModule = reader.IsDBNull(1) ? 0 : reader.GetInt32(1);
                    // When M.HWAdresa is NULL, ModuleHWAddress keeps whatever value a new Event
                    // holds, and that value still goes into the module description built below.
                    if (!reader.IsDBNull(16))
                    {
                        _event.ModuleHWAddress = reader.GetInt32(16);
                    }
                    // The module text is the hardware address padded to two digits, a dash and the
                    // module name; e.g. address 5 and name Hall give "05 - Hall". Without a module
                    // name only the module id in parentheses is shown, e.g. "(0)" for an event
                    // whose module row is gone.
                    if (reader.IsDBNull(2))
                    {
                        _event.ModuleDescription = String.Format("({0})", _event.IdModule);
                    }
                    else
                    {
                        _event.ModuleDescription = _event.ModuleHWAddress.ToString("00") + " - " + reader.GetString(2);
                    }
                    
                    // Missing area, person and card ids are stored as 0; for the area a missing
                    // name is shown as "?" whatever the id is.
                    if (reader.IsDBNull(3))
                    {
                        _event.IdArea = 0;
                    }
                    else
                    {
                        _event.IdArea = reader.GetInt32(3);
                    }
                    if (reader.IsDBNull(4))
                    {
                        _event.AreaDescription = "?";
                    }
                    else
                    {
                        _event.AreaDescription = reader.GetString(4);
                    }

                    if (reader.IsDBNull(5))
                    {
                        _event.IdPerson = 0;
                    }
                    else
                    {
                        _event.IdPerson = reader.GetInt32(5);
                    }
                    // A missing person name gives "-" when the event has no matching person at all
                    // and "?" when the person row exists but Prijmeni or Jmeno1 is NULL, since
                    // concatenating a NULL makes the whole column 6 NULL.
                    if (reader.IsDBNull(6))
                    {
                        if (_event.IdPerson == 0)
                        {
                            _event.PersonDescription = "-";
                        }
                        else
                        {
                            _event.PersonDescription = "?";
                        }
                    }
                    else
                    {
                        _event.PersonDescription = reader.GetString(6);
                    }

                    // DatumACas and KodUdalosti are read without a null check, so those columns
                    // must be filled in every Udalost row; the event code is also the fallback
                    // description, e.g. code 17 without a Popis row becomes "(17)".
                    _event.EventDateTime = reader.GetDateTime(0);
                    _event.EventCode = reader.GetInt32(10);
                    if (reader.IsDBNull(11))
                    {
                        _event.EventDescription = String.Format("({0})", _event.EventCode);
                    }
                    else
                    {
                        _event.EventDescription = reader.GetString(11);
                    }

                    // Description flags default to 0 when no Popis row matches this module and
                    // event code.
                    if (reader.IsDBNull(12))
                    {
                        _event.EventFlags = 0;
                    }
                    else
                    {
                        _event.EventFlags = reader.GetInt32(12);
                    }
                    
                    _event.KeyCode = reader.GetInt32(13);

                    if (reader.IsDBNull(7))
                    {
                        _event.IdCard = 0;
                    }
                    else
                    {
                        _event.IdCard = reader.GetInt32(7);
                    }
                    // A NULL card code becomes a default-constructed CardCode instead of null, so
                    // the IsNull and ToString calls below always have an object to work on.
                    if (reader.IsDBNull(8))
                    {
                        _event.CardCode = new CardCode();
                    }
                    else
                    {
                        _event.CardCode = CardCode.Parse(reader.GetString(8));
                    }
                    // With a card description the text reads as the description followed by the
                    // code in brackets; without one only the bracketed code is shown, or "-" when
                    // CardCode.IsNull reports true.
                    if (reader.IsDBNull(9))
                    {
                        if (_event.CardCode.IsNull())
                        {
                            _event.CardDescription = "-";
                        }
                        else
                        {
                            _event.CardDescription = "[" + _event.CardCode.ToString() + "]";
                        }
                    }
                    else
                    {
                        _event.CardDescription = reader.GetString(9) + " [" + _event.CardCode.ToString() + "]";
                    }

                    // SavedDateTime and Flags come from the Udalost row itself, separate from
                    // EventFlags, which is taken from the matching Popis row.
                    _event.SavedDateTime = reader.GetDateTime(14);
                    _event.Flags = reader.GetInt32(15);

                    events.Add(_event);

                }
                reader.Close();
                connection.Close();
            }
            catch
            {
                // The catch block rethrows the original exception unchanged, keeping its stack
                // trace, so callers see the same SqlCeException or cast exception raised inside;
                // the same pattern recurs in every method here.
                throw;
            }            
            return events;        }        

        /// <summary>
        /// Ulozi databazovou promennou.
        /// </summary>
        /// <param name="databaseVariable">Databazova promenna, ktera se ma ulozit.</param>
        public void Save(DatabaseVariable databaseVariable)
        {
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = connection;
                connection.Open();

                // The variable is looked up by name first; ExecuteScalar returns null only when no
                // row matches, so an existing row whose Hodnota is NULL still counts as present
                // and is updated rather than inserted a second time.
                command.CommandText = "select Hodnota from Promenna where Nazev = @Nazev";
                command.Parameters.AddWithValue("@Nazev", databaseVariable.Name);
                if (command.ExecuteScalar() != null)
                {
                    // už existuje, aktualizujeme ji
                    command.CommandText = "update Promenna set Hodnota = @Hodnota" +
                        ", Priznaky = @Priznaky" +
                        " where Nazev = @Nazev";                    
                }
                else
                {
                    // neexistuje, vlozime ji
                    command.CommandText = "insert into Promenna (Nazev, Hodnota, Priznaky)" +
                        " values (@Nazev, @Hodnota, @Priznaky)";
                }
                // The @Nazev parameter added for the lookup stays in the collection and is reused
                // by the update or insert; value and flags are appended only after the command
                // text changes, since the lookup does not need them.
                command.Parameters.AddWithValue("@Hodnota", databaseVariable.Value);
                command.Parameters.AddWithValue("@Priznaky", databaseVariable.Flags);

                command.ExecuteNonQuery();
                connection.Close();
                // Changed is cleared only after ExecuteNonQuery and the close succeed, so a failed
                // write leaves the variable marked as changed.
                databaseVariable.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Vrati databazovou promennou se zadanym jmenem.
        /// </summary>
        /// <param name="name">Jmeno promenne.</param>
        /// <returns>Databazova promenna.</returns>
        public DatabaseVariable GetDatabaseVariable(string name)
        {
            // Stays null when no row has the given name, which the password getters rely on to
            // return null.
            DatabaseVariable databaseVariable = null;
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = connection;

                connection.Open();
                command.CommandText = "select Hodnota, Priznaky" +
                    " from Promenna" +
                    " where Nazev = @Nazev";
                command.Parameters.AddWithValue("@Nazev", name);

                SqlCeDataReader reader = command.ExecuteReader();
                // Only the first matching row is used; Hodnota is read with GetString and Priznaky
                // with GetInt32, so a NULL in either throws instead of producing a variable.
                if (reader.Read())
                {
                    databaseVariable = new DatabaseVariable(name, reader.GetString(0), reader.GetInt32(1));
                    // The variable is marked unchanged right after construction, the same state
                    // Save leaves behind after writing.
                    databaseVariable.Changed = false;
                }
                reader.Close();
                connection.Close();
            }
            catch
            {
                throw;
            }
            return databaseVariable;
        }

        /// <summary>
        /// Vrati uzivatelske heslo
        /// </summary>
        /// <returns>Uzivatelske heslo.</returns>
        public string GetUserPassword()
        {
            DatabaseVariable databaseVariable = null;
            try
            {
                // Reads the variable named UserPassword; any database error from the lookup
                // propagates to the caller.
                databaseVariable = GetDatabaseVariable("UserPassword");
            }
            catch
            {
                throw;
            }
            // GetDatabaseVariable returns null when the variable is missing, so null is returned
            // when no password is stored.
            return databaseVariable != null ? databaseVariable.Value : null;
        }

        /// <summary>
        /// Vrati hlavni heslo
        /// </summary>
        /// <returns>Hlavni heslo.</returns>
        public string GetMasterPassword()
        {
            DatabaseVariable databaseVariable = null;
            try
            {
                // Same lookup as GetUserPassword, under the name MasterPassword.
                databaseVariable = GetDatabaseVariable("MasterPassword");
            }
            catch
            {
                throw;
            }
            // GetDatabaseVariable returns null when the variable is missing, so null is returned
            // when no master password is stored.
            return databaseVariable != null ? databaseVariable.Value : null;
        }

        /// <summary>
        /// Nastavi uzivatelske heslo.
        /// </summary>
        /// <param name="value">Uzivatelske heslo.</param>
        public void SetUserPassword(string value)
        {
            try
            {
                // The password is stored as a variable with flags 0; Save inserts it the first
                // time and overwrites Hodnota and Priznaky afterwards, so any flags stored earlier
                // for it are reset to 0.
                DatabaseVariable databaseVariable = new DatabaseVariable("UserPassword", 
                    value, 
                    0);
                this.Save(databaseVariable);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Nastavi hlavni heslo.
        /// </summary>
        /// <param name="value">Hlavni heslo.</param>
        public void SetMasterPassword(string value)
        {
            try
            {
                // Mirrors SetUserPassword for the MasterPassword variable, again resetting its
                // stored flags to 0.
                DatabaseVariable databaseVariable = new DatabaseVariable("MasterPassword",
                    value,
                    0);
                this.Save(databaseVariable);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Vrati seznam zaznamu pritomnosti pro specifikovaneho uzivatele.
        /// </summary>
        /// <param name="firstDay">Datumove rozmezi hledane zaznamu pro zacatek.</param>
        /// <param name="lastDay">Datumove rozmezi hledane zaznamu pro konec.</param>
        /// <param name="person">Uzivatel, pro kteryho se ma najit pritomnost.</param>
        /// <returns>Spojovy seznam, ktery obsahuje vyhledane pritomnosti.</returns>
        public List<Presence> GetPresence(DateTime firstDay, DateTime lastDay, JalvoNix.Home.BaseClasses.Person person)
        {
            // Returns the person's presence records in time order, filtered at the range edges
            // below; the list is empty when none fall inside the range.
            List<Presence> presence = new List<Presence>();

            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                // Only the person id and the time range are matched, so records from every area
                // are returned; the person's Id must be set, and a null person throws at the
                // parameter below.
                SqlCeCommand command = new SqlCeCommand("select IdPritomnost" +
                    ", Id_Pritomnost" +
                    ", Id_Oblast" +
                    ", Id_Udalost" +
                    ", DatumACas" +
                    ", Priznaky" +
                    ", DatumACasUpravy" +
                    " from Pritomnost" +
                    " where Id_Osoba = @Id_Osoba" +
                    " and DatumACas >= @DatumACasStart" +
                    " and DatumACas <= @DatumACasStop" +
                    " order by DatumACas");
                command.Parameters.AddWithValue("@Id_Osoba", person.Id);
                
                // orez datumu
                DateTime fromDateTime = new DateTime(firstDay.Year, firstDay.Month, firstDay.Day);
                // Both ends are cut to midnight and the upper end moved to the following midnight,
                // so whole days are covered; e.g. firstDay at 08:15 and lastDay at 17:40 two days
                // later give the range from midnight of the first day to midnight three days
                // later, inclusive at both ends.
                DateTime toDateTime = new DateTime(lastDay.Year, lastDay.Month, lastDay.Day).AddDays(1);
                
                command.Parameters.AddWithValue("@DatumACasStart", fromDateTime);
                command.Parameters.AddWithValue("@DatumACasStop", toDateTime);

                command.Connection = connection;
                connection.Open();
                SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Presence _presence = new Presence();

                    _presence.Id = reader.GetInt64(0);
                    if (reader.IsDBNull(1))
                    {
                        _presence.Id_Presence = 0;
                    }
                    else
                    {
                        _presence.Id_Presence = reader.GetInt64(1);
                    }
                    // Id_Oblast, DatumACas, Priznaky and DatumACasUpravy are read without null
                    // checks, while Id_Pritomnost and Id_Udalost map NULL to 0, the same value
                    // Save turns back into NULL.
                    _presence.IdArea = reader.GetInt32(2);
                    if (reader.IsDBNull(3))
                    {
                        _presence.IdEvent = 0;
                    }
                    else
                    {
                        _presence.IdEvent = reader.GetInt64(3);
                    }
                    _presence.PresenceDateTime = reader.GetDateTime(4);
                    _presence.Flags = reader.GetInt32(5);
                    _presence.ModifiedDateTime = reader.GetDateTime(6);

                    // IdPerson comes from the argument rather than the row; it equals the stored
                    // value because of the where clause.
                    _presence.IdPerson = person.Id;
                                        
                    _presence.Changed = false;

                    // zjisti, zda se nejedna o odchod
                    if (_presence.PresenceDateTime == toDateTime)
                    {
                        // Because both bounds are inclusive, a record at exactly the next midnight
                        // belongs to the following day and is kept only when IsExit is true, so it
                        // can close the last day of the range.
                        if (_presence.IsExit)
                        {
                            presence.Add(_presence);
                        }
                    }
                    else if (_presence.PresenceDateTime == fromDateTime)
                    {
                        // A record at exactly the starting midnight is kept only when IsExit is
                        // false, so it can open the first day; records strictly between the bounds
                        // are always kept.
                        if (!_presence.IsExit)
                        {
                            presence.Add(_presence);
                        }
                    }
                    else
                    {
                        presence.Add(_presence);
                    }
                }
                reader.Close();
                connection.Close();
            }
            catch
            {
                throw;
            }
            return presence;
        }

        /// <summary>
        /// Ulozi udalost.
        /// </summary>
        /// <param name="presence">Data, ktera se daji do udalosti zapsat.</param>
        public void Save(Presence presence)
        {
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = connection;
                connection.Open();

                // An Id of 0 marks a record never stored, which is inserted; otherwise the row
                // with IdPritomnost equal to Id is updated and DatumACasUpravy is set to the
                // server time through GetDate().
                if (presence.Id == 0)
                {
                    // nezapisuje se cas vlozeni - je to timestamp
                    command.CommandText = "insert into Pritomnost" +
                        " (Id_Pritomnost, Id_Oblast, Id_Osoba, Id_Udalost, DatumACas, Priznaky)" +
                        " values (@Id_Pritomnost, @Id_Oblast, @Id_Osoba, @Id_Udalost, @DatumACas, @Priznaky)";
                }
                else
                {
                    command.CommandText = "update Pritomnost" +
                        " set Id_Pritomnost = @Id_Pritomnost, Id_Oblast = @Id_Oblast" +
                        ", Id_Osoba = @Id_Osoba, Id_Udalost = @Id_Udalost, DatumACas = @DatumACas" +
                        ", Priznaky = @Priznaky" +
                        ",DatumACasUpravy = GetDate()" +
                        " where IdPritomnost = @IdPritomnost";
                    // @IdPritomnost is needed only by the update; the insert text has no such
                    // placeholder.
                    command.Parameters.AddWithValue("@IdPritomnost", presence.Id);
                }

                // Zero or negative link ids are written as NULL, the reverse of GetPresence, which
                // reads NULL as 0; e.g. IdEvent 0 stores Id_Udalost as NULL.
                if (presence.Id_Presence > 0)
                {
                    command.Parameters.AddWithValue("@Id_Pritomnost", presence.Id_Presence);
                }
                else
                {
                    command.Parameters.AddWithValue("@Id_Pritomnost", DBNull.Value);
                }
                command.Parameters.AddWithValue("@Id_Oblast", presence.IdArea);
                command.Parameters.AddWithValue("@Id_Osoba", presence.IdPerson);  
                if (presence.IdEvent > 0)
                {
                    command.Parameters.AddWithValue("@Id_Udalost", presence.IdEvent);
                }
                else
                {
                    command.Parameters.AddWithValue("@Id_Udalost", DBNull.Value);
                }        
                command.Parameters.AddWithValue("@DatumACas", presence.PresenceDateTime);                        
                command.Parameters.AddWithValue("@Priznaky", presence.Flags);
                                    
                if (presence.Id == 0)
                {
                    command.ExecuteNonQuery();
                    // The new key is taken as the largest IdPritomnost right after the insert, on
                    // the same open connection; the scalar is cast to long, matching the GetInt64
                    // read of this column in GetPresence.
                    command.CommandText = "select Max(IdPritomnost) from Pritomnost";
                    object result = command.ExecuteScalar();
                    // Max returns DBNull rather than null only on an empty table, which cannot
                    // follow a successful insert, so the cast receives a value here.
                    if (result != null)
                    {
                        presence.Id = (long) result;
                    }
                    presence.Changed = false;
                }
                else
                {
                    command.ExecuteNonQuery();
                    presence.Changed = false;
                }
                connection.Close();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Vymaze prava vstupu pro konkretniho uzivatele.
        /// </summary>
        /// <param name="person">Uzivatel, pro ktereho se maji vymazat prava vstupu do oblasti.</param>
        public void DeleteAllAccessRights(JalvoNix.Home.BaseClasses.Person person)
        {
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = connection;
                connection.Open();

                // Area assignments in OblastOsoba are removed first, then the rows in Pristup; the
                // second delete reuses the @ID_Osoba parameter added here, since only the command
                // text changes between the two.
                command.CommandText = "delete from OblastOsoba where ID_Osoba = @ID_Osoba";
                command.Parameters.AddWithValue("@ID_Osoba", person.Id);
                command.ExecuteNonQuery();

                command.CommandText = "delete from Pristup where ID_Osoba = @ID_Osoba";
                command.ExecuteNonQuery();

                connection.Close();
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Získá seznam časů, které se používají pro definici chování modulu v různých časech. (mimo výchozí nastavení)
        /// </summary>
        /// <returns>Seznam časů.</returns>
        public List<int> GetSchedulesUsedForModuleBehaviourDefinition()
        {
            // Returns distinct hours in first-seen order; the list is empty when _databaseVersion
            // is below 5, and no connection is opened in that case.
            List<int> schedules = new List<int>();

            if (_databaseVersion >= 5)
            {
                try
                {
                    SqlCeConnection connection = new SqlCeConnection(_connectionString);
                    SqlCeCommand command = new SqlCeCommand();
                    command.Connection = connection;

                    connection.Open();
                    // Versions above 9 also read Cfg37; both queries take modules whose lowest
                    // Priznaky bit is clear and where at least one hour field is nonzero after
                    // masking, e.g. Cfg28 of 0x80 alone does not qualify because 0x80 and 0x7F
                    // give 0.
                    if (_databaseVersion > 9)
                    {
                        command.CommandText = "select Cfg28, Cfg29, Cfg37 from Modul " +
                            "where (((Cfg28 & 0x7F) <> 0) or ((Cfg29 & 0x7F) <> 0) or (Cfg37 <> 0)) and (Priznaky & 0x01) = 0";
                    }
                    else
                    {
                        command.CommandText = "select Cfg28, Cfg29 from Modul " +
                        "where (((Cfg28 & 0x7F) <> 0) or ((Cfg29 & 0x7F) <> 0)) and (Priznaky & 0x01) = 0";
                    }
                    SqlCeDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // E.g. a stored 0x88 yields hour 8; a row selected only by Cfg29 or Cfg37
                        // still adds its masked Cfg28 here, which may be zero.
                        int whiteListHourFrom = reader.GetInt32(0) & 0x7F; // vezmu jen spodních 7 bitů
                        if (!schedules.Contains(whiteListHourFrom)) schedules.Add(whiteListHourFrom);
                        // Like Cfg28, only the low 7 bits of Cfg29 hold the hour. A row chosen only
                        // because of Cfg28 or Cfg37 therefore still adds its Cfg29 value, which
                        // may be zero.
                        int blackListHourFrom = reader.GetInt32(1) & 0x7F;
                        if (!schedules.Contains(blackListHourFrom)) schedules.Add(blackListHourFrom);
                        // Cfg37 is masked to a full byte rather than 7 bits, and only 1 to 254 are
                        // added; e.g. 0x112 gives 0x12, which is 18, while 0xFF is skipped.
                        if (_databaseVersion > 9)
                        {
                            // jde o FW verzi s access for all, načti hodinu změny AFA
                            int accessForAllHourFrom = reader.GetInt32(2) & 0xFF;
                            // 0 a 255 se neřeší - jsou nastaveny FW jako C#off
                            if (!schedules.Contains(accessForAllHourFrom) && accessForAllHourFrom > 0 && accessForAllHourFrom < 255) 
                                schedules.Add(accessForAllHourFrom);
                        }
                    }
                    reader.Close();
                    connection.Close();
                }
                catch
                {
                    throw;
                }
            }
            return schedules;
        }

        /// <summary>
        /// Vrati seznam kamer.
        /// </summary>
        /// <returns>Spojovy seznam, ktery obsahuje vsechny kamery.</returns>
        public List<Camera> GetCameras()
        {
            // Lists cameras whose lowest Priznaky bit is clear, sorted by Nazev; the list is empty
            // when none qualify.
            List<Camera> cameras = new List<Camera>();
            
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = connection;
                
                connection.Open();
                // Each column is aliased to its own name so the reader can be indexed by that name
                // below; renaming a column means changing both the alias and the indexer.
                command.CommandText = "select IdKamera as IdKamera" +
                    ", Nazev as Nazev" +
                    ", Poznamka as Poznamka" +
                    ", OdkazObrazek as OdkazObrazek" +
                    ", Odkaz as Odkaz" +
                    ", Jmeno as Jmeno" +
                    ", Heslo as Heslo" +
                    ", Priznaky as Priznaky" +
                    ", RequestTimeout as RequestTimeout" +
                    " from Kamera" +
                    " where (Priznaky & 0x0001) = 0x0000" +
                    " order by Nazev";
                
                SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // The direct casts need non-NULL values of the exact type: a NULL Poznamka,
                    // Jmeno or any other column makes its cast throw, which ends the whole call
                    // with no cameras returned.
                    Camera camera = new Camera(
                        (int)reader["IdKamera"],
                        (string)reader["Nazev"],
                        (string)reader["Poznamka"],
                        (string)reader["OdkazObrazek"],
                        (string)reader["Odkaz"],
                        (string)reader["Jmeno"],
                        (string)reader["Heslo"],
                        (int)reader["Priznaky"],
                        (int)reader["RequestTimeout"]);

                    // Changed is cleared after construction so a camera fresh from the database
                    // counts as unchanged, the same state Save leaves.
                    camera.Changed = false;
                    cameras.Add(camera);
                }

                reader.Close();
                connection.Close();
            }
            catch
            {
                throw;
            }
            return cameras;
        }

        /// <summary>
        /// Ulozi kameru.
        /// </summary>
        /// <param name="camera">Kamera, ktera se ma ulozit.</param>
        public void Save(Camera camera)
        {
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = connection;
                connection.Open();
                
                // An Id of 0 means the camera is not stored yet; the insert leaves IdKamera to the
                // database, while the update matches the row by IdKamera and rewrites every other
                // column.
                if (camera.Id == 0)
                {
                    command.CommandText = "insert into Kamera (Nazev, Poznamka, OdkazObrazek, Odkaz, Jmeno, Heslo, Priznaky, RequestTimeout) values (@Nazev, @Poznamka, @OdkazObrazek, @Odkaz, @Jmeno, @Heslo, @Priznaky, @RequestTimeout)";
                    command.Parameters.AddWithValue("@Nazev",camera.Name);
                    command.Parameters.AddWithValue("@Poznamka", camera.Description);
                    command.Parameters.AddWithValue("@OdkazObrazek", camera.ImageLink);
                    command.Parameters.AddWithValue("@Odkaz", camera.GeneralLink);
                    command.Parameters.AddWithValue("@Jmeno", camera.UserName);
                    command.Parameters.AddWithValue("@Heslo", camera.Password);
                    command.Parameters.AddWithValue("@Priznaky",camera.Flags);
                    command.Parameters.AddWithValue("@RequestTimeout", camera.RequestTimeout);
                    command.ExecuteNonQuery();
                    // Clearing the parameters leaves the following Max query with none; the
                    // largest IdKamera is then taken as the id of the row just inserted and cast
                    // to int.
                    command.Parameters.Clear();

                    command.CommandText = "select Max(IdKamera) from Kamera";
                    object result = command.ExecuteScalar();
                    if (result != null)
                    {
                        camera.Id = (int)result;
                    }
                }
                else
                {
                    command.CommandText = "update Kamera set Nazev=@Nazev, Poznamka=@Poznamka, OdkazObrazek=@OdkazObrazek, Odkaz=@Odkaz, Jmeno=@Jmeno, Heslo=@Heslo, Priznaky=@Priznaky, RequestTimeout = @RequestTimeout where IdKamera = @IdKamera";
                    command.Parameters.AddWithValue("@Nazev", camera.Name);
                    command.Parameters.AddWithValue("@Poznamka", camera.Description);
                    command.Parameters.AddWithValue("@OdkazObrazek", camera.ImageLink);
                    command.Parameters.AddWithValue("@Odkaz", camera.GeneralLink);
                    command.Parameters.AddWithValue("@Jmeno", camera.UserName);
                    command.Parameters.AddWithValue("@Heslo", camera.Password);
                    command.Parameters.AddWithValue("@Priznaky", camera.Flags);
                    command.Parameters.AddWithValue("@RequestTimeout", camera.RequestTimeout);
                    command.Parameters.AddWithValue("@IdKamera", camera.Id);
                    command.ExecuteNonQuery();
                }
                
                connection.Close();
                // Changed is cleared only once the write and the connection close have succeeded.
                camera.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Vrati seznam pravidel.
        /// </summary>
        /// <returns>Spojovy seznam, ktery obsahuje vsechna pravidla.</returns>
        public List<CameraRule> GetRules(Module module)
        {
            try
            {
                // Delegates to GetRules(int) with module.Id, so both overloads return the same
                // rules for a module; a null module throws a NullReferenceException here, which is
                // rethrown unchanged.
                return GetRules(module.Id);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Vrati seznam pravidel.
        /// </summary>
        /// <returns>Spojovy seznam, ktery obsahuje vsechna pravidla.</returns>
        public List<CameraRule> GetRules(int idModule)
        {
            // Returns rules for one module whose lowest Priznaky bit is clear, in no defined order
            // since the query has no order by.
            List<CameraRule> rules = new List<CameraRule>();
            
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = connection;
                
                connection.Open();
                command.CommandText = "select IdKameraPravidlo as IdKameraPravidlo" +
                    ", Nazev as Nazev" +
                    ", Poznamka as Poznamka" +
                    ", Id_Kamera as Id_Kamera" +
                    ", Id_Modul as Id_Modul" +
                    ", KodUdalosti as KodUdalosti" +
                    ", Zpozdeni as Zpozdeni" +
                    ", Priznaky as Priznaky" +
                    " from KameraPravidlo" +
                    " where (Priznaky & 0x0001) = 0x0000" +
                    " and Id_Modul = @Id_Modul";
                command.Parameters.AddWithValue("@Id_Modul", idModule);
                
                SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Casting an int to an enum type does not check that a matching member exists,
                    // so an unknown code becomes an unnamed enum value; Undefined is used only
                    // when unboxing KodUdalosti as int fails, e.g. for a NULL column.
                    EventDescription.EventTypes eventCode = EventDescription.EventTypes.Undefined;
                    try
                    {
                        // zkus zjistit nazev z kodu
                        eventCode = (EventDescription.EventTypes)((int)reader["KodUdalosti"]);
                    }
                    catch
                    {
                        eventCode = EventDescription.EventTypes.Undefined;
                    }

                    // The other fields use direct casts without that fallback, so a NULL among
                    // them throws and aborts the whole call, unlike KodUdalosti.
                    CameraRule rule = new CameraRule(
                        (int)reader["IdKameraPravidlo"],
                        (string)reader["Nazev"],
                        (string)reader["Poznamka"],
                        (int)reader["Id_Kamera"],
                        (int)reader["Id_Modul"],
                        eventCode,
                        (int)reader["Zpozdeni"],
                        (int)reader["Priznaky"]);

                    rule.Changed = false;
                    rules.Add(rule);
                }

                reader.Close();
                connection.Close();
            }
            catch
            {
                throw;
            }
            return rules;
        }

        /// <summary>
        /// Vrati seznam pravidel.
        /// </summary>
        /// <returns>Spojovy seznam, ktery obsahuje vsechna pravidla.</returns>
        public List<CameraRule> GetRules(Camera camera)
        {
            // Same mapping as GetRules(int), but selecting the rules attached to the camera's Id
            // rather than to a module; the order is again undefined.
            List<CameraRule> rules = new List<CameraRule>();
            
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = connection;
                
                connection.Open();
                command.CommandText = "select IdKameraPravidlo as IdKameraPravidlo" +
                    ", Nazev as Nazev" +
                    ", Poznamka as Poznamka" +
                    ", Id_Kamera as Id_Kamera" +
                    ", Id_Modul as Id_Modul" +
                    ", KodUdalosti as KodUdalosti" +
                    ", Zpozdeni as Zpozdeni" +
                    ", Priznaky as Priznaky" +
                    " from KameraPravidlo" +
                    " where (Priznaky & 0x0001) = 0x0000" +
                    " and Id_Kamera = @Id_Kamera";
                command.Parameters.AddWithValue("@Id_Kamera", camera.Id);
                
                SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Same code handling as in GetRules(int): out-of-range codes pass through as
                    // enum values, and only a failed unboxing falls back to Undefined.
                    EventDescription.EventTypes eventCode = EventDescription.EventTypes.Undefined;
                    try
                    {
                        // zkus zjistit nazev z kodu
                        eventCode = (EventDescription.EventTypes)((int)reader["KodUdalosti"]);
                    }
                    catch
                    {
                        eventCode = EventDescription.EventTypes.Undefined;
                    }

                    CameraRule rule = new CameraRule(
                        (int)reader["IdKameraPravidlo"],
                        (string)reader["Nazev"],
                        (string)reader["Poznamka"],
                        (int)reader["Id_Kamera"],
                        (int)reader["Id_Modul"],
                        eventCode,
                        (int)reader["Zpozdeni"],
                        (int)reader["Priznaky"]);

                    rule.Changed = false;
                    rules.Add(rule);
                }

                reader.Close();
                connection.Close();
            }
            catch
            {
                throw;
            }
            return rules;
        }

    }
}
