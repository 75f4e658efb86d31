/*
 * Persists camera rules, camera and photo soft deletes, event images, person photos and
 * image-matching records in a SQL Server Compact database, and also reads an event's images back,
 * exports one person's data to files and anonymizes a person. Most methods open their own
 * connection from _connectionString for one unit of work. An insert is followed by reading the
 * table's highest key, and that value is written back as the object's Id. Saves and deletes of
 * entities then clear the object's Changed flag. Photo and matching saves only run when
 * _databaseVersion is above 11. Delete(Camera) reuses Save(CameraRule) for each rule of the
 * camera, and every catch block rethrows the exception unchanged.
 */
namespace JalvoNix.Home.Database
{
    using JalvoNix.Home.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlServerCe;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using RALLARIO.SystemUtils;

    public partial class SQLServerCEDatabase : IDatabaseServices
    {
        private static string _defaultDataPath = string.Empty;

        #region interface members
        /// <summary>
        /// Inserts the rule when Id is 0 and otherwise updates the row whose IdKameraPravidlo
        /// equals rule.Id, storing EventType as its integer code.
        /// </summary>
        public void Save(CameraRule rule)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = conn;
                conn.Open();

                if (rule.Id == 0)
                {
                    command.CommandText = "insert into KameraPravidlo (Nazev, Poznamka, Id_Kamera, Id_Modul, KodUdalosti, Zpozdeni, Priznaky) "
                        + "values (@Nazev, @Poznamka, @Id_Kamera, @Id_Modul, @KodUdalosti, @Zpozdeni, @Priznaky)";
                    command.Parameters.AddWithValue("@Nazev", rule.Name);
                    command.Parameters.AddWithValue("@Poznamka", rule.Description);
                    command.Parameters.AddWithValue("@Id_Kamera", rule.IdCamera);
                    command.Parameters.AddWithValue("@Id_Modul", rule.IdModule);
                    command.Parameters.AddWithValue("@KodUdalosti", (int)rule.EventType);
                    command.Parameters.AddWithValue("@Zpozdeni", rule.Delay);
                    command.Parameters.AddWithValue("@Priznaky", rule.Flags);
                    command.ExecuteNonQuery();

                    command.Parameters.Clear();
                    // The insert returns no key, so after the parameters are cleared the highest
                    // IdKameraPravidlo is read and taken as the new row's id.
                    command.CommandText = "select Max(IdKameraPravidlo) from KameraPravidlo";
                    object obj = command.ExecuteScalar();
                    if (obj != null)
                    {
                        // Unboxing with (int) works only if the scalar comes back boxed as an
                        // Int32, so the key column must be a 32-bit integer.
                        rule.Id = (int)obj;
                    }
                }
                else
                {
                    command.CommandText = "update KameraPravidlo set Nazev = @Nazev, Poznamka = @Poznamka, Id_Kamera = @Id_Kamera, Id_Modul = @Id_Modul, "
                        + "KodUdalosti = @KodUdalosti, Zpozdeni = @Zpozdeni, Priznaky = @Priznaky where IdKameraPravidlo = @IdKameraPravidlo";
                    command.Parameters.AddWithValue("@Nazev", rule.Name);
                    command.Parameters.AddWithValue("@Poznamka", rule.Description);
                    command.Parameters.AddWithValue("@Id_Kamera", rule.IdCamera);
                    command.Parameters.AddWithValue("@Id_Modul", rule.IdModule);
                    command.Parameters.AddWithValue("@KodUdalosti", (int)rule.EventType);
                    command.Parameters.AddWithValue("@Zpozdeni", rule.Delay);
                    command.Parameters.AddWithValue("@Priznaky", rule.Flags);
                    // The key parameter is only needed by the update's where clause; the insert
                    // lets the database assign it.
                    command.Parameters.AddWithValue("@IdKameraPravidlo", rule.Id);

                    command.ExecuteNonQuery();
                }

                conn.Close();

                // Changed is cleared only after the write succeeds; on an exception it keeps its
                // value.
                rule.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Soft-deletes a camera: nothing is removed, and bit 1 of Priznaky is set on the camera
        /// and on each of its rules.
        /// </summary>
        public void Delete(Camera camera)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = conn;

                // A camera with Id 0 has no row yet, so only its Changed flag is cleared.
                if (camera.Id != 0)
                {
                    // Rules are marked before the camera, each through Save(CameraRule) with its
                    // own connection, so this connection is opened only for the camera update.
                    foreach (CameraRule rule in GetRules(camera))
                    {
                        // OR-ing keeps the other bits, so flags 4 become 5, and flags that already
                        // hold bit 1 stay the same.
                        rule.Flags |= 1;
                        Save(rule);
                    }

                    conn.Open();

                    camera.Flags |= 1;
                    command.CommandText = "update Kamera set Priznaky=@Priznaky where IdKamera = @IdKamera";
                    command.Parameters.AddWithValue("@Priznaky", camera.Flags);
                    command.Parameters.AddWithValue("@IdKamera", camera.Id);
                    command.ExecuteNonQuery();

                    conn.Close();
                }

                camera.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Soft-deletes a photo by rewriting its Priznaky column; the Fotka row and its data stay
        /// in the table.
        /// </summary>
        public void Delete(Photo photo)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = conn;

                if (photo.Id != 0)
                {
                    conn.Open();

                    // Deleted is set before Flags is read, so the value written is whatever Flags
                    // holds after that assignment.
                    photo.Deleted = true;
                    command.CommandText = "update Fotka set Priznaky=@Priznaky where IdFotka = @IdFotka";
                    command.Parameters.AddWithValue("@Priznaky", photo.Flags);
                    command.Parameters.AddWithValue("@IdFotka", photo.Id);
                    command.ExecuteNonQuery();

                    conn.Close();
                }

                photo.Changed = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Always inserts a new Obrazek row for a captured image and then writes the new key back
        /// into ImageId.
        /// </summary>
        public void Save(CameraEventArgs cameraEventArgs)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = conn;
                conn.Open();

                command.CommandText = "insert into Obrazek (Id_KameraPravidlo, Id_Udalost, DatumACas, Data) "
                    + "values (@Id_KameraPravidlo, @Id_Udalost, @DatumACas, @Data)";
                command.Parameters.AddWithValue("@Id_KameraPravidlo", cameraEventArgs.RuleId);
                command.Parameters.AddWithValue("@Id_Udalost", cameraEventArgs.EventId);
                command.Parameters.AddWithValue("@DatumACas", cameraEventArgs.DateTime);
                // An empty byte array is stored as NULL, and GetImages turns NULL back into an
                // empty array; BitmapData must not be null, because its Length is read.
                if (cameraEventArgs.BitmapData.Length == 0)
                {
                    command.Parameters.AddWithValue("@Data", DBNull.Value);
                }
                else
                {
                    command.Parameters.AddWithValue("@Data", cameraEventArgs.BitmapData);
                }

                command.ExecuteNonQuery();

                // Get Id
                command.Parameters.Clear();
                command.CommandText = "select Max(IdObrazek) from Obrazek";
                object obj = command.ExecuteScalar();
                if (obj != null)
                {
                    // IdObrazek is unboxed as long, which matches the GetInt64 read of the same
                    // column in GetImages.
                    cameraEventArgs.ImageId = (long)obj;
                }

                conn.Close();
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// When _databaseVersion is 11 or lower the method returns without writing anything and
        /// leaves Changed as it was.
        /// </summary>
        public void Save(Photo photo)
        {
            if (_databaseVersion > 11)
            {
                try
                {
                    SqlCeConnection conn = new SqlCeConnection(_connectionString);
                    SqlCeCommand command = new SqlCeCommand();
                    command.Connection = conn;
                    conn.Open();

                    // Both statements share the parameters added below the branch; only the update
                    // also needs @IdFotka.
                    if (photo.Id == 0)
                    {
                        command.CommandText = "insert into Fotka (Id_Osoba, Poradi, Priznaky, Soubor, Data) "
                            + "values (@Id_Osoba, @Poradi, @Priznaky, @Soubor, @Data)";
                    }
                    else
                    {
                        command.CommandText = "update Fotka set Id_Osoba = @Id_Osoba, Poradi = @Poradi, Priznaky = @Priznaky, Soubor = @Soubor, Data = @Data "
                            + "where IdFotka = @IdFotka";
                        command.Parameters.AddWithValue("@IdFotka", photo.Id);
                    }

                    command.Parameters.AddWithValue("@Id_Osoba", photo.Id_Person);
                    command.Parameters.AddWithValue("@Poradi", photo.Order);
                    command.Parameters.AddWithValue("@Priznaky", photo.Flags);
                    command.Parameters.AddWithValue("@Soubor", photo.OriginalFileName);
                    // As with event images, an empty BitmapData is stored as NULL and a null one
                    // throws before any write.
                    if (photo.BitmapData.Length == 0)
                    {
                        command.Parameters.AddWithValue("@Data", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@Data", photo.BitmapData);
                    }

                    command.ExecuteNonQuery();

                    // Get Id
                    if (photo.Id == 0)
                    {
                        // The highest IdFotka is read back only after an insert; an update keeps
                        // the existing Id.
                        command.Parameters.Clear();
                        command.CommandText = "select Max(IdFotka) from Fotka";
                        object obj = command.ExecuteScalar();
                        if (obj != null)
                        {
                            photo.Id = (int)obj;
                        }
                    }

                    photo.Changed = false;

                    conn.Close();
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Saves a matching record with the same version gate and insert-or-update choice as
        /// Save(Photo).
        /// </summary>
        public void Save(ImageMatching imageMatching)
        {
            if (_databaseVersion > 11)
            {
                try
                {
                    SqlCeConnection conn = new SqlCeConnection(_connectionString);
                    SqlCeCommand command = new SqlCeCommand();
                    command.Connection = conn;
                    conn.Open();

                    if (imageMatching.Id == 0)
                    {
                        command.CommandText = "insert into Porovnani (Id_Udalost, Vysledek, DatumACasPrijeti, DatumACasVysledek) "
                            + "values (@Id_Udalost, @Vysledek, @DatumACasPrijeti, @DatumACasVysledek)";
                    }
                    else
                    {
                        command.CommandText = "update Porovnani set Id_Udalost = @Id_Udalost, Vysledek  = @Vysledek, "
                            + "DatumACasPrijeti = @DatumACasPrijeti, DatumACasVysledek = @DatumACasVysledek where IdPorovnani = @IdPorovnani ";
                        command.Parameters.AddWithValue("@IdPorovnani", imageMatching.Id);
                    }

                    command.Parameters.AddWithValue("@Id_Udalost", imageMatching.Id_Event);
                    // A Result of 0 is written as NULL, so 0 acts as the value for a comparison
                    // that has no result yet.
                    if (imageMatching.Result == 0)
                    {
                        command.Parameters.AddWithValue("@Vysledek", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@Vysledek", imageMatching.Result);
                    }

                    command.Parameters.AddWithValue("@DatumACasPrijeti", imageMatching.InsertDateTime);
                    // DateTime.MinValue likewise becomes NULL, marking that no result time has
                    // been recorded.
                    if (imageMatching.ResultDateTime == DateTime.MinValue)
                    {
                        command.Parameters.AddWithValue("@DatumACasVysledek", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@DatumACasVysledek", imageMatching.ResultDateTime);
                    }

                    command.ExecuteNonQuery();

                    // Get Id
                    if (imageMatching.Id == 0)
                    {
                        command.Parameters.Clear();
                        command.CommandText = "select Max(IdPorovnani) from Porovnani";
                        object obj = command.ExecuteScalar();
                        if (obj != null)
                        {
                            // The scalar is unboxed as decimal and then converted, so
                            // Max(IdPorovnani) must come back boxed as a decimal; unboxing it
                            // directly as int would throw.
                            imageMatching.Id = (int)(decimal)obj;
                        }
                    }

                    imageMatching.Changed = false;

                    conn.Close();
                }
                catch
                {
                    throw;
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns the event's images in order of capture time, each with the name of the camera
        /// whose rule produced it.
        /// </summary>
        public List<CameraEventArgs> GetImages(Event ev)
        {
            List<CameraEventArgs> lst = new List<CameraEventArgs>();

            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = conn;
                conn.Open();

                // The left joins go from image to rule to camera only to pick up Kamera.Nazev as
                // column 5.
                command.CommandText = "select O.IdObrazek, O.Id_KameraPravidlo, O.Id_Udalost, O.DatumACas, O.Data, K.Nazev "
                    + "from Obrazek O left join KameraPravidlo KP on (KP.IdKameraPravidlo = O.Id_KameraPravidlo) left join Kamera K on (K.IdKamera = KP.Id_Kamera) "
                    + "where Id_Udalost = @Id_Udalost order by O.DatumACas";
                command.Parameters.AddWithValue("@Id_Udalost", ev.Id);

                SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    CameraEventArgs args = new CameraEventArgs();
                    args.ImageId = reader.GetInt64(0);
                    args.RuleId = reader.GetInt32(1);
                    // EventId is copied from ev rather than read from column 2, because the where
                    // clause already fixes it to ev.Id.
                    args.EventId = ev.Id;
                    args.DateTime = reader.GetDateTime(3);
                    // NULL image data, stored by Save(CameraEventArgs) for empty input, comes back
                    // as an empty array instead of null.
                    args.BitmapData = reader.IsDBNull(4) ? new byte[0] : (byte[])reader.GetValue(4);
                    args.CameraName = reader.GetString(5);
                    lst.Add(args);
                }
                reader.Close();
                conn.Close();
            }
            catch
            {
                throw;
            }

            return lst;
        }

        /// <summary>
        /// Runs footprint.Query for one person and writes the result either as one file per row
        /// into a subfolder or as a single CSV file, both under folderPath joined with
        /// footprint.Path.
        /// </summary>
        public void Export(int idPerson, Footprint footprint, string folderPath)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
                {
                    using (SqlCeCommand com = conn.CreateCommand())
                    {
                        // The query text comes from footprint, so it must use @IdOsoba as its only
                        // parameter.
                        com.Parameters.AddWithValue("@IdOsoba", idPerson);
                        com.CommandText = footprint.Query;
                        com.CommandTimeout = 0;

                        if (footprint.IsBinary)
                        {
                            // CreateDirectory also creates any missing parent folders, and the
                            // Exists check skips it when the folder is already there.
                            string outputFolder = folderPath + Path.DirectorySeparatorChar + footprint.Path;
                            if (!Directory.Exists(outputFolder))
                            {
                                Directory.CreateDirectory(outputFolder);
                            }

                            conn.Open();
                            SqlCeDataReader reader = com.ExecuteReader();
                            while (reader.Read())
                            {
                                // The binary query must return a 64-bit id, a string name and the
                                // data, in that order; id 42 with the name front.jpg gives
                                // 42-front.jpg, if ToValidFileName leaves that name as it is.
                                string imageName = reader.GetInt64(0).ToString() + "-" + reader.GetString(1).ToValidFileName();
                                // FileMode.Create overwrites a file of the same name from an
                                // earlier export.
                                FileStream fs = new FileStream(outputFolder + Path.DirectorySeparatorChar + imageName, FileMode.Create);
                                // The cast needs a byte array in column 2, so a NULL value there
                                // makes it throw.
                                byte[] data = (byte[])reader.GetValue(2);
                                fs.Write(data, 0, data.Length);
                                fs.Close();
                            }
                            reader.Close();
                            conn.Close();
                        }
                        else
                        {
                            conn.Open();
                            // The CSV is written as UTF-8 and replaces any existing file, because
                            // append is false.
                            StreamWriter sw = new StreamWriter(folderPath + Path.DirectorySeparatorChar + footprint.Path, false, Encoding.UTF8, 1024);
                            SqlCeDataReader reader = com.ExecuteReader();
                            List<string> line = new List<string>();
                            // The first line holds the query's column names, so the query decides
                            // the header.
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                line.Add(reader.GetName(i));
                            }

                            sw.WriteLine(line.ToCsvLine());
                            while (reader.Read())
                            { 
                                line = new List<string>();
                                object[] rec = new object[reader.FieldCount];
                                reader.GetValues(rec);
                                for (int i = 0; i < rec.Length; i++)
                                {
                                    if (rec[i] is string)
                                    {
                                        line.Add((string)rec[i]);
                                    }
                                    else if (rec[i] is DateTime)
                                    {
                                        // Dates use a fixed year-month-day form with a literal T
                                        // and 24-hour time to the second under the invariant
                                        // culture, so the output does not change with the
                                        // machine's locale.
                                        line.Add(((DateTime)rec[i]).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
                                    }
                                    else
                                    {
                                        // Other values use their default ToString, so numbers
                                        // follow the current culture and DBNull becomes an empty
                                        // field.
                                        line.Add(rec[i].ToString());
                                    }
                                }

                                sw.WriteLine(line.ToCsvLine());
                            }

                            reader.Close();
                            sw.Close();
                            conn.Close();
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
        /// Returns whatever GetPersons yields when called with true.
        /// </summary>
        public List<Person> GetDeletedPersons()
        {
            try
            {
                return GetPersons(true);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Calls Delete(person) first and then, on one connection, removes or detaches everything
        /// tied to the person before removing the Osoba row itself.
        /// </summary>
        public void Anonymize(Person person)
        {
            try
            {
                Delete(person);
                using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
                {
                    using (SqlCeCommand com = conn.CreateCommand())
                    {
                        com.CommandTimeout = 0;
                        com.Parameters.AddWithValue("@IdOsoba", person.Id);
                        conn.Open();
                        // Presence records are kept but moved to person 0, so their counts stay
                        // while the link to the person is gone.
                        com.CommandText = "update [Pritomnost] set [Id_Osoba] = 0 where [Id_Osoba] = @IDOsoba";
                        com.ExecuteNonQuery();
                        com.CommandText = "delete from [Fotka] where [Id_Osoba] = @IdOsoba";
                        com.ExecuteNonQuery();
                        // This has to run before the Udalost update below, because once those
                        // events are set to person 0 the subquery would find none and the images
                        // would stay.
                        com.CommandText = "delete from [Obrazek] where [Obrazek].[Id_Udalost] in (select [IdUdalost] from [Udalost] where [Id_Osoba] = @IdOsoba)";
                        com.ExecuteNonQuery();
                        // Events are kept with person 0 and their card code cleared, so nothing
                        // stored on them still identifies the person.
                        com.CommandText = "update [Udalost] set [Id_Osoba] = 0, [KodKarty] = null where [Id_Osoba] = @IDOsoba";
                        com.ExecuteNonQuery();
                        // The person's own row is deleted last, after every statement that selects
                        // rows by this person's id.
                        com.CommandText = "delete from [Osoba] where [IdOsoba] = @IdOsoba";
                        com.ExecuteNonQuery();
                        conn.Close();
                    }
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
