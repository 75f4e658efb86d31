/*
 * SQL Server storage for cameras, camera rules, captured event images, person photos and
 * image-matching results, plus export of a person's data to files and removal of a person's
 * identity. Every method opens its own SqlConnection from _connectionString and runs parameterized
 * SQL against it. Inserts end with "select @@identity", and the new key is written back into the
 * object's Id. Most saves then clear the object's Changed flag. Delete(Camera) reuses
 * GetRules(Camera) and Save(CameraRule) to soft-delete a camera's rules before the camera itself,
 * and Anonymize calls Delete(person) before clearing the rows that point to that person.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using RALLARIO.SystemUtils;
using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Database
{
	/// <summary>
	/// MSSQL database implementation
	/// </summary>
	public partial class SQLServerDatabase : IDatabaseServices
	{
		#region Save
		/// <summary>
		/// Saves camera
		/// </summary>
		/// <param name="camera">Camera to save</param>
		public void Save(Camera camera)
		{
			SqlConnection connection = new SqlConnection(_connectionString);
			SqlCommand command = new SqlCommand();
			command.Connection = connection;

			try
			{
				connection.Open();
				// An Id of 0 marks a camera not yet stored, so it is inserted. Any other Id
				// updates the existing Kamera row with that key.
				if (camera.Id == 0)
				{
					command.CommandText = "insert into Kamera (Nazev, Poznamka, OdkazObrazek, Odkaz, Jmeno, Heslo, Priznaky, RequestTimeout) values (@Nazev, @Poznamka, @OdkazObrazek, @Odkaz, @Jmeno, @Heslo, @Priznaky, @RequestTimeout) select @@identity";
					command.Parameters.AddWithValue("@Nazev", camera.Name);
					command.Parameters.AddWithValue("@Poznamka", camera.Description);
					command.Parameters.AddWithValue("@OdkazObrazek", camera.ImageLink);
					command.Parameters.AddWithValue("@Odkaz", camera.GeneralLink);
					command.Parameters.AddWithValue("@Jmeno", camera.UserName);
					command.Parameters.AddWithValue("@Heslo", camera.Password);
					command.Parameters.AddWithValue("@Priznaky", camera.Flags);
					command.Parameters.AddWithValue("@RequestTimeout", camera.RequestTimeout);

					// @@identity comes back as a SQL numeric, which ADO.NET delivers as decimal,
					// so it is unboxed as decimal before the cast to int; for example, 42m becomes
					// 42. The null check leaves Id unchanged if no value comes back.
					object o = command.ExecuteScalar();
					if (o != null)
					{
						camera.Id = (int)(decimal)o;
					}
				}
				else
				{
					command.CommandText = "update Kamera set Nazev=@Nazev, Poznamka=@Poznamka, OdkazObrazek=@OdkazObrazek, Odkaz=@Odkaz, Jmeno=@Jmeno, Heslo=@Heslo, Priznaky=@Priznaky, RequestTimeout=@RequestTimeout where IdKamera = @IdKamera";
					command.Parameters.AddWithValue("@Nazev", camera.Name);
					command.Parameters.AddWithValue("@Poznamka", camera.Description);
					command.Parameters.AddWithValue("@OdkazObrazek", camera.ImageLink);
					command.Parameters.AddWithValue("@Odkaz", camera.GeneralLink);
					command.Parameters.AddWithValue("@Jmeno", camera.UserName);
					command.Parameters.AddWithValue("@Heslo", camera.Password);
					command.Parameters.AddWithValue("@Priznaky", camera.Flags);
					command.Parameters.AddWithValue("@IdKamera", camera.Id);
					command.Parameters.AddWithValue("@RequestTimeout", camera.RequestTimeout);

					command.ExecuteNonQuery();
				}

				connection.Close();
				// Cleared only after the statement succeeded, so an exception leaves the camera
				// marked as changed.
				camera.Changed = false;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Gets all camera's rules relating to the module
		/// </summary>
		/// <param name="module">Module</param>
		/// <returns></returns>
		public List<CameraRule> GetRules(Module module)
		{
			try
			{
				// Delegates to the id overload, so both variants share one query and one
				// row-mapping path.
				return GetRules(module.Id);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Gets all camera's rules relating to the module
		/// </summary>
		/// <param name="idModule">Id module</param>
		/// <returns></returns>
		public List<CameraRule> GetRules(int idModule)
		{
			List<CameraRule> list = new List<CameraRule>();

			SqlConnection connection = new SqlConnection(_connectionString);
			SqlCommand command = new SqlCommand();
			command.Connection = connection;

			try
			{
				connection.Open();

				// Bit 0 of Priznaky is the soft-delete mark, so rows with that bit set are
				// skipped. For example, Priznaky 3 gives 3 & 1 = 1 and the row is excluded, while
				// Priznaky 2 gives 0 and the row is kept.
				command.CommandText = "select IdKameraPravidlo as IdKameraPravidlo, Nazev as Nazev, Poznamka as Poznamka, Id_Kamera as Id_Kamera, Id_Modul as Id_Modul, KodUdalosti as KodUdalosti, Zpozdeni as Zpozdeni, Priznaky as Priznaky from KameraPravidlo where (Priznaky & 0x0001) = 0x0000 and Id_Modul = @Id_Modul";
				command.Parameters.AddWithValue("@Id_Modul", idModule);

				SqlDataReader reader = command.ExecuteReader();

				while (reader.Read())
				{
					EventDescription.EventTypes eventType = EventDescription.EventTypes.Access;
					// Casting an int to an enum never throws, even for codes the enum does not
					// name. The fallback to Access is taken only when the column value is not an
					// int, such as a NULL.
					try
					{
						eventType = (EventDescription.EventTypes)(int)reader["KodUdalosti"];
					}
					catch
					{
						eventType = EventDescription.EventTypes.Access;
					}

					CameraRule r = new CameraRule((int)reader["IdKameraPravidlo"],
						(string)reader["Nazev"],
						(string)reader["Poznamka"],
						(int)reader["Id_Kamera"],
						(int)reader["Id_Modul"],
						eventType,
						(int)reader["Zpozdeni"],
						(int)reader["Priznaky"]);
					// Set after construction so that rules freshly read from the database count as
					// unmodified.
					r.Changed = false;
					list.Add(r);
				}

				reader.Close();

				connection.Close();
			}
			catch
			{
				throw;
			}

			return list;
		}

		/// <summary>
		/// Gets all camera's rules relating to the camera
		/// </summary>
		/// <param name="camera">Camera</param>
		/// <returns></returns>
		public List<CameraRule> GetRules(Camera camera)
		{
			List<CameraRule> list = new List<CameraRule>();

			SqlConnection connection = new SqlConnection(_connectionString);
			SqlCommand command = new SqlCommand();
			command.Connection = connection;

			try
			{
				connection.Open();

				// Same filter and columns as the module query, keyed by camera instead.
				// Delete(Camera) depends on this list to find the rules it must flag.
				command.CommandText = "select IdKameraPravidlo as IdKameraPravidlo, Nazev as Nazev, Poznamka as Poznamka, Id_Kamera as Id_Kamera, Id_Modul as Id_Modul, KodUdalosti as KodUdalosti, Zpozdeni as Zpozdeni, Priznaky as Priznaky from KameraPravidlo where (Priznaky & 0x0001) = 0x0000 and Id_Kamera = @Id_Kamera";
				command.Parameters.AddWithValue("@Id_Kamera", camera.Id);

				SqlDataReader reader = command.ExecuteReader();

				while (reader.Read())
				{
					EventDescription.EventTypes eventType = EventDescription.EventTypes.Access;
					try
					{
						eventType = (EventDescription.EventTypes)(int)reader["KodUdalosti"];
					}
					catch
					{
						eventType = EventDescription.EventTypes.Access;
					}

					CameraRule r = new CameraRule((int)reader["IdKameraPravidlo"],
						(string)reader["Nazev"],
						(string)reader["Poznamka"],
						(int)reader["Id_Kamera"],
						(int)reader["Id_Modul"],
						eventType,
						(int)reader["Zpozdeni"],
						(int)reader["Priznaky"]);
					r.Changed = false;
					list.Add(r);
				}

				reader.Close();

				connection.Close();
			}
			catch
			{
				throw;
			}

			return list;
		}

		/// <summary>
		/// Saves rule
		/// </summary>
		/// <param name="rule">Rule to save</param>
		public void Save(CameraRule rule)
		{
			SqlConnection connection = new SqlConnection(_connectionString);
			SqlCommand command = new SqlCommand();
			command.Connection = connection;

			try
			{
				connection.Open();
				// Follows the same insert-or-update rule as Save(Camera): an Id of 0 inserts a new
				// row and fills in the returned identity.
				if (rule.Id == 0)
				{
					command.CommandText = "insert into KameraPravidlo (Nazev, Poznamka, Id_Kamera, Id_Modul, KodUdalosti, Zpozdeni, Priznaky) values (@Nazev, @Poznamka, @Id_Kamera, @Id_Modul, @KodUdalosti, @Zpozdeni, @Priznaky) select @@identity";
					command.Parameters.AddWithValue("@Nazev", rule.Name);
					command.Parameters.AddWithValue("@Poznamka", rule.Description);
					command.Parameters.AddWithValue("@Id_Kamera", rule.IdCamera);
					command.Parameters.AddWithValue("@Id_Modul", rule.IdModule);
					// The enum is stored as its integer value, which GetRules casts back when it
					// reads the row.
					command.Parameters.AddWithValue("@KodUdalosti", (int)rule.EventType);
					command.Parameters.AddWithValue("@Zpozdeni", rule.Delay);
					command.Parameters.AddWithValue("@Priznaky", rule.Flags);

					object o = command.ExecuteScalar();
					if (o != null)
					{
						rule.Id = (int)(decimal)o;
					}
				}
				else
				{
					command.CommandText = "update KameraPravidlo set Nazev = @Nazev, Poznamka = @Poznamka, Id_Kamera = @Id_Kamera, Id_Modul = @Id_Modul, KodUdalosti = @KodUdalosti, Zpozdeni = @Zpozdeni, Priznaky = @Priznaky where IdKameraPravidlo = @IdKameraPravidlo";
					command.Parameters.AddWithValue("@Nazev", rule.Name);
					command.Parameters.AddWithValue("@Poznamka", rule.Description);
					command.Parameters.AddWithValue("@Id_Kamera", rule.IdCamera);
					command.Parameters.AddWithValue("@Id_Modul", rule.IdModule);
					command.Parameters.AddWithValue("@KodUdalosti", (int)rule.EventType);
					command.Parameters.AddWithValue("@Zpozdeni", rule.Delay);
					command.Parameters.AddWithValue("@Priznaky", rule.Flags);
					command.Parameters.AddWithValue("@IdKameraPravidlo", rule.Id);

					command.ExecuteNonQuery();
				}

				connection.Close();
				rule.Changed = false;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Deletes camera and its rules by setting Flags to deleted
		/// </summary>
		/// <param name="camera">Camera</param>
		public void Delete(Camera camera)
		{
			SqlConnection connection = new SqlConnection(_connectionString);
			SqlCommand command = new SqlCommand();
			command.Connection = connection;

			try
			{
				// A camera with Id 0 was never stored, so no SQL runs for it. Only Changed is
				// cleared, and Close on a never-opened connection does nothing.
				if (camera.Id != 0)
				{
					// Each rule is flagged and saved through Save(CameraRule), which opens its own
					// connection. This happens before the camera is updated, so rules are
					// soft-deleted first and then drop out of later GetRules results.
					foreach (CameraRule rule in GetRules(camera))
					{
						rule.Flags |= 1;
						Save(rule);
					}

					connection.Open();
					// Sets bit 0 while keeping the other flag bits. For example, Flags 4 becomes
					// 5.
					camera.Flags |= 1;
					command.CommandText = "update Kamera set Priznaky=@Priznaky where IdKamera = @IdKamera";
					command.Parameters.AddWithValue("@Priznaky", camera.Flags);
					command.Parameters.AddWithValue("@IdKamera", camera.Id);

					command.ExecuteNonQuery();
				}

				connection.Close();
				camera.Changed = false;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Deletes photo by setting Flags to deleted
		/// </summary>
		/// <param name="photo">Photo</param>
		public void Delete(Photo photo)
		{
			SqlConnection connection = new SqlConnection(_connectionString);
			SqlCommand command = new SqlCommand();
			command.Connection = connection;

			try
			{
				// An unsaved photo (Id 0) gets no database write, but Changed is still cleared.
				if (photo.Id != 0)
				{
					connection.Open();
					// Flags is read after Deleted is set, so whatever the Deleted setter changes
					// in Flags is the value that gets stored.
					photo.Deleted = true;
					command.CommandText = "update Fotka set Priznaky=@Priznaky where IdFotka = @IdFotka";
					command.Parameters.AddWithValue("@Priznaky", photo.Flags);
					command.Parameters.AddWithValue("@IdFotka", photo.Id);

					command.ExecuteNonQuery();
					connection.Close();
				}

				photo.Changed = false;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Saves event
		/// </summary>
		/// <param name="cameraEventArgs">CameraEventArgs of a picture to save</param>
		public void Save(CameraEventArgs cameraEventArgs)
		{
			SqlConnection connection = new SqlConnection(_connectionString);
			SqlCommand command = new SqlCommand();
			command.Connection = connection;

			try
			{
				connection.Open();
				// Always inserts. Images are never updated here, and the new row's identity
				// becomes ImageId.
				command.CommandText = "insert into Obrazek (Id_KameraPravidlo, Id_Udalost, DatumACas, Data) values (@Id_KameraPravidlo, @Id_Udalost, @DatumACas, @Data) select @@identity";
				command.Parameters.AddWithValue("@Id_KameraPravidlo", cameraEventArgs.RuleId);
				command.Parameters.AddWithValue("@Id_Udalost", cameraEventArgs.EventId);
				command.Parameters.AddWithValue("@DatumACas", cameraEventArgs.DateTime);
				// An empty bitmap is stored as NULL instead of a zero-length value. GetImages
				// turns NULL back into an empty array.
				if (cameraEventArgs.BitmapData.Length == 0)
				{
					command.Parameters.AddWithValue("@Data", DBNull.Value);
				}
				else
				{
					command.Parameters.AddWithValue("@Data", cameraEventArgs.BitmapData);
				}

				object o = command.ExecuteScalar();
				if (o != null)
				{
					// ImageId is a long, so the decimal identity is narrowed to long rather than
					// to int.
					cameraEventArgs.ImageId = (long)(decimal)o;
				}

				connection.Close();
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Saves photo
		/// </summary>
		/// <param name="photo">Photo to save</param>
		public void Save(Photo photo)
		{
			// Ignore on previous verions of database
			if (_databaseVersion > 11)
			{
				SqlConnection connection = new SqlConnection(_connectionString);
				SqlCommand command = new SqlCommand();
				command.Connection = connection;

				try
				{
					connection.Open();
					// Insert and update share the same parameter set. Only the update adds
					// @IdFotka, because the insert text does not reference it.
					if (photo.Id == 0)
					{
						command.CommandText = "insert into Fotka (Id_Osoba, Poradi, Priznaky, Soubor, Data) values (@Id_Osoba, @Poradi, @Priznaky, @Soubor, @Data) select @@identity";
					}
					else
					{
						command.CommandText = "update Fotka set Id_Osoba = @Id_Osoba, Poradi = @Poradi, Priznaky = @Priznaky, Soubor = @Soubor, Data = @Data where IdFotka = @IdFotka ";
						command.Parameters.AddWithValue("@IdFotka", photo.Id);
					}

					command.Parameters.AddWithValue("@Id_Osoba", photo.Id_Person);
					command.Parameters.AddWithValue("@Poradi", photo.Order);
					command.Parameters.AddWithValue("@Priznaky", photo.Flags);
					command.Parameters.AddWithValue("@Soubor", photo.OriginalFileName);
					// As with camera images, an empty byte array is written as NULL.
					if (photo.BitmapData.Length == 0)
					{
						command.Parameters.AddWithValue("@Data", DBNull.Value);
					}
					else
					{
						command.Parameters.AddWithValue("@Data", photo.BitmapData);
					}

					// The insert needs ExecuteScalar to read back the identity, while the update
					// only needs the row change.
					if (photo.Id == 0)
					{
						object o = command.ExecuteScalar();
						if (o != null)
						{
							photo.Id = (int)(decimal)o;
						}
					}
					else
					{
						command.ExecuteNonQuery();
					}

					photo.Changed = false;
					connection.Close();
				}
				catch
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Saves image matching
		/// </summary>
		/// <param name="imageMatching">Image matching to save</param>
		public void Save(ImageMatching imageMatching)
		{
			// Ignore on previous verions of database
			if (_databaseVersion > 11)
			{
				SqlConnection connection = new SqlConnection(_connectionString);
				SqlCommand command = new SqlCommand();
				command.Connection = connection;

				try
				{
					connection.Open();
					if (imageMatching.Id == 0)
					{
						command.CommandText = "insert into Porovnani (Id_Udalost, Vysledek, DatumACasPrijeti, DatumACasVysledek) values (@Id_Udalost, @Vysledek, @DatumACasPrijeti, @DatumACasVysledek) select @@identity";
					}
					else
					{
						command.CommandText = "update Porovnani set Id_Udalost = @Id_Udalost, Vysledek  = @Vysledek, DatumACasPrijeti = @DatumACasPrijeti, DatumACasVysledek = @DatumACasVysledek where IdPorovnani = @IdPorovnani ";
						command.Parameters.AddWithValue("@IdPorovnani", imageMatching.Id);
					}
					command.Parameters.AddWithValue("@Id_Udalost", imageMatching.Id_Event);
					// A Result of 0 is written as NULL, so no result value is stored for it.
					if (imageMatching.Result == 0)
					{
						command.Parameters.AddWithValue("@Vysledek", DBNull.Value);
					}
					else
					{
						command.Parameters.AddWithValue("@Vysledek", imageMatching.Result);
					}
					command.Parameters.AddWithValue("@DatumACasPrijeti", imageMatching.InsertDateTime);
					// DateTime.MinValue is written as NULL, not as a date. This also keeps the
					// year-1 value away from column types whose range does not reach it.
					if (imageMatching.ResultDateTime == DateTime.MinValue)
					{
						command.Parameters.AddWithValue("@DatumACasVysledek", DBNull.Value);
					}
					else
					{
						command.Parameters.AddWithValue("@DatumACasVysledek", imageMatching.ResultDateTime);
					}

					if (imageMatching.Id == 0)
					{
						object o = command.ExecuteScalar();
						if (o != null)
						{
							imageMatching.Id = (int)(decimal)o;
						}
					}
					else
					{
						command.ExecuteNonQuery();
					}

					imageMatching.Changed = false;
					connection.Close();
				}
				catch
				{
					throw;
				}
			}
		}
		#endregion

		#region GetCameraEvents
		/// <summary>
		/// Gets all images of the event
		/// </summary>
		/// <param name="ev">Event</param>
		/// <returns></returns>
		public List<CameraEventArgs> GetImages(Event ev)
		{
			List<CameraEventArgs> list = new List<CameraEventArgs>();

			SqlConnection connection = new SqlConnection(_connectionString);
			SqlCommand command = new SqlCommand();
			command.Connection = connection;

			try
			{
				connection.Open();

				// Left joins keep images whose rule or camera no longer joins. The order by
				// DatumACas returns an event's images in capture order.
				command.CommandText = "select O.IdObrazek, O.Id_KameraPravidlo, O.Id_Udalost, O.DatumACas, O.Data, K.Nazev from Obrazek O left join KameraPravidlo KP on (KP.IdKameraPravidlo = O.Id_KameraPravidlo) left join Kamera K on (K.IdKamera = KP.Id_Kamera) where Id_Udalost = @Id_Udalost order by O.DatumACas";
				command.Parameters.AddWithValue("@Id_Udalost", ev.Id);

				SqlDataReader reader = command.ExecuteReader();

				while (reader.Read())
				{
					CameraEventArgs cameraEventArgs = new CameraEventArgs();
					// The column indexes follow the select list: 0 is IdObrazek (read as 64-bit),
					// 1 is the rule id, 3 is the time, 4 is the image data and 5 is the camera
					// name.
					cameraEventArgs.ImageId = reader.GetInt64(0);
					cameraEventArgs.RuleId = reader.GetInt32(1);
					// Taken from the passed event rather than from column 2, which the where
					// clause already forces to match it.
					cameraEventArgs.EventId = ev.Id;
					cameraEventArgs.DateTime = reader.GetDateTime(3);
					// A NULL Data column (stored for empty bitmaps) is read back as an empty
					// array.
					cameraEventArgs.BitmapData = reader.IsDBNull(4) ? new byte[0] : (byte[])reader.GetValue(4);
					cameraEventArgs.CameraName = reader.GetString(5);
					list.Add(cameraEventArgs);
				}

				reader.Close();

				connection.Close();
			}
			catch
			{
				throw;
			}

			return list;
		}
		#endregion

		#region Export to CSV functions
		/// <summary>
		/// Exports data
		/// </summary>
		/// <param name="idPerson">Person id</param>
		/// <param name="footprint">Disk information and the rest of parameters</param>
		/// <param name="folderPath">Root path</param>
		public void Export(int idPerson, Footprint footprint, string folderPath)
		{
			try
			{
				// The footprint supplies the SQL text, and @IdOsoba is its only bound parameter.
				// Whichever query the footprint holds must use that name to filter by person.
				using (SqlConnection connection = new SqlConnection(_connectionString))
				{
					using (SqlCommand command = connection.CreateCommand())
					{
						command.Parameters.AddWithValue("@IdOsoba", idPerson);
						command.CommandText = footprint.Query;
						// A timeout of 0 means the command may run without limit, because exports
						// can scan large tables.
						command.CommandTimeout = 0;

						// Binary footprints treat Path as a subfolder and write one file per row.
						// Other footprints treat Path as a single CSV file.
						if (footprint.IsBinary)
						{
							String filePath = folderPath + Path.DirectorySeparatorChar + footprint.Path;
							if (!Directory.Exists(filePath))
							{
								Directory.CreateDirectory(filePath);
							}

							connection.Open();
							SqlDataReader reader = command.ExecuteReader();

							while (reader.Read())
							{
								// The query must return a 64-bit id in column 0, a name in column
								// 1 and bytes in column 2. For example, id 17 and name "a.jpg"
								// give the file name "17-a.jpg" after ToValidFileName.
								string fileName = reader.GetInt64(0).ToString() + "-" + reader.GetString(1).ToValidFileName();

								// FileMode.Create overwrites any existing file with the same name,
								// so repeating an export replaces earlier files.
								FileStream fileStream = new FileStream(filePath + Path.DirectorySeparatorChar + fileName, FileMode.Create);
								byte[] data = (byte[])reader.GetValue(2);
								fileStream.Write(data, 0, data.Length);
								fileStream.Close();
							}

							reader.Close();
							connection.Close();
						}
						else
						{
							connection.Open();
							// append is false, so any existing file at this path is replaced. The
							// file is written as UTF-8 with a 1024-byte buffer.
							StreamWriter sw = new StreamWriter(folderPath + Path.DirectorySeparatorChar + footprint.Path, false, Encoding.UTF8, 1024);
							SqlDataReader reader = command.ExecuteReader();

							List<String> columns = new List<string>();
							// Column names are available before the first Read, so the header line
							// is written even when the query returns no rows.
							for (int i = 0; i < reader.FieldCount; i++)
							{
								columns.Add(reader.GetName(i));
							}

							sw.WriteLine(columns.ToCsvLine());

							while (reader.Read())
							{
								columns = new List<string>();
								object[] values = new object[reader.FieldCount];
								reader.GetValues(values);

								for (int i = 0; i < values.Length; i++)
								{
									// Strings pass through unchanged, and DateTime values use the
									// invariant "yyyy-MM-ddTHH:mm:ss" pattern so dates look the
									// same on every culture.
									if (values[i] is string)
									{
										columns.Add((string)values[i]);
									}
									else if (values[i] is DateTime)
									{
										columns.Add(((DateTime)values[i]).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
									}
									else
									{
										// Other values use their own ToString. DBNull gives an
										// empty string, and numbers follow the current culture.
										columns.Add(values[i].ToString());
									}
								}

								sw.WriteLine(columns.ToCsvLine());
							}

							reader.Close();
							sw.Close();
							connection.Close();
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


		/// <summary>
		/// Gets all deleted persons
		/// </summary>
		/// <returns>List of persons</returns>
		public List<Person> GetDeletedPersons()
		{
			try
			{
				// Passes true to the GetPersons overload that takes a flag. That overload decides
				// which persons are returned.
				return GetPersons(true);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Anonymize person
		/// </summary>
		/// <param name="person">Person</param>
		public void Anonymize(Person person)
		{
			try
			{
				// Delete(person) runs first on its own connection. The statements below then use
				// one shared connection and command, changing only CommandText each time.
				Delete(person);

				using (SqlConnection connection = new SqlConnection(_connectionString))
				{
					using (SqlCommand command = connection.CreateCommand())
					{
						command.CommandTimeout = 0;
						command.Parameters.AddWithValue("@IdOsoba", person.Id);

						connection.Open();


						// Presence rows are kept but re-pointed to person id 0.
						command.CommandText = "update [Pritomnost] set [Id_Osoba] = 0 where [Id_Osoba] = @IDOsoba";
						command.ExecuteNonQuery();

						//photo
						command.CommandText = "delete from [Fotka] where [Id_Osoba] = @IdOsoba";
						command.ExecuteNonQuery();

						//images of event
						command.CommandText = "delete from [Obrazek] where [Obrazek].[Id_Udalost] in (select [IdUdalost] from [Udalost] where [Id_Osoba] = @IdOsoba)";
						// The image delete must run while the Udalost rows still hold this
						// person's id. The next statement sets Id_Osoba to 0, after which this
						// subquery would find no events.
						command.ExecuteNonQuery();

						//event
						command.CommandText = "update [Udalost] set [Id_Osoba] = 0, [KodKarty] = null where [Id_Osoba] = @IDOsoba";
						// Event rows are kept for history, but their person link and card code are
						// removed.
						command.ExecuteNonQuery();
						
						//person
						command.CommandText = "delete from [Osoba] where [IdOsoba] = @IdOsoba";
						// The Osoba row is deleted last, after every row above that referred to it
						// has been removed or re-pointed.
						command.ExecuteNonQuery();
						
						connection.Close();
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
