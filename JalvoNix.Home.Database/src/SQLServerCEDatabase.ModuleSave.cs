/*
 * Saves one module into the Modul table of a SQL Server CE database. It inserts a new row when the
 * module's Id is 0 and updates the existing row otherwise. Save first fills one SqlCeCommand with
 * named parameters, adding only those whose columns exist at the schema level held in
 * _databaseVersion. It then opens a connection built from _connectionString and picks the insert
 * or update text written for that exact level. The version gates on the parameters and the column
 * lists in each statement must stay in step, because every placeholder in the chosen text needs a
 * matching parameter. After an insert the new key is read back into module.Id, and a save that
 * throws no exception clears module.Changed.
 */
using System;
using JalvoNix.Home.BaseClasses;
using System.Data.SqlServerCe;
using RALLARIO.SystemUtils;

namespace JalvoNix.Home.Database
{
    /// <summary>
    /// Sluzby poskytujici rozhrani k SQL serveru CE
    /// </summary>
    public partial class SQLServerCEDatabase : IDatabaseServices
    {
        /// <summary>
        /// Writes back into the module it saves: Id is set after an insert and Changed is cleared
        /// after any save that throws no exception. The module must not be null, because its
        /// properties are read before any check. Two fields of this partial class drive the method:
        /// _connectionString gives a fresh connection for each call, and _databaseVersion selects
        /// both the parameter set and the SQL text.
        /// </summary>
        public void Save(Module module)
        {
            try
            {
                //Create Connection
                SqlCeConnection oConnection = new SqlCeConnection(this._connectionString);

                //Create the Command object to work with
                SqlCeCommand oCmd = new SqlCeCommand();
                // The command is bound to the connection before any parameter is added. The
                // connection itself is opened only after every parameter is in place, just before
                // the first statement runs.
                oCmd.Connection = oConnection;

                // Build Parameter list
                if (module.IdLine > 0)
                {
                    // Only a positive IdLine is written as a real reference; for example, an
                    // IdLine of 7 stores 7 in Id_Linka.
                    oCmd.Parameters.AddWithValue("@Id_Linka", module.IdLine);
                }
                else
                {
                    // An IdLine of 0 or below becomes a database NULL, so the row is stored with
                    // Id_Linka NULL rather than pointing at a row numbered 0.
                    oCmd.Parameters.AddWithValue("@Id_Linka", DBNull.Value);
                }

                // IdAreaTo follows the same rule as IdLine: a value of 5 is stored as 5, while 0
                // or a negative value stores NULL in Id_OblastDo.
                if (module.IdAreaTo > 0)
                {
                    oCmd.Parameters.AddWithValue("@Id_OblastDo", module.IdAreaTo);
                }
                else
                {
                    oCmd.Parameters.AddWithValue("@Id_OblastDo", DBNull.Value);
                }

                // IdAreaFrom follows the same rule for Id_OblastOd: only positive values are
                // written, and anything else becomes NULL.
                if (module.IdAreaFrom > 0)
                {
                    oCmd.Parameters.AddWithValue("@Id_OblastOd", module.IdAreaFrom);
                }
                else
                {
                    oCmd.Parameters.AddWithValue("@Id_OblastOd", DBNull.Value);
                }

                // These columns exist from level 1 on, so they are added at every schema level and
                // appear in every insert and update text below. AddWithValue takes each
                // parameter's type from the value it is given.
                oCmd.Parameters.AddWithValue("@HWAdresa", module.HWAddress);
                oCmd.Parameters.AddWithValue("@Nazev", module.Name);
                oCmd.Parameters.AddWithValue("@Poznamka", module.Note);
                oCmd.Parameters.AddWithValue("@Cfg0", module.Cfg00);
                oCmd.Parameters.AddWithValue("@Cfg1", module.Cfg01);
                oCmd.Parameters.AddWithValue("@Cfg2", module.Cfg02);
                oCmd.Parameters.AddWithValue("@Cfg3", module.Cfg03);
                oCmd.Parameters.AddWithValue("@Cfg4", module.Cfg04);
                oCmd.Parameters.AddWithValue("@Cfg5", module.Cfg05);
                oCmd.Parameters.AddWithValue("@Cfg10", module.Cfg10);
                // Flags is stored in the Priznaky column. The parameter names here follow the
                // column names, not the module's property names.
                oCmd.Parameters.AddWithValue("@Priznaky", module.Flags);

                //verze 2: New fields for buttons

                if (_databaseVersion > 1)
                {
                    // From here on, each gate adds a parameter group only when the schema level is
                    // above the one that brought in its columns, so the set grows cumulatively. At
                    // level 2, for example, only @Tlacitko is added beyond the 14 base parameters,
                    // giving 15 in total, which matches the level 2 statements.
                    oCmd.Parameters.AddWithValue("@Tlacitko", module.Button);
                }

                //verze 3 New fields for time control
                if (_databaseVersion > 2)
                {
                    // These six columns arrive together at level 3. Levels 3 and 4 stop here
                    // because the next gate is above 4, which gives 21 parameters, the same count
                    // as the level 3 and 4 insert list.
                    oCmd.Parameters.AddWithValue("@Cfg12", module.Cfg12);
                    oCmd.Parameters.AddWithValue("@Cfg14", module.Cfg14);
                    oCmd.Parameters.AddWithValue("@Cfg22", module.Cfg22);
                    oCmd.Parameters.AddWithValue("@Cfg23", module.Cfg23);
                    oCmd.Parameters.AddWithValue("@Cfg24", module.Cfg24);
                    oCmd.Parameters.AddWithValue("@Cfg31", module.Cfg31);
                }

                //verze 5 New fields for defroster control
                if (_databaseVersion > 4)
                {
                    // Added from level 5 on. Levels 5 and 6 both end here, because the next gate
                    // needs a level above 6.
                    oCmd.Parameters.AddWithValue("@Cfg25", module.Cfg25);
                    oCmd.Parameters.AddWithValue("@Cfg26", module.Cfg26);
                    oCmd.Parameters.AddWithValue("@Cfg27", module.Cfg27);
                    oCmd.Parameters.AddWithValue("@Cfg28", module.Cfg28);
                    oCmd.Parameters.AddWithValue("@Cfg29", module.Cfg29);
                }

                //verze 7 CapDanfoss change time

                if (_databaseVersion > 6)
                {
                    // Added from level 7. In the SQL lists, Cfg21 comes after Cfg29, because
                    // columns are ordered by the level that added them, not by their number.
                    oCmd.Parameters.AddWithValue("@Cfg21", module.Cfg21);
                }

                //verze 8 APB

                if (_databaseVersion > 7 )
                {
                    // From level 8, the module's named APB and card timing properties are written
                    // into numbered columns: APBSetting to Cfg30, APBAlarmTime to Cfg32,
                    // APBTimeInitialTimerValue to Cfg34 and CardAlarmTime to Cfg35. Any change to
                    // a property or column on either side must keep this mapping.
                    oCmd.Parameters.AddWithValue("@Cfg30", module.APBSetting);
                    oCmd.Parameters.AddWithValue("@Cfg32", module.APBAlarmTime);
                    oCmd.Parameters.AddWithValue("@Cfg34", module.APBTimeInitialTimerValue);
                    oCmd.Parameters.AddWithValue("@Cfg35", module.CardAlarmTime);
                    oCmd.Parameters.AddWithValue("@Cfg36", module.Cfg36);
                }

                // The gate is above 9, not above 8, so level 9 adds nothing of its own and shares
                // its statements with level 8. Cfg37 starts at level 10.
                if (_databaseVersion > 9)
                {
                    oCmd.Parameters.AddWithValue("@Cfg37", module.Cfg37);
                }

                // Level 11 adds four columns, and Cfg13 comes last of them in the SQL lists. The
                // next gate needs a level above 12, so level 12 adds nothing and reuses the level
                // 11 statements.
                if (_databaseVersion > 10)
                {
                    oCmd.Parameters.AddWithValue("@Cfg38", module.Cfg38);
                    oCmd.Parameters.AddWithValue("@Cfg39", module.Cfg39);
                    oCmd.Parameters.AddWithValue("@Cfg40", module.Cfg40);
                    oCmd.Parameters.AddWithValue("@Cfg13", module.Cfg13);
                }

                // Added from level 13 on.
                if (_databaseVersion > 12)
                {
                    oCmd.Parameters.AddWithValue("@Cfg41", module.Cfg41);
                    oCmd.Parameters.AddWithValue("@Cfg42", module.Cfg42);
                    oCmd.Parameters.AddWithValue("@Cfg43", module.Cfg43);
                }

                // Added from level 14 on. Cfg78 comes before Cfg74 to Cfg77 in every SQL list,
                // because it was introduced one level earlier.
                if (_databaseVersion > 13)
                {
                    oCmd.Parameters.AddWithValue("@Cfg78", module.Cfg78);
                }

                // Added from level 15 on.
                if (_databaseVersion > 14)
                {
                    oCmd.Parameters.AddWithValue("@Cfg74", module.Cfg74);
                    oCmd.Parameters.AddWithValue("@Cfg75", module.Cfg75);
                    oCmd.Parameters.AddWithValue("@Cfg76", module.Cfg76);
                    oCmd.Parameters.AddWithValue("@Cfg77", module.Cfg77);
                    oCmd.Parameters.AddWithValue("@Cfg79", module.Cfg79);
                }

                // Added from level 16. The next gate needs a level above 17, so level 17 adds
                // nothing and shares the level 16 statements.
                if (_databaseVersion > 15)
                {
                    oCmd.Parameters.AddWithValue("@Cfg100", module.Cfg100);
                    oCmd.Parameters.AddWithValue("@Cfg101", module.Cfg101);
                }

                // Added from level 18 on, and used only by the final else branch of each statement
                // choice.
                if (_databaseVersion > 17)
                {
                    oCmd.Parameters.AddWithValue("@Cfg103", module.Cfg103);
                }

                // The connection is opened only here, after all parameters are built. The insert
                // path then runs two statements on this one open connection, and the update path
                // runs one.
                oConnection.Open();

                // An Id of 0 marks a module that has no row yet. Any other value, including a
                // negative one, is treated as an existing IdModul and takes the update branch.
                if (module.Id == 0)
                {
                    // Insert or update?
                    // Insert
                    //Update verze1                       
                    if (_databaseVersion == 1)
                    {
                        // The level 1 insert lists 14 columns and 14 placeholders, exactly the
                        // base parameters added above.
                        oCmd.CommandText = "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky) "
                        + "values (@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky)";
                    }
                    //Update verze 2
                    else if (_databaseVersion == 2)
                    {
                        // At level 2 the insert has the base columns plus Tlacitko, 15 in all.
                        oCmd.CommandText = "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko) "
                       + "values (@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko)";
                    }
                    // Update verze 3 and 4
                    else if (_databaseVersion == 3 || _databaseVersion == 4)
                    {
                        // Levels 3 and 4 share the same 21-column insert. The gate above 4 keeps
                        // the Cfg25 to Cfg29 parameters out at these levels.
                        oCmd.CommandText = "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31) "
                       + "values (@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31)";
                    }
                    // Update verze 5 and 6
                    else if (_databaseVersion == 5 || _databaseVersion == 6)
                    {
                        // Levels 5 and 6 insert 26 columns.
                        oCmd.CommandText = "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29) "
                        + "values (@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29)";
                    }
                    // Update verze 7
                    else if (_databaseVersion == 7)
                    {
                        // Level 7 inserts 27 columns, ending with Cfg21.
                        oCmd.CommandText = "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21) "
                        + "values (@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21)";
                    }

                    // Update verze 8 a 9
                    else if (_databaseVersion == 8 || _databaseVersion == 9)
                    {
                        // Levels 8 and 9 insert 32 columns, including the five APB and card
                        // columns.
                        oCmd.CommandText = "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36) "
                        + "values (@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36)";
                    }

                    // Update verze 10 
                    else if (_databaseVersion == 10)
                    {
                        // At level 10 the gates above 1, 2, 4, 6, 7 and 9 have fired, and the one
                        // above 10 has not. That gives 14 + 1 + 6 + 5 + 1 + 5 + 1 = 33 parameters,
                        // matching the 33 columns listed here.
                        oCmd.CommandText = "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37) "
                        + "values (@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37)";

                    }

                    // Update verze 11
                    else if (_databaseVersion == 11 || _databaseVersion == 12)
                    {
                        // Levels 11 and 12 insert 37 columns.
                        oCmd.CommandText = "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37, Cfg38, Cfg39, Cfg40, Cfg13) "
                        + "values (@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37, @Cfg38, @Cfg39, @Cfg40, @Cfg13)";
                    }

                    // Update verze 13
                    else if (_databaseVersion == 13)
                    {
                        // Level 13 inserts 40 columns.
                        oCmd.CommandText = "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37, Cfg38, Cfg39, Cfg40, Cfg13, Cfg41, Cfg42, Cfg43) "
                        + "values (@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37, @Cfg38, @Cfg39, @Cfg40, @Cfg13, @Cfg41, @Cfg42, @Cfg43)";
                    }

                    // Update verze 14
                    else if (_databaseVersion == 14)
                    {
                       // Level 14 inserts 41 columns, ending with Cfg78.
                       oCmd.CommandText = "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37, Cfg38, Cfg39, Cfg40, Cfg13, Cfg41, Cfg42, Cfg43, Cfg78) "
                       + "values (@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37, @Cfg38, @Cfg39, @Cfg40, @Cfg13, @Cfg41, @Cfg42, @Cfg43, @Cfg78)";
                    }

                    // Update verze 15
                    else if (_databaseVersion == 15)
                    {
                       // Level 15 inserts 46 columns.
                       oCmd.CommandText = "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37, Cfg38, Cfg39, Cfg40, Cfg13, Cfg41, Cfg42, Cfg43, Cfg78, Cfg74, Cfg75, Cfg76, Cfg77, Cfg79) "
                       + "values (@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37, @Cfg38, @Cfg39, @Cfg40, @Cfg13, @Cfg41, @Cfg42, @Cfg43, @Cfg78, @Cfg74, @Cfg75, @Cfg76, @Cfg77, @Cfg79)";
                    }

                    // Update verze 16,17
                    else if (_databaseVersion == 16 || _databaseVersion == 17)
                    {
                       // Levels 16 and 17 insert 48 columns.
                       oCmd.CommandText = "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37, Cfg38, Cfg39, Cfg40, Cfg13, Cfg41, Cfg42, Cfg43, Cfg78, Cfg74, Cfg75, Cfg76, Cfg77, Cfg79, Cfg100, Cfg101) "
                       + "values (@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37, @Cfg38, @Cfg39, @Cfg40, @Cfg13, @Cfg41, @Cfg42, @Cfg43, @Cfg78, @Cfg74, @Cfg75, @Cfg76, @Cfg77, @Cfg79, @Cfg100, @Cfg101)";
                    }

                    // Update verze 18
                    else
                    {
                        // Any level not matched above, such as 18 or higher, lands here. Its 49
                        // columns need every gate above to have fired, which holds only when
                        // _databaseVersion is at least 18.
                        oCmd.CommandText = "insert into Modul (Id_Linka, Id_OblastDo, Id_OblastOd, HWAdresa, Nazev, Poznamka, Cfg0, Cfg1, Cfg2, Cfg3, Cfg4, Cfg5, Cfg10, Priznaky, Tlacitko, Cfg12, Cfg14, Cfg22, Cfg23, Cfg24, Cfg31, Cfg25, Cfg26, Cfg27, Cfg28, Cfg29, Cfg21, Cfg30, Cfg32, Cfg34, Cfg35, Cfg36, Cfg37, Cfg38, Cfg39, Cfg40, Cfg13, Cfg41, Cfg42, Cfg43, Cfg78, Cfg74, Cfg75, Cfg76, Cfg77, Cfg79, Cfg100, Cfg101, Cfg103) "
                       + "values (@Id_Linka, @Id_OblastDo, @Id_OblastOd, @HWAdresa, @Nazev, @Poznamka, @Cfg0, @Cfg1, @Cfg2, @Cfg3, @Cfg4, @Cfg5, @Cfg10, @Priznaky, @Tlacitko, @Cfg12, @Cfg14, @Cfg22, @Cfg23, @Cfg24, @Cfg31, @Cfg25, @Cfg26, @Cfg27, @Cfg28, @Cfg29, @Cfg21, @Cfg30, @Cfg32, @Cfg34, @Cfg35, @Cfg36, @Cfg37, @Cfg38, @Cfg39, @Cfg40, @Cfg13, @Cfg41, @Cfg42, @Cfg43, @Cfg78, @Cfg74, @Cfg75, @Cfg76, @Cfg77, @Cfg79, @Cfg100, @Cfg101, @Cfg103)";
                    }

                    

                    // The insert runs here. The database assigns the row's IdModul, because no
                    // column list above sets it.
                    oCmd.ExecuteNonQuery();
                    // The insert parameters are dropped before the same command is reused for the
                    // key query, which has no placeholders.
                    oCmd.Parameters.Clear();
                    // The highest IdModul in the table is taken as the key of the row just
                    // inserted. The query runs on the same command and the same open connection.
                    oCmd.CommandText = "select Max(IDModul) from Modul";

                    // ExecuteScalar returns the first column of the first row of the result.
                    Object obj = oCmd.ExecuteScalar();
                    // When the scalar comes back as null, module.Id is left at 0.
                    if (obj != null)
                    {
                        // This unboxing cast requires the boxed value to be exactly an int. For
                        // example, a new row numbered 42 leaves module.Id at 42, so a later Save
                        // of the same object takes the update branch.
                        module.Id = (int)obj;
                    }
                }
                else // Update
                {

                    // Update field list based on release version                    
                    if (_databaseVersion == 1) 
                    {

                        
                        // The level 1 update sets the same 14 columns as the level 1 insert and
                        // matches the row by IdModul. Each update text below mirrors the insert
                        // text for the same level, so a new column must be added to both.
                        oCmd.CommandText = "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 2) // verze 2
                    {
                        // At level 2 the update adds Tlacitko.
                        oCmd.CommandText = "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 3 || _databaseVersion == 4) // verze 3 and 4
                    {
                        // Levels 3 and 4 share one update text, just as they share one insert
                        // text.
                        oCmd.CommandText = "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31 where IdModul = @IdModul";
                }
                    else if (_databaseVersion == 5 || _databaseVersion == 6) // verze 5 and 6
                    {
                        // Levels 5 and 6 share one update text.
                        oCmd.CommandText = "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29 where IdModul = @IdModul";
                    }
                    else if (_databaseVersion == 7) // verze 7 
                    {
                        // Level 7 adds Cfg21 to the update.
                        oCmd.CommandText = "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21 where IdModul = @IdModul";
                    }

                    // verze 8 and 9
                    else if (_databaseVersion == 8 || _databaseVersion == 9)  
                    {
                        // Levels 8 and 9 share one update text, because no parameter gate
                        // separates them.
                        oCmd.CommandText = "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36 where IdModul = @IdModul";
                    }

                    // verze 10  
                    else if (_databaseVersion == 10)  
                    {
                        // Level 10 adds Cfg37 to the update.
                        oCmd.CommandText = "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37 where IdModul = @IdModul";
                    }

                    // verze 11,12  
                    else if (_databaseVersion == 11 || _databaseVersion==12)  
                    {
                        // Levels 11 and 12 share one update text, because the next parameter gate
                        // needs a level above 12.
                        oCmd.CommandText = "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37, Cfg38 = @Cfg38, Cfg39 = @Cfg39, Cfg40 = @Cfg40, Cfg13 = @Cfg13 where IdModul = @IdModul";
                    }

                    // verze 13
                    else if (_databaseVersion == 13)
                    {
                        // Level 13 adds Cfg41 to Cfg43 to the update.
                        oCmd.CommandText = "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37, Cfg38 = @Cfg38, Cfg39 = @Cfg39, Cfg40 = @Cfg40, Cfg13 = @Cfg13, Cfg41 = @Cfg41, Cfg42 = @Cfg42, Cfg43 = @Cfg43 where IdModul = @IdModul";
                    }

                    // verze 14
                    else if (_databaseVersion == 14)
                    {
                        // Level 14 adds Cfg78 to the update.
                        oCmd.CommandText = "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37, Cfg38 = @Cfg38, Cfg39 = @Cfg39, Cfg40 = @Cfg40, Cfg13 = @Cfg13, Cfg41 = @Cfg41, Cfg42 = @Cfg42, Cfg43 = @Cfg43, Cfg78 = @Cfg78 where IdModul = @IdModul";

                    }

                    // verze 15
                    else if (_databaseVersion == 15)
                    {
                        // Level 15 adds Cfg74 to Cfg77 and Cfg79 to the update.
                        oCmd.CommandText = "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37, Cfg38 = @Cfg38, Cfg39 = @Cfg39, Cfg40 = @Cfg40, Cfg13 = @Cfg13, Cfg41 = @Cfg41, Cfg42 = @Cfg42, Cfg43 = @Cfg43, Cfg78 = @Cfg78, Cfg74 = @Cfg74, Cfg75 = @Cfg75, Cfg76 = @Cfg76, Cfg77 = @Cfg77, Cfg79 = @Cfg79 where IdModul = @IdModul";

                    }

                    // verze 16,17
                    else if (_databaseVersion == 16 || _databaseVersion == 17)
                    {
                        // Levels 16 and 17 share one update text with Cfg100 and Cfg101.
                        oCmd.CommandText = "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37, Cfg38 = @Cfg38, Cfg39 = @Cfg39, Cfg40 = @Cfg40, Cfg13 = @Cfg13, Cfg41 = @Cfg41, Cfg42 = @Cfg42, Cfg43 = @Cfg43, Cfg78 = @Cfg78, Cfg74 = @Cfg74, Cfg75 = @Cfg75, Cfg76 = @Cfg76, Cfg77 = @Cfg77, Cfg79 = @Cfg79, Cfg100 = @Cfg100, Cfg101 = @Cfg101 where IdModul = @IdModul";
                    }

                    
                    // verze 18
                    else
                    {
                        // Any level not matched above lands here, such as 18 or higher, and this
                        // update also sets Cfg103.
                        oCmd.CommandText = "update Modul set Id_Linka = @Id_Linka, Id_OblastDo = @Id_OblastDo, Id_OblastOd = @Id_OblastOd, HWAdresa = @HWAdresa, Nazev = @Nazev, Poznamka = @Poznamka, Cfg0 = @Cfg0, Cfg1 = @Cfg1, Cfg2 = @Cfg2, Cfg3 = @Cfg3, Cfg4 = @Cfg4, Cfg5 = @Cfg5, Cfg10 = @Cfg10, Priznaky = @Priznaky, Tlacitko = @Tlacitko,  Cfg12 = @Cfg12, Cfg14 = @Cfg14, Cfg22 = @Cfg22, Cfg23 = @Cfg23, Cfg24 = @Cfg24, Cfg31 = @Cfg31, Cfg25 = @Cfg25, Cfg26 = @Cfg26, Cfg27 = @Cfg27, Cfg28 = @Cfg28, Cfg29 = @Cfg29, Cfg21 = @Cfg21, Cfg30 = @Cfg30, Cfg32 = @Cfg32, Cfg34 = @Cfg34, Cfg35 = @Cfg35, Cfg36 = @Cfg36, Cfg37 = @Cfg37, Cfg38 = @Cfg38, Cfg39 = @Cfg39, Cfg40 = @Cfg40, Cfg13 = @Cfg13, Cfg41 = @Cfg41, Cfg42 = @Cfg42, Cfg43 = @Cfg43, Cfg78 = @Cfg78, Cfg74 = @Cfg74, Cfg75 = @Cfg75, Cfg76 = @Cfg76, Cfg77 = @Cfg77, Cfg79 = @Cfg79, Cfg100 = @Cfg100, Cfg101 = @Cfg101, Cfg103 = @Cfg103 where IdModul = @IdModul";
                    }


                    
                    // The key parameter is added only on the update path, after the text is
                    // chosen. No insert statement refers to it.
                    oCmd.Parameters.AddWithValue("@IDModul", module.Id);
                    // This updates the row whose IdModul equals module.Id. An Id with no matching
                    // row changes nothing, and the affected-row count returned here is not
                    // checked.
                    oCmd.ExecuteNonQuery();
                }
                // This line is reached only when every statement above has run without an
                // exception.
                oConnection.Close();
                // The flag is cleared last, so it drops only after a save with no exception. A
                // save that throws leaves Changed as it was.
                module.Changed = false;
            }
            catch
            {
                // The original exception is rethrown with its stack trace intact. The catch adds
                // no handling of its own, so the caller sees the error that the database call
                // raised.
                throw;
            }
        }
    }
}
