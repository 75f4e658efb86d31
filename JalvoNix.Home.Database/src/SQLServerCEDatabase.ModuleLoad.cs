/*
 * Reads a single row of the Modul table in a SQL Server CE database, keyed by the module's Id, and
 * copies its columns into the given module object. The class's _databaseVersion field decides both
 * which column list the query asks for and which later properties are filled, so the two halves of
 * Load must stay in step. Each schema version only appends columns, and each "if (_databaseVersion
 * > n)" block reads exactly the columns that first appear in the query for version n + 1. The
 * connection is built from the class's _connectionString field and is opened and closed within the
 * one call. After the row is copied, the module's Changed flag is cleared.
 */
#region Using

using System;

#endregion

namespace JalvoNix.Home.Database
{

    /// <summary>
    /// This class is able read datarows from SQL Server CE databse and save changed rows back to it
    /// </summary>
    public partial class SQLServerCEDatabase : IDatabaseServices
    {

        #region Public methods

        /// <summary>
        /// Load module data from database
        /// </summary>
        /// <param name="module">Module for load data</param>
        public void Load(JalvoNix.Home.BaseClasses.Module module)
        {
            try
            {
                // A new connection and command are created on each call, so Load holds no
                // connection between calls; the command is tied to the connection before the
                // connection is opened.
                System.Data.SqlServerCe.SqlCeConnection oConn = new System.Data.SqlServerCe.SqlCeConnection(_connectionString);
                System.Data.SqlServerCe.SqlCeCommand oCmd = new System.Data.SqlServerCe.SqlCeCommand();
                oCmd.Connection = oConn;
                oConn.Open();

                // Versions are grouped where two schema versions share the same Modul columns, for
                // example 3 and 4, 5 and 6, 8 and 9, and 11 and 12. Each list repeats the previous
                // one and appends that version's new columns at its end, so the first twenty
                // columns keep the same ordinals in every query. The reads by ordinal 1, 2, 3 and
                // 19 below depend on that.
                if (_databaseVersion == 1)
                {
                    // Version 1 has no Tlacitko column yet; this base list of twenty columns is
                    // the prefix of every later list.
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence from Modul where IdModul = @IdModul";
                }
                else if (_databaseVersion == 2)
                {
                    // Version 2 adds only Tlacitko, which is read under the _databaseVersion > 1
                    // gate.
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko from Modul where IdModul = @IdModul";
                }
                else if (_databaseVersion == 3 || _databaseVersion == 4)
                {
                    // Adds Cfg12, Cfg14, Cfg22, Cfg23, Cfg24 and Cfg31 after Tlacitko, matching
                    // the reads under the _databaseVersion > 2 gate.
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31 from Modul where IdModul = @IdModul";
                }
                else if (_databaseVersion == 5 || _databaseVersion == 6)
                {
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29 from Modul where IdModul = @IdModul";
                }
                else if (_databaseVersion == 7)
                {
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21 from Modul where IdModul = @IdModul";
                }
                else if (_databaseVersion == 8 || _databaseVersion == 9)
                {
                    // Appends Cfg30, Cfg32, Cfg34, Cfg35, Cfg36 and MemCfg, which the version > 7
                    // block assigns to APBSetting, APBAlarmTime, APBTimeInitialTimerValue,
                    // CardAlarmTime, Cfg36 and MemoryConfiguration.
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg from Modul where IdModul = @IdModul";
                }
                else if (_databaseVersion == 10)
                {
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37 from Modul where IdModul = @IdModul";
                }
                else if (_databaseVersion == 11 || _databaseVersion == 12)
                {
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13 from Modul where IdModul = @IdModul";
                }
                else if (_databaseVersion == 13)
                {
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43 from Modul where IdModul = @IdModul";
                }
                else if (_databaseVersion == 14)
                {
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78 from Modul where IdModul = @IdModul";
                }
                else if (_databaseVersion == 15)
                {
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79 from Modul where IdModul = @IdModul";
                }
                else if (_databaseVersion == 16)
                {
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101 from Modul where IdModul = @IdModul";
                }
                else if (_databaseVersion == 17)
                {
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102 from Modul where IdModul = @IdModul";
                }
                else if (_databaseVersion == 18)
                {
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102, Cfg103 as Cfg103 from Modul where IdModul = @IdModul";
                }
                else
                {
                    // Any version not matched above, including 19 and higher, falls through to
                    // this list, which ends with Cfg104 and Cfg105. Supporting a further schema
                    // version means adding a branch here and a matching read block further down.
                    oCmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102, Cfg103 as Cfg103, Cfg104 as Cfg104, Cfg105 as Cfg105 from Modul where IdModul = @IdModul";
                }
                // The id is passed as a parameter rather than pasted into the SQL text; @IdModul
                // is the only parameter the queries use.
                oCmd.Parameters.AddWithValue("@IdModul", module.Id);
                // ExecuteReader runs the chosen select on the opened connection; values are then
                // taken from the current row, partly by ordinal and partly by column alias.
                System.Data.SqlServerCe.SqlCeDataReader dr = oCmd.ExecuteReader();
                // The loop copies every returned row into the same module, so if several rows
                // shared the id, the last one would win. If no row matches, the module is left
                // untouched and Changed is not reset.
                while (dr.Read())
                {
                    // Ordinals 1 to 3 are Id_Linka, Id_OblastDo and Id_OblastOd in every column
                    // list; a NULL in any of them is stored as 0 instead of being read.
                    if (dr.IsDBNull(1))
                    {
                        module.IdLine = 0;
                    }
                    else
                    {
                        module.IdLine = dr.GetInt32(1);
                    }

                    if (dr.IsDBNull(2))
                    {
                        module.IdAreaTo = 0;
                    }
                    else
                    {
                        module.IdAreaTo = dr.GetInt32(2);
                    }

                    if (dr.IsDBNull(3))
                    {
                        module.IdAreaFrom = 0;
                    }
                    else
                    {
                        module.IdAreaFrom = dr.GetInt32(3);
                    }

                    // From here, columns are read by alias and converted with direct casts. A NULL
                    // in any of them makes the cast throw InvalidCastException, because DBNull
                    // cannot unbox to int or cast to string. That ends the load partway, with the
                    // earlier properties already overwritten.
                    module.HWAddress = (int)dr["HWAdresa"];
                    module.Name = (string)dr["Nazev"];
                    module.HardwareType = (string)dr["Hardware"];
                    module.FirmwareVersion = (string)dr["Firmware"];
                    module.SerialNumber = (string)dr["SerioveCislo"];
                    module.License = (int)dr["Licence"];
                    module.Note = (string)dr["Poznamka"];
                    module.Cfg00 = (int)dr["Cfg0"];
                    module.Cfg01 = (int)dr["Cfg1"];
                    module.Cfg02 = (int)dr["Cfg2"];
                    module.Cfg03 = (int)dr["Cfg3"];
                    module.Cfg04 = (int)dr["Cfg4"];
                    module.Cfg05 = (int)dr["Cfg5"];
                    module.Cfg10 = (int)dr["Cfg10"];
                    module.Flags = (int)dr["Priznaky"];
                    // Ordinal 19 is VycteniLicence. When it is NULL, HwInfoRead is not assigned,
                    // so the module keeps whatever value it had before the call.
                    if (!dr.IsDBNull(19))
                    {
                        module.HwInfoRead = dr.GetDateTime(19);
                    }

                    // Each gate reads the columns that first entered the query at the next version
                    // up. For example, with _databaseVersion 11 the query ends at Cfg13, and the
                    // blocks for > 1, > 2, > 4, > 6, > 7, > 9 and > 10 run, while > 12 and later
                    // are skipped. So no alias is requested that the query did not select.
                    if (_databaseVersion > 1)
                    {
                        // Tlacitko is the first column beyond the base twenty and is present from
                        // version 2 on.
                        module.Button = (int)dr["Tlacitko"];
                    }
                    // Versions 3 and 4 share one column list, so the gate is > 2 and nothing new
                    // is read at > 3.
                    if (_databaseVersion > 2)
                    {
                        module.Cfg12 = (int)dr["Cfg12"];
                        module.Cfg14 = (int)dr["Cfg14"];
                        module.Cfg22 = (int)dr["Cfg22"];
                        module.Cfg23 = (int)dr["Cfg23"];
                        module.Cfg24 = (int)dr["Cfg24"];
                        module.Cfg31 = (int)dr["Cfg31"];
                    }
                    // Cfg25 to Cfg29 arrive with version 5 and are shared by version 6, so the
                    // next gate after this one is > 6.
                    if (_databaseVersion > 4)
                    {
                        module.Cfg25 = (int)dr["Cfg25"];
                        module.Cfg26 = (int)dr["Cfg26"];
                        module.Cfg27 = (int)dr["Cfg27"];
                        module.Cfg28 = (int)dr["Cfg28"];
                        module.Cfg29 = (int)dr["Cfg29"];
                    }
                    if (_databaseVersion > 6)
                    {
                        module.Cfg21 = (int)dr["Cfg21"];
                    }
                    // Cfg30, Cfg32, Cfg34 and Cfg35 land in properties with different names. The
                    // strings in the indexer must stay the aliases used in the queries, whatever
                    // the receiving property is called.
                    if (_databaseVersion > 7)
                    {
                        module.APBSetting = (int)dr["Cfg30"];
                        module.APBAlarmTime = (int)dr["Cfg32"];
                        module.APBTimeInitialTimerValue = (int)dr["Cfg34"];
                        module.CardAlarmTime = (int)dr["Cfg35"];
                        module.Cfg36 = (int)dr["Cfg36"];
                        // MemCfg is cast straight from the boxed column value into the
                        // MemoryConfigurations enum, so the stored value must unbox to that enum's
                        // type or the cast throws.
                        module.MemoryConfiguration = (JalvoNix.ELDARA.DeviceInfo.MemoryConfigurations)dr["MemCfg"];
                    }
                    // Version 10 alone adds Cfg37, and versions 11 and 12 share the next list;
                    // hence the gates step from > 9 to > 10 to > 12.
                    if (_databaseVersion > 9)
                    {
                        module.Cfg37 = (int)dr["Cfg37"];
                    }
                    if (_databaseVersion > 10)
                    {
                        module.Cfg38 = (int)dr["Cfg38"];
                        module.Cfg39 = (int)dr["Cfg39"];
                        module.Cfg40 = (int)dr["Cfg40"];
                        module.Cfg13 = (int)dr["Cfg13"];
                    }
                    if (_databaseVersion > 12)
                    {
                        module.Cfg41 = (int)dr["Cfg41"];
                        module.Cfg42 = (int)dr["Cfg42"];
                        module.Cfg43 = (int)dr["Cfg43"];
                    }

                    // From version 13 on, each version has its own list, so the gates step by one,
                    // from > 13 up to > 18.
                    if (_databaseVersion > 13)
                    {
                        module.Cfg78 = (int)dr["Cfg78"];
                    }

                    if (_databaseVersion > 14)
                    {
                        module.Cfg74 = (int)dr["Cfg74"];
                        module.Cfg75 = (int)dr["Cfg75"];
                        module.Cfg76 = (int)dr["Cfg76"];
                        module.Cfg77 = (int)dr["Cfg77"];
                        module.Cfg79 = (int)dr["Cfg79"];
                    }

                    if (_databaseVersion > 15)
                    {
                        module.Cfg100 = (int)dr["Cfg100"];
                        module.Cfg101 = (int)dr["Cfg101"];
                    }

                    if (_databaseVersion > 16)
                    {
                        module.Cfg102 = (int)dr["Cfg102"];
                    }

                    if (_databaseVersion > 17)
                    {
                        module.Cfg103 = (int)dr["Cfg103"];
                    }

                    // Cfg104 and Cfg105 appear only in the fallback list. With _databaseVersion 19
                    // or above this block reads them; for lower versions it is skipped.
                    if (_databaseVersion > 18)
                    {
                        module.Cfg104 = (int)dr["Cfg104"];
                        module.Cfg105 = (int)dr["Cfg105"];
                    }

                    // Clearing Changed last marks the freshly loaded values as matching the stored
                    // row. An exception earlier in the loop leaves the flag as it was.
                    module.Changed = false;
                }
                // The reader is closed before its connection, which frees the connection for the
                // Close call that follows.
                dr.Close();
                oConn.Close();
            }
            catch
            {
                // The bare throw rethrows the original exception with its stack trace intact, so
                // callers see the SQL Server CE or cast error directly. Load returns nothing and
                // reports failure only by throwing.
                throw;
            }
        }

        #endregion

    }

}
