/*
 * Saves module factory data, lines, event descriptions with their camera rules, person area and
 * access links, holidays and cards to SQL Server, and deletes persons, areas and holidays. Each
 * public method opens a connection from _connectionString, runs one or more parameterised
 * commands, and closes it again. Loaders that build objects mark each one unchanged, and each save
 * clears Changed once its writes have run. The shared _databaseVersion field decides which columns
 * exist, so statements and parameter sets are chosen per version band. New rows get their Id back
 * through select @@identity, or an insert-or-update choice is made by first querying for an
 * existing row on the key. Person and area deletes clear or remove the rows that refer to them
 * before touching the main row.
 */
using JalvoNix.Home.BaseClasses;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace JalvoNix.Home.Database
{
    public partial class SQLServerDatabase : IDatabaseServices
    {
        #region Functions to save module information

        /// <summary>
        /// Writes the factory data of a module into its existing Modul row. It only updates and
        /// never inserts, so the row must already exist. A zero Id is rejected before any
        /// connection is opened. VycteniLicence is stamped with the server clock through GetDate()
        /// rather than with a value from the client.
        /// </summary>
        public void SaveModuleInfo(Module module)
        {
            if (module.Id == 0)
            {
                throw new Exception("Cannot save module factory information (Module.Id = 0).");
            }

            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                // Each version band adds columns to the SET list. The parameter blocks below use
                // the matching thresholds (>= 8, >= 11, >= 14, >= 17, >= 19), so the two must be
                // changed together. For example, version 15 picks the < 17 statement ending in
                // Cfg78. The blocks then add MemCfg, Cfg13, Cfg39, Cfg38 and Cfg78 but skip
                // Cfg102, Cfg104 and Cfg105.
                if (_databaseVersion < 8)
                {
                    cmd.CommandText = "update Modul set Hardware = @Hardware, Firmware = @Firmware, Licence = @Licence, SerioveCislo = @SerioveCislo, VycteniLicence = GetDate(), Priznaky = @Priznaky where IdModul = @IdModul";
                }
                else if (_databaseVersion < 11)
                {
                    cmd.CommandText = "update Modul set Hardware = @Hardware, Firmware = @Firmware, Licence = @Licence, SerioveCislo = @SerioveCislo, VycteniLicence = GetDate(), Priznaky = @Priznaky, MemCfg = @MemCfg where IdModul = @IdModul";
                }
                else if (_databaseVersion < 14)
                {
                    cmd.CommandText = "update Modul set Hardware = @Hardware, Firmware = @Firmware, Licence = @Licence, SerioveCislo = @SerioveCislo, VycteniLicence = GetDate(), Priznaky = @Priznaky, MemCfg = @MemCfg, Cfg13 = @Cfg13, Cfg39 = @Cfg39, Cfg38 = @Cfg38 where IdModul = @IdModul";
                }
                else if (_databaseVersion < 17)
                {
                    cmd.CommandText = "update Modul set Hardware = @Hardware, Firmware = @Firmware, Licence = @Licence, SerioveCislo = @SerioveCislo, VycteniLicence = GetDate(), Priznaky = @Priznaky, MemCfg = @MemCfg, Cfg13 = @Cfg13, Cfg39 = @Cfg39, Cfg38 = @Cfg38, Cfg78 = @Cfg78 where IdModul = @IdModul";
                }
                else if (_databaseVersion < 19)
                {
                    cmd.CommandText = "update Modul set Hardware = @Hardware, Firmware = @Firmware, Licence = @Licence, SerioveCislo = @SerioveCislo, VycteniLicence = GetDate(), Priznaky = @Priznaky, MemCfg = @MemCfg, Cfg13 = @Cfg13, Cfg39 = @Cfg39, Cfg38 = @Cfg38, Cfg78 = @Cfg78, Cfg102 = @Cfg102 where IdModul = @IdModul";
                }
                else
                {
                    cmd.CommandText = "update Modul set Hardware = @Hardware, Firmware = @Firmware, Licence = @Licence, SerioveCislo = @SerioveCislo, VycteniLicence = GetDate(), Priznaky = @Priznaky, MemCfg = @MemCfg, Cfg13 = @Cfg13, Cfg39 = @Cfg39, Cfg38 = @Cfg38, Cfg78 = @Cfg78, Cfg102 = @Cfg102, Cfg104 = @Cfg104, Cfg105 = @Cfg105 where IdModul = @IdModul";
                }
                cmd.Parameters.AddWithValue("@IdModul", module.Id);
                cmd.Parameters.AddWithValue("@Hardware", module.HardwareType);
                cmd.Parameters.AddWithValue("@Firmware", module.FirmwareVersion);
                cmd.Parameters.AddWithValue("@Licence", module.License);
                cmd.Parameters.AddWithValue("@SerioveCislo", module.SerialNumber);
                cmd.Parameters.AddWithValue("@Priznaky", module.Flags);
                // Parameters are added only for columns that the chosen statement names. Every
                // variable the statement uses has to be supplied for it to execute.
                if (_databaseVersion >= 8)
                {
                    cmd.Parameters.AddWithValue("@MemCfg", module.MemoryConfiguration);
                }
                if (_databaseVersion >= 11)
                {
                    cmd.Parameters.AddWithValue("@Cfg13", module.Cfg13);
                    cmd.Parameters.AddWithValue("@Cfg39", module.Cfg39);
                    cmd.Parameters.AddWithValue("@Cfg38", module.Cfg38);
                }
                if (_databaseVersion >= 14)
                {
                    cmd.Parameters.AddWithValue("@Cfg78", module.Cfg78);
                }
                if (_databaseVersion >= 17)
                {
                    cmd.Parameters.AddWithValue("@Cfg102", module.Cfg102);
                }
                if (_databaseVersion >= 19)
                {
                    cmd.Parameters.AddWithValue("@Cfg104", module.Cfg104);
                    cmd.Parameters.AddWithValue("@Cfg105", module.Cfg105);
                }
                // No row count is checked, so an Id with no matching row completes without error.
                cmd.ExecuteNonQuery();
                cnn.Close();
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Functions to save lines

        /// <summary>
        /// Loads every Linka row into a Line object. On schemas before version 9 the Timeout column
        /// is not selected, and Timeout is not assigned.
        /// </summary>
        public List<Line> GetLines()
        {
            List<Line> lines = new List<Line>();
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                if (_databaseVersion < 9)
                {
                    cmd.CommandText = "select IdLinka as IdLinka, Typ as Typ, Nazev as Nazev, Param0 as Param0, Param1 as Param1, Poznamka as Poznamka, Priznaky as Priznaky from Linka";
                }
                else
                {
                    cmd.CommandText = "select IdLinka as IdLinka, Typ as Typ, Nazev as Nazev, Param0 as Param0, Param1 as Param1, Poznamka as Poznamka, Priznaky as Priznaky, Timeout as Timeout from Linka";
                }
                // Each column is cast directly, so the read expects non-null values of exactly
                // these types.
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    Line line = new Line();
                    line.Id = (int)rdr["IdLinka"];
                    line.Type = (Line.LineTypes)(int)rdr["Typ"];
                    line.Name = (string)rdr["Nazev"];
                    line.Param0 = (string)rdr["Param0"];
                    line.Param1 = (string)rdr["Param1"];
                    line.Note = (string)rdr["Poznamka"];
                    line.Flags = (int)rdr["Priznaky"];
                    // The test > 8 is the same as the >= 9 choice of select above, so Timeout is
                    // read only when it was selected.
                    if (_databaseVersion > 8)
                    {
                        line.Timeout = (int)rdr["Timeout"];
                    }
                    // Marked unchanged because the object matches the database row as loaded.
                    line.Changed = false;
                    lines.Add(line);
                }
                rdr.Close();
                cnn.Close();
            }
            catch
            {
                throw;
            }

            return lines;
        }

        /// <summary>
        /// Inserts when Id is 0 and updates otherwise. On insert, the new identity is written back
        /// into line.Id, so a second Save of the same object updates instead of inserting again.
        /// </summary>
        public void Save(Line line)
        {
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                if (line.Id == 0)
                {
                    if (_databaseVersion < 9)
                    {
                        cmd.CommandText = "insert into Linka (Typ, Nazev, Param0, Param1, Poznamka, Priznaky) values (@Typ, @Nazev, @Param0, @Param1, @Poznamka, @Priznaky) select @@identity";
                    }
                    else
                    {
                        cmd.CommandText = "insert into Linka (Typ, Nazev, Param0, Param1, Poznamka, Priznaky, Timeout) values (@Typ, @Nazev, @Param0, @Param1, @Poznamka, @Priznaky, @Timeout) select @@identity";
                        cmd.Parameters.AddWithValue("@Timeout", line.Timeout);
                    }
                    cmd.Parameters.AddWithValue("@Typ", (int)line.Type);
                    cmd.Parameters.AddWithValue("@Nazev", line.Name);
                    cmd.Parameters.AddWithValue("@Param0", line.Param0);
                    cmd.Parameters.AddWithValue("@Param1", line.Param1);
                    cmd.Parameters.AddWithValue("@Poznamka", line.Note);
                    cmd.Parameters.AddWithValue("@Priznaky", line.Flags);
                    // select @@identity returns a numeric value, which arrives as decimal; hence
                    // the double cast. For example, an identity of 17 comes back as 17m and
                    // becomes 17.
                    object obj = cmd.ExecuteScalar();
                    if (obj != null)
                        line.Id = (int)(decimal)obj;
                }
                else
                {
                    if (_databaseVersion < 9)
                    {
                        cmd.CommandText = "update Linka set Typ = @Typ, Nazev = @Nazev, Param0 = @Param0, Param1 = @Param1, Poznamka = @Poznamka, Priznaky = @Priznaky where IdLinka = @IdLinka";
                    }
                    else
                    {
                        cmd.CommandText = "update Linka set Typ = @Typ, Nazev = @Nazev, Param0 = @Param0, Param1 = @Param1, Poznamka = @Poznamka, Priznaky = @Priznaky, Timeout = @Timeout where IdLinka = @IdLinka";
                        cmd.Parameters.AddWithValue("@Timeout", line.Timeout);
                    }
                    cmd.Parameters.AddWithValue("@Typ", (int)line.Type);
                    cmd.Parameters.AddWithValue("@Nazev", line.Name);
                    cmd.Parameters.AddWithValue("@Param0", line.Param0);
                    cmd.Parameters.AddWithValue("@Param1", line.Param1);
                    cmd.Parameters.AddWithValue("@Poznamka", line.Note);
                    cmd.Parameters.AddWithValue("@Priznaky", line.Flags);
                    cmd.Parameters.AddWithValue("@IdLinka", line.Id);
                    cmd.ExecuteNonQuery();
                }
                cnn.Close();
                // Changed is reset only after the statement has run, so a write that throws leaves
                // the line marked as changed.
                line.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Functions to save module settings

        #region Functions to save event description

        /// <summary>
        /// Returns the module's event descriptions ordered by KodUdalosti, each one marked
        /// unchanged. From version 6 on, the module's camera rules are fetched once, and each rule
        /// is attached to every description with the same EventType.
        /// </summary>
        public EventDescription[] GetEventDescriptions(Module module)
        {
            List<EventDescription> eventDescriptions = new List<EventDescription>();
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                cmd.CommandText = "select KodUdalosti, Popis, Priznaky from Popis where Id_Modul = @Id_Modul order by KodUdalosti";
                cmd.Parameters.AddWithValue("@Id_Modul", module.Id);
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    EventDescription eventDescription = new EventDescription(
                            module.Id,
                            (int)rdr["KodUdalosti"],
                            (string)rdr["Popis"],
                            (int)rdr["Priznaky"]);
                    eventDescription.Changed = false;
                    eventDescriptions.Add(eventDescription);
                }
                rdr.Close();
                cnn.Close();
                // The matching is a nested loop: with d descriptions and r rules it makes d × r
                // comparisons. A rule that matches several descriptions is added to each of them.
                if (_databaseVersion > 5)
                {
                    List<CameraRule> rules = GetRules(module);
                    foreach (EventDescription eventDescription in eventDescriptions)
                    {
                        foreach (CameraRule rule in rules)
                        {
                            if (eventDescription.EventType == rule.EventType)
                            {
                                eventDescription.CameraRules.Add(rule);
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
        /// Upserts one Popis row keyed by module and event code. A select on that key decides
        /// between insert and update. From version 6 on, the attached camera rules are then saved
        /// one by one.
        /// </summary>
        public void Save(EventDescription eventDescription)
        {
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                cmd.CommandText = "select Priznaky from Popis where Id_Modul = @Id_Modul and KodUdalosti = @KodUdalosti";
                cmd.Parameters.AddWithValue("@Id_Modul", eventDescription.IdModule);
                cmd.Parameters.AddWithValue("@KodUdalosti", eventDescription.IdEvent);
                // @Popis and @Priznaky are not used by the select. They are added now because the
                // insert or update that follows reuses the same command and parameter collection.
                cmd.Parameters.AddWithValue("@Popis", eventDescription.Description);
                cmd.Parameters.AddWithValue("@Priznaky", eventDescription.Flags);
                // ExecuteScalar returns null when the select yields no row, which means the pair
                // does not exist yet. An existing row whose Priznaky is NULL comes back as DBNull,
                // not null, so it is treated as existing and updated.
                if (cmd.ExecuteScalar() == null)
                {
                    cmd.CommandText = "insert into Popis (Id_Modul, KodUdalosti, Popis, Priznaky) values (@Id_Modul, @KodUdalosti, @Popis, @Priznaky)";
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    cmd.CommandText = "update Popis set Popis = @Popis, Priznaky = @Priznaky where Id_Modul = @Id_Modul and KodUdalosti = @KodUdalosti";
                    cmd.ExecuteNonQuery();
                }
                cnn.Close();
                if (_databaseVersion > 5)
                {
                    foreach (CameraRule rule in eventDescription.CameraRules)
                    {
                        Save(rule);
                    }
                }
                // Changed is cleared only after the row and all its rules were written, so an
                // exception leaves it set.
                eventDescription.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Batch form of the single-description save. One connection serves all rows, and only
        /// descriptions whose Changed is true are written.
        /// </summary>
        public void Save(List<EventDescription> eventDescriptions)
        {
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                foreach (EventDescription eventDescription in eventDescriptions)
                {
                    if (eventDescription.Changed)
                    {
                        // The command is reused across iterations, so its parameters are cleared
                        // first. Otherwise the collection would still hold the previous
                        // description's parameters under the same names.
                        cmd.Parameters.Clear();
                        cmd.CommandText = "select Priznaky from Popis where Id_Modul = @Id_Modul and KodUdalosti = @KodUdalosti";
                        cmd.Parameters.AddWithValue("@Id_Modul", eventDescription.IdModule);
                        cmd.Parameters.AddWithValue("@KodUdalosti", eventDescription.IdEvent);
                        cmd.Parameters.AddWithValue("@Popis", eventDescription.Description);
                        cmd.Parameters.AddWithValue("@Priznaky", eventDescription.Flags);
                        if (cmd.ExecuteScalar() == null)
                        {
                            cmd.CommandText = "insert into Popis (Id_Modul, KodUdalosti, Popis, Priznaky) values (@Id_Modul, @KodUdalosti, @Popis, @Priznaky)";
                            cmd.ExecuteNonQuery();
                        } else {
                            cmd.CommandText = "update Popis set Popis = @Popis, Priznaky = @Priznaky where Id_Modul = @Id_Modul and KodUdalosti = @KodUdalosti";
                            cmd.ExecuteNonQuery();
                        }
                        eventDescription.Changed = false;
                    }
                }
                cnn.Close();
                // Camera rules are saved for every description in the list, including descriptions
                // skipped above because Changed was false.
                if (_databaseVersion > 5)
                {
                    foreach (EventDescription eventDescription in eventDescriptions)
                    {
                        foreach (CameraRule rule in eventDescription.CameraRules)
                        {
                            Save(rule);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #endregion

        #region Functions to save person

        #region Functions to save assigned areas

        /// <summary>
        /// Returns the Id_Oblast values linked to the person in OblastOsoba. An empty list means
        /// the person has no area links.
        /// </summary>
        public List<int> GetAssignedAreaIdList(Person person)
        {
            List<int> assignedAreaIdList = new List<int>();
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                cmd.CommandText = "select Id_Oblast as Id_Oblast from OblastOsoba where ID_Osoba = @IDOsoba";
                cmd.Parameters.AddWithValue("@IDOsoba", person.Id);
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    assignedAreaIdList.Add((int)rdr["Id_Oblast"]);
                }
                rdr.Close();
                cnn.Close();
            }
            catch
            {
                throw;
            }
            return assignedAreaIdList;
        }

        #endregion

        #region Functions to save access

        /// <summary>
        /// Loads the person's Pristup rows into Access objects, each one marked unchanged.
        /// </summary>
        public List<Access> GetAccess(Person person)
        {
            List<Access> accessList = new List<Access>();
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                cmd.CommandText = "select Id_Osoba, Id_Modul, Id_Cplan, Priznaky from Pristup where Id_Osoba = @Id_Osoba";
                cmd.Parameters.AddWithValue("@Id_Osoba", person.Id);
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    Access access = new Access();
                    access.IdPerson = (int)rdr["Id_Osoba"];
                    access.IdModule = (int)rdr["Id_Modul"];
                    // Ordinal 2 is Id_Cplan in the select list. A NULL schedule is mapped to 0,
                    // the same value that Save(Access) turns back into NULL.
                    if (rdr.IsDBNull(2))
                    {
                        access.IdSchedule = 0;
                    }
                    else
                    {
                        access.IdSchedule = (int)rdr["Id_Cplan"];
                    }
                    access.Flags = (int)rdr["Priznaky"];
                    access.Changed = false;
                    accessList.Add(access);
                }
                rdr.Close();
                cnn.Close();
            }
            catch
            {
                throw;
            }

            return accessList;
        }

        /// <summary>
        /// Upserts the Pristup row keyed by person and module, storing an IdSchedule of 0 as NULL.
        /// </summary>
        public void Save(Access access)
        {
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                cmd.CommandText = "select Priznaky from Pristup where Id_Osoba = @Id_Osoba and Id_Modul = @Id_Modul";
                cmd.Parameters.AddWithValue("@Id_Osoba", access.IdPerson);
                cmd.Parameters.AddWithValue("@Id_Modul", access.IdModule);
                // The existence check runs before @Id_Cplan and @Priznaky are added because it
                // needs only the two key parameters. The later insert or update reuses those keys.
                object obj = cmd.ExecuteScalar();
                if (access.IdSchedule == 0)
                {
                    cmd.Parameters.AddWithValue("@Id_Cplan", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Id_Cplan", access.IdSchedule);
                }
                cmd.Parameters.AddWithValue("@Priznaky", access.Flags);
                // obj is null only when no row exists. An existing row with NULL Priznaky gives
                // DBNull and goes to the update.
                if (obj == null)
                {
                    cmd.CommandText = "insert into Pristup (Id_Osoba, Id_Modul, Id_Cplan, Priznaky) values (@Id_Osoba, @Id_Modul, @Id_Cplan, @Priznaky)";
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    cmd.CommandText = "update Pristup set Id_Cplan = @Id_Cplan, Priznaky = @Priznaky where Id_Osoba = @Id_Osoba and Id_Modul = @Id_Modul";
                    cmd.ExecuteNonQuery();
                }
                cnn.Close();
                access.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #endregion

        #region Functions to save holidays

        /// <summary>
        /// Loads all Svatek rows sorted by month, then day. For example, 24 December comes before
        /// 25 December, and any January entry comes before both.
        /// </summary>
        public List<Holiday> GetHolidays()
        {
            List<Holiday> holidays = new List<Holiday>();
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                cmd.CommandText = "select IdSvatek as IdSvatek, Nazev as Nazev, Den as Den, Mesic as Mesic, Priznaky as Priznaky from Svatek order by Mesic, Den";
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    Holiday holiday = new Holiday((int)rdr["IdSvatek"], (int)rdr["Den"], (int)rdr["Mesic"], (string)rdr["Nazev"]);
                    holiday.Flags = (int)rdr["Priznaky"];
                    holiday.Changed = false;
                    holidays.Add(holiday);
                }
                rdr.Close();
                cnn.Close();
            }
            catch
            {
                throw;
            }

            return holidays;
        }

        /// <summary>
        /// Inserts when Id is 0 and reads the new identity back into holiday.Id; otherwise it
        /// updates by Id. The shared parameters are added before the branch because both statements
        /// use them.
        /// </summary>
        public void Save(Holiday holiday)
        {
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                cmd.Parameters.AddWithValue("@Nazev", holiday.Name);
                cmd.Parameters.AddWithValue("@Den", holiday.Day);
                cmd.Parameters.AddWithValue("@Mesic", holiday.Month);
                cmd.Parameters.AddWithValue("@Priznaky", holiday.Flags);
                if (holiday.Id == 0)
                {
                    cmd.CommandText = "insert into Svatek (Nazev, Den, Mesic, Priznaky) values (@Nazev, @Den, @Mesic, @Priznaky) select @@identity";
                    // @@identity comes back as decimal, so it is unboxed as decimal before the
                    // conversion to int.
                    holiday.Id = (int)(decimal)cmd.ExecuteScalar();
                }
                else
                {
                    cmd.Parameters.AddWithValue("@IDSvatek", holiday.Id);
                    cmd.CommandText = "update Svatek set Nazev = @Nazev, Den = @Den, Mesic = @Mesic, Priznaky = @Priznaky where IDSvatek = @IDSvatek";
                    cmd.ExecuteNonQuery();
                }
                cnn.Close();
                holiday.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Removes the Svatek row by Id. The holiday object itself is left unchanged, including its
        /// Id.
        /// </summary>
        public void Delete(Holiday holiday)
        {
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                cmd.Parameters.AddWithValue("@IDSvatek", holiday.Id);
                cmd.CommandText = "delete from Svatek where IDSvatek = @IDSvatek";
                cmd.ExecuteNonQuery();
                cnn.Close();
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Functions to save cards

        /// <summary>
        /// Loads every card whose lowest Priznaky bit is clear. A NULL owner is returned as
        /// Id_Osoba 0 through IsNull, so the int cast below never meets a NULL.
        /// </summary>
        public List<Card> GetCards()
        {
            List<Card> cards = new List<Card>();
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                cmd.CommandText = "select IdKarta as IdKarta, IsNull(Id_Osoba, 0) as Id_Osoba, Kod as Kod, Popis as Popis, Priznaky as Priznaky from Karta where (Priznaky & 0x0001) = 0x0000";
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    Card card = new Card((int)rdr["IdKarta"], (int)rdr["Id_Osoba"], (string)rdr["Kod"], (string)rdr["Popis"], (int)rdr["Priznaky"]);
                    card.Changed = false;
                    cards.Add(card);
                }
                rdr.Close();
                cnn.Close();
            }
            catch
            {
                throw;
            }

            return cards;
        }

        /// <summary>
        /// Works like the parameterless overload but returns only cards whose Id_Osoba equals the
        /// person's Id. Rows with a NULL owner fail that equality and are not returned.
        /// </summary>
        public List<Card> GetCards(Person person)
        {
            List<Card> cards = new List<Card>();
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                cmd.CommandText = "select IdKarta as IdKarta, IsNull(Id_Osoba, 0) as Id_Osoba, Kod as Kod, Popis as Popis, Priznaky as Priznaky from Karta where (Priznaky & 0x0001) = 0x0000 and Id_Osoba = @Id_Osoba";
                cmd.Parameters.AddWithValue("@Id_Osoba", person.Id);
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    Card card = new Card((int)rdr["IdKarta"], (int)rdr["Id_Osoba"], (string)rdr["Kod"], (string)rdr["Popis"], (int)rdr["Priznaky"]);
                    card.Changed = false;
                    cards.Add(card);
                }
                rdr.Close();
                cnn.Close();
            }
            catch
            {
                throw;
            }

            return cards;
        }

        /// <summary>
        /// Saves by card code rather than by Id alone. An existing row with the same Kod supplies
        /// the Id, so saving a second object with a known code updates that row instead of adding
        /// another one.
        /// </summary>
        public void Save(Card card)
        {
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                cmd.CommandText = "select IdKarta from Karta where Kod=@Kod";
                cmd.Parameters.AddWithValue("@Kod", card.Code.ToString());
                object o = cmd.ExecuteScalar();
                if (o != null)
                {
                    // Example: a new card object with Id 0, whose code already belongs to row 42,
                    // gets Id 42 here and takes the update branch below.
                    card.Id = (int)o;
                }
                // The lookup's @Kod is cleared so that it can be added again together with the
                // other values for the write.
                cmd.Parameters.Clear();
                // An IdPerson of 0 is stored as NULL, matching the IsNull(Id_Osoba, 0) mapping
                // used when cards are loaded.
                if (card.IdPerson == 0)
                {
                    cmd.Parameters.AddWithValue("@Id_Osoba", System.DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Id_Osoba", card.IdPerson);
                }
                cmd.Parameters.AddWithValue("@Kod", card.Code.ToString());
                cmd.Parameters.AddWithValue("@Popis", card.Description);
                cmd.Parameters.AddWithValue("@Priznaky", card.Flags);
                if (card.Id == 0)
                {
                    cmd.CommandText = "insert into Karta (Id_Osoba, Kod, Popis, Priznaky) values (@Id_Osoba, @Kod, @Popis, @Priznaky) select @@identity";
                    // This runs only when no row has this code and the object had no Id. The
                    // identity arrives as decimal from select @@identity.
                    card.Id = (int)(decimal)cmd.ExecuteScalar();
                }
                else
                {
                    cmd.Parameters.AddWithValue("@IdKarta", card.Id);
                    cmd.CommandText = "update Karta set Id_Osoba = @Id_Osoba, Kod = @Kod, Popis = @Popis, Priznaky = @Priznaky where IdKarta = @IdKarta";
                    cmd.ExecuteNonQuery();
                }
                cnn.Close();
                card.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Functions to delete items. Deleting of persons and areas is complicated, because there are many references to deleted item. Foreign keys have no cascade option, because one deletion would delete too much data from many tables. Included databases SQL Server and SQL Server Compact don't support full cascading foreign keys.

        /// <summary>
        /// Detaches a person without deleting the Osoba row. Cards are unlinked, area links and
        /// access rows are deleted, and the row's Priznaky is overwritten with person.Flags.
        /// </summary>
        public void Delete(Person person)
        {
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                cnn.Open();
                // Cards are kept but left without an owner, so they reappear among all cards with
                // Id_Osoba 0 and no longer appear in that person's card list.
                cmd.CommandText = "update Karta set Id_Osoba = null where Id_Osoba = @Id_Osoba";
                cmd.Parameters.AddWithValue("@Id_Osoba", person.Id);
                cmd.ExecuteNonQuery();
                cmd.CommandText = "delete from OblastOsoba where Id_Osoba = @Id_Osoba";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "delete from Pristup where Id_Osoba = @Id_Osoba";
                cmd.ExecuteNonQuery();
                // Deleted is assigned before Flags is read for the update, so the stored Priznaky
                // is whatever Flags holds after that assignment.
                person.Deleted = true;
                cmd.CommandText = "update Osoba set Priznaky = @Priznaky where IdOsoba = @Id_Osoba";
                // The command still holds @Id_Osoba from the earlier statements, so both names are
                // available for this update.
                cmd.Parameters.AddWithValue("@Priznaky", person.Flags);
                cmd.ExecuteNonQuery();
                cnn.Close();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes an area after first deleting each area that GetAreas returns for it. It then
        /// removes or clears every reference to this area before deleting the Oblast row.
        /// </summary>
        public void Delete(Area area)
        {
            SqlConnection cnn = new SqlConnection(_connectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            try
            {
                // Recursively delete all areas
                foreach (Area areaTemp in GetAreas(area))
                {
                    // The recursive calls run before this method opens its own connection, so this
                    // connection is not held open during the nested deletions.
                    Delete(areaTemp);
                }

                cnn.Open();

                // Remove access of persons to modules of deleted area
                cmd.Parameters.AddWithValue("@Id_Oblast", area.Id);
                // Access to modules whose Id_OblastDo is this area is removed while that link
                // still exists; run after the Id_OblastDo update below, the subquery would find no
                // modules. If no module points here, the left join yields NULL, which matches no
                // Pristup row.
                cmd.CommandText = "delete from Pristup where Id_Modul in (select IdModul from Oblast O left join Modul M on (M.Id_OblastDo = @Id_Oblast) where O.IdOblast = @Id_Oblast)";
                cmd.ExecuteNonQuery();
                // Modules and Udalost rows are kept, and only their references to this area are
                // cleared.
                cmd.CommandText = "update Modul set Id_OblastOd = null where Id_OblastOd = @Id_Oblast";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "update Modul set Id_OblastDo = null where Id_OblastDo = @Id_Oblast";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "update Udalost set Id_Oblast = null where Id_Oblast = @Id_Oblast";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "delete from OblastOsoba where Id_Oblast = @Id_Oblast";
                cmd.ExecuteNonQuery();
                // From version 4 on, the Pritomnost rows of this area are removed together with
                // the Pritomnost rows that refer to them.
                if (_databaseVersion > 3)
                {
                    List<long> sourceEvents = new List<long>();
                    cmd.CommandText = "select IdPritomnost from Pritomnost where ID_Oblast = @Id_Oblast";
                    SqlDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        sourceEvents.Add(rdr.GetInt64(0));
                    }
                    // The ids are collected and the reader closed before the cascade runs, since
                    // the cascade opens its own connections for each row.
                    rdr.Close();
                    foreach (long idPresence in sourceEvents)
                    {
                        DeleteEventsCascade(idPresence);
                    }

                }
                // The Oblast row goes last, after every reference to it has been cleared or
                // removed.
                cmd.CommandText = "delete from Oblast where IdOblast = @Id_Oblast";
                cmd.ExecuteNonQuery();
                cnn.Close();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes one Pritomnost row after recursively deleting each Pritomnost row whose
        /// Id_Pritomnost points to it, so child rows always go before their parent. For example, if
        /// row 5 is referenced by 8, and 8 by 12, the deletes run for 12, then 8, then 5.
        /// </summary>
        void DeleteEventsCascade(long idPresence)
        {
            try
            {
                List<long> sourceEvents = new List<long>();

                // The child ids are read and the connection disposed before recursing, so no
                // connection stays open at this level while deeper levels run.
                using (SqlConnection cnn = new SqlConnection(_connectionString))
                {
                    cnn.Open();
                    SqlCommand cmd2 = cnn.CreateCommand();
                    cmd2.CommandText = "select IdPritomnost from Pritomnost where Id_Pritomnost = @Id_Pritomnost";
                    cmd2.Parameters.AddWithValue("@Id_Pritomnost", idPresence);
                    SqlDataReader rdr = cmd2.ExecuteReader();
                    while (rdr.Read())
                    {
                        sourceEvents.Add(rdr.GetInt64(0));
                    }
                    rdr.Close();
                    cnn.Close();
                }
                foreach (long idPresence2 in sourceEvents)
                {
                    DeleteEventsCascade(idPresence2);
                }

                // A fresh connection is opened for the delete only after all children are gone.
                using (SqlConnection cnn = new SqlConnection(_connectionString))
                {
                    cnn.Open();
                    SqlCommand cmd3 = cnn.CreateCommand();
                    cmd3.CommandText = "delete from Pritomnost where IDPritomnost = @IdPritomnost";
                    cmd3.Parameters.AddWithValue("@IdPritomnost", idPresence);
                    cmd3.ExecuteNonQuery();
                    cnn.Close();
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}
