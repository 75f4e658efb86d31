/*
 * Writes one Module object into the Modul table in SQL Server. When its Id is 0 a new row is
 * inserted, and otherwise the row whose IdModul equals that Id is updated. Both the bound
 * parameters and the SQL column list grow with _databaseVersion, a field shared with the rest of
 * the partial class, so each version's statement names only the columns listed for that version.
 * Parameters are bound first, then the connection is opened and the insert or update text is
 * chosen; after an insert, the new row's identity is written back to module.Id. On success
 * module.Changed is cleared, and on any failure the exception propagates, while the command and
 * connection are disposed in both cases.
 */
using System;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Database
{
    public partial class SQLServerDatabase:IDatabaseServices
    {
        /// <summary>
        /// Inserts or updates depending on module.Id and writes back to the module twice: Id after
        /// an insert, and Changed after any success. A null module throws at the first property
        /// read below. Nothing is returned, so success shows only as a normal return with Changed
        /// set to false.
        /// </summary>
        public void Save(Module module)
        {
            // A new connection is built for each call from the class-wide _connectionString. It is
            // not opened until inside the try block, so the parameter binding below runs without a
            // live connection.
            SqlConnection con = new SqlConnection(_connectionString);
            // One command serves both the insert and the update path. Its CommandText is assigned
            // later, once the path is known, and the same Parameters collection feeds whichever
            // statement runs.
            SqlCommand command = new SqlCommand();
            command.Connection = con;

            // A key that is not positive is saved as SQL NULL instead of as a number. For example,
            // IdLine = 0 binds @Id_Linka to DBNull.Value, while IdLine = 7 binds 7.
            if (module.IdLine > 0)
            {
                command.Parameters.AddWithValue("@Id_Linka", module.IdLine);
            }
            else
            {
                // DBNull.Value is how ADO.NET sends SQL NULL as a parameter value.
                command.Parameters.AddWithValue("@Id_Linka",DBNull.Value);    
            }
            // The same rule applies to the destination area: an IdAreaTo of 0 or less goes into
            // Id_OblastDo as NULL.
            if (module.IdAreaTo > 0)
            {
                command.Parameters.AddWithValue("@Id_OblastDo", module.IdAreaTo);
            }
            else
            {
                command.Parameters.AddWithValue("@Id_OblastDo",DBNull.Value);    
            }
            // The same rule applies to the source area in Id_OblastOd. The three checks are
            // independent, so any mix of NULL and set keys can be written.
            if (module.IdAreaFrom > 0)
            {
                command.Parameters.AddWithValue("@Id_OblastOd", module.IdAreaFrom);
            }
            else
            {
                command.Parameters.AddWithValue("@Id_OblastOd",DBNull.Value);    
            }
            
            // From here on, the fields used at every schema version are bound without a condition.
            // These 11 values plus the three keys form the 14 columns of the version 1 statements.
            command.Parameters.AddWithValue("@HWAdresa", module.HWAddress);
            command.Parameters.AddWithValue("@Nazev", module.Name);
            command.Parameters.AddWithValue("@Poznamka", module.Note);
            // Module properties Cfg00 to Cfg05 feed parameters @Cfg0 to @Cfg5. A new field must be
            // bound here and also named in every SQL string that should write it.
            command.Parameters.AddWithValue("@Cfg0", module.Cfg00);
            command.Parameters.AddWithValue("@Cfg1", module.Cfg01);
            command.Parameters.AddWithValue("@Cfg2", module.Cfg02);
            command.Parameters.AddWithValue("@Cfg3", module.Cfg03);
            command.Parameters.AddWithValue("@Cfg4", module.Cfg04);
            command.Parameters.AddWithValue("@Cfg5", module.Cfg05);
            command.Parameters.AddWithValue("@Cfg10", module.Cfg10);
            // Flags is stored in the Priznaky column.
            command.Parameters.AddWithValue("@Priznaky", module.Flags);

            // Each version gate adds the parameters for the columns that first appear in the SQL
            // for the next version, so a block guarded by "> n" pairs with the branches for
            // version n+1 and higher. For example, at version 2 only @Tlacitko is added beyond the
            // base set, which matches the version 2 statements exactly.
            if (_databaseVersion > 1)
            {
                command.Parameters.AddWithValue("@Tlacitko", module.Button);
            }
            // Version 3 adds six columns. No gate starts at "> 3", so versions 3 and 4 bind the
            // same set and share one SQL branch.
            if (_databaseVersion > 2)
            {
                command.Parameters.AddWithValue("@Cfg12", module.Cfg12);
                command.Parameters.AddWithValue("@Cfg14", module.Cfg14);
                command.Parameters.AddWithValue("@Cfg22", module.Cfg22);
                command.Parameters.AddWithValue("@Cfg23", module.Cfg23);
                command.Parameters.AddWithValue("@Cfg24", module.Cfg24);
                command.Parameters.AddWithValue("@Cfg31", module.Cfg31);
            }
            // Cfg25 to Cfg29 arrive at version 5. The next gate is "> 6", so versions 5 and 6
            // share both this parameter set and their SQL branch.
            if (_databaseVersion > 4)
            {
                command.Parameters.AddWithValue("@Cfg25", module.Cfg25);
                command.Parameters.AddWithValue("@Cfg26", module.Cfg26);
                command.Parameters.AddWithValue("@Cfg27", module.Cfg27);
                command.Parameters.AddWithValue("@Cfg28", module.Cfg28);
                command.Parameters.AddWithValue("@Cfg29", module.Cfg29);
            }
            // Cfg21 arrives at version 7 and appears after Cfg29 in the SQL lists. Column order
            // there follows the version that introduced each column, not the column's number.
            if (_databaseVersion > 6)
            {
                command.Parameters.AddWithValue("@Cfg21", module.Cfg21);
            }
            // Version 8 adds five columns, and four of them come from properties with names unlike
            // their columns. A search for a column name such as Cfg30 in the model will therefore
            // not find its source.
            if (_databaseVersion > 7)
            {
            // APBSetting is written to column Cfg30.
            command.Parameters.AddWithValue("@Cfg30", module.APBSetting);
            // APBAlarmTime is written to column Cfg32.
            command.Parameters.AddWithValue("@Cfg32", module.APBAlarmTime);
            // APBTimeInitialTimerValue is written to column Cfg34.
            command.Parameters.AddWithValue("@Cfg34", module.APBTimeInitialTimerValue);
            // CardAlarmTime is written to column Cfg35.
            command.Parameters.AddWithValue("@Cfg35", module.CardAlarmTime);
            command.Parameters.AddWithValue("@Cfg36", module.Cfg36);
            } 
            // The gate is "> 9" rather than "> 8", so version 9 introduces nothing, which is why
            // versions 8 and 9 share one SQL branch. Cfg37 first appears at version 10.
            if (_databaseVersion > 9)
            {
                command.Parameters.AddWithValue("@Cfg37", module.Cfg37);
            }
            // Version 11 adds four columns, including Cfg13 despite its low number, which sits
            // last in the lists. Versions 11 and 12 share the statement because the next gate is
            // "> 12".
            if (_databaseVersion > 10)
            {
                command.Parameters.AddWithValue("@Cfg38", module.Cfg38);
                command.Parameters.AddWithValue("@Cfg39", module.Cfg39);
                command.Parameters.AddWithValue("@Cfg40", module.Cfg40);
                command.Parameters.AddWithValue("@Cfg13", module.Cfg13);
            } 
            // Version 13 adds Cfg41 to Cfg43.
            if (_databaseVersion > 12)
            {
                command.Parameters.AddWithValue("@Cfg41", module.Cfg41);
                command.Parameters.AddWithValue("@Cfg42", module.Cfg42);
                command.Parameters.AddWithValue("@Cfg43", module.Cfg43);
            } 
            // Version 14 adds only Cfg78, so in the SQL lists it comes before Cfg74 to Cfg77 and
            // Cfg79, which arrive at version 15.
            if (_databaseVersion > 13)
            {
                command.Parameters.AddWithValue("@Cfg78", module.Cfg78);
            }
            // Version 15 adds five columns, placed after Cfg78 in the SQL lists.
            if (_databaseVersion > 14)
            {
                command.Parameters.AddWithValue("@Cfg74", module.Cfg74);
                command.Parameters.AddWithValue("@Cfg75", module.Cfg75);
                command.Parameters.AddWithValue("@Cfg76", module.Cfg76);
                command.Parameters.AddWithValue("@Cfg77", module.Cfg77);
                command.Parameters.AddWithValue("@Cfg79", module.Cfg79);
            }
            // Cfg100 and Cfg101 arrive at version 16. With no gate at "> 16", version 17 binds the
            // same set and shares the version 16 branch.
            if (_databaseVersion > 15)
            {
                command.Parameters.AddWithValue("@Cfg100", module.Cfg100);
                command.Parameters.AddWithValue("@Cfg101", module.Cfg101);
            }
            
            // Cfg103 is bound from version 18 upward. It pairs with the final else branches, which
            // are the only statements that name it.
            if (_databaseVersion > 17)
            {
                command.Parameters.AddWithValue("@Cfg103", module.Cfg103);
            }
            
            // The try block covers opening the connection, running the statement and updating the
            // module's state. If Open or execution throws, module.Id and module.Changed keep their
            // earlier values.
            try
            {
                // The connection is opened only after every parameter is bound, which keeps it
                // open for the shortest span this method allows.
                con.Open();

                // An Id of exactly 0 marks a module with no row yet. Any other value, negative
                // ones included, takes the update path keyed on IdModul.
                if (module.Id == 0)
                {
                    // Exact version matching picks one of thirteen column lists. Each list is the
                    // previous one plus the columns its version introduced, in the same order as
                    // the parameter gates above.
                    if (_databaseVersion == 1)
                    {
                        // The version 1 list has the three keys plus the 11 base fields, 14
                        // columns in all. The trailing "select @@identity" in the same batch makes
                        // the new row's identity the command's scalar result.
                        command.CommandText =
                            "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky) values " +
                            "(@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky) " +
                            "select @@identity";
                    }
                    else if (_databaseVersion == 2)
                    {
                        // Version 2 appends Tlacitko, giving 15 columns.
                        command.CommandText =
                            "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko) values " +
                            "(@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko) " +
                            "select @@identity";
                    }
                    else if (_databaseVersion == 3 || _databaseVersion == 4)
                    {
                        // Versions 3 and 4 put the six columns from the "> 2" gate after Tlacitko,
                        // giving 21.
                        command.CommandText =
                            "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31) values " +
                            "(@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31) " +
                            "select @@identity";
                    }
                    else if (_databaseVersion == 5 || _databaseVersion == 6)
                    {
                        // Versions 5 and 6 append Cfg25 to Cfg29, giving 26 columns.
                        command.CommandText =
                            "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29) values " +
                            "(@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29) " +
                            "select @@identity";
                    }
                    else if (_databaseVersion == 7)
                    {
                        // Version 7 appends Cfg21, giving 27 columns.
                        command.CommandText =
                            "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21) values " +
                            "(@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21) " +
                            "select @@identity";
                    }
                    else if (_databaseVersion == 8 || _databaseVersion == 9)
                    {
                        // Versions 8 and 9 append the five columns from the "> 7" gate, giving 32.
                        command.CommandText =
                            "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36) values " +
                            "(@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36) " +
                            "select @@identity";
                    }
                    else if (_databaseVersion == 10)
                    {
                        // Version 10 appends Cfg37, giving 33 columns.
                        command.CommandText =
                            "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37) values " +
                            "(@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37) " +
                            "select @@identity";
                    }
                    else if (_databaseVersion == 11 || _databaseVersion == 12)
                    {
                        // Versions 11 and 12 append Cfg38, Cfg39, Cfg40 and Cfg13, giving 37.
                        command.CommandText =
                            "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37, Cfg38, Cfg39, Cfg40, Cfg13) values " +
                            "(@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37, @Cfg38, @Cfg39, @Cfg40, @Cfg13) " +
                            "select @@identity";
                    }
                    else if (_databaseVersion == 13)
                    {
                        // Version 13 appends Cfg41 to Cfg43, giving 40 columns.
                        command.CommandText =
                            "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37, Cfg38, Cfg39, Cfg40, Cfg13, Cfg41, Cfg42, Cfg43) values " +
                            "(@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37, @Cfg38, @Cfg39, @Cfg40, @Cfg13, @Cfg41, @Cfg42, @Cfg43) " +
                            "select @@identity";
                    }
                    else if (_databaseVersion == 14)
                    {
                        // Version 14 appends Cfg78, giving 41 columns.
                        command.CommandText =
                            "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37, Cfg38, Cfg39, Cfg40, Cfg13, Cfg41, Cfg42, Cfg43, Cfg78) values " +
                            "(@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37, @Cfg38, @Cfg39, @Cfg40, @Cfg13, @Cfg41, @Cfg42, @Cfg43, @Cfg78) " +
                            "select @@identity";
                    }
                    else if (_databaseVersion == 15)
                    {
                        // Version 15 appends five columns, giving 46.
                        command.CommandText =
                            "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37, Cfg38, Cfg39, Cfg40, Cfg13, Cfg41, Cfg42, Cfg43, Cfg78, Cfg74, Cfg75, Cfg76, Cfg77, Cfg79) values " +
                            "(@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37, @Cfg38, @Cfg39, @Cfg40, @Cfg13, @Cfg41, @Cfg42, @Cfg43, @Cfg78, @Cfg74, @Cfg75, @Cfg76, @Cfg77, @Cfg79) " +
                            "select @@identity";
                    }
                    else if (_databaseVersion == 16||_databaseVersion==17)
                    {
                        // Versions 16 and 17 append Cfg100 and Cfg101, giving 48.
                        command.CommandText =
                            "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37, Cfg38, Cfg39, Cfg40, Cfg13, Cfg41, Cfg42, Cfg43, Cfg78, Cfg74, Cfg75, Cfg76, Cfg77, Cfg79, Cfg100, Cfg101) values " +
                            "(@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37, @Cfg38, @Cfg39, @Cfg40, @Cfg13, @Cfg41, @Cfg42, @Cfg43, @Cfg78, @Cfg74, @Cfg75, @Cfg76, @Cfg77, @Cfg79, @Cfg100, @Cfg101) " +
                            "select @@identity";
                    }
                    else
                    {
                        // Any version not matched above, which covers 18 and higher, gets all 49
                        // columns. A new schema version needs its own branch here and in the
                        // update chain, plus a parameter gate above, or it falls into this branch.
                        command.CommandText =
                            "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37, Cfg38, Cfg39, Cfg40, Cfg13, Cfg41, Cfg42, Cfg43, Cfg78, Cfg74, Cfg75, Cfg76, Cfg77, Cfg79, Cfg100, Cfg101, Cfg103) values " +
                            "(@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37, @Cfg38, @Cfg39, @Cfg40, @Cfg13, @Cfg41, @Cfg42, @Cfg43, @Cfg78, @Cfg74, @Cfg75, @Cfg76, @Cfg77, @Cfg79, @Cfg100, @Cfg101, @Cfg103) " +
                            "select @@identity";
                    }

                    // ExecuteScalar returns the first column of the first row of the first result
                    // set. The insert produces no result set, so the value comes from select
                    // @@identity.
                    object returnValue = command.ExecuteScalar();
                    // A null result leaves module.Id at 0, so a later Save of the same object
                    // takes the insert path again.
                    if (returnValue != null)
                    {
                        // @@identity is a SQL numeric, which ADO.NET hands back as a boxed
                        // decimal. It must be unboxed as decimal before the narrowing cast,
                        // because unboxing directly to int throws InvalidCastException. For
                        // example, a boxed 42m becomes Id 42.
                        module.Id = (int)(decimal)returnValue;
                    }
                }
                else
                {
                    // The update chain mirrors the insert chain branch for branch, with the same
                    // version groupings. It sets each listed column from the parameter of the same
                    // name and limits the change to the row whose IdModul matches.
                    if (_databaseVersion == 1)
                    {
                        // The version 1 update sets the 14 base columns. Unlike the insert, it
                        // also needs @IdModul, which is bound once after this chain.
                        command.CommandText =
                            "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 2)
                    {
                        command.CommandText =
                            "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 3 || _databaseVersion == 4)
                    {
                        // Versions 3 and 4 add the six columns from the "> 2" gate to the SET
                        // list.
                        command.CommandText =
                            "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31 where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 5 || _databaseVersion == 6)
                    {
                        command.CommandText =
                            "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29  where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 7)
                    {
                        command.CommandText =
                            "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21  where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 8 || _databaseVersion == 9)
                    {
                        // Versions 8 and 9 write the APB and card values through their parameter
                        // names @Cfg30 to @Cfg35, matching the property mapping above.
                        command.CommandText =
                            "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36 where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 10)
                    {
                        command.CommandText =
                            "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37 where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 11 || _databaseVersion == 12)
                    {
                        command.CommandText =
                            "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37, Cfg38 = @Cfg38, Cfg39 = @Cfg39, Cfg40 = @Cfg40, Cfg13 = @Cfg13 where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 13)
                    {
                        command.CommandText =
                            "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37, Cfg38 = @Cfg38, Cfg39 = @Cfg39, Cfg40 = @Cfg40, Cfg13 = @Cfg13, Cfg41 = @Cfg41, Cfg42 = @Cfg42, Cfg43 = @Cfg43 where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 14)
                    {
                        command.CommandText =
                            "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37, Cfg38 = @Cfg38, Cfg39 = @Cfg39, Cfg40 = @Cfg40, Cfg13 = @Cfg13, Cfg41 = @Cfg41, Cfg42 = @Cfg42, Cfg43 = @Cfg43, Cfg78 = @Cfg78 where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 15)
                    {
                        command.CommandText =
                            "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37, Cfg38 = @Cfg38, Cfg39 = @Cfg39, Cfg40 = @Cfg40, Cfg13 = @Cfg13, Cfg41 = @Cfg41, Cfg42 = @Cfg42, Cfg43 = @Cfg43, Cfg78 = @Cfg78, Cfg74 = @Cfg74, Cfg75 = @Cfg75, Cfg76 = @Cfg76, Cfg77 = @Cfg77, Cfg79 = @Cfg79 where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 16 || _databaseVersion==17)
                    {
                        // Versions 16 and 17 share this statement, just as they share their
                        // insert.
                        command.CommandText =
                            "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37, Cfg38 = @Cfg38, Cfg39 = @Cfg39, Cfg40 = @Cfg40, Cfg13 = @Cfg13, Cfg41 = @Cfg41, Cfg42 = @Cfg42, Cfg43 = @Cfg43, Cfg78 = @Cfg78, Cfg74 = @Cfg74, Cfg75 = @Cfg75, Cfg76 = @Cfg76, Cfg77 = @Cfg77, Cfg79 = @Cfg79, Cfg100 = @Cfg100, Cfg101 = @Cfg101 where IdModul = @IdModul";
                    }
                    else
                    {
                        // The fallback update for every unmatched version, 18 and higher included,
                        // is the only update statement that writes Cfg103.
                        command.CommandText =
                            "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37, Cfg38 = @Cfg38, Cfg39 = @Cfg39, Cfg40 = @Cfg40, Cfg13 = @Cfg13, Cfg41 = @Cfg41, Cfg42 = @Cfg42, Cfg43 = @Cfg43, Cfg78 = @Cfg78, Cfg74 = @Cfg74, Cfg75 = @Cfg75, Cfg76 = @Cfg76, Cfg77 = @Cfg77, Cfg79 = @Cfg79, Cfg100 = @Cfg100, Cfg101 = @Cfg101, Cfg103 = @Cfg103 where IdModul = @IdModul";
                    }

                    // @IdModul is bound only on this path because the insert statements never
                    // reference it. Adding it after CommandText is set works because parameters
                    // are matched by name when the command runs.
                    command.Parameters.AddWithValue("@IdModul", module.Id);
                    // The affected-row count is ignored. An Id with no matching row updates
                    // nothing yet still counts as success, and Changed is cleared below.
                    command.ExecuteNonQuery();
                }

                // The connection is closed explicitly on success, and the Dispose call in finally
                // also covers the failure path.
                con.Close();
                // Changed is cleared only after the statement ran without an exception, so a
                // failed save leaves Changed at its earlier value.
                module.Changed = false;
            }
            catch
            {
                // The original exception is rethrown with its stack trace intact, so the caller
                // sees the same failure after the finally block has run.
                throw;
            }
            finally
            {
                // Disposal runs on both success and failure. Disposing a connection that is
                // already closed has no further effect.
                command.Dispose();
                con.Dispose();
            }
        }
    }
}
