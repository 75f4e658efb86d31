/*
 * Covers part of the SQL Server CE data layer: it deletes areas, modules, lines and access rows,
 * reads and saves access rights, records events, counts cards and photos, runs free SQL text and
 * builds the card lists to upload to modules. Each method opens its own connection from
 * _connectionString, runs parameterized commands one after another on a single reused command, and
 * closes the connection at the end. _databaseVersion picks schema-dependent paths: presence rows
 * are touched only above version 3, stored card expiration is read from version 8, and photos are
 * counted only above version 11. Area deletion recurses through GetAreas and, for presence chains,
 * through DeleteEventsCascade, and each recursion opens its own connections. Saving an event
 * resolves card, person and area first, inserts the event, reads its ID back and only then may add
 * a presence row that refers to that ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlServerCe;

using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Database
{
    public partial class SQLServerCEDatabase : IDatabaseServices
    {
        #region IDatabaseServices Members

        /// <summary>
        /// Vymaže zadanou oblast.
        /// </summary>
        /// <param name="area">Oblast </param>
        public void Delete(Area area)
        {
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand query = new SqlCeCommand();
                query.Connection = connection;

                // Each area returned by GetAreas(area) is deleted recursively before this area's
                // own rows are touched and before this connection is opened, so nested calls never
                // run while this connection is open.
                foreach (Area a in GetAreas(area))
                    Delete(a);

                connection.Open();
                // The one @Id_Oblast parameter is added once and reused by every statement below,
                // because only CommandText changes between executions.
                query.Parameters.AddWithValue("@Id_Oblast", area.Id);
                // Removes access rows for every module whose destination area (Id_OblastDo) is the
                // area being deleted, so no access right survives for a door that leads into it.
                query.CommandText = "delete from Pristup where Id_Modul in (select IdModul from Oblast O left join Modul M on (M.Id_OblastDo = @Id_Oblast) where O.IdOblast = @Id_Oblast)";
                query.ExecuteNonQuery();
                // Modules, events and person memberships are detached or removed before the Oblast
                // row itself is deleted, so no row still points at the area when it goes.
                query.CommandText = "update Modul set Id_OblastOd = null where Id_OblastOd = @Id_Oblast";
                query.ExecuteNonQuery();
                query.CommandText = "update Modul set Id_OblastDo = null where Id_OblastDo = @Id_Oblast";
                query.ExecuteNonQuery();
                query.CommandText = "update Udalost set Id_Oblast = null where Id_Oblast = @Id_Oblast";
                query.ExecuteNonQuery();
                query.CommandText = "delete from OblastOsoba where Id_Oblast = @Id_Oblast";
                query.ExecuteNonQuery();
                // The presence table is queried only when the schema version is above 3; older
                // databases skip straight to removing the area row.
                if (_databaseVersion > 3)
                {
                    // IDs are buffered and the reader closed before cascading, because
                    // DeleteEventsCascade opens its own connections and works while this loop is
                    // no longer reading.
                    List<long> iDs = new List<long>();

                    query.CommandText = "select IdPritomnost from Pritomnost where ID_Oblast = @Id_Oblast";
                    SqlCeDataReader reader = query.ExecuteReader();

                    while (reader.Read())
                        iDs.Add(reader.GetInt64(0));

                    reader.Close();

                    foreach (long id in iDs)
                        DeleteEventsCascade(id);
                }
                // Deleted last, after every dependent row above has been removed or set to null.
                query.CommandText = "delete from Oblast where IdOblast = @Id_Oblast";
                query.ExecuteNonQuery();

                connection.Close();
            }
            catch 
            {
                // Rethrows the original exception unchanged, so the caller sees the provider error
                // with its stack trace.
                throw;
            }
        }

        /// <summary>
        /// Vymaže kaskádovitě docházku.
        /// </summary>
        /// <param name="idPresence">ID příchodu nebo odchodu</param>
        private void DeleteEventsCascade(long idPresence)
        {
            try
            {
                List<long> iDs = new List<long>();
                using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
                {
                    connection.Open();
                    SqlCeCommand query = connection.CreateCommand();

                    // Finds presence rows whose Id_Pritomnost points at idPresence, that is rows
                    // linked to this one, such as a departure tied to its arrival.
                    query.CommandText = "select IdPritomnost from Pritomnost where Id_Pritomnost = @Id_Pritomnost";
                    query.Parameters.AddWithValue("@Id_Pritomnost", idPresence);

                    SqlCeDataReader reader = query.ExecuteReader();

                    while (reader.Read())
                        iDs.Add(reader.GetInt64(0));

                    // The connection is closed before recursing, so each level of the recursion
                    // does not keep a connection open while its children are being deleted.
                    reader.Close();
                    connection.Close();
                }

                // Depth-first: linked rows go before the row they point to. Example: row 11 points
                // at row 10, so DeleteEventsCascade(10) first deletes 11 and then 10.
                foreach (long id in iDs)
                    DeleteEventsCascade(id);

                // Smazání příchodu nebo odchodu.
                using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
                {
                    connection.Open();
                    SqlCeCommand query = connection.CreateCommand();

                    // Removes the row itself only after all rows referring to it are gone.
                    query.CommandText = "delete from Pritomnost where IDPritomnost = @IdPritomnost";
                    query.Parameters.AddWithValue("@IdPritomnost", idPresence);
                    query.ExecuteNonQuery();
                    connection.Close();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Vrací kolekci přístupů pro zadanou osobu.
        /// </summary>
        /// <param name="person">Osoba.</param>
        public List<Access> GetAccess(Person person)
        {
            List<Access> access = new List<Access>();

            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand query = new SqlCeCommand();

                query.Connection = connection;

                connection.Open();

                query.CommandText = "select Id_Osoba, Id_Modul, Id_Cplan, Priznaky from Pristup where Id_Osoba = @Id_Osoba";
                query.Parameters.AddWithValue("@Id_Osoba", person.Id);

                SqlCeDataReader reader = query.ExecuteReader();

                while (reader.Read())
                {
                    Access a = new Access();
                    // Direct casts expect the columns to hold 32-bit integers; a NULL in Id_Osoba,
                    // Id_Modul or Priznaky would make the cast throw.
                    a.IdPerson = (int)reader["Id_Osoba"];
                    a.IdModule = (int)reader["Id_Modul"];
                    // A NULL schedule column (index 2, Id_Cplan) is mapped to 0, and Save(Access)
                    // turns 0 back into NULL, so the two methods round-trip.
                    if (reader.IsDBNull(2))
                        a.IdSchedule = 0;
                    else
                        a.IdSchedule = (int)reader["Id_Cplan"];
                    a.Flags = (int)reader["Priznaky"];
                    // Marks the freshly loaded object as matching the stored row.
                    a.Changed = false;
                    access.Add(a);
                }
                reader.Close();
                connection.Close();
            }
            catch
            {
                throw;
            }

            return access;
        }

        /// <summary>
        /// Uloží přístup.
        /// </summary>
        /// <param name="access">Přístup.</param>
        public void Save(Access access)
        {
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand query = new SqlCeCommand();

                query.Connection = connection;

                connection.Open();
                // Upsert keyed on the person and module pair: the scalar read only tells whether a
                // row already exists.
                query.CommandText = "select Priznaky from Pristup where Id_Osoba = @Id_Osoba and Id_Modul = @Id_Modul";
                query.Parameters.AddWithValue("@Id_Osoba", access.IdPerson);
                query.Parameters.AddWithValue("@Id_Modul", access.IdModule);

                // ExecuteScalar returns null only when no row matches; an existing row with a NULL
                // Priznaky yields DBNull, which is not null, so that case still goes down the
                // update path.
                object result = query.ExecuteScalar();
                // Schedule 0 means "no schedule" and is written as NULL, the reverse of the
                // mapping in GetAccess.
                if (access.IdSchedule == 0)
                    query.Parameters.AddWithValue("@Id_Cplan", System.DBNull.Value);
                else
                    query.Parameters.AddWithValue("@Id_Cplan", access.IdSchedule);
                // These parameters are added after the select has run, so the select sees only the
                // two key parameters while insert and update see all four.
                query.Parameters.AddWithValue("@Priznaky", access.Flags);

                if (result == null)
                {
                    query.CommandText = "insert into Pristup (Id_Osoba, Id_Modul, Id_Cplan, Priznaky) values (@Id_Osoba, @Id_Modul, @Id_Cplan, @Priznaky)";
                    query.ExecuteNonQuery();
                }
                else
                {
                    query.CommandText = "update Pristup set Id_Cplan = @Id_Cplan, Priznaky = @Priznaky where Id_Osoba = @Id_Osoba and Id_Modul = @Id_Modul";
                    query.ExecuteNonQuery();
                }
                connection.Close();
                // Cleared only after the write succeeded; if any command throws, the flag keeps
                // its previous value.
                access.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Uloží událost.
        /// </summary>
        /// <param name="ev">Událost.</param>
        public void Save(Event ev)
        {
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand query = new SqlCeCommand();

                query.Connection = connection;
                connection.Open();

                #region Vyhledání navazujících dat
                SqlCeDataReader reader = null;

                // Vyhledání karty podle kódu.
                if (!ev.CardCode.IsNull())
                {
                    query.CommandText = "select IdKarta, Id_Osoba from Karta where Kod = @KodKarta";
                    query.Parameters.AddWithValue("@KodKarta", ev.CardCode.ToString());

                    reader = query.ExecuteReader();

                    if (reader.Read())
                    {
                        // A NULL ID or owner maps to 0, which the insert below stores as NULL.
                        if (reader.IsDBNull(0))
                            ev.IdCard = 0;
                        else
                            ev.IdCard = reader.GetInt32(0);
                        if (reader.IsDBNull(1))
                            ev.IdPerson = 0;
                        else
                            ev.IdPerson = reader.GetInt32(1);
                    }
                    reader.Close();
                }

                // Clears the card parameter because the same command object is reused for the
                // module query.
                query.Parameters.Clear();

                // Automatický odchod?
                bool auto = false;

                // Přečtení konfigurace modulu.
                query.CommandText = "select Id_OblastDo, Cfg14, Id_OblastOd from Modul where IdModul = @IdModul";
                query.Parameters.AddWithValue("@IdModul", ev.IdModule);

                reader = query.ExecuteReader();

                // If the module row does not exist, IdArea keeps whatever value the event already
                // carried.
                if (reader.Read())
                {
                    if (!reader.IsDBNull(1))
                        auto = reader.GetInt32(1) == 5 && ev.KeyCode == 255;
                    if (auto)
                    {
                        if (!reader.IsDBNull(2))
                            ev.IdArea = reader.GetInt32(2);
                        else
                            ev.IdArea = 0;
                    }
                    else
                    {   
                        if (reader.IsDBNull(0))
                            ev.IdArea = 0;
                        else
                            ev.IdArea = reader.GetInt32(0);
                    }
                }
                reader.Close();
                #endregion

                query.Parameters.Clear();
                // The event row is always inserted with Priznaky 0.
                query.CommandText = "insert into Udalost (Id_Modul, Id_Oblast, Id_Osoba, Id_Karta, DatumACas, KodUdalosti, KodKlavesy, KodKarty, Priznaky) values (@Id_Modul, @Id_Oblast, @Id_Osoba, @Id_Karta, @DatumACas, @KodUdalosti, @KodKlavesy, @KodKarty, 0)";
                query.Parameters.AddWithValue("@Id_Modul", ev.IdModule);
                // IDs of 0 or less are stored as NULL, so "not resolved" never becomes a foreign
                // key pointing at a missing row.
                if (ev.IdArea > 0)
                    query.Parameters.AddWithValue("@Id_Oblast", ev.IdArea);
                else
                    query.Parameters.AddWithValue("@Id_Oblast", System.DBNull.Value);
                if (ev.IdPerson > 0)
                    query.Parameters.AddWithValue("@Id_Osoba", ev.IdPerson);
                else
                    query.Parameters.AddWithValue("@Id_Osoba", System.DBNull.Value);
                if (ev.IdCard > 0)
                    query.Parameters.AddWithValue("@Id_Karta", ev.IdCard);
                else
                    query.Parameters.AddWithValue("@Id_Karta", System.DBNull.Value);
                query.Parameters.AddWithValue("@DatumACas", ev.EventDateTime);
                query.Parameters.AddWithValue("@KodUdalosti", ev.EventCode);
                query.Parameters.AddWithValue("@KodKlavesy", ev.KeyCode);

                if (!ev.CardCode.IsNull())
                    query.Parameters.AddWithValue("@KodKarty", ev.CardCode.ToString());
                else
                    query.Parameters.AddWithValue("@KodKarty", System.DBNull.Value);
                
                query.ExecuteNonQuery();

                // Získání ID vložené události.
                query.CommandText = "select Max(IDUdalost) from Udalost";
                object result = query.ExecuteScalar();

                if (result != null)
                    ev.Id = (long)result;

                #region Aktualizace dochazkoveho serveru.
                // Presence is recorded only for events with code 1 whose person and area were both
                // resolved above.
                if (ev.EventCode == 1 && ev.IdPerson > 0 && ev.IdArea > 0)
                {
                    // Vyhledání příznaků oblasti.
                    query.Parameters.Clear();
                    query.CommandText = "select Priznaky from Oblast where IDOblast = @IdOblast";
                    query.Parameters.AddWithValue("@IdOblast", ev.IdArea);

                    // The direct cast expects the area row to exist and its Priznaky to be
                    // non-null once IdArea is above 0.
                    int flags = (int)query.ExecuteScalar();

                    // Presence rows are written only when bit 0x08 of the area flags is set.
                    if ((flags & 0x08) == 0x08) // Pouze pokud je aktivní ŘD
                    {
                        // Doplnění přznaků
                        if ((flags & 0x04) == 0x04) // Je-li aktivní auto-odchod.
                            flags = 0x04; // Odchod vyplněn.
                        else
                            flags = 0x00; // Nevypněn.

                        query.Parameters.Clear();
                        query.CommandText = "insert into Pritomnost (Id_Oblast, Id_Osoba, Id_Udalost, DatumACas, Priznaky) values (@Id_Oblast, @Id_Osoba, @Id_Udalost, @DatumACas, @Priznaky)";
                        query.Parameters.AddWithValue("@Id_Oblast", ev.IdArea);
                        query.Parameters.AddWithValue("@Id_Osoba", ev.IdPerson);
                        query.Parameters.AddWithValue("@Id_Udalost", ev.Id);
                        query.Parameters.AddWithValue("@DatumACas", ev.EventDateTime);
                        query.Parameters.AddWithValue("@Priznaky", flags);

                        query.ExecuteNonQuery();
                    }
                }
                #endregion

                connection.Close();
            }
            catch 
            {
                throw;
            }
        }

        /// <summary>
        /// Smaže přístup.
        /// </summary>
        /// <param name="access">Přístup.</param>
        public void Delete(Access access)
        {
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand query = new SqlCeCommand();
                query.Connection = connection;

                connection.Open();
                // Removes the single access row for the person and module pair; deleting a pair
                // that has no row affects nothing and raises no error.
                query.CommandText = "delete from Pristup where Id_Osoba = @Id_Osoba and Id_Modul = @Id_Modul";
                query.Parameters.AddWithValue("@Id_Osoba", access.IdPerson);
                query.Parameters.AddWithValue("@Id_Modul", access.IdModule);
                query.ExecuteNonQuery();
                connection.Close();
                // Set only after the delete ran, so a failed delete leaves the object flagged as
                // changed.
                access.Changed = false;
            }
            catch 
            {
                throw;
            }
        }

        /// <summary>
        /// Smaže modul.
        /// </summary>
        /// <param name="module">Modul.</param>
        public void Delete(Module module)
        {
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand query = new SqlCeCommand();
                query.Connection = connection;

                connection.Open();

                query.Parameters.AddWithValue("@Id_Modul", module.Id);
                // The module's access rows are removed outright, while the module row and its
                // camera rules are only flagged further down.
                query.CommandText = "delete from Pristup where Id_Modul = @Id_Modul";
                query.ExecuteNonQuery();

                // Označení pravidel kamer modulu jako smazaných.
                foreach (CameraRule cr in GetRules(module))
                {
                    cr.Flags |= 0x01;
                    Save(cr);
                }

                // The module is not removed: bit 0x01 is set in its flags and its source area,
                // destination area and line links are set to null.
                query.CommandText = "update Modul set Priznaky = Priznaky | 0x01, Id_OblastOd = null, Id_OblastDo = null, Id_Linka = null where IdModul = @Id_Modul";
                query.ExecuteNonQuery();

                connection.Close();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Smaže dopravní linku.
        /// </summary>
        /// <param name="line">Dopravní linka.</param>
        public void Delete(Line line)
        {
            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand query = new SqlCeCommand();
                query.Connection = connection;

                connection.Open();
                query.Parameters.AddWithValue("@IdLinka", line.Id);
                // Deletes only the Linka row; no dependent rows are touched here.
                query.CommandText = "delete from Linka where IdLinka = @IdLinka";
                query.ExecuteNonQuery();
                connection.Close();
            }
            catch 
            {
                throw;
            }
        }

        /// <summary>
        /// Vrací počet karet pro zadanou osobu.
        /// </summary>
        /// <param name="person">Osoba.</param>
        /// <returns>Počet karet.</returns>
        public int GetCardsCount(Person person)
        {
            int count = 0;

            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand query = new SqlCeCommand();
                query.Connection = connection;
                connection.Open();

                query.CommandText = "select count(IdKarta) from Karta where Karta.Id_Osoba = @IdOsoba";
                query.Parameters.AddWithValue("@IdOsoba", person.Id);
                // The count comes back from ExecuteScalar and is cast directly to int; when the
                // person has no cards the result is 0.
                object result = query.ExecuteScalar();
                if (result != null)
                    count = (int)result;

                connection.Close();
            }
            catch
            {
                throw;
            }

            return count;
        }

        /// <summary>
        /// Vrací počet fotek pro zadanou osobu.
        /// </summary>
        /// <param name="person">Osoba.</param>
        /// <returns>Počet fotek.</returns>
        public int GetPhotosCount(Person person)
        {
            int count = 0;

            // On schema version 11 or lower no query runs and the method returns 0.
            if (_databaseVersion > 11)
            {
                try
                {
                    SqlCeConnection connection = new SqlCeConnection(_connectionString);
                    SqlCeCommand query = new SqlCeCommand();
                    query.Connection = connection;
                    connection.Open();

                    // Photos with bit 0x01 set in their flags are excluded from the count, the
                    // same bit Delete(Module) uses to mark rows as deleted.
                    query.CommandText = "select count(IdFotka) from Fotka where Fotka.Id_Osoba = @IdOsoba and (Fotka.Priznaky & 0x01) = 0x00";
                    query.Parameters.AddWithValue("@IdOsoba", person.Id);
                    object result = query.ExecuteScalar();
                    if (result != null)
                        count = (int)result;

                    connection.Close();
                }
                catch
                {
                    throw;
                }
            }

            return count;
        }

        /// <summary>
        /// Spustí dotaz na databázi a vrátí dataset s výsledkem.
        /// </summary>
        /// <param name="query">Spouštěný dotaz.</param>
        /// <returns>Dataset s výsledkem dotazu.</returns>
        public List<object> ExecuteQuery(string query)
        {
            try
            {
                List<object> result = new List<object>();

                using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
                {
                    connection.CreateCommand();
                    // The SQL text is run exactly as given; DataAdapter.Fill opens a closed
                    // connection itself and closes it again when done.
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter(query, connection);
                    DataSet set = new DataSet();
                    adapter.Fill(set);
                    // The result is a list with exactly one element, the filled DataSet, so
                    // callers must cast that element back to DataSet.
                    result.Add(set);
                    connection.Close();
                }

                return result;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Vrací položky z karet z databáze.
        /// </summary>
        /// <returns>Kolekce položek karet.</returns>
        public List<UploadCardItem> GetUploadCardItems()
        {
            List<UploadCardItem> items = new List<UploadCardItem>();

            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand query = new SqlCeCommand();
                query.Connection = connection;
                connection.Open();
                // Before version 8 the person table has no expiration column, so that query
                // selects NULL in its place; both queries keep the same 11 columns in the same
                // order.
                if (_databaseVersion < 8)
                    query.CommandText = "select M.IdModul, M.Id_Linka, M.HWAdresa, C2.Cislo as OblastPlan, O.Priznaky as OblastPriznaky, C1.Cislo as PristupPlan, P.Priznaky as PristupPriznaky, Os.Pin as PIN, K.Kod as Karta, null as ExpiraceOpravneni, K.Priznaky as KartaPriznaky from OblastOsoba OO left join Modul M on (OO.Id_Oblast = M.Id_oblastDo) left join Oblast O on (OO.Id_Oblast = O.IdOblast) left join Pristup P on (M.IdModul = P.Id_Modul and OO.Id_Osoba = P.Id_Osoba) left join Osoba Os on (OO.Id_Osoba = Os.IdOsoba) left join Karta K on (K.Id_Osoba = Os.IdOsoba) left join CPlan C1 on (P.Id_Cplan = C1.IdCPlan) left join CPlan C2 on (O.Id_Cplan = C2.IdCplan) where M.IdModul is not null and K.Kod is not null and\t(Os.Priznaky & 0x01) = 0x00 and (Os.Priznaky & 0x02) = 0x00 and not ((M.ID_OblastOd is not null) and not (Os.IDOsoba in (select ID_Osoba from OblastOsoba where ID_Osoba = Os.IDOsoba and ID_Oblast = M.ID_OblastOd))) order by M.IdModul, K.Kod";
                else
                    query.CommandText = "select M.IdModul, M.Id_Linka, M.HWAdresa, C2.Cislo as OblastPlan, O.Priznaky as OblastPriznaky, C1.Cislo as PristupPlan, P.Priznaky as PristupPriznaky, Os.Pin as PIN, K.Kod as Karta, Os.ExpiraceOpravneni as ExpiraceOpravneni, K.Priznaky as KartaPriznaky from OblastOsoba OO left join Modul M on (OO.Id_Oblast = M.Id_oblastDo) left join Oblast O on (OO.Id_Oblast = O.IdOblast) left join Pristup P on (M.IdModul = P.Id_Modul and OO.Id_Osoba = P.Id_Osoba) left join Osoba Os on (OO.Id_Osoba = Os.IdOsoba) left join Karta K on (K.Id_Osoba = Os.IdOsoba) left join CPlan C1 on (P.Id_Cplan = C1.IdCPlan) left join CPlan C2 on (O.Id_Cplan = C2.IdCplan) where M.IdModul is not null and K.Kod is not null and\t(Os.Priznaky & 0x01) = 0x00 and (Os.Priznaky & 0x02) = 0x00 and not ((M.ID_OblastOd is not null) and not (Os.IDOsoba in (select ID_Osoba from OblastOsoba where ID_Osoba = Os.IDOsoba and ID_Oblast = M.ID_OblastOd))) order by M.IdModul, K.Kod";
                SqlCeDataReader reader = query.ExecuteReader();

                while (reader.Read())
                {
                    UploadCardItem item = new UploadCardItem();

                    // Column order: 0 module ID, 3 area schedule number, 4 area flags, 5 access
                    // schedule number, 6 access flags, 7 PIN, 8 card code, 9 expiration, 10 card
                    // flags.
                    item.IdModule = reader.GetInt32(0);
                    item.Card = CardCode.Parse(reader.GetString(8));
                    item.Pin = reader.GetInt32(7);

                    // No stored expiration becomes DateTime.MinValue; any other value keeps only
                    // its date part.
                    if (reader.IsDBNull(9))
                        item.Expiration = DateTime.MinValue;
                    else
                        item.Expiration = reader.GetDateTime(9).Date;
                    // Bit 0x02 of the card flags marks the card as an alarm card.
                    item.CardAlarm = (reader.GetInt32(10) & 0x02) == 0x02;

                    // The resulting access value is 0 for no access, 0xff when no schedule is set,
                    // or a schedule number.
                    int access = 0x00;

                    // Území
                    if ((reader.GetInt32(4) & 0x02) != 0x02)
                    {
                        if (reader.IsDBNull(3))
                            access = 0xff;
                        else
                            access = reader.GetInt32(3);
                    }

                    // Přístup
                    if (!reader.IsDBNull(6))
                    {
                        if (reader.GetInt32(6) == 0x01)
                        {
                            access = 0x00;
                        }
                        else
                        {
                            if (reader.IsDBNull(5))
                                access = 0xff;
                            else
                                access = reader.GetInt32(5);
                        }
                    }

                    item.Access = access;
                    items.Add(item);
                }

                reader.Close();
                connection.Close();
            }
            catch
            {
                throw;
            }

            return items;
        }

        /// <summary>
        /// Vrací položky z karet z databáze pro modul.
        /// </summary>
        /// <param name="module">Modul.</param>
        /// <returns>Kolekce položek karet.</returns>
        public List<UploadCardItem> GetUploadCardItems(Module module)
        {
            List<UploadCardItem> items = new List<UploadCardItem>();

            try
            {
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand query = new SqlCeCommand();
                query.Connection = connection;
                connection.Open();
                // Same query and decoding as the overload without parameters, limited to one
                // module, so rows are ordered by card code only.
                query.Parameters.AddWithValue("@IdModul", module.Id);
                if (_databaseVersion < 8)
                    query.CommandText = "select M.IdModul, M.Id_Linka, M.HWAdresa, C2.Cislo as OblastPlan, O.Priznaky as OblastPriznaky, C1.Cislo as PristupPlan, P.Priznaky as PristupPriznaky, Os.Pin as PIN, K.Kod as Karta, null as ExpiraceOpravneni, K.Priznaky as KartaPriznaky from OblastOsoba OO left join Modul M on (OO.Id_Oblast = M.Id_oblastDo) left join Oblast O on (OO.Id_Oblast = O.IdOblast) left join Pristup P on (M.IdModul = P.Id_Modul and OO.Id_Osoba = P.Id_Osoba) left join Osoba Os on (OO.Id_Osoba = Os.IdOsoba) left join Karta K on (K.Id_Osoba = Os.IdOsoba) left join CPlan C1 on (P.Id_Cplan = C1.IdCPlan) left join CPlan C2 on (O.Id_Cplan = C2.IdCplan) where M.IdModul = @IdModul and K.Kod is not null and\t(Os.Priznaky & 0x01) = 0x00 and (Os.Priznaky & 0x02) = 0x00 and not ((M.ID_OblastOd is not null) and not (Os.IDOsoba in (select ID_Osoba from OblastOsoba where ID_Osoba = Os.IDOsoba and ID_Oblast = M.ID_OblastOd))) order by K.Kod";
                else
                    query.CommandText = "select M.IdModul, M.Id_Linka, M.HWAdresa, C2.Cislo as OblastPlan, O.Priznaky as OblastPriznaky, C1.Cislo as PristupPlan, P.Priznaky as PristupPriznaky, Os.Pin as PIN, K.Kod as Karta, Os.ExpiraceOpravneni as ExpiraceOpravneni, K.Priznaky as KartaPriznaky from OblastOsoba OO left join Modul M on (OO.Id_Oblast = M.Id_oblastDo) left join Oblast O on (OO.Id_Oblast = O.IdOblast) left join Pristup P on (M.IdModul = P.Id_Modul and OO.Id_Osoba = P.Id_Osoba) left join Osoba Os on (OO.Id_Osoba = Os.IdOsoba) left join Karta K on (K.Id_Osoba = Os.IdOsoba) left join CPlan C1 on (P.Id_Cplan = C1.IdCPlan) left join CPlan C2 on (O.Id_Cplan = C2.IdCplan) where M.IdModul = @IdModul and K.Kod is not null and\t(Os.Priznaky & 0x01) = 0x00 and (Os.Priznaky & 0x02) = 0x00 and not ((M.ID_OblastOd is not null) and not (Os.IDOsoba in (select ID_Osoba from OblastOsoba where ID_Osoba = Os.IDOsoba and ID_Oblast = M.ID_OblastOd))) order by K.Kod";
                SqlCeDataReader reader = query.ExecuteReader();

                while (reader.Read())
                {
                    UploadCardItem item = new UploadCardItem();

                    item.IdModule = reader.GetInt32(0);
                    item.Card = CardCode.Parse(reader.GetString(8));
                    item.Pin = reader.GetInt32(7);
                    if (reader.IsDBNull(9))
                        item.Expiration = DateTime.MinValue;
                    else
                        item.Expiration = reader.GetDateTime(9).Date;
                    // Bit 0x02 of the card flags sets the alarm, exactly as in the overload
                    // without parameters.
                    item.CardAlarm = (reader.GetInt32(10) & 0x02) == 0x02;

                    int access = 0x00;

                    // Území
                    if ((reader.GetInt32(4) & 0x02) != 0x02)
                    {
                        if (reader.IsDBNull(3))
                            access = 0xff;
                        else
                            access = reader.GetInt32(3);
                    }

                    // Přístup
                    if (!reader.IsDBNull(6))
                    {
                        if (reader.GetInt32(6) == 0x01)
                        {
                            access = 0x00;
                        }
                        else
                        {
                            if (reader.IsDBNull(5))
                                access = 0xff;
                            else
                                access = reader.GetInt32(5);
                        }
                    }

                    // The item keeps the access value the two rules above settled on; rows with no
                    // area schedule in force and no access row keep 0.
                    item.Access = access;
                    items.Add(item);
                }

                reader.Close();
                connection.Close();
            }
            catch
            {
                throw;
            }

            return items;
        }
        #endregion
    }
}
