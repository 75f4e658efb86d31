/*
 * Reads and writes access-control data in a SQL Server database: events, image and photo ids,
 * event descriptions, monthly statistics, named variables, presence records, access rights,
 * configuration ids and cameras. Every method builds its own SqlConnection from _connectionString
 * and runs one or more parameterised statements on a fresh SqlCommand. It maps the rows, by column
 * ordinal or by name, into BaseClasses objects and closes the reader and connection before
 * returning. Objects just loaded or saved are marked Changed = false. Several queries depend on
 * _databaseVersion and return an empty list when the schema is older, and every exception is
 * rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using JalvoNix.Home.BaseClasses;



namespace JalvoNix.Home.Database
{
    public partial class SQLServerDatabase : IDatabaseServices
    {
        /// <summary>
        /// Returns the events between two days, newest first, split into pages of pageSize events.
        /// firstDay is the newer bound and lastDay the older one. With firstDay on day D and
        /// lastDay on day L, the query keeps events from L at midnight up to, but not including,
        /// midnight of D+1, so both whole days are included whatever their time parts. criteria
        /// narrows the result to one Area, Module or Person by its Id, and any other object or null
        /// leaves only the date filter. pageSize must be positive, because zero makes the modulo
        /// below throw.
        /// </summary>
        public List<List<Event>> GetEvents(Int32 pageSize, DateTime firstDay, DateTime lastDay, Object criteria)
        {
            List<List<Event>> eventPages = new List<List<Event>>();
            List<Event> events = new List<Event>();

            // Position within the page being filled, cycling from 0 to pageSize - 1.
            Int32 count = 0;

            SqlConnection connection = new SqlConnection(_connectionString);

            SqlCommand command = new SqlCommand();
            command.Connection = connection;

            try
            {
                connection.Open();
                
                // Vyber
                String where = "where DatumACas < @FirstDay and DatumACas >= @LastDay";

                // Datum/cas prveho dna - vymaze sa cas
                DateTime firstDayDate = new DateTime(firstDay.Year, firstDay.Month, firstDay.Day);
                // Moving one day ahead makes the exclusive upper bound take in all of firstDay.
                firstDayDate = firstDayDate.AddDays(1);

                // Datum/cas posledneho dna - vymaze sa cas
                DateTime lastDayDate = new DateTime(lastDay.Year, lastDay.Month, lastDay.Day);

                // The parameter names follow the argument names, so @FirstDay carries the later,
                // exclusive bound and @LastDay the earlier, inclusive one.
                command.Parameters.AddWithValue("@FirstDay", firstDayDate);
                command.Parameters.AddWithValue("@LastDay", lastDayDate);

                // Each branch appends a condition on the Udalost row (alias U) together with the
                // parameter that condition names, which keeps the SQL text and the parameter
                // collection in step.
                if (criteria is Area)
                {
                    where = where + " and U.Id_Oblast = @IdOblast";
                    command.Parameters.AddWithValue("@IdOblast", (criteria as Area).Id);
                }
                else if (criteria is Module)
                {
                    where = where + " and U.Id_Modul = @IdModul";
                    command.Parameters.AddWithValue("@IdModul", (criteria as Module).Id);
                }
                else if (criteria is Person)
                {
                    where = where + " and U.Id_Osoba = @IdOsoba";
                    command.Parameters.AddWithValue("@IdOsoba", (criteria as Person).Id);
                }

                // Only the where clause is formatted into the SQL, and values travel as
                // parameters. The loop reads columns by ordinal, so the select list order must
                // stay: 0 time, 1-2 module, 3-4 area, 5-6 person, 7-9 card, 10-12 event code,
                // description and flags, 13 key code, 14 saved time, 15 flags, 16 hardware
                // address, 17 event id. Sorting by IdUdalost after DatumACas gives events with
                // equal times a fixed order, so page boundaries repeat between calls.
                command.CommandText = String.Format("select DatumACas, M.IdModul, M.Nazev, O.IdOblast, O.Nazev, P.IdOsoba, P.Prijmeni + ' ' + P.Jmeno1, U.Id_Karta, U.KodKarty, K.Popis, U.KodUdalosti, D.Popis, D.Priznaky, U.KodKlavesy, U.Ulozen, U.Priznaky, M.HWAdresa, U.IdUdalost "
                    + "from Udalost U left join Modul M on (U.Id_Modul = M.IdModul) left join Oblast O on (U.Id_Oblast = O.IdOblast) left join Osoba P on (U.Id_Osoba = P.IdOsoba) left join Popis D on (U.Id_Modul = D.Id_Modul and U.KodUdalosti = D.KodUdalosti) left join Karta K on (U.Id_Karta = K.IdKarta) {0} order by DatumACas desc, IdUdalost desc", where);

                SqlDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Event ev = new Event();

                    // IdModul comes through a left join and is read without a null check, so each
                    // event is expected to have a matching module row.
                    ev.IdModule = reader.GetInt32(1);
                    // Column 17 exists only in this query, and the month overload below does not
                    // set Id.
                    ev.Id = reader.GetInt64(17);

                    // The hardware address is read before the module name because the module
                    // description is built from it.
                    if (!reader.IsDBNull(16))
                    {
                        ev.ModuleHWAddress = reader.GetInt32(16);
                    }

                    // A missing module name falls back to the module id in parentheses, for
                    // example "(12)".
                    if (reader.IsDBNull(2))
                    {
                        ev.ModuleDescription = String.Format("({0})", ev.IdModule);
                    }
                    else
                    {
                        // The address is padded to two digits, so address 7 and name Door give "07
                        // - Door".
                        ev.ModuleDescription = ev.ModuleHWAddress.ToString("00") + " - " + reader.GetString(2);
                    }

                    // Missing area, person and card ids are stored as 0, and the description
                    // fallbacks below treat 0 as nothing linked.
                    if (reader.IsDBNull(3))
                    {
                        ev.IdArea = 0;
                    }
                    else
                    {
                        ev.IdArea = reader.GetInt32(3);
                    }

                    if (reader.IsDBNull(4))
                    {
                        ev.AreaDescription = "?";
                    }
                    else
                    {
                        ev.AreaDescription = reader.GetString(4);
                    }

                    if (reader.IsDBNull(5))
                    {
                        ev.IdPerson = 0;
                    }
                    else
                    {
                        ev.IdPerson = reader.GetInt32(5);
                    }

                    // With SQL Server's default null handling, a null surname or first name makes
                    // the joined name null. The text becomes "-" when no person is linked and "?"
                    // when a person id exists but has no usable name.
                    if (reader.IsDBNull(6))
                    {
                        if (ev.IdPerson == 0)
                        {
                            ev.PersonDescription = "-";
                        }
                        else
                        {
                            ev.PersonDescription = "?";
                        }
                    }
                    else
                    {
                        ev.PersonDescription = reader.GetString(6);
                    }

                    ev.EventDateTime = reader.GetDateTime(0);

                    ev.EventCode = reader.GetInt32(10);

                    // A code with no matching Popis row is shown as the code in parentheses, for
                    // example "(40)".
                    if (reader.IsDBNull(11))
                    {
                        ev.EventDescription = String.Format("({0})", ev.EventCode);
                    }
                    else
                    {
                        ev.EventDescription = reader.GetString(11);
                    }

                    // With no description row there are no description flags, so 0 is used.
                    if (reader.IsDBNull(12))
                    {
                        ev.EventFlags = 0;
                    }
                    else
                    {
                        ev.EventFlags = reader.GetInt32(12);
                    }

                    ev.KeyCode = reader.GetInt32(13);

                    if (reader.IsDBNull(7))
                    {
                        ev.IdCard = 0;
                    }
                    else
                    {
                        ev.IdCard = reader.GetInt32(7);
                    }

                    // An empty CardCode stands for no card, so that IsNull below can pick the
                    // text.
                    if (reader.IsDBNull(8))
                    {
                        ev.CardCode = new CardCode();
                    }
                    else
                    {
                        ev.CardCode = CardCode.Parse(reader.GetString(8));
                    }

                    // The card text combines description and code: "description [code]" when a
                    // description exists, "[code]" with only a code, and "-" with neither.
                    if (reader.IsDBNull(9))
                    {
                        if (ev.CardCode.IsNull())
                        {
                            ev.CardDescription = "-";
                        }
                        else
                        {
                            ev.CardDescription = "[" + ev.CardCode.ToString() + "]";
                        }
                    }
                    else
                    {
                        ev.CardDescription = reader.GetString(9) + " [" + ev.CardCode.ToString() + "]";
                    }

                    ev.SavedDateTime = reader.GetDateTime(14);

                    ev.Flags = reader.GetInt32(15);

                    events.Add(ev);

                    // count cycles through pageSize. With pageSize 3 it runs 1, 2, 0, 1, 2, 0, and
                    // each return to 0 stores a full page and starts a new list.
                    count++;
                    count %= pageSize;

                    if (count == 0)
                    {
                        eventPages.Add(events);
                        events = new List<Event>();
                    }
                }

                // Adds the list still being filled when the loop ends. Every earlier page holds
                // exactly pageSize events. When no row matched, the result is a single empty page,
                // so callers always get at least one page.
                if (eventPages.Count > 0)
                {
                    if (!Object.ReferenceEquals(eventPages[eventPages.Count - 1], events))
                    {
                        eventPages.Add(events);
                    }
                }
                else
                {
                    eventPages.Add(events);
                }

                reader.Close();

                connection.Close();
            }
            catch
            {
                throw;
            }

            return eventPages;
        }

        /// <summary>
        /// Returns the ids of the images stored for one event, newest first.
        /// </summary>
        public List<Int64> GetImageIdList(Int64 eventId)
        {
            List<Int64> imageIdList = new List<Int64>();

            SqlConnection connection = new SqlConnection(_connectionString);

            SqlCommand command = new SqlCommand();
            command.Connection = connection;

            try
            {
                // The version test sits before the connection is opened, so on schema version 5 or
                // lower no query runs and the list is empty.
                if (_databaseVersion > 5)
                {
                    connection.Open();

                    command.Parameters.Clear();

                    command.CommandText = "select IdObrazek from Obrazek where Id_Udalost = @Id_Udalost order by DatumACas desc";
                    command.Parameters.AddWithValue("@Id_Udalost", eventId);

                    SqlDataReader dataReader = command.ExecuteReader();

                    while (dataReader.Read())
                    {
                        imageIdList.Add(dataReader.GetInt64(0));
                    }

                    dataReader.Close();

                    connection.Close();
                }
            }
            catch
            {
                throw;
            }

            return imageIdList;
        }

        /// <summary>
        /// Returns one person's photo ids in Poradi order. Before schema version 12 the Fotka query
        /// is skipped and the list is empty.
        /// </summary>
        public List<Int32> GetPhotoIdList(Int32 idPerson)
        {
            List<Int32> photoIdList = new List<Int32>();

            if (_databaseVersion > 11)
            {
                SqlConnection connection = new SqlConnection(_connectionString);

                SqlCommand command = new SqlCommand();
                command.Connection = connection;

                try
                {
                    connection.Open();

                    command.Parameters.Clear();

                    command.CommandText = "select IdFotka from Fotka where Id_Osoba = @IdOsoba order by Poradi asc";
                    command.Parameters.AddWithValue("@IdOsoba", idPerson);

                    SqlDataReader dataReader = command.ExecuteReader();

                    while (dataReader.Read())
                    {
                        photoIdList.Add(dataReader.GetInt32(0));
                    }

                    dataReader.Close();

                    connection.Close();
                }
                catch
                {
                    throw;
                }
            }

            return photoIdList;
        }

        /// <summary>
        /// Loads a person's photos with their binary data, ordered by Poradi. When containDeleted
        /// is false, rows with bit 0x01 of Priznaky set are left out. When it is true, every photo
        /// of the person is returned. On schema version 11 or lower the result is empty.
        /// </summary>
        public List<Photo> GetPhotos(Person person, Boolean containDeleted)
        {
            List<Photo> photos = new List<Photo>();

            if (_databaseVersion > 11)
            {
                SqlConnection connection = new SqlConnection(_connectionString);

                SqlCommand command = new SqlCommand();
                command.Connection = connection;

                try
                {
                    connection.Open();

                    if (containDeleted)
                    {
                        command.CommandText = "select IdFotka, Poradi, Priznaky, Soubor, Data from Fotka where Id_Osoba = @IdOsoba order by Poradi";
                    }
                    else
                    {
                        command.CommandText = "select IdFotka, Poradi, Priznaky, Soubor, Data from Fotka where Id_Osoba = @IdOsoba and (Priznaky & 0x01) = 0x00 order by Poradi";
                    }

                    command.Parameters.AddWithValue("@IdOsoba", person.Id);

                    SqlDataReader dataReader = command.ExecuteReader();

                    while (dataReader.Read())
                    {
                        // Columns 0 to 4 go to the Photo constructor in select order, with the
                        // person's id inserted second, and the Data column is cast straight to a
                        // byte array.
                        Photo photo = new Photo(dataReader.GetInt32(0), person.Id, dataReader.GetInt32(1), dataReader.GetInt32(2), dataReader.GetString(3), (Byte[])dataReader.GetValue(4));

                        // The photo was just read from the database, so it is marked unchanged.
                        photo.Changed = false;

                        photos.Add(photo);
                    }

                    dataReader.Close();

                    connection.Close();
                }
                catch
                {
                    throw;
                }
            }

            return photos;
        }

        /// <summary>
        /// Returns the description row for one module and event code, or null when none exists.
        /// From schema version 6, the module's camera rules whose EventType equals the
        /// description's EventType are added to its CameraRules.
        /// </summary>
        public EventDescription GetEventDescription(Int32 idModule, Int32 eventCode)
        {
            EventDescription eventDescription = null;

            SqlConnection connection = new SqlConnection(_connectionString);

            SqlCommand command = new SqlCommand();
            command.Connection = connection;

            try
            {
                connection.Open();

                command.CommandText = "select KodUdalosti, Popis, Priznaky from Popis where Id_Modul = @Id_Modul and KodUdalosti = @KodUdalosti";
                command.Parameters.AddWithValue("@Id_Modul", idModule);
                command.Parameters.AddWithValue("@KodUdalosti", eventCode);

                SqlDataReader reader = command.ExecuteReader();

                // Only the first matching row is used.
                if (reader.Read())
                {
                    eventDescription = new EventDescription(idModule, (Int32)reader["KodUdalosti"], (String)reader["Popis"], (Int32)reader["Priznaky"]);
                    eventDescription.Changed = false;
                }

                reader.Close();

                connection.Close();

                // GetRules is called after this connection has been closed, and only when a
                // description was found. Its rules are filtered here in memory by EventType.
                if (_databaseVersion > 5 && eventDescription != null)
                {
                    List<CameraRule> cameraRules = GetRules(idModule);

                    foreach (CameraRule cameraRule in cameraRules)
                    {
                        if (eventDescription.EventType == cameraRule.EventType)
                        {
                            eventDescription.CameraRules.Add(cameraRule);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }

            return eventDescription;
        }

        /// <summary>
        /// Counts events per calendar month across the whole Udalost table, sorted by year and then
        /// month. Months with no events produce no row, so the list is not a continuous series.
        /// Each ArchiveStatistic receives year, month and count in that order.
        /// </summary>
        public List<ArchiveStatistic> GetStatistics()
        {
            List<ArchiveStatistic> statistics = new List<ArchiveStatistic>();

            SqlConnection connection = new SqlConnection(_connectionString);
            SqlCommand command = new SqlCommand("select DatePart(YYYY, DatumACas) as Rok, DatePart(MM, DatumACas) as Mesic, count(IdUdalost) as Pocet from Udalost group by DatePart(MM, DatumACas), DatePart(YYYY, DatumACas) order by Rok, Mesic");
                                              
            command.Connection = connection;

            try
            {
                connection.Open();

                SqlDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    statistics.Add(new ArchiveStatistic(reader.GetInt32(0), reader.GetInt32(1), reader.GetInt32(2)));
                }

                reader.Close();

                connection.Close();
            }
            catch
            {
                throw;
            }

            return statistics;
        }

        public void DeleteEvents(Int32 year, Int32 month, Int32 commandTimeout)
        {
            SqlConnection connection = new SqlConnection(_connectionString);

            SqlCommand command = new SqlCommand();
            command.Parameters.AddWithValue("@Year", year);
            command.Parameters.AddWithValue("@Month", month);
            command.Connection = connection;

            try
            {
                connection.Open();

                command.CommandText = "update Pritomnost set Id_Udalost = null where Id_Udalost in (select IdUdalost from Udalost where DatePart(YYYY, DatumACas) = @Year and DatePart(MM, DatumACas) = @Month)";
                command.CommandTimeout = commandTimeout;
                command.ExecuteNonQuery();

                command.CommandText = "delete from Udalost where DatePart(YYYY, DatumACas) = @Year and DatePart(MM, DatumACas) = @Month";
                command.CommandTimeout = commandTimeout;
                command.ExecuteNonQuery();
                
                connection.Close();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns all events of one month, oldest first, using the same joins, ordinals and text
        /// fallbacks as the paged GetEvents. Its select list stops at column 16, so Id is not set
        /// here.
        /// </summary>
        public List<Event> GetEvents(Int32 year, Int32 month)
        {
            List<Event> events = new List<Event>();

            SqlConnection connection = new SqlConnection(_connectionString);
            SqlCommand command = new SqlCommand("select DatumACas, M.IdModul, M.Nazev, O.IdOblast, O.Nazev, P.IdOsoba, P.Prijmeni + ' ' + P.Jmeno1, U.Id_Karta, U.KodKarty, K.Popis, U.KodUdalosti, D.Popis, D.Priznaky, U.KodKlavesy, U.Ulozen, U.Priznaky, M.HWAdresa "
                + "from Udalost U left join Modul M on (U.Id_Modul = M.IdModul) left join Oblast O on (U.Id_Oblast = O.IdOblast) left join Osoba P on (U.Id_Osoba = P.IdOsoba) left join Popis D on (U.Id_Modul = D.Id_Modul and U.KodUdalosti = D.KodUdalosti) left join Karta K on (U.Id_Karta = K.IdKarta) where DatePart(YYYY, DatumACas) = @Year and DatePart(MM, DatumACas) = @Month order by DatumACas, IdUdalost");

            command.Parameters.AddWithValue("@Year", year);
            command.Parameters.AddWithValue("@Month", month);
            command.Connection = connection;

            try
            {
                connection.Open();

                SqlDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Event ev = new Event();

                    ev.IdModule = reader.GetInt32(1);

                    if (!reader.IsDBNull(16))
                    {
                        ev.ModuleHWAddress = reader.GetInt32(16);
                    }

                    if (reader.IsDBNull(2))
                    {
                        ev.ModuleDescription = String.Format("({0})", ev.IdModule);
                    }
                    else
                    {
                        ev.ModuleDescription = ev.ModuleHWAddress.ToString("00") + " - " + reader.GetString(2);
                    }

                    if (reader.IsDBNull(3))
                    {
                        ev.IdArea = 0;
                    }
                    else
                    {
                        ev.IdArea = reader.GetInt32(3);
                    }

                    if (reader.IsDBNull(4))
                    {
                        ev.AreaDescription = "?";
                    }
                    else
                    {
                        ev.AreaDescription = reader.GetString(4);
                    }

                    if (reader.IsDBNull(5))
                    {
                        ev.IdPerson = 0;
                    }
                    else
                    {
                        ev.IdPerson = reader.GetInt32(5);
                    }

                    if (reader.IsDBNull(6))
                    {
                        if (ev.IdPerson == 0)
                        {
                            ev.PersonDescription = "-";
                        }
                        else
                        {
                            ev.PersonDescription = "?";
                        }
                    }
                    else
                    {
                        ev.PersonDescription = reader.GetString(6);
                    }

                    ev.EventDateTime = reader.GetDateTime(0);

                    ev.EventCode = reader.GetInt32(10);

                    if (reader.IsDBNull(11))
                    {
                        ev.EventDescription = String.Format("({0})", ev.EventCode);
                    }
                    else
                    {
                        ev.EventDescription = reader.GetString(11);
                    }

                    if (reader.IsDBNull(12))
                    {
                        ev.EventFlags = 0;
                    }
                    else
                    {
                        ev.EventFlags = reader.GetInt32(12);
                    }

                    ev.KeyCode = reader.GetInt32(13);

                    if (reader.IsDBNull(7))
                    {
                        ev.IdCard = 0;
                    }
                    else
                    {
                        ev.IdCard = reader.GetInt32(7);
                    }

                    if (reader.IsDBNull(8))
                    {
                        ev.CardCode = new CardCode();
                    }
                    else
                    {
                        ev.CardCode = CardCode.Parse(reader.GetString(8));
                    }

                    if (reader.IsDBNull(9))
                    {
                        if (ev.CardCode.IsNull())
                        {
                            ev.CardDescription = "-";
                        }
                        else
                        {
                            ev.CardDescription = "[" + ev.CardCode.ToString() + "]";
                        }
                    }
                    else
                    {
                        ev.CardDescription = reader.GetString(9) + " [" + ev.CardCode.ToString() + "]";
                    }

                    ev.SavedDateTime = reader.GetDateTime(14);

                    ev.Flags = reader.GetInt32(15);

                    // No paging is done here, and all matching rows go into one list.
                    events.Add(ev);
                }

                reader.Close();

                connection.Close();
            }
            catch
            {
                throw;
            }

            return events;
        }

        public void Save(DatabaseVariable databaseVariable)
        {
            // Ulozi premennu do tabulky Promenna, ak premenna (identifikovana nazvom) neexistuje, vlozi sa novy zaznam
            SqlConnection connection = new SqlConnection(_connectionString);
            SqlCommand command = new SqlCommand();
            command.Connection = connection;

            try
            {
                connection.Open();

                command.CommandText = "select Hodnota from Promenna where Nazev = @Nazev";
                command.Parameters.AddWithValue("@Nazev", databaseVariable.Name);

                // ExecuteScalar gives null only when no row has this Nazev. An existing row whose
                // Hodnota is null returns DBNull instead, which still counts as present and leads
                // to the update.
                if (command.ExecuteScalar() != null)
                {
                    command.CommandText = "update Promenna set Hodnota = @Hodnota, Priznaky = @Priznaky where Nazev = @Nazev";
                }
                else
                {
                    command.CommandText = "insert into Promenna (Nazev, Hodnota, Priznaky) values (@Nazev, @Hodnota, @Priznaky)";
                }

                // The @Nazev parameter added for the lookup stays on the command and is reused by
                // whichever statement was chosen. The other two parameters are added after the
                // choice because both statements need them.
                command.Parameters.AddWithValue("@Hodnota", databaseVariable.Value);
                command.Parameters.AddWithValue("@Priznaky", databaseVariable.Flags);
                command.ExecuteNonQuery();

                connection.Close();

                // Changed is cleared only after the statement succeeds, so an exception leaves it
                // set.
                databaseVariable.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the variable stored under name, or null when no row matches. Hodnota is read
        /// with GetString, so a null value in a found row makes the read throw.
        /// </summary>
        public DatabaseVariable GetDatabaseVariable(String name)
        {
            SqlConnection connection = new SqlConnection(_connectionString);
            SqlCommand command = new SqlCommand();
            command.Connection = connection;
            DatabaseVariable outputDatabaseVariable = null;

            try
            {
                connection.Open();

                command.CommandText = "select Hodnota, Priznaky from Promenna where Nazev = @Nazev";
                command.Parameters.AddWithValue("@Nazev", name);

                SqlDataReader reader = command.ExecuteReader();

                if (reader.Read())
                {
                    outputDatabaseVariable = new DatabaseVariable(name, reader.GetString(0), reader.GetInt32(1));
                    outputDatabaseVariable.Changed = false;
                }

                reader.Close();

                connection.Close();
            }
            catch
            {
                throw;
            }

            return outputDatabaseVariable;
        }

        /// <summary>
        /// Returns the value of the UserPassword variable, or null when that variable has never
        /// been stored.
        /// </summary>
        public String GetUserPassword()
        {
            DatabaseVariable v = null;

            try
            {
                v = GetDatabaseVariable("UserPassword");
            }
            catch
            {
                throw;
            }

            return (v != null) ? v.Value : null;
        }

        /// <summary>
        /// Returns the value of the MasterPassword variable, or null when that variable has never
        /// been stored.
        /// </summary>
        public String GetMasterPassword()
        {
            DatabaseVariable v = null;

            try
            {
                v = GetDatabaseVariable("MasterPassword");
            }
            catch
            {
                throw;
            }

            return (v != null) ? v.Value : null;
        }
        // Ak premenna nie je ulozena, funkcia ju vlozi do db
        public void SetUserPassword(String value)
        {
            // Stores value under UserPassword with flags 0, replacing any earlier value and flags.
            try
            {
                DatabaseVariable v = new DatabaseVariable("UserPassword", value, 0);

                Save(v);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Works like SetUserPassword but writes the MasterPassword variable.
        /// </summary>
        public void SetMasterPassword(String value)
        {
            try
            {
                DatabaseVariable v = new DatabaseVariable("MasterPassword", value, 0);

                Save(v);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns one person's presence records between two days, in time order. Both query bounds
        /// are inclusive: first day A and last day B give A 00:00 through B+1 00:00. A record
        /// exactly at the closing midnight is kept only if IsExit is true, and one exactly at the
        /// opening midnight only if IsExit is false. Midnight records therefore count only when
        /// they close the last day or open the first.
        /// </summary>
        public List<Presence> GetPresence(DateTime firstDay, DateTime lastDay, Person person)
        {
            List<Presence> presenceList = new List<Presence>();

            SqlConnection connection = new SqlConnection(_connectionString);

            SqlCommand command = new SqlCommand("select IdPritomnost, Id_Pritomnost, Id_Oblast, Id_Udalost, DatumACas, Priznaky, DatumACasUpravy from Pritomnost where Id_Osoba = @Id_Osoba and DatumACas >= @DatumACasStart and DatumACas <= @DatumACasStop order by DatumACas");
            command.Parameters.AddWithValue("@Id_Osoba", person.Id);

            // Datum/cas prveho dna, vynulovany cas
            DateTime firstDayDate = new DateTime(firstDay.Year, firstDay.Month, firstDay.Day);

            // Datum/cas posledneho dna, vynulovany cas
            DateTime lastDayDate = new DateTime(lastDay.Year, lastDay.Month, lastDay.Day);
            lastDayDate = lastDayDate.AddDays(1);

            command.Parameters.AddWithValue("@DatumACasStart", firstDayDate);
            command.Parameters.AddWithValue("@DatumACasStop", lastDayDate);

            command.Connection = connection;

            try
            {
                connection.Open();

                SqlDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Presence presence = new Presence();

                    presence.Id = reader.GetInt64(0);
                    // Null parent and event references become 0, which matches Save, where 0 is
                    // written back as null.
                    if (reader.IsDBNull(1))
                    {
                        presence.Id_Presence = 0;
                    }
                    else
                    {
                        presence.Id_Presence = reader.GetInt64(1);
                    }
                    presence.IdArea = reader.GetInt32(2);
                    if (reader.IsDBNull(3))
                    {
                        presence.IdEvent = 0;
                    }
                    else
                    {
                        presence.IdEvent = reader.GetInt64(3);
                    }
                    presence.PresenceDateTime = reader.GetDateTime(4);
                    presence.Flags = reader.GetInt32(5);
                    presence.ModifiedDateTime = reader.GetDateTime(6);
                    // IdPerson is taken from the argument, which the query already filters on,
                    // instead of from the row.
                    presence.IdPerson = person.Id;

                    presence.Changed = false;

                    if (presence.PresenceDateTime == lastDayDate)
                    {
                        if (presence.IsExit == true)
                        {
                            presenceList.Add(presence);
                        }
                    }
                    else if (presence.PresenceDateTime == firstDayDate)
                    {
                        if (presence.IsExit == false)
                        {
                            presenceList.Add(presence);
                        }
                    }
                    else
                    {
                        presenceList.Add(presence);
                    }
                }

                reader.Close();

                connection.Close();
            }
            catch
            {
                throw;
            }

            return presenceList;
        }

        /// <summary>
        /// Inserts the presence when Id is 0, otherwise updates the row with that Id and stamps
        /// DatumACasUpravy with the server's GetDate(). Zero values of Id_Presence and IdEvent are
        /// written as null, mirroring GetPresence.
        /// </summary>
        public void Save(Presence presence)
        {
            SqlConnection connection = new SqlConnection(_connectionString);

            SqlCommand command = new SqlCommand();

            command.Connection = connection;

            try
            {
                connection.Open();

                if (presence.Id == 0)
                {
                    // The appended select @@identity returns the new row's id in the same batch,
                    // which lets ExecuteScalar below read it.
                    command.CommandText = "insert into Pritomnost (Id_Pritomnost, Id_Oblast, Id_Osoba, Id_Udalost, DatumACas, Priznaky) values (@Id_Pritomnost, @Id_Oblast, @Id_Osoba, @Id_Udalost, @DatumACas, @Priznaky) select @@identity";
                }
                else
                {
                    command.CommandText = "update Pritomnost set Id_Pritomnost = @Id_Pritomnost, Id_Oblast = @Id_Oblast, Id_Osoba = @Id_Osoba, Id_Udalost = @Id_Udalost, DatumACas = @DatumACas, Priznaky = @Priznaky,DatumACasUpravy = GetDate() where IdPritomnost = @IdPritomnost";
                    command.Parameters.AddWithValue("@IdPritomnost", presence.Id);
                }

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
                    // @@identity comes back as a boxed decimal, so it is unboxed as Decimal before
                    // conversion; casting the object straight to Int64 would throw.
                    Object v = command.ExecuteScalar();

                    if (v != null)
                    {
                        presence.Id = (Int64)(Decimal)v;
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

        public void DeleteAllAccessRights(Person person)
        {
            SqlConnection connection = new SqlConnection(_connectionString);

            SqlCommand command = new SqlCommand();

            command.Connection = connection;

            try
            {
                connection.Open();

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
        /// Collects the distinct ids taken from module configuration columns of modules whose
        /// Priznaky bit 0x01 is clear, in order of first appearance. From schema version 5, Cfg28
        /// and Cfg29 contribute their low 7 bits. From version 10, Cfg37 adds its low 8 bits, where
        /// 0 and 0xFF are not taken as ids. Before version 5 the list is empty.
        /// </summary>
        public List<Int32> GetSchedulesUsedForModuleBehaviourDefinition()
        {
            List<Int32> IDs = new List<Int32>();

            if (_databaseVersion >= 5)
            {
                SqlConnection connection = new SqlConnection(_connectionString);

                SqlCommand command = new SqlCommand();

                command.Connection = connection;

                try
                {
                    connection.Open();

                    if (_databaseVersion > 9)
                    {
                        // The SQL filter mirrors the masks applied below, so only rows with at
                        // least one nonzero value are read.
                        command.CommandText = "select Cfg28, Cfg29, Cfg37 from Modul where (((Cfg28 & 0x7F) <> 0) or ((Cfg29 & 0x7F) <> 0) or (Cfg37 <> 0)) and (Priznaky & 0x01) = 0";
                    }
                    else
                    {
                        command.CommandText = "select Cfg28, Cfg29 from Modul where (((Cfg28 & 0x7F) <> 0) or ((Cfg29 & 0x7F) <> 0)) and (Priznaky & 0x01) = 0";
                    }
                    SqlDataReader dataReader = command.ExecuteReader();

                    while (dataReader.Read())
                    {
                        // For example, Cfg28 = 0x85 gives 0x85 & 0x7F = 5, and a value whose low 7
                        // bits are 0 adds nothing.
                        Int32 id1 = dataReader.GetInt32(0) & 0x7F;

                        if (!IDs.Contains(id1) && (id1 > 0))
                        {
                            IDs.Add(id1);
                        }

                        Int32 id2 = dataReader.GetInt32(1) & 0x7F;

                        if (!IDs.Contains(id2) && (id2 > 0))
                        {
                            IDs.Add(id2);
                        }

                        // Column 2 exists only in the newer select, so it is read under the same
                        // version test.
                        if (_databaseVersion > 9)
                        {
                            Int32 id3 = dataReader.GetInt32(2) & 0xFF;

                            if (!IDs.Contains(id3) && (id3 > 0) && (id3 < 0xFF))
                            {
                                IDs.Add(id3);
                            }
                        }
                    }

                    dataReader.Close();
                    connection.Close();
                }
                catch
                {
                    throw;
                }
            }

            return IDs;
        }

        /// <summary>
        /// Returns all cameras whose Priznaky bit 0x0001 is clear, sorted by Nazev, each marked
        /// unchanged. Columns are read by alias name rather than ordinal, so their order in the
        /// select list does not matter.
        /// </summary>
        public List<Camera> GetCameras()
        {
            List<Camera> cameras = new List<Camera> ();

            SqlConnection connection = new SqlConnection(_connectionString);

            SqlCommand command = new SqlCommand();

            command.Connection = connection;

            try
            {
                connection.Open();

                command.CommandText = "select IdKamera as IdKamera, Nazev as Nazev, Poznamka as Poznamka, OdkazObrazek as OdkazObrazek, Odkaz as Odkaz, Jmeno as Jmeno, Heslo as Heslo, Priznaky as Priznaky, RequestTimeout as RequestTimeout from Kamera where (Priznaky & 0x0001) = 0x0000 order by Nazev";

                SqlDataReader dataReader = command.ExecuteReader();

                while (dataReader.Read())
                {
                    Camera camera = new Camera((Int32)dataReader["IdKamera"], (String)dataReader["Nazev"], (String)dataReader["Poznamka"], (String)dataReader["OdkazObrazek"], (String)dataReader["Odkaz"], (String)dataReader["Jmeno"], (String)dataReader["Heslo"], (Int32)dataReader["Priznaky"], (Int32)dataReader["RequestTimeout"]);

                    camera.Changed = false;

                    cameras.Add(camera);
                }

                dataReader.Close();

                connection.Close();
            }
            catch
            {
                throw;
            }

            return cameras;
        }
    }
}
