/*
 * Writes an Area to the Oblast table and loads every row of the Cplan table as Schedule objects.
 * Both methods open their own SqlCeConnection from the shared _connectionString and close it
 * before returning normally. Save picks insert or update from the area's Id and reads back the new
 * key after an insert. GetSchedules maps each Cplan row to one Schedule, column by column, in the
 * constructor's argument order. Exceptions are rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Data.SqlClient;

using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Database {
    public partial class SQLServerCEDatabase : IDatabaseServices {

        /// <summary>
        /// Saves one area: an Id of 0 inserts a new row and then reads its key back into area.Id,
        /// and any other Id updates the existing row with that key. Changed is cleared only after
        /// the write succeeds.
        /// </summary>
        public void Save(Area area) {
            try {
                // --- save area node ---
                SqlCeConnection cn = new SqlCeConnection(_connectionString);
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = cn;

                cn.Open();

                // Only exactly 0 means new, so a negative Id also takes the update path and then
                // matches no row.
                if (area.Id == 0) {
                    cmd.CommandText = "insert into Oblast (Id_Oblast, Id_CPlan, Nazev, Poradi, Priznaky) " +
                                        "values (@Id_Oblast, @Id_CPlan, @Nazev, @Poradi, @Priznaky)";
                    // A parent id of 0 or below is stored as NULL. For example, IdParent 0 writes
                    // a row with no parent link, while IdParent 5 writes 5.
                    if (area.IdParent > 0) {
                        cmd.Parameters.AddWithValue("@Id_Oblast", area.IdParent);
                    } else {
                        cmd.Parameters.AddWithValue("@Id_Oblast", System.DBNull.Value);
                    }
                    // The schedule link uses the same rule: an IdSchedule of 0 or below is stored
                    // as NULL.
                    if (area.IdSchedule > 0) {
                        cmd.Parameters.AddWithValue("@Id_CPlan", area.IdSchedule);
                    } else {
                        cmd.Parameters.AddWithValue("@Id_CPlan", System.DBNull.Value);
                    }
                    cmd.Parameters.AddWithValue("@Nazev", area.Name);
                    cmd.Parameters.AddWithValue("@Poradi", area.Order);
                    cmd.Parameters.AddWithValue("@Priznaky", area.Flags);

                    cmd.ExecuteNonQuery();
                    // The command object is reused for the key query, so the insert's parameters
                    // are removed first.
                    cmd.Parameters.Clear();

                    // The insert does not supply IDOblast, so the new key is read back as the
                    // largest IDOblast in the table.
                    cmd.CommandText = "select Max(IDOblast) from Oblast";
                    object val = cmd.ExecuteScalar();
                    // A null result leaves area.Id unchanged, so the area still reads as unsaved.
                    if (val != null) {
                        area.Id = (int)val;
                    }

                } else {
                    // All five data columns are overwritten from the area's current values,
                    // including the NULL mapping for the two links, and the row is matched on
                    // IDOblast = area.Id.
                    cmd.CommandText = "update Oblast set Id_Oblast = @Id_Oblast, Id_CPlan = @Id_CPlan, Nazev = @Nazev, Poradi = @Poradi, " +
                                      "Priznaky = @Priznaky where IDOblast = @IDOblast";
                    if (area.IdParent > 0) {
                        cmd.Parameters.AddWithValue("@Id_Oblast", area.IdParent);
                    } else {
                        cmd.Parameters.AddWithValue("@Id_Oblast", System.DBNull.Value);
                    }
                    if (area.IdSchedule > 0) {
                        cmd.Parameters.AddWithValue("@Id_CPlan", area.IdSchedule);
                    } else {
                        cmd.Parameters.AddWithValue("@Id_CPlan", System.DBNull.Value);
                    }
                    cmd.Parameters.AddWithValue("@Nazev", area.Name);
                    cmd.Parameters.AddWithValue("@Poradi", area.Order);
                    cmd.Parameters.AddWithValue("@Priznaky", area.Flags);
                    cmd.Parameters.AddWithValue("@IDOblast", area.Id);

                    cmd.ExecuteNonQuery();
                }

                cn.Close();

                // This is reached only when no statement threw, so a failed save leaves Changed
                // set.
                area.Changed = false;

            } catch {
                // A bare throw keeps the original exception and stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Returns one Schedule per Cplan row in reader order. An empty table yields an empty list
        /// rather than null.
        /// </summary>
        public List<Schedule> GetSchedules() {
            List<Schedule> schedules = new List<Schedule>();
            try {
                SqlCeConnection cn = new SqlCeConnection(_connectionString);
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = cn;
                cn.Open();

                // After the four header columns come sixteen groups of four time columns, and
                // their order must match the Schedule constructor's parameters.
                cmd.CommandText = "select IdCplan, Cislo, Nazev, Priznaky, " +
                                   "Po1ZH, Po1ZM, Po1KH, Po1KM, " +
                                   "Po2ZH, Po2ZM, Po2KH, Po2KM, " +
                                   "Ut1ZH, Ut1ZM, Ut1KH, Ut1KM, " +
                                   "Ut2ZH, Ut2ZM, Ut2KH, Ut2KM, " +
                                   "St1ZH, St1ZM, St1KH, St1KM, " +
                                   "St2ZH, St2ZM, St2KH, St2KM, " +
                                   "Ct1ZH, Ct1ZM, Ct1KH, Ct1KM, " +
                                   "Ct2ZH, Ct2ZM, Ct2KH, Ct2KM, " +
                                   "Pa1ZH, Pa1ZM, Pa1KH, Pa1KM, " +
                                   "Pa2ZH, Pa2ZM, Pa2KH, Pa2KM, " +
                                   "So1ZH, So1ZM, So1KH, So1KM, " +
                                   "So2ZH, So2ZM, So2KH, So2KM, " +
                                   "Ne1ZH, Ne1ZM, Ne1KH, Ne1KM, " +
                                   "Ne2ZH, Ne2ZM, Ne2KH, Ne2KM, " +
                                   "Sv1ZH, Sv1ZM, Sv1KH, Sv1KM, " +
                                   "Sv2ZH, Sv2ZM, Sv2KH, Sv2KM from Cplan";
                SqlCeDataReader rd = cmd.ExecuteReader();
                while (rd.Read()) {
                    // The constructor takes Nazev before Cislo, the reverse of their select order.
                    // Each cast needs a non-null value of the exact type, or it throws and ends
                    // the load.
                    Schedule schedule = new Schedule((int)rd["IdCPlan"], (string)rd["Nazev"], (int)rd["Cislo"], (int)rd["Priznaky"],
                                                    (int)rd["Po1ZH"], (int)rd["Po1ZM"], (int)rd["Po1KH"], (int)rd["Po1KM"],
                                                    (int)rd["Po2ZH"], (int)rd["Po2ZM"], (int)rd["Po2KH"], (int)rd["Po2KM"],
                                                    (int)rd["Ut1ZH"], (int)rd["Ut1ZM"], (int)rd["Ut1KH"], (int)rd["Ut1KM"],
                                                    (int)rd["Ut2ZH"], (int)rd["Ut2ZM"], (int)rd["Ut2KH"], (int)rd["Ut2KM"],
                                                    (int)rd["St1ZH"], (int)rd["St1ZM"], (int)rd["St1KH"], (int)rd["St1KM"],
                                                    (int)rd["St2ZH"], (int)rd["St2ZM"], (int)rd["St2KH"], (int)rd["St2KM"],
                                                    (int)rd["Ct1ZH"], (int)rd["Ct1ZM"], (int)rd["Ct1KH"], (int)rd["Ct1KM"],
                                                    (int)rd["Ct2ZH"], (int)rd["Ct2ZM"], (int)rd["Ct2KH"], (int)rd["Ct2KM"],
                                                    (int)rd["Pa1ZH"], (int)rd["Pa1ZM"], (int)rd["Pa1KH"], (int)rd["Pa1KM"],
                                                    (int)rd["Pa2ZH"], (int)rd["Pa2ZM"], (int)rd["Pa2KH"], (int)rd["Pa2KM"],
                                                    (int)rd["So1ZH"], (int)rd["So1ZM"], (int)rd["So1KH"], (int)rd["So1KM"],
                                                    (int)rd["So2ZH"], (int)rd["So2ZM"], (int)rd["So2KH"], (int)rd["So2KM"],
                                                    (int)rd["Ne1ZH"], (int)rd["Ne1ZM"], (int)rd["Ne1KH"], (int)rd["Ne1KM"],
                                                    (int)rd["Ne2ZH"], (int)rd["Ne2ZM"], (int)rd["Ne2KH"], (int)rd["Ne2KM"],
                                                    (int)rd["Sv1ZH"], (int)rd["Sv1ZM"], (int)rd["Sv1KH"], (int)rd["Sv1KM"],
                                                    (int)rd["Sv2ZH"], (int)rd["Sv2ZM"], (int)rd["Sv2KH"], (int)rd["Sv2KM"]);
                    // Both flags are cleared so that freshly loaded schedules count as unmodified
                    // until edited.
                    schedule.Changed = false;
                    schedule.AccessChanged = false;
                    schedules.Add(schedule);
                }

                // The reader is closed before the connection, and the list is complete once the
                // loop ends.
                rd.Close();
                cn.Close();
            } catch {
                throw;
            }
            return schedules;
        }

    }
}
