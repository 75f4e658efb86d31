/*
 * Reads the event archive and related records from a SQL Server Compact database through this part
 * of SQLServerCEDatabase. Each method that queries builds its own connection from
 * _connectionString, runs parameterized SQL, maps the rows into Event, Person, Card, Photo,
 * EventDescription or ArchiveStatistic objects and closes the connection. Load and GetEvents share
 * the same join and the same column-by-index mapping, so a change to one select list must be
 * matched in the other. The shared _databaseVersion field picks which tables and columns exist:
 * image lookups need a version above 5, permission expiry needs 8 or more, and photos need 12 or
 * more.
 */
using System;
using System.Data.SqlServerCe;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;

using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Database
{
    public partial class SQLServerCEDatabase : IDatabaseServices
    {
        /// <summary>
        /// Fills the passed event in place, using its Id as the key; if no event row has that id
        /// the reader returns nothing and every field of ev keeps its earlier value.
        /// </summary>
        public void Load(Event ev)
        {
            try
            {
                SqlCeConnection c = new SqlCeConnection(_connectionString);
                SqlCeCommand com = new SqlCeCommand();
                com.Connection = c;
                c.Open();
                // The mapping below reads columns by ordinal, so their order matters: 0 time, 1-2
                // module, 3-4 area, 5-6 person, 7-9 card, 10-12 event code and description, 13 key
                // code, 14 saved time, 15 flags, 16 hardware address. Every join is a left join,
                // so the event row is kept even when a module, area, person, description or card
                // row is missing.
                com.CommandText = "select DatumACas, M.IdModul, M.Nazev, O.IdOblast, O.Nazev, P.IdOsoba, P.Prijmeni + ' ' + P.Jmeno1, U.Id_Karta, U.KodKarty, K.Popis, U.KodUdalosti, D.Popis, D.Priznaky, U.KodKlavesy, U.Ulozen, U.Priznaky, M.HWAdresa " +
                    "from Udalost U left join Modul M on (U.Id_Modul = M.IdModul) left join Oblast O on (U.Id_Oblast = O.IdOblast) left join Osoba P on (U.Id_Osoba = P.IdOsoba) left join Popis D on (U.Id_Modul = D.Id_Modul and U.KodUdalosti = D.KodUdalosti) left join Karta K on (U.Id_Karta = K.IdKarta) " +
                    "where IdUdalost = @IdUdalost";
                com.Parameters.AddWithValue("@IdUdalost", ev.Id);
                SqlCeDataReader r = com.ExecuteReader();
                if (r.Read())
                {
                    ev.IdModule = r.GetInt32(1);
                    // When the module has no hardware address, ModuleHWAddress is left at whatever
                    // value ev already held, and that value is still used in the description
                    // below.
                    if (!r.IsDBNull(16))
                    {
                        ev.ModuleHWAddress = r.GetInt32(16);
                    }
                    if (r.IsDBNull(2))
                    {
                        ev.ModuleDescription = string.Format("({0})", ev.IdModule);
                    }
                    else
                    {
                        // The hardware address is zero-padded to two digits, so address 7 with
                        // name "Gate" gives "07 - Gate"; with no module name the id is shown in
                        // brackets instead, so module 7 gives "(7)".
                        ev.ModuleDescription = ev.ModuleHWAddress.ToString("00") + " - " + r.GetString(2);
                    }
                    // IdArea comes from the Oblast table, not from the event row, so it is 0
                    // whenever the event's area has no matching Oblast row.
                    if (r.IsDBNull(3))
                    {
                        ev.IdArea = 0;
                    }
                    else
                    {
                        ev.IdArea = r.GetInt32(3);
                    }
                    if (r.IsDBNull(4))
                    {
                        ev.AreaDescription = "?";
                    }
                    else
                    {
                        ev.AreaDescription = r.GetString(4);
                    }
                    // IdPerson is taken from the joined Osoba row, so 0 means the event has no
                    // person or the person row no longer exists.
                    if (r.IsDBNull(5))
                    {
                        ev.IdPerson = 0;
                    }
                    else
                    {
                        ev.IdPerson = r.GetInt32(5);
                    }
                    // In SQL a null surname or first name makes the concatenated name null, so "?"
                    // marks a person who exists but has an incomplete name, while "-" marks an
                    // event without a person.
                    if (r.IsDBNull(6))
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
                        ev.PersonDescription = r.GetString(6);
                    }
                    ev.EventDateTime = r.GetDateTime(0);
                    ev.EventCode = r.GetInt32(10);
                    // Without a description row for this module and event code, the raw code is
                    // shown in brackets, so code 12 becomes "(12)".
                    if (r.IsDBNull(11))
                    {
                        ev.EventDescription = string.Format("({0})", ev.EventCode);
                    }
                    else
                    {
                        ev.EventDescription = r.GetString(11);
                    }
                    if (r.IsDBNull(12))
                    {
                        ev.EventFlags = 0;
                    }
                    else
                    {
                        ev.EventFlags = r.GetInt32(12);
                    }
                    ev.KeyCode = r.GetInt32(13);
                    // Unlike area and person, the card id and card code come from the event row
                    // itself, so they survive even if the Karta row is gone.
                    if (r.IsDBNull(7))
                    {
                        ev.IdCard = 0;
                    }
                    else
                    {
                        ev.IdCard = r.GetInt32(7);
                    }
                    if (r.IsDBNull(8))
                    {
                        ev.CardCode = new CardCode();
                    }
                    else
                    {
                        ev.CardCode = CardCode.Parse(r.GetString(8));
                    }
                    // The card text depends on both the description and the code: no description
                    // and no code gives "-", a code alone gives "[code]", and a description gives
                    // "description [code]".
                    if (r.IsDBNull(9))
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
                        ev.CardDescription = r.GetString(9) + " [" + ev.CardCode.ToString() + "]";
                    }
                    ev.SavedDateTime = r.GetDateTime(14);
                    ev.Flags = r.GetInt32(15);
                }
                r.Close();
                c.Close();
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Returns null when no person has this id. The select list depends on the schema version,
        /// but each variant aliases its columns to the same names so the mapping below can read
        /// them by name.
        /// </summary>
        public Person GetPerson(int id)
        {
            Person result = null;
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);

                SqlCeCommand com = new SqlCeCommand();
                com.Connection = conn;
                conn.Open();

                if (_databaseVersion < 8)
                {
                    // Before version 8 the expiry column does not exist, so a null literal keeps
                    // the column name available and the expiry falls back to DateTime.MinValue.
                    com.CommandText = "select IdOsoba as IdOsoba, TitulPred as TitulPred, TitulZa as TitulZa, Jmeno1 as Jmeno1, Jmeno2 as Jmeno2, Prijmeni as Prijmeni, Poznamka as Poznamka, Budova as Budova, Vchod as Vchod, Byt as Byt, Telefon as Telefon, EMail as EMail, Priznaky as Priznaky, Pin as Pin, null as ExpiraceOpravneni from Osoba where IdOsoba = @IdOsoba";
                }
                else if (_databaseVersion < 12)
                {
                    com.CommandText = "select IdOsoba as IdOsoba, TitulPred as TitulPred, TitulZa as TitulZa, Jmeno1 as Jmeno1, Jmeno2 as Jmeno2, Prijmeni as Prijmeni, Poznamka as Poznamka, Budova as Budova, Vchod as Vchod, Byt as Byt, Telefon as Telefon, EMail as EMail, Priznaky as Priznaky, Pin as Pin, ExpiraceOpravneni as ExpiraceOpravneni from Osoba where IdOsoba = @IdOsoba";
                }
                else
                {
                    // From version 12 the photo count excludes photos with bit 0x01 set in
                    // Priznaky. The photo test sits in the join, so a person with no counted
                    // photos keeps one left-joined row and gets a count of 0.
                    com.CommandText = "select O.IdOsoba as IdOsoba, O.TitulPred as TitulPred, O.TitulZa as TitulZa, O.Jmeno1 as Jmeno1, O.Jmeno2 as Jmeno2, O.Prijmeni as Prijmeni, O.Poznamka as Poznamka, O.Budova as Budova, O.Vchod as Vchod, O.Byt as Byt, O.Telefon as Telefon, O.EMail as EMail, O.Priznaky as Priznaky, O.Pin as Pin, O.ExpiraceOpravneni as ExpiraceOpravneni, count(F.IdFotka) as PocetFotografii from Osoba O left join Fotka F on (F.Id_Osoba = O.IdOsoba and ((F.Priznaky & 0x01 = 0x00) or (F.Priznaky is null))) where O.IdOsoba = @IdOsoba group by O.IdOsoba, O.TitulPred, O.TitulZa, O.Jmeno1, O.Jmeno2, O.Prijmeni, O.Poznamka, O.Budova, O.Vchod, O.Byt, O.Telefon, O.EMail, O.Priznaky, O.Pin, O.ExpiraceOpravneni";
                }

                com.Parameters.AddWithValue("@IdOsoba", id);
                SqlCeDataReader reader = com.ExecuteReader();
                if (reader.Read())
                {
                    // DateTime.MinValue stands for no expiry, used both for a null column and for
                    // schemas older than version 8.
                    DateTime dt = DateTime.MinValue;
                    if (reader["ExpiraceOpravneni"] != DBNull.Value)
                    {
                        dt = (DateTime)reader["ExpiraceOpravneni"];
                    }
                    // The photo count exists only in the version 12 query; older schemas report 0
                    // photos.
                    int photosCount = 0;
                    if (_databaseVersion >= 12)
                    {
                        photosCount = (int)reader["PocetFotografii"];
                    }
                    result = new Person((int)(reader["IdOsoba"]), (string)(reader["Jmeno1"]), (string)(reader["Jmeno2"]), (string)(reader["TitulPred"]), (string)(reader["TitulZa"]), (string)(reader["Prijmeni"]), (string)(reader["Poznamka"]), (string)(reader["Budova"]), (string)(reader["Vchod"]), (string)(reader["Byt"]), (string)(reader["Telefon"]), (string)(reader["EMail"]), (int)(reader["Priznaky"]), (int)(reader["Pin"]), dt, photosCount);
                    // Cleared after construction so a person read straight from the database
                    // starts out unmodified.
                    result.Changed = false;
                }
                reader.Close();
                conn.Close();
            }
            catch
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// Matches cards by their string form of the code. Because the loop keeps overwriting
        /// result, when several Karta rows share a code the last row read is returned; with no
        /// match the result is null.
        /// </summary>
        public Card FindCard(CardCode code)
        {
            Card result = null;
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);

                SqlCeCommand com = new SqlCeCommand();
                com.Connection = conn;
                conn.Open();

                com.CommandText = "select IdKarta as IdKarta, Id_Osoba, Kod as Kod, Popis as Popis, Priznaky as Priznaky from Karta where Kod = @Kod";
                com.Parameters.AddWithValue("@Kod", code.ToString());
                SqlCeDataReader reader = com.ExecuteReader();
                while (reader.Read())
                {
                    // A card without an owner has a null Id_Osoba, which becomes person id 0.
                    int idPerson = 0;
                    if (!reader.IsDBNull(1))
                    {
                        idPerson = reader.GetInt32(1);
                    }
                    result = new Card((int)reader["IdKarta"], idPerson, (string)reader["Kod"], (string)reader["Popis"], (int)reader["Priznaky"]);
                    result.Changed = false;
                }
                reader.Close();
                conn.Close();
            }
            catch
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// Returns the events between two days, newest first, split into pages of pageSize events.
        /// firstDay is the newer bound and lastDay the older one; criteria may be an Area, Module
        /// or Person to filter on, and any other value, including null, applies no filter. pageSize
        /// must be positive, because it is used as a modulo divisor.
        /// </summary>
        public List<List<Event>> GetEvents(int pageSize, DateTime firstDay, DateTime lastDay, object criteria)
        {
            List<List<Event>> result = new List<List<Event>>();
            List<Event> list = new List<Event>();
            int count = 0;
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand com = new SqlCeCommand();
                com.Connection = conn;
                conn.Open();

                // The upper bound is exclusive and the lower bound inclusive, so both named days
                // are fully covered.
                string where = "where DatumACas < @FirstDay and DatumACas >= @LastDay";

                // Both bounds drop their time of day. For example firstDay at 14:30 on day D
                // becomes midnight at the start of D+1, and lastDay at 09:00 on day E becomes
                // midnight at the start of E, so every event from E through the end of D is
                // selected.
                DateTime day = new DateTime(firstDay.Year, firstDay.Month, firstDay.Day);
                day = day.AddDays(1);
                DateTime day2 = new DateTime(lastDay.Year, lastDay.Month, lastDay.Day);
                com.Parameters.AddWithValue("@FirstDay", day);
                com.Parameters.AddWithValue("@LastDay", day2);
                if (criteria is Area)
                {
                    where += " and U.Id_Oblast = @IdOblast";
                    com.Parameters.AddWithValue("@IdOblast", (criteria as Area).Id);
                }
                else if (criteria is Module)
                {
                    where += " and U.Id_Modul = @IdModul";
                    com.Parameters.AddWithValue("@IdModul", (criteria as Module).Id);
                }
                else if (criteria is Person)
                {
                    where += " and U.Id_Osoba = @IdOsoba";
                    com.Parameters.AddWithValue("@IdOsoba", (criteria as Person).Id);
                }
                // Same select list and joins as Load, with the event id added as column 17;
                // ordering by id after the time keeps events with equal times in a stable order
                // across pages.
                com.CommandText = string.Format("select DatumACas, M.IdModul, M.Nazev, O.IdOblast, O.Nazev, P.IdOsoba, P.Prijmeni + ' ' + P.Jmeno1, U.Id_Karta, U.KodKarty, K.Popis, U.KodUdalosti, D.Popis, D.Priznaky, U.KodKlavesy, U.Ulozen, U.Priznaky, M.HWAdresa, U.IdUdalost " +
                    "from Udalost U left join Modul M on (U.Id_Modul = M.IdModul) left join Oblast O on (U.Id_Oblast = O.IdOblast) left join Osoba P on (U.Id_Osoba = P.IdOsoba) left join Popis D on (U.Id_Modul = D.Id_Modul and U.KodUdalosti = D.KodUdalosti) left join Karta K on (U.Id_Karta = K.IdKarta) {0} order by  DatumACas desc, IdUdalost desc", where);
                SqlCeDataReader reader = com.ExecuteReader();
                while (reader.Read())
                {
                    Event ev = new Event();

                    ev.Id = reader.GetInt64(17);
                    ev.IdModule = reader.GetInt32(1);
                    if (!reader.IsDBNull(16))
                    {
                        ev.ModuleHWAddress = reader.GetInt32(16);
                    }
                    if (reader.IsDBNull(2))
                    {
                        ev.ModuleDescription = string.Format("({0})", ev.IdModule);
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
                        ev.EventDescription = string.Format("({0})", ev.EventCode);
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
                    list.Add(ev);

                    // count wraps to 0 every pageSize events, which closes the current page and
                    // starts a new one. With pageSize 3 and 7 events, the pages hold 3, 3 and then
                    // 1 event.
                    count++;
                    count %= pageSize;
                    if (count == 0)
                    {
                        result.Add(list);
                        list = new List<Event>();
                    }
                }
                // The current list is replaced right after each full page is stored, so the last
                // stored page is never the current list and the remainder is always appended. With
                // pageSize 3 and exactly 6 events this adds an empty third page; with no events at
                // all the result is one empty page, so it never comes back empty.
                if (result.Count > 0)
                {
                    if (result[result.Count - 1] != list)
                    {
                        result.Add(list);
                    }
                }
                else
                {
                    result.Add(list);
                }
                reader.Close();
                // Image ids are attached only when the schema has images (above version 5) and at
                // least one camera rule has bit 0x01 clear in its flags.
                if (_databaseVersion > 5)
                {
                    // Removes the date and filter parameters of the event query before the same
                    // command is reused for other SQL.
                    com.Parameters.Clear();
                    com.CommandText = "select count(IdKameraPravidlo) from KameraPravidlo where (Priznaky & 0x01) = 0x00";
                    if ((int)com.ExecuteScalar() > 0)
                    {
                        com.Parameters.Clear();
                        com.CommandText = "select IdObrazek from Obrazek where Id_Udalost = @Id_Udalost order by DatumACas desc";
                        // The parameter is created once with a long value, matching the Int64
                        // event ids, and only its value changes per event.
                        com.Parameters.AddWithValue("@Id_Udalost", 0L);
                        foreach (List<Event> entry in result)
                        {
                            foreach (Event ev in entry)
                            {
                                // One query runs per event, across every page, and each reader is
                                // closed before the next one opens on the same connection; the
                                // image ids are added newest first.
                                com.Parameters["@Id_Udalost"].Value = ev.Id;
                                reader = com.ExecuteReader();
                                while (reader.Read())
                                {
                                    ev.ImagesId.Add(reader.GetInt64(0));
                                }
                                reader.Close();
                            }
                        }
                    }
                }
                conn.Close();
            }
            catch
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// Returns the image ids of one event, newest first, or an empty list when the schema is
        /// version 5 or older.
        /// </summary>
        public List<long> GetImageIdList(long eventId)
        {
            List<long> result = new List<long>();
            try
            {
                if (_databaseVersion > 5)
                {
                    SqlCeConnection conn = new SqlCeConnection(_connectionString);
                    SqlCeCommand com = new SqlCeCommand();
                    com.Connection = conn;
                    conn.Open();
                    com.Parameters.Clear();
                    com.CommandText = "select IdObrazek from Obrazek where Id_Udalost = @Id_Udalost order by DatumACas desc";
                    com.Parameters.AddWithValue("@Id_Udalost", eventId);
                    SqlCeDataReader reader = com.ExecuteReader();
                    while (reader.Read())
                    {
                        result.Add(reader.GetInt64(0));
                    }
                    reader.Close();
                    conn.Close();
                }
            }
            catch
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// Returns the photo ids of a person in Poradi order, or an empty list before version 12.
        /// Photos are listed whatever their flags, unlike the count in GetPerson, which skips
        /// photos with bit 0x01 set.
        /// </summary>
        public List<int> GetPhotoIdList(int idPerson)
        {
            List<int> result = new List<int>();
            if (_databaseVersion > 11)
            {
                try
                {
                    SqlCeConnection conn = new SqlCeConnection(_connectionString);
                    SqlCeCommand com = new SqlCeCommand();
                    com.Connection = conn;
                    conn.Open();
                    com.Parameters.Clear();
                    com.CommandText = "select IdFotka from Fotka where Id_Osoba = @IdOsoba order by Poradi asc";
                    com.Parameters.AddWithValue("@IdOsoba", idPerson);
                    SqlCeDataReader reader = com.ExecuteReader();
                    while (reader.Read())
                    {
                        result.Add(reader.GetInt32(0));
                    }
                    reader.Close();
                    conn.Close();
                }
                catch
                {
                    throw;
                }
            }
            return result;
        }
        /// <summary>
        /// Loads each photo of a person, with its file name and binary data, in Poradi order;
        /// before version 12 the list is empty.
        /// </summary>
        public List<Photo> GetPhotos(Person person, bool containDeleted)
        {
            List<Photo> result = new List<Photo>();
            if (_databaseVersion > 11)
            {
                try
                {
                    SqlCeConnection conn = new SqlCeConnection(_connectionString);
                    SqlCeCommand com = new SqlCeCommand();
                    com.Connection = conn;
                    conn.Open();
                    // containDeleted decides whether photos with bit 0x01 set in Priznaky are
                    // included. The filtered query also drops rows whose Priznaky is null, because
                    // null combined with 0x01 is never equal to 0.
                    if (containDeleted)
                    {
                        com.CommandText = "select IdFotka, Poradi, Priznaky, Soubor, Data from Fotka where Id_Osoba = @IdOsoba order by Poradi";
                    }
                    else
                    {
                        com.CommandText = "select IdFotka, Poradi, Priznaky, Soubor, Data from Fotka where Id_Osoba = @IdOsoba and (Priznaky & 0x01) = 0x00 order by Poradi";
                    }
                    com.Parameters.AddWithValue("@IdOsoba", person.Id);
                    SqlCeDataReader reader = com.ExecuteReader();
                    while (reader.Read())
                    {
                        // The owner id comes from the passed person rather than the row, since the
                        // query already restricts rows to that person.
                        Photo ph = new Photo(reader.GetInt32(0), person.Id, reader.GetInt32(1), reader.GetInt32(2), reader.GetString(3), (byte[])reader.GetValue(4));
                        ph.Changed = false;
                        result.Add(ph);
                    }
                    reader.Close();
                    conn.Close();
                }
                catch
                {
                    throw;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the description stored for an event code of one module, or null when there is
        /// none.
        /// </summary>
        public EventDescription GetEventDescription(int idModule, int eventCode)
        {
            EventDescription result = null;
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand com = new SqlCeCommand();
                com.Connection = conn;
                conn.Open();

                com.CommandText = "select KodUdalosti, Popis, Priznaky from Popis where Id_Modul = @Id_Modul and KodUdalosti = @KodUdalosti";
                com.Parameters.AddWithValue("@Id_Modul", idModule);
                com.Parameters.AddWithValue("@KodUdalosti", eventCode);
                SqlCeDataReader reader = com.ExecuteReader();
                if (reader.Read())
                {
                    result = new EventDescription(idModule, (int)reader["KodUdalosti"], (string)reader["Popis"], (int)reader["Priznaky"]);
                    result.Changed = false;
                }
                reader.Close();
                conn.Close();

                // The connection is already closed here; for a found description on schemas above
                // version 5, the camera rules that GetRules returns for the module are attached
                // when their EventType equals the description's EventType.
                if (result != null && _databaseVersion > 5)
                {
                    foreach (CameraRule rule in GetRules(idModule))
                    {
                        if (result.EventType == rule.EventType)
                        {
                            result.CameraRules.Add(rule);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Counts archived events per calendar month. Months without events produce no entry, and
        /// the entries are ordered by year and then month.
        /// </summary>
        public List<ArchiveStatistic> GetStatistics()
        {
            List<ArchiveStatistic> result = new List<ArchiveStatistic>();
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand com = new SqlCeCommand("select DatePart(YYYY, DatumACas) as Rok, DatePart(MM, DatumACas) as Mesic, count(IdUdalost) as Pocet " +
                    "from Udalost group by DatePart(MM, DatumACas), DatePart(YYYY, DatumACas) order by Rok, Mesic");
                com.Connection = conn;
                conn.Open();
                SqlCeDataReader reader = com.ExecuteReader();
                while (reader.Read())
                {
                    result.Add(new ArchiveStatistic(reader.GetInt32(0), reader.GetInt32(1), reader.GetInt32(2)));
                }
                reader.Close();
                conn.Close();
            }
            catch
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// Removes every event of the given year and month.
        /// </summary>
        public void DeleteEvents(int year, int month, int commandTimeout)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand com = new SqlCeCommand();
                // Both statements below share these two parameters, so they are added once before
                // the command text is set.
                com.Parameters.AddWithValue("@Year", year);
                com.Parameters.AddWithValue("@Month", month);
                com.Connection = conn;
                conn.Open();
                // References from Pritomnost to the month's events are cleared first, so no
                // Pritomnost row is left pointing at an event that the delete below removes.
                com.CommandText = "update Pritomnost set Id_Udalost = null where Id_Udalost in (select IdUdalost from Udalost where DatePart(YYYY, DatumACas) = @Year and DatePart(MM, DatumACas) = @Month)";
                com.ExecuteNonQuery();
                com.CommandText = "delete from Udalost where DatePart(YYYY, DatumACas) = @Year and DatePart(MM, DatumACas) = @Month";
                com.ExecuteNonQuery();
                conn.Close();
            }
            catch
            {
                throw;
            }
        }
    }
}
