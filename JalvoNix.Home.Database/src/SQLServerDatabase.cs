/*
 * Stores schedules, areas and area–person links in a SQL Server database through ADO.NET. Each
 * public method creates its own SqlConnection and one SqlCommand, then opens the connection. It
 * runs one or more parameterised statements and closes the connection before returning. Save picks
 * insert or update by whether the schedule's Id is 0, and it writes the new identity back, so a
 * later Save of the same object updates the row it created. Delete and DeleteRelation also clear
 * or remove rows in other tables that refer to the removed data. No state is carried between
 * calls, and every catch block rethrows the original exception unchanged to the caller.
 */
using System;
using System.Data.SqlClient;
using System.Linq;

using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Database {
    /// <summary>
    /// Uchovává konfigurační data v SQL Server databázi.
    /// </summary>
    public partial class SQLServerDatabase : IDatabaseServices {
        #region Public methods

        /// <summary>
        /// Uloží časový plán.
        /// </summary>
        /// <param name="schedule"></param>
        public void Save(Schedule schedule) {
            // The connection and command live only for this call. The command's Parameters
            // collection is filled in whichever branch runs below and is sent with that branch's
            // statement.
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;

            try {
                // Open is inside the try, so a failed open, for example an unreachable server,
                // reaches the rethrow the same way as any later SQL error.
                c.Open();

                // Id 0 marks a schedule that has never been stored, so it is inserted; any other
                // Id is taken as an existing IDCPlan row and updated. Column names encode day,
                // slot and time part: Po, Ut, St, Ct, Pa, So, Ne and Sv are filled from Monday
                // through Sunday and then Holiday. Slots 1 and 2 come from Intervals[0] and
                // Intervals[1]. ZH and ZM come from the Start hour and minute, and KH and KM from
                // the Stop hour and minute.
                if (schedule.Id == 0) {
                    // The trailing select @@identity makes the batch return the identity value
                    // generated by this insert in the current session, which ExecuteScalar picks
                    // up below as the new schedule key.
                    s.CommandText = "insert into CPlan (Cislo, Nazev, Priznaky, " +
                        "Po1ZH, Po1ZM, Po1KH, Po1KM, Po2ZH, Po2ZM, Po2KH, Po2KM, " +
                        "Ut1ZH, Ut1ZM, Ut1KH, Ut1KM, Ut2ZH, Ut2ZM, Ut2KH, Ut2KM, " +
                        "St1ZH, St1ZM, St1KH, St1KM, St2ZH, St2ZM, St2KH, St2KM, " +
                        "Ct1ZH, Ct1ZM, Ct1KH, Ct1KM, Ct2ZH, Ct2ZM, Ct2KH, Ct2KM, " +
                        "Pa1ZH, Pa1ZM, Pa1KH, Pa1KM, Pa2ZH, Pa2ZM, Pa2KH, Pa2KM, " +
                        "So1ZH, So1ZM, So1KH, So1KM, So2ZH, So2ZM, So2KH, So2KM, " +
                        "Ne1ZH, Ne1ZM, Ne1KH, Ne1KM, Ne2ZH, Ne2ZM, Ne2KH, Ne2KM, " +
                        "Sv1ZH, Sv1ZM, Sv1KH, Sv1KM, Sv2ZH, Sv2ZM, Sv2KH, Sv2KM) " +
                        "values (@Cislo, @Nazev, @Priznaky, " +
                        "@Po1ZH, @Po1ZM, @Po1KH, @Po1KM, @Po2ZH, @Po2ZM, @Po2KH, @Po2KM, " +
                        "@Ut1ZH, @Ut1ZM, @Ut1KH, @Ut1KM, @Ut2ZH, @Ut2ZM, @Ut2KH, @Ut2KM, " +
                        "@St1ZH, @St1ZM, @St1KH, @St1KM, @St2ZH, @St2ZM, @St2KH, @St2KM, " +
                        "@Ct1ZH, @Ct1ZM, @Ct1KH, @Ct1KM, @Ct2ZH, @Ct2ZM, @Ct2KH, @Ct2KM, " +
                        "@Pa1ZH, @Pa1ZM, @Pa1KH, @Pa1KM, @Pa2ZH, @Pa2ZM, @Pa2KH, @Pa2KM, " +
                        "@So1ZH, @So1ZM, @So1KH, @So1KM, @So2ZH, @So2ZM, @So2KH, @So2KM, " +
                        "@Ne1ZH, @Ne1ZM, @Ne1KH, @Ne1KM, @Ne2ZH, @Ne2ZM, @Ne2KH, @Ne2KM, " +
                        "@Sv1ZH, @Sv1ZM, @Sv1KH, @Sv1KM, @Sv2ZH, @Sv2ZM, @Sv2KH, @Sv2KM) " +
                        "select @@identity";

                    // Order goes to Cislo, Description to Nazev and Flags to Priznaky.
                    // AddWithValue infers each SQL parameter type from the runtime .NET value, so
                    // the property types decide what is sent to the server.
                    s.Parameters.AddWithValue("@Cislo", schedule.Order);
                    s.Parameters.AddWithValue("@Nazev", schedule.Description);
                    s.Parameters.AddWithValue("@Priznaky", schedule.Flags);
                    // Only the first two intervals of each of the eight day schedules are stored,
                    // so every day must expose at least two; a shorter list throws on the index
                    // before anything is written. Example: a Monday first interval from 7:30 to
                    // 16:00 gives Po1ZH 7, Po1ZM 30, Po1KH 16 and Po1KM 0.
                    s.Parameters.AddWithValue("@Po1ZH", schedule.Monday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@Po1ZM", schedule.Monday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@Po1KH", schedule.Monday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@Po1KM", schedule.Monday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@Po2ZH", schedule.Monday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@Po2ZM", schedule.Monday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@Po2KH", schedule.Monday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@Po2KM", schedule.Monday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@Ut1ZH", schedule.Tuesday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@Ut1ZM", schedule.Tuesday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@Ut1KH", schedule.Tuesday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@Ut1KM", schedule.Tuesday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@Ut2ZH", schedule.Tuesday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@Ut2ZM", schedule.Tuesday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@Ut2KH", schedule.Tuesday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@Ut2KM", schedule.Tuesday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@St1ZH", schedule.Wednesday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@St1ZM", schedule.Wednesday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@St1KH", schedule.Wednesday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@St1KM", schedule.Wednesday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@St2ZH", schedule.Wednesday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@St2ZM", schedule.Wednesday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@St2KH", schedule.Wednesday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@St2KM", schedule.Wednesday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@Ct1ZH", schedule.Thursday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@Ct1ZM", schedule.Thursday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@Ct1KH", schedule.Thursday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@Ct1KM", schedule.Thursday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@Ct2ZH", schedule.Thursday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@Ct2ZM", schedule.Thursday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@Ct2KH", schedule.Thursday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@Ct2KM", schedule.Thursday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@Pa1ZH", schedule.Friday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@Pa1ZM", schedule.Friday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@Pa1KH", schedule.Friday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@Pa1KM", schedule.Friday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@Pa2ZH", schedule.Friday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@Pa2ZM", schedule.Friday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@Pa2KH", schedule.Friday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@Pa2KM", schedule.Friday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@So1ZH", schedule.Saturday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@So1ZM", schedule.Saturday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@So1KH", schedule.Saturday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@So1KM", schedule.Saturday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@So2ZH", schedule.Saturday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@So2ZM", schedule.Saturday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@So2KH", schedule.Saturday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@So2KM", schedule.Saturday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@Ne1ZH", schedule.Sunday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@Ne1ZM", schedule.Sunday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@Ne1KH", schedule.Sunday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@Ne1KM", schedule.Sunday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@Ne2ZH", schedule.Sunday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@Ne2ZM", schedule.Sunday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@Ne2KH", schedule.Sunday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@Ne2KM", schedule.Sunday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@Sv1ZH", schedule.Holiday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@Sv1ZM", schedule.Holiday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@Sv1KH", schedule.Holiday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@Sv1KM", schedule.Holiday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@Sv2ZH", schedule.Holiday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@Sv2ZM", schedule.Holiday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@Sv2KH", schedule.Holiday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@Sv2KM", schedule.Holiday.Intervals[1].Stop.Minute);

                    // SQL Server returns @@identity as a numeric value, which ADO.NET hands back
                    // as a boxed decimal. It must therefore be unboxed to decimal before it is
                    // narrowed to int, because unboxing straight to int would throw. If
                    // ExecuteScalar returns null, the schedule keeps Id 0 and the next Save tries
                    // another insert.
                    object obj = s.ExecuteScalar();
                    if (obj != null) schedule.Id = (int)(decimal)obj;
                } else {
                    // The update rewrites every column that the insert sets, keyed by IDCPlan. If
                    // no row has that Id, ExecuteNonQuery affects zero rows and no error is
                    // raised, so the caller cannot tell an update from a miss.
                    s.CommandText = "update CPlan set " +
                        "Cislo = @Cislo, Nazev = @Nazev, " +
                        "Priznaky = @Priznaky, Po1ZH = @Po1ZH, Po1ZM = @Po1ZM, Po1KH = @Po1KH, Po1KM = @Po1KM, " +
                        "Po2ZH = @Po2ZH, Po2ZM = @Po2ZM, Po2KH = @Po2KH, Po2KM = @Po2KM, " +
                        "Ut1ZH = @Ut1ZH, Ut1ZM = @Ut1ZM, Ut1KH = @Ut1KH, Ut1KM = @Ut1KM, " +
                        "Ut2ZH = @Ut2ZH, Ut2ZM = @Ut2ZM, Ut2KH = @Ut2KH, Ut2KM = @Ut2KM, " +
                        "St1ZH = @St1ZH, St1ZM = @St1ZM, St1KH = @St1KH, St1KM = @St1KM, " +
                        "St2ZH = @St2ZH, St2ZM = @St2ZM, St2KH = @St2KH, St2KM = @St2KM, " +
                        "Ct1ZH = @Ct1ZH, Ct1ZM = @Ct1ZM, Ct1KH = @Ct1KH, Ct1KM = @Ct1KM, " +
                        "Ct2ZH = @Ct2ZH, Ct2ZM = @Ct2ZM, Ct2KH = @Ct2KH," +
                        "Ct2KM = @Ct2KM, Pa1ZH = @Pa1ZH, Pa1ZM = @Pa1ZM, Pa1KH = @Pa1KH, Pa1KM = @Pa1KM, " +
                        "Pa2ZH = @Pa2ZH, Pa2ZM = @Pa2ZM, Pa2KH = @Pa2KH, Pa2KM = @Pa2KM, " +
                        "So1ZH = @So1ZH, So1ZM = @So1ZM, So1KH = @So1KH, So1KM = @So1KM, " +
                        "So2ZH = @So2ZH, So2ZM = @So2ZM, So2KH = @So2KH, So2KM = @So2KM, " +
                        "Ne1ZH = @Ne1ZH, Ne1ZM = @Ne1ZM, Ne1KH = @Ne1KH, Ne1KM = @Ne1KM, " +
                        "Ne2ZH = @Ne2ZH, Ne2ZM = @Ne2ZM, Ne2KH = @Ne2KH, Ne2KM = @Ne2KM, " +
                        "Sv1ZH = @Sv1ZH, Sv1ZM = @Sv1ZM, Sv1KH = @Sv1KH, Sv1KM = @Sv1KM, " +
                        "Sv2ZH = @Sv2ZH, Sv2ZM = @Sv2ZM, Sv2KH = @Sv2KH, Sv2KM = @Sv2KM " +
                        "where IDCPlan = @IDCPlan";

                    // Each parameter name must match its placeholder in the update text exactly.
                    // The property mapping is the same as in the insert branch, plus @IDCPlan for
                    // the where clause, which takes the schedule's existing Id.
                    s.Parameters.AddWithValue("@Cislo", schedule.Order);
                    s.Parameters.AddWithValue("@Nazev", schedule.Description);
                    s.Parameters.AddWithValue("@Priznaky", schedule.Flags);
                    s.Parameters.AddWithValue("@Po1ZH", schedule.Monday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@Po1ZM", schedule.Monday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@Po1KH", schedule.Monday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@Po1KM", schedule.Monday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@Po2ZH", schedule.Monday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@Po2ZM", schedule.Monday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@Po2KH", schedule.Monday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@Po2KM", schedule.Monday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@Ut1ZH", schedule.Tuesday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@Ut1ZM", schedule.Tuesday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@Ut1KH", schedule.Tuesday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@Ut1KM", schedule.Tuesday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@Ut2ZH", schedule.Tuesday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@Ut2ZM", schedule.Tuesday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@Ut2KH", schedule.Tuesday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@Ut2KM", schedule.Tuesday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@St1ZH", schedule.Wednesday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@St1ZM", schedule.Wednesday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@St1KH", schedule.Wednesday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@St1KM", schedule.Wednesday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@St2ZH", schedule.Wednesday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@St2ZM", schedule.Wednesday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@St2KH", schedule.Wednesday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@St2KM", schedule.Wednesday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@Ct1ZH", schedule.Thursday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@Ct1ZM", schedule.Thursday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@Ct1KH", schedule.Thursday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@Ct1KM", schedule.Thursday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@Ct2ZH", schedule.Thursday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@Ct2ZM", schedule.Thursday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@Ct2KH", schedule.Thursday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@Ct2KM", schedule.Thursday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@Pa1ZH", schedule.Friday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@Pa1ZM", schedule.Friday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@Pa1KH", schedule.Friday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@Pa1KM", schedule.Friday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@Pa2ZH", schedule.Friday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@Pa2ZM", schedule.Friday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@Pa2KH", schedule.Friday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@Pa2KM", schedule.Friday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@So1ZH", schedule.Saturday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@So1ZM", schedule.Saturday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@So1KH", schedule.Saturday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@So1KM", schedule.Saturday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@So2ZH", schedule.Saturday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@So2ZM", schedule.Saturday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@So2KH", schedule.Saturday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@So2KM", schedule.Saturday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@Ne1ZH", schedule.Sunday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@Ne1ZM", schedule.Sunday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@Ne1KH", schedule.Sunday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@Ne1KM", schedule.Sunday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@Ne2ZH", schedule.Sunday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@Ne2ZM", schedule.Sunday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@Ne2KH", schedule.Sunday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@Ne2KM", schedule.Sunday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@Sv1ZH", schedule.Holiday.Intervals[0].Start.Hour);
                    s.Parameters.AddWithValue("@Sv1ZM", schedule.Holiday.Intervals[0].Start.Minute);
                    s.Parameters.AddWithValue("@Sv1KH", schedule.Holiday.Intervals[0].Stop.Hour);
                    s.Parameters.AddWithValue("@Sv1KM", schedule.Holiday.Intervals[0].Stop.Minute);
                    s.Parameters.AddWithValue("@Sv2ZH", schedule.Holiday.Intervals[1].Start.Hour);
                    s.Parameters.AddWithValue("@Sv2ZM", schedule.Holiday.Intervals[1].Start.Minute);
                    s.Parameters.AddWithValue("@Sv2KH", schedule.Holiday.Intervals[1].Stop.Hour);
                    s.Parameters.AddWithValue("@Sv2KM", schedule.Holiday.Intervals[1].Stop.Minute);
                    s.Parameters.AddWithValue("@IDCPlan", schedule.Id);

                    s.ExecuteNonQuery();
                }

                // Changed is cleared only after the insert or update has run without an exception.
                // If any step throws, control leaves for the catch first, so the schedule stays
                // marked as changed and can be saved again.
                c.Close();
                schedule.Changed = false;
            } catch {
                // A bare throw rethrows the caught exception with its original stack trace.
                // Nothing is logged or recovered here; the caller sees the SqlException or
                // indexing error exactly as raised.
                throw;
            }
        }

        /// <summary>
        /// Smaže časový plán z databáze.
        /// </summary>
        /// <param name="schedule"></param>
        public void Delete(Schedule schedule) {
            // Deleting reads only schedule.Id from the object. The in-memory Schedule is not
            // modified, and its Id is not reset.
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;

            try {
                c.Open();

                // zruší vazby přístupů a oblastí na mazaný časový plán
                s.Parameters.AddWithValue("@ID_CPlan", schedule.Id);
                // The single @ID_CPlan parameter added above stays in the command's collection
                // while CommandText changes, so all three statements use the same schedule Id.
                // Each matching Pristup row loses its schedule, and bit 0x01 of Priznaky is set
                // with a bitwise OR that keeps the other bits: Priznaky 4 becomes 5, while 5 stays
                // 5.
                s.CommandText = "update Pristup set ID_CPlan = null, Priznaky = Priznaky | 0x01 where ID_CPlan = @ID_CPlan";
                s.ExecuteNonQuery();
                // Oblast rows that use the schedule get the same treatment. After these two
                // updates, no access row or area row refers to the schedule that is about to be
                // removed.
                s.CommandText = "update Oblast set ID_CPlan = null, Priznaky = Priznaky | 0x01 where ID_CPlan = @ID_CPlan";
                s.ExecuteNonQuery();

                // The schedule row is deleted last, once nothing in Pristup or Oblast points to
                // it. The three statements run without an explicit transaction, so if a later one
                // fails, the earlier updates stay committed.
                s.CommandText = "delete from CPlan where IDCPlan = @ID_CPlan";
                s.ExecuteNonQuery();

                c.Close();
            } catch {
                throw;
            }
        }

        /// <summary>
        /// Načte oblast.
        /// </summary>
        /// <param name="area"></param>
        public void Load(Area area) {

            // Only area.Id is read from the argument. The parent, schedule, name, order and flags
            // are all overwritten from the matching Oblast row.
            SqlConnection connection1 = new SqlConnection(_connectionString);
            SqlCommand command1 = new SqlCommand() { Connection = connection1 };

            try {
                connection1.Open();

                // IsNull turns a NULL parent or schedule reference into 0, so the int casts below
                // never meet DBNull for those two columns. In the loaded area, 0 then stands for
                // "no parent area" or "no schedule".
                command1.CommandText =
                    "select " +
                    "IsNull(Id_Oblast, 0) as Id_Oblast, IsNull(Id_CPlan, 0) as Id_CPlan, " +
                    "Nazev as Nazev, Poradi as Poradi, Priznaky as Priznaky " +
                    "from Oblast where IDOblast = @IDOblast";
                // The row is selected by its key IDOblast, while Id_Oblast in the same table is
                // the column read as the parent reference.
                command1.Parameters.AddWithValue("@IDOblast", area.Id);

                SqlDataReader reader1 = command1.ExecuteReader();
                // If no row matches area.Id, the loop body never runs and the area keeps all its
                // current values, Changed included. If several rows matched, the values of the
                // last row read would remain.
                while (reader1.Read()) {
                    area.IdParent = (int)reader1["Id_Oblast"];
                    // The indexer finds columns by name, and SqlDataReader matches "Id_Cplan" to
                    // the alias Id_CPlan through its case-insensitive fallback lookup.
                    area.IdSchedule = (int)reader1["Id_Cplan"];
                    area.Name = (string)reader1["Nazev"];
                    area.Order = (int)reader1["Poradi"];
                    area.Flags = (int)reader1["Priznaky"];
                    // Changed is reset so that freshly loaded values do not count as unsaved
                    // edits.
                    area.Changed = false;
                }
                reader1.Close();
                connection1.Close();
            } catch {
                throw;
            }
        }

        /// <summary>
        /// Uloží vazbu mezi oblastí a osobou.
        /// </summary>
        /// <param name="area"></param>
        /// <param name="person"></param>
        public void SaveRelation(Area area, Person person) {
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;

            try {
                c.Open();

                // ExecuteScalar returns null when no link row exists for this area and person
                // pair. Only then is the link inserted, so calling this method twice for the same
                // pair still leaves exactly one OblastOsoba row.
                s.CommandText = "select ID_Oblast from OblastOsoba where ID_Oblast = @ID_Oblast and ID_Osoba = @ID_Osoba";
                s.Parameters.AddWithValue("@ID_Oblast", area.Id);
                s.Parameters.AddWithValue("@ID_Osoba", person.Id);

                object obj = s.ExecuteScalar();
                if (obj == null) {
                    // The insert reuses the @ID_Oblast and @ID_Osoba parameters already in the
                    // collection from the existence check, so both statements refer to the same
                    // pair.
                    s.CommandText = "insert into OblastOsoba (ID_Oblast, ID_Osoba) values (@ID_Oblast, @ID_Osoba)";
                    s.ExecuteNonQuery();
                }

                c.Close();
            } catch {
                throw;
            }
        }

        /// <summary>
        /// Smaže vazbu mezi oblastí a osobou.
        /// </summary>
        /// <param name="area"></param>
        /// <param name="person"></param>
        public void DeleteRelation(Area area, Person person) {
            SqlConnection c = new SqlConnection(_connectionString);
            SqlCommand s = new SqlCommand();
            s.Connection = c;

            try {
                c.Open();

                // Removing a link that does not exist affects zero rows and raises no error, so
                // this method can be called for pairs that were never linked.
                s.CommandText = "delete from OblastOsoba where ID_Oblast = @ID_Oblast and ID_Osoba = @ID_Osoba";
                s.Parameters.AddWithValue("@ID_Oblast", area.Id);
                s.Parameters.AddWithValue("@ID_Osoba", person.Id);
                s.ExecuteNonQuery();

                // Besides the link itself, the person's access rows are deleted for every module
                // whose ID_OblastDo is this area. The subquery selects those modules' IdModul
                // values, and the two parameters from the first delete are reused. Access rows for
                // modules in other areas are left untouched, and the two deletes are not wrapped
                // in a transaction.
                s.CommandText = "delete from Pristup where ID_Osoba = @ID_Osoba and Id_Modul in (select IdModul from Modul where ID_OblastDo = @ID_Oblast)";
                s.ExecuteNonQuery();

                c.Close();
            } catch {
                throw;
            }
        }

        #endregion
    }
}
