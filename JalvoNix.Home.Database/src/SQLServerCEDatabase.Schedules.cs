/*
 * Stores schedules in a SQL Server Compact database, deletes them, loads one area row, and adds or
 * removes the link between an area and a person. Each method opens its own connection from
 * _connectionString and runs parameterized commands one after another on a single SqlCeCommand. It
 * then closes the connection, and any exception is rethrown unchanged. A schedule is one CPlan row
 * holding order, description and flags, plus two intervals for each weekday and Holiday, split
 * into start and stop hour and minute columns. Delete detaches Pristup and Oblast rows before
 * removing the plan, and DeleteRelation also clears Pristup rows tied to the area's modules.
 */
using System;
using System.Linq;
using System.Data.SqlServerCe;
using JalvoNix.Home.BaseClasses;
using JalvoNix.ELDARA;

namespace JalvoNix.Home.Database
{
    public partial class SQLServerCEDatabase : IDatabaseServices
    {

        /// <summary>
        /// Writes all 67 CPlan values of a schedule: three header values and eight per day for
        /// eight days. Id chooses the path. Zero inserts a row and stores the new id back on the
        /// object. Any other value overwrites the row with that IDCPlan; if no row has it, the
        /// updates match nothing and raise no error. On both paths the values go out in four
        /// commands of at most 19 parameters, each binding one or two days.
        /// </summary>
        public void Save(Schedule schedule)
        {
            try
            {
                
                SqlCeConnection conn = new SqlCeConnection(_connectionString); 
                SqlCeCommand comm = new SqlCeCommand();
                comm.Connection = conn;

                conn.Open();

                // Zero marks a schedule that has never been stored, so after this branch the same
                // object takes the update path on its next Save.
                if (schedule.Id == 0)
                {
                    // The insert carries only the header and Monday and Tuesday. Wednesday through
                    // Holiday are written by three updates that need the new row's id first.
                    comm.CommandText = @"insert into CPlan (Cislo, Nazev, Priznaky, Po1ZH, Po1ZM, Po1KH, Po1KM, Po2ZH, Po2ZM, Po2KH, Po2KM, Ut1ZH, Ut1ZM, Ut1KH, Ut1KM, Ut2ZH, Ut2ZM, Ut2KH, Ut2KM) values (@Cislo, @Nazev, @Priznaky, @Po1ZH, @Po1ZM, @Po1KH, @Po1KM, @Po2ZH, @Po2ZM, @Po2KH, @Po2KM, @Ut1ZH, @Ut1ZM, @Ut1KH, @Ut1KM, @Ut2ZH, @Ut2ZM, @Ut2KH, @Ut2KM)";
                    comm.Parameters.AddWithValue("@Cislo", schedule.Order);
                    comm.Parameters.AddWithValue("@Nazev", schedule.Description);
                    comm.Parameters.AddWithValue("@Priznaky", schedule.Flags);
                    // Each day binds eight values: Intervals[0] and then Intervals[1], each as
                    // start hour, start minute, stop hour and stop minute. For example, Monday
                    // 06:30–08:00 in Intervals[0] gives Po1ZH 6, Po1ZM 30, Po1KH 8 and Po1KM 0.
                    // Every day must hold at least two intervals or the indexer throws; intervals
                    // past index 1 are not stored.
                    comm.Parameters.AddWithValue("@Po1ZH", schedule.Monday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@Po1ZM", schedule.Monday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@Po1KH", schedule.Monday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@Po1KM", schedule.Monday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@Po2ZH", schedule.Monday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@Po2ZM", schedule.Monday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@Po2KH", schedule.Monday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@Po2KM", schedule.Monday.Intervals[1].Stop.Minute);
                    comm.Parameters.AddWithValue("@Ut1ZH", schedule.Tuesday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@Ut1ZM", schedule.Tuesday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@Ut1KH", schedule.Tuesday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@Ut1KM", schedule.Tuesday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@Ut2ZH", schedule.Tuesday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@Ut2ZM", schedule.Tuesday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@Ut2KH", schedule.Tuesday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@Ut2KM", schedule.Tuesday.Intervals[1].Stop.Minute);
                    comm.ExecuteNonQuery(); 
                    // Clears the insert's parameters so they are not sent with the scalar query
                    // that follows.
                    comm.Parameters.Clear();

                    comm.CommandText = @"select Max(IDCPlan) from CPlan"; // Zpusob ziskani identity posledniho vlozeneho zaznamu
                    // The new id is taken as the largest IDCPlan present once the insert has
                    // finished. Max returns an int, which the cast below unboxes.
                    object tempObject = comm.ExecuteScalar();
                    if (tempObject != null)
                    {
                        // Writing the id back lets the three updates below target the new row, and
                        // makes later Save calls on this object update it instead of inserting
                        // again.
                        schedule.Id = (int)tempObject;
                    }
                    comm.Parameters.Clear();

                    // Fills Wednesday and Thursday on the row just inserted. The collection was
                    // cleared, so this command binds its own @IDCPlan at the end.
                    comm.CommandText = @"update CPlan set St1ZH = @St1ZH, St1ZM = @St1ZM, St1KH = @St1KH, St1KM = @St1KM, St2ZH = @St2ZH, St2ZM = @St2ZM, St2KH = @St2KH, St2KM = @St2KM, Ct1ZH = @Ct1ZH, Ct1ZM = @Ct1ZM, Ct1KH = @Ct1KH, Ct1KM = @Ct1KM, Ct2ZH = @Ct2ZH, Ct2ZM = @Ct2ZM, Ct2KH = @Ct2KH,Ct2KM = @Ct2KM where IDCPlan = @IDCPlan";
                    comm.Parameters.AddWithValue("@St1ZH", schedule.Wednesday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@St1ZM", schedule.Wednesday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@St1KH", schedule.Wednesday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@St1KM", schedule.Wednesday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@St2ZH", schedule.Wednesday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@St2ZM", schedule.Wednesday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@St2KH", schedule.Wednesday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@St2KM", schedule.Wednesday.Intervals[1].Stop.Minute);
                    comm.Parameters.AddWithValue("@Ct1ZH", schedule.Thursday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@Ct1ZM", schedule.Thursday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@Ct1KH", schedule.Thursday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@Ct1KM", schedule.Thursday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@Ct2ZH", schedule.Thursday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@Ct2ZM", schedule.Thursday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@Ct2KH", schedule.Thursday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@Ct2KM", schedule.Thursday.Intervals[1].Stop.Minute);
                    // Every update in the insert path adds @IDCPlan itself, because each Clear
                    // before it removed the previous copy.
                    comm.Parameters.AddWithValue("@IDCPlan", schedule.Id);
                    comm.ExecuteNonQuery();
                    comm.Parameters.Clear();

                    // Fills Friday and Saturday the same way, again closing with its own @IDCPlan.
                    comm.CommandText = @"update CPlan set Pa1ZH = @Pa1ZH, Pa1ZM = @Pa1ZM, Pa1KH = @Pa1KH, Pa1KM = @Pa1KM, Pa2ZH = @Pa2ZH, Pa2ZM = @Pa2ZM, Pa2KH = @Pa2KH, Pa2KM = @Pa2KM, So1ZH = @So1ZH, So1ZM = @So1ZM, So1KH = @So1KH, So1KM = @So1KM, So2ZH = @So2ZH, So2ZM = @So2ZM, So2KH = @So2KH, So2KM = @So2KM where IDCPlan = @IDCPlan";
                    comm.Parameters.AddWithValue("@Pa1ZH", schedule.Friday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@Pa1ZM", schedule.Friday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@Pa1KH", schedule.Friday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@Pa1KM", schedule.Friday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@Pa2ZH", schedule.Friday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@Pa2ZM", schedule.Friday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@Pa2KH", schedule.Friday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@Pa2KM", schedule.Friday.Intervals[1].Stop.Minute);
                    comm.Parameters.AddWithValue("@So1ZH", schedule.Saturday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@So1ZM", schedule.Saturday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@So1KH", schedule.Saturday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@So1KM", schedule.Saturday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@So2ZH", schedule.Saturday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@So2ZM", schedule.Saturday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@So2KH", schedule.Saturday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@So2KM", schedule.Saturday.Intervals[1].Stop.Minute);
                    comm.Parameters.AddWithValue("@IDCPlan", schedule.Id);
                    comm.ExecuteNonQuery();
                    comm.Parameters.Clear();

                    // Fills Sunday, then Holiday into the Sv columns, which completes the row.
                    comm.CommandText = @"update CPlan set Ne1ZH = @Ne1ZH, Ne1ZM = @Ne1ZM, Ne1KH = @Ne1KH, Ne1KM = @Ne1KM, Ne2ZH = @Ne2ZH, Ne2ZM = @Ne2ZM, Ne2KH = @Ne2KH, Ne2KM = @Ne2KM, Sv1ZH = @Sv1ZH, Sv1ZM = @Sv1ZM, Sv1KH = @Sv1KH, Sv1KM = @Sv1KM, Sv2ZH = @Sv2ZH, Sv2ZM = @Sv2ZM, Sv2KH = @Sv2KH, Sv2KM = @Sv2KM where IDCPlan = @IDCPlan";
                    comm.Parameters.AddWithValue("@Ne1ZH", schedule.Sunday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@Ne1ZM", schedule.Sunday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@Ne1KH", schedule.Sunday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@Ne1KM", schedule.Sunday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@Ne2ZH", schedule.Sunday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@Ne2ZM", schedule.Sunday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@Ne2KH", schedule.Sunday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@Ne2KM", schedule.Sunday.Intervals[1].Stop.Minute);
                    comm.Parameters.AddWithValue("@Sv1ZH", schedule.Holiday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@Sv1ZM", schedule.Holiday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@Sv1KH", schedule.Holiday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@Sv1KM", schedule.Holiday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@Sv2ZH", schedule.Holiday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@Sv2ZM", schedule.Holiday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@Sv2KH", schedule.Holiday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@Sv2KM", schedule.Holiday.Intervals[1].Stop.Minute);
                    
                    // This is the last command of the insert path, so no Clear follows; comm is
                    // not used again.
                    comm.Parameters.AddWithValue("@IDCPlan", schedule.Id);
                    comm.ExecuteNonQuery();
                }
                else // Update 
                {
                    // comm was created fresh above, so the collection is already empty at this
                    // point.
                    comm.Parameters.Clear();

                    // Rewrites only the header columns. The day columns follow in four more
                    // updates, mirroring the column split of the insert path.
                    comm.CommandText = @"update CPlan set Cislo = @Cislo, Nazev = @Nazev, Priznaky = @Priznaky where IDCPlan = @IDCPlan";
                    comm.Parameters.AddWithValue("@Cislo", schedule.Order);
                    comm.Parameters.AddWithValue("@Nazev", schedule.Description);
                    comm.Parameters.AddWithValue("@Priznaky", schedule.Flags);
                    // This @IDCPlan is also used by the Monday and Tuesday update, because no
                    // Clear runs between the two commands. The header parameters stay bound for
                    // that command too. If a Clear is ever added before the next command, that
                    // update must bind its own @IDCPlan.
                    comm.Parameters.AddWithValue("@IDCPlan", schedule.Id);
                    comm.ExecuteNonQuery();

                    // Monday and Tuesday, with the same column-to-interval mapping as the insert.
                    comm.CommandText = @"update CPlan set Po1ZH = @Po1ZH, Po1ZM = @Po1ZM, Po1KH = @Po1KH, Po1KM = @Po1KM, Po2ZH = @Po2ZH, Po2ZM = @Po2ZM, Po2KH = @Po2KH, Po2KM = @Po2KM, Ut1ZH = @Ut1ZH, Ut1ZM = @Ut1ZM, Ut1KH = @Ut1KH, Ut1KM = @Ut1KM, Ut2ZH = @Ut2ZH, Ut2ZM = @Ut2ZM, Ut2KH = @Ut2KH, Ut2KM = @Ut2KM where IDCPlan = @IDCPlan";
                    comm.Parameters.AddWithValue("@Po1ZH", schedule.Monday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@Po1ZM", schedule.Monday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@Po1KH", schedule.Monday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@Po1KM", schedule.Monday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@Po2ZH", schedule.Monday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@Po2ZM", schedule.Monday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@Po2KH", schedule.Monday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@Po2KM", schedule.Monday.Intervals[1].Stop.Minute);
                    comm.Parameters.AddWithValue("@Ut1ZH", schedule.Tuesday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@Ut1ZM", schedule.Tuesday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@Ut1KH", schedule.Tuesday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@Ut1KM", schedule.Tuesday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@Ut2ZH", schedule.Tuesday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@Ut2ZM", schedule.Tuesday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@Ut2KH", schedule.Tuesday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@Ut2KM", schedule.Tuesday.Intervals[1].Stop.Minute);
                    comm.ExecuteNonQuery(); 
                    // From here on, each command clears and rebinds @IDCPlan, like the insert
                    // path.
                    comm.Parameters.Clear();

                    // Wednesday and Thursday.
                    comm.CommandText = @"update CPlan set St1ZH = @St1ZH, St1ZM = @St1ZM, St1KH = @St1KH, St1KM = @St1KM, St2ZH = @St2ZH, St2ZM = @St2ZM, St2KH = @St2KH, St2KM = @St2KM, Ct1ZH = @Ct1ZH, Ct1ZM = @Ct1ZM, Ct1KH = @Ct1KH, Ct1KM = @Ct1KM, Ct2ZH = @Ct2ZH, Ct2ZM = @Ct2ZM, Ct2KH = @Ct2KH,Ct2KM = @Ct2KM where IDCPlan = @IDCPlan";
                    comm.Parameters.AddWithValue("@St1ZH", schedule.Wednesday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@St1ZM", schedule.Wednesday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@St1KH", schedule.Wednesday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@St1KM", schedule.Wednesday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@St2ZH", schedule.Wednesday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@St2ZM", schedule.Wednesday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@St2KH", schedule.Wednesday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@St2KM", schedule.Wednesday.Intervals[1].Stop.Minute);
                    comm.Parameters.AddWithValue("@Ct1ZH", schedule.Thursday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@Ct1ZM", schedule.Thursday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@Ct1KH", schedule.Thursday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@Ct1KM", schedule.Thursday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@Ct2ZH", schedule.Thursday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@Ct2ZM", schedule.Thursday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@Ct2KH", schedule.Thursday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@Ct2KM", schedule.Thursday.Intervals[1].Stop.Minute);
                    comm.Parameters.AddWithValue("@IDCPlan", schedule.Id);
                    comm.ExecuteNonQuery();
                    comm.Parameters.Clear();

                    // Friday and Saturday.
                    comm.CommandText = @"update CPlan set Pa1ZH = @Pa1ZH, Pa1ZM = @Pa1ZM, Pa1KH = @Pa1KH, Pa1KM = @Pa1KM, Pa2ZH = @Pa2ZH, Pa2ZM = @Pa2ZM, Pa2KH = @Pa2KH, Pa2KM = @Pa2KM, So1ZH = @So1ZH, So1ZM = @So1ZM, So1KH = @So1KH, So1KM = @So1KM, So2ZH = @So2ZH, So2ZM = @So2ZM, So2KH = @So2KH, So2KM = @So2KM where IDCPlan = @IDCPlan";
                    comm.Parameters.AddWithValue("@Pa1ZH", schedule.Friday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@Pa1ZM", schedule.Friday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@Pa1KH", schedule.Friday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@Pa1KM", schedule.Friday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@Pa2ZH", schedule.Friday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@Pa2ZM", schedule.Friday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@Pa2KH", schedule.Friday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@Pa2KM", schedule.Friday.Intervals[1].Stop.Minute);
                    comm.Parameters.AddWithValue("@So1ZH", schedule.Saturday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@So1ZM", schedule.Saturday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@So1KH", schedule.Saturday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@So1KM", schedule.Saturday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@So2ZH", schedule.Saturday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@So2ZM", schedule.Saturday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@So2KH", schedule.Saturday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@So2KM", schedule.Saturday.Intervals[1].Stop.Minute);
                    comm.Parameters.AddWithValue("@IDCPlan", schedule.Id);
                    comm.ExecuteNonQuery();
                    comm.Parameters.Clear();

                    // Sunday and Holiday, the final batch of the update path.
                    comm.CommandText = @"update CPlan set Ne1ZH = @Ne1ZH, Ne1ZM = @Ne1ZM, Ne1KH = @Ne1KH, Ne1KM = @Ne1KM, Ne2ZH = @Ne2ZH, Ne2ZM = @Ne2ZM, Ne2KH = @Ne2KH, Ne2KM = @Ne2KM, Sv1ZH = @Sv1ZH, Sv1ZM = @Sv1ZM, Sv1KH = @Sv1KH, Sv1KM = @Sv1KM, Sv2ZH = @Sv2ZH, Sv2ZM = @Sv2ZM, Sv2KH = @Sv2KH, Sv2KM = @Sv2KM where IDCPlan = @IDCPlan";
                    comm.Parameters.AddWithValue("@Ne1ZH", schedule.Sunday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@Ne1ZM", schedule.Sunday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@Ne1KH", schedule.Sunday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@Ne1KM", schedule.Sunday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@Ne2ZH", schedule.Sunday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@Ne2ZM", schedule.Sunday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@Ne2KH", schedule.Sunday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@Ne2KM", schedule.Sunday.Intervals[1].Stop.Minute);
                    comm.Parameters.AddWithValue("@Sv1ZH", schedule.Holiday.Intervals[0].Start.Hour);
                    comm.Parameters.AddWithValue("@Sv1ZM", schedule.Holiday.Intervals[0].Start.Minute);
                    comm.Parameters.AddWithValue("@Sv1KH", schedule.Holiday.Intervals[0].Stop.Hour);
                    comm.Parameters.AddWithValue("@Sv1KM", schedule.Holiday.Intervals[0].Stop.Minute);
                    comm.Parameters.AddWithValue("@Sv2ZH", schedule.Holiday.Intervals[1].Start.Hour);
                    comm.Parameters.AddWithValue("@Sv2ZM", schedule.Holiday.Intervals[1].Start.Minute);
                    comm.Parameters.AddWithValue("@Sv2KH", schedule.Holiday.Intervals[1].Stop.Hour);
                    comm.Parameters.AddWithValue("@Sv2KM", schedule.Holiday.Intervals[1].Stop.Minute);
                    comm.Parameters.AddWithValue("@IDCPlan", schedule.Id);
                    comm.ExecuteNonQuery();
                }

                // Reached only after every command in the chosen branch has succeeded.
                conn.Close();

                // Changed is reset only on success. An exception skips this line and the one after
                // the catch, so a failed Save leaves Changed as it was.
                schedule.Changed = false;
            }
            catch
            {
                // The bare throw passes the original exception to the caller with its stack trace
                // intact; nothing is handled here.
                throw;
            }

            // Runs on the same success path as the assignment inside try and sets the same value.
            schedule.Changed = false;
        }

        /// <summary>
        /// Removes a schedule by its Id. First every Pristup and Oblast row pointing at it loses
        /// that reference, then the CPlan row is deleted, all on one connection. The Schedule
        /// object is not changed, and its Id keeps the deleted value.
        /// </summary>
        public void Delete(Schedule schedule)
        {
            try
            {

                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand comm = new SqlCeCommand { Connection = conn };

                conn.Open();

                // One parameter is bound once and serves all three commands, because the
                // collection is never cleared between them.
                comm.Parameters.AddWithValue("@ID_CPlan", schedule.Id);

                // Each Pristup row that used this plan gets ID_CPlan set to null and bit 0x01 ORed
                // into Priznaky, keeping its other bits. For example, Priznaky 4 becomes 5, while
                // 5 stays 5.
                comm.CommandText = @"update Pristup set ID_CPlan = null, Priznaky = Priznaky | 0x01 where ID_CPlan = @ID_CPlan";
                comm.ExecuteNonQuery();

                // Oblast rows are detached the same way: the reference becomes null and bit 0x01
                // is set in Priznaky.
                comm.CommandText = @"update Oblast set ID_CPlan = null, Priznaky = Priznaky | 0x01 where ID_CPlan = @ID_CPlan";
                comm.ExecuteNonQuery();

                // The plan row is deleted last, after the two updates, so no Pristup or Oblast row
                // still holds its id when it disappears.
                comm.CommandText = @"delete from CPlan where IDCPlan = @ID_CPlan";
                comm.ExecuteNonQuery();

                conn.Close();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Fills an Area from its Oblast row, looked up by area.Id. If no row matches, the loop
        /// never runs and every property, including Changed, keeps its prior value.
        /// </summary>
        public void Load(Area area)
        {
            try
            {

                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand comm = new SqlCeCommand { Connection = conn };

                conn.Open();

                // Column order matters: the IsDBNull checks below read ordinals 0 and 1, which
                // must stay Id_Oblast and Id_CPlan.
                comm.CommandText = @"select Id_Oblast as Id_Oblast, Id_CPlan as Id_CPlan, Nazev as Nazev, Poradi as Poradi, Priznaky as Priznaky from Oblast where IDOblast = @IDOblast";
                comm.Parameters.AddWithValue("@IDOblast", area.Id);

                SqlCeDataReader reader = comm.ExecuteReader();
                // If several rows matched, each would overwrite the area in turn and the last one
                // would win.
                while (reader.Read())
                {
                    // A null Id_Oblast becomes IdParent 0, so 0 is how the model marks an area
                    // with no parent.
                    if (reader.IsDBNull(0))
                    {
                        area.IdParent = 0;
                    }
                    else
                    {
                        area.IdParent = (int)reader["Id_Oblast"];
                    }
                    // A null Id_CPlan becomes IdSchedule 0. Delete produces exactly this null when
                    // it removes the area's schedule.
                    if (reader.IsDBNull(1))
                    {
                        area.IdSchedule = 0;
                    }
                    else
                    {
                        area.IdSchedule = (int)reader["Id_Cplan"];
                    }
                    // Nazev, Poradi and Priznaky are cast directly, so a null in any of them makes
                    // the cast throw and the exception is rethrown.
                    area.Name = (string)reader["Nazev"];
                    area.Order = (int)reader["Poradi"];
                    area.Flags = (int)reader["Priznaky"];
                    // The freshly loaded area matches the database, so Changed is cleared.
                    area.Changed = false;
                }
                reader.Close();
                conn.Close();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Links a person to an area in OblastOsoba, adding a row only when the pair is not already
        /// there. Repeated calls leave a single link row.
        /// </summary>
        public void SaveRelation(Area area, Person person)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand comm = new SqlCeCommand();
                comm.Connection = conn;

                conn.Open();


                // ExecuteScalar returns null when the query finds no row, so a null result means
                // the pair is not yet linked.
                comm.CommandText = @"select ID_Oblast from OblastOsoba where ID_Oblast = @ID_Oblast and ID_Osoba = @ID_Osoba";
                comm.Parameters.AddWithValue("@ID_Oblast", area.Id);
                comm.Parameters.AddWithValue("@ID_Osoba", person.Id);
                // The insert reuses both parameters bound for the check, since the collection is
                // not cleared in between.
                if (comm.ExecuteScalar() == null) 
                {
                    comm.CommandText = @"insert into OblastOsoba (ID_Oblast, ID_Osoba) values (@ID_Oblast, @ID_Osoba)";
                    comm.ExecuteNonQuery(); 
                }
                conn.Close();
            }
            catch
            {
                throw;
            }
            
        }

        /// <summary>
        /// Removes the area–person link, then the person's Pristup rows for modules whose
        /// ID_OblastDo is this area. Both commands share one connection and the same two
        /// parameters.
        /// </summary>
        public void DeleteRelation(Area area, Person person)
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(_connectionString);
                SqlCeCommand comm = new SqlCeCommand { Connection = conn };

                conn.Open();

                // Deleting a link that does not exist affects no rows and raises no error, and the
                // second delete still runs.
                comm.CommandText = @"delete from OblastOsoba where ID_Oblast = @ID_Oblast and ID_Osoba = @ID_Osoba";
                comm.Parameters.AddWithValue("@ID_Oblast", area.Id);
                comm.Parameters.AddWithValue("@ID_Osoba", person.Id);
                comm.ExecuteNonQuery();

                // Only Pristup rows of this person are removed, and only for modules under this
                // area via ID_OblastDo; the person's access through other areas stays.
                comm.CommandText = @"delete from Pristup where ID_Osoba = @ID_Osoba and Id_Modul in (select IdModul from Modul where ID_OblastDo = @ID_Oblast)";
                comm.ExecuteNonQuery();

                conn.Close();
            }
            catch
            {
                throw;
            }
        }
        
    }
}
