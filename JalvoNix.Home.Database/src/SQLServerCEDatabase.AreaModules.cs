/*
 * Loads every module of one area from the Modul table of a SQL Server Compact database and returns
 * them as Module objects. GetModules opens a fresh connection and picks one of several select
 * statements according to _databaseVersion, because each schema version has more Cfg columns than
 * the one before. It binds the area id, reads the rows one by one, and copies each column into the
 * matching Module property. Columns beyond the base set are read only inside version guards, whose
 * thresholds match the versions whose query selects those columns. Rows whose Priznaky value has
 * bit 0 set are never loaded.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using JalvoNix.Home.BaseClasses;
using JalvoNix.ELDARA;

namespace JalvoNix.Home.Database
{
    public partial class SQLServerCEDatabase : IDatabaseServices
    {
        #region public methods

        #region modul

        /// <summary>
        /// Načtení modulů v oblasti
        /// </summary>
        /// <param name="area">oblast ze základny</param>
        public List<Module> GetModules(Area area)
        {
            // Collects one Module per matching row; it is returned empty when no row of the Modul
            // table belongs to the area or every matching row has bit 0 of Priznaky set.
            List<Module> list = new List<Module>();

            // The bare throw in the catch rethrows whatever was raised with its original stack
            // trace. Errors from opening the connection, running the query or any of the casts
            // below all reach the caller unchanged.
            try
            {
                // Each call builds its own connection from _connectionString and its own command
                // bound to it, so nothing is shared between calls except the connection string and
                // the schema version field.
                SqlCeConnection connection = new SqlCeConnection(_connectionString);
                SqlCeCommand command = new SqlCeCommand();
                command.Connection = connection;

                // The connection has to be open before ExecuteReader runs. The command text is
                // chosen after opening, but that order has no effect because the text is only used
                // when the reader is created.
                connection.Open();
                // Version ladder: each branch selects exactly the columns that exist in that
                // schema version. Versions handled together (3/4, 5/6, 8/9, 11/12) share one
                // column list. Any value not matched, such as 19 and above, or 0 or a negative
                // number, falls to the final else branch, which selects every column up to Cfg105.
                if (_databaseVersion == 1)
                {
                    // Base column set of 20 columns in a fixed order. Every later query keeps
                    // these first 20 in the same positions, so the ordinals used below (1, 2, 3
                    // and 19) point to the same columns in every version. The filter (Priznaky &
                    // 0x01) = 0x00 drops rows with bit 0 set: Priznaky 5 (binary 101) is skipped,
                    // while 4 (binary 100) is loaded.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 2)
                {
                    // Version 2 adds Tlacitko as column 20. It is read only when _databaseVersion
                    // > 1.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 3 || _databaseVersion == 4)
                {
                    // Versions 3 and 4 add Cfg12, Cfg14, Cfg22, Cfg23, Cfg24 and Cfg31. They are
                    // read under the guard _databaseVersion > 2.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, " +
                        "Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31 " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 5 || _databaseVersion == 6)
                {
                    // Versions 5 and 6 add Cfg25 through Cfg29. The matching guard is
                    // _databaseVersion > 4.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, " +
                        "Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, " +
                        "Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29 " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 7)
                {
                    // Version 7 adds only Cfg21, read under _databaseVersion > 6.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, " +
                        "Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, " +
                        "Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21 " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 8 || _databaseVersion == 9)
                {
                    // Versions 8 and 9 add Cfg30, Cfg32, Cfg34, Cfg35, Cfg36 and MemCfg. They are
                    // read under _databaseVersion > 7, and four of them go into named properties
                    // instead of CfgNN properties.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, " +
                        "Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, " +
                        "Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, " +
                        "Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 10)
                {
                    // Version 10 adds Cfg37, read under _databaseVersion > 9.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, " +
                        "Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, " +
                        "Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, " +
                        "Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37 " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 11 || _databaseVersion == 12)
                {
                    // Versions 11 and 12 add Cfg38, Cfg39, Cfg40 and Cfg13, read under
                    // _databaseVersion > 10.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, " +
                        "Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, " +
                        "Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, " +
                        "Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, " +
                        "Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13 " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 13)
                {
                    // Version 13 adds Cfg41, Cfg42 and Cfg43, read under _databaseVersion > 12.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, " +
                        "Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, " +
                        "Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, " +
                        "Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, " +
                        "Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43 " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 14)
                {
                    // Version 14 adds Cfg78, read under _databaseVersion > 13.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, " +
                        "Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, " +
                        "Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, " +
                        "Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, " +
                        "Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, " +
                        "Cfg78 as Cfg78 " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 15)
                {
                    // Version 15 adds Cfg74 through Cfg77 and Cfg79, read under _databaseVersion >
                    // 14.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, " +
                        "Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, " +
                        "Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, " +
                        "Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, " +
                        "Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, " +
                        "Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79 " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 16)
                {
                    // Version 16 adds Cfg100 and Cfg101, read under _databaseVersion > 15.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, " +
                        "Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, " +
                        "Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, " +
                        "Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, " +
                        "Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, " +
                        "Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, " +
                        "Cfg100 as Cfg100, Cfg101 as Cfg101 " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 17)
                {
                    // Version 17 adds Cfg102, read under _databaseVersion > 16.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, " +
                        "Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, " +
                        "Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, " +
                        "Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, " +
                        "Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, " +
                        "Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, " +
                        "Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102 " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 18)
                {
                    // Version 18 adds Cfg103, read under _databaseVersion > 17.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, " +
                        "Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, " +
                        "Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, " +
                        "Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, " +
                        "Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, " +
                        "Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, " +
                        "Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102, Cfg103 as Cfg103 " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else
                {
                    // Fallback query with every column, including Cfg104 and Cfg105, which are
                    // read only when _databaseVersion > 18. For a version of 0 or below, this
                    // query still runs, but none of the guarded columns are copied, because every
                    // guard is false.
                    command.CommandText =
                        "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, " +
                        "HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, " +
                        "Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, " +
                        "Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, " +
                        "Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, " +
                        "Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, " +
                        "Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, " +
                        "Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, " +
                        "Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, " +
                        "Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102, Cfg103 as Cfg103, Cfg104 as Cfg104, Cfg105 as Cfg105 " +
                        "from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                // Binds the area id to the filter parameter. Dereferencing area here means a null
                // area throws a NullReferenceException, which the catch passes on to the caller.
                command.Parameters.AddWithValue("@Id_OblastDo", area.Id);

                // The reader is forward-only and uses the open connection until it is closed
                // below.
                SqlCeDataReader reader = command.ExecuteReader();
                // Read returns false after the last row. Each true result produces one new Module.
                while (reader.Read())
                {
                    Module module = new Module();
                    // A direct (int) cast unboxes the value, so the column must hold a non-null
                    // 32-bit integer. A DBNull value would throw InvalidCastException and abort
                    // the whole load.
                    module.Id = (int)reader["IdModul"];
                    // Ordinal 1 is Id_Linka. A NULL becomes 0, so callers cannot tell a missing
                    // line from a stored 0.
                    if (reader.IsDBNull(1))
                    {
                        module.IdLine = 0;
                    }
                    else
                    {
                        module.IdLine = reader.GetInt32(1);
                    }
                    // Ordinal 2 is Id_OblastDo. Because the WHERE clause compares it for equality
                    // with the area id, a NULL row never matches, so in practice this branch sets
                    // the area id.
                    if (reader.IsDBNull(2))
                    {
                        module.IdAreaTo = 0;
                    }
                    else
                    {
                        module.IdAreaTo = reader.GetInt32(2);
                    }
                    // Ordinal 3 is Id_OblastOd. As with the line id, NULL is turned into 0.
                    if (reader.IsDBNull(3))
                    {
                        module.IdAreaFrom = 0;
                    }
                    else
                    {
                        module.IdAreaFrom = reader.GetInt32(3);
                    }
                    // From here on, columns are read by name with direct casts and no null checks.
                    // Each of these columns must therefore be non-null and of the exact type cast
                    // to, or the load throws.
                    module.HWAddress = (int)reader["HWAdresa"];
                    module.Name = (string)reader["Nazev"];
                    module.HardwareType = (string)reader["Hardware"];
                    module.FirmwareVersion = (string)reader["Firmware"];
                    module.SerialNumber = (string)reader["SerioveCislo"];
                    module.License = (int)reader["Licence"];
                    module.Note = (string)reader["Poznamka"];
                    module.Cfg00 = (int)reader["Cfg0"];
                    module.Cfg01 = (int)reader["Cfg1"];
                    module.Cfg02 = (int)reader["Cfg2"];
                    module.Cfg03 = (int)reader["Cfg3"];
                    module.Cfg04 = (int)reader["Cfg4"];
                    module.Cfg05 = (int)reader["Cfg5"];
                    module.Cfg10 = (int)reader["Cfg10"];
                    // Flags keeps the raw Priznaky value. Because of the query filter, bit 0 is
                    // clear in every loaded module: 6 can appear here, but 7 cannot.
                    module.Flags = (int)reader["Priznaky"];
                    // Ordinal 19 is VycteniLicence. When it is NULL, HwInfoRead is left at
                    // whatever value a new Module starts with, rather than being set to a DateTime
                    // value.
                    if (!reader.IsDBNull(19))
                    {
                        module.HwInfoRead = (DateTime)reader.GetDateTime(19);
                    }
                    // Each guard threshold equals the first version whose query selects the
                    // column: Tlacitko is selected from version 2 on, so the guard is > 1. Adding
                    // a schema version means adding both a query branch and a guard. Reading a
                    // name that the chosen query does not select makes the reader indexer fail.
                    if (_databaseVersion > 1)
                    {
                        module.Button = (int)reader["Tlacitko"];
                    }
                    // Version 3 and above, matching the branch that first selects these six Cfg
                    // columns.
                    if (_databaseVersion > 2)
                    {
                        module.Cfg12 = (int)reader["Cfg12"];
                        module.Cfg14 = (int)reader["Cfg14"];
                        module.Cfg22 = (int)reader["Cfg22"];
                        module.Cfg23 = (int)reader["Cfg23"];
                        module.Cfg24 = (int)reader["Cfg24"];
                        module.Cfg31 = (int)reader["Cfg31"];
                    }
                    // Version 5 and above, where Cfg25 through Cfg29 first appear.
                    if (_databaseVersion > 4)
                    {
                        module.Cfg25 = (int)reader["Cfg25"];
                        module.Cfg26 = (int)reader["Cfg26"];
                        module.Cfg27 = (int)reader["Cfg27"];
                        module.Cfg28 = (int)reader["Cfg28"];
                        module.Cfg29 = (int)reader["Cfg29"];
                    }
                    // Version 7 and above, matching the first query that selects Cfg21.
                    if (_databaseVersion > 6)
                    {
                        module.Cfg21 = (int)reader["Cfg21"];
                    }
                    // Version 8 and above. Cfg30, Cfg32, Cfg34 and Cfg35 are stored under
                    // descriptive property names. MemCfg is cast straight to the
                    // MemoryConfigurations enum, and that cast does not check whether the stored
                    // number is a defined member.
                    if (_databaseVersion > 7)
                    {
                        module.APBSetting = (int)reader["Cfg30"];
                        module.APBAlarmTime = (int)reader["Cfg32"];
                        module.APBTimeInitialTimerValue = (int)reader["Cfg34"];
                        module.CardAlarmTime = (int)reader["Cfg35"];
                        module.Cfg36 = (int)reader["Cfg36"];
                        module.MemoryConfiguration = (DeviceInfo.MemoryConfigurations)reader["MemCfg"];
                    }
                    // Version 10 and above, where Cfg37 is selected.
                    if (_databaseVersion > 9)
                    {
                        module.Cfg37 = (int)reader["Cfg37"];
                    }
                    // Version 11 and above. Cfg13 is read here even though its number is lower,
                    // because it was added to the query in this schema version.
                    if (_databaseVersion > 10)
                    {
                        module.Cfg38 = (int)reader["Cfg38"];
                        module.Cfg39 = (int)reader["Cfg39"];
                        module.Cfg40 = (int)reader["Cfg40"];
                        module.Cfg13 = (int)reader["Cfg13"];
                    }
                    // Version 13 and above, where Cfg41 through Cfg43 are selected.
                    if (_databaseVersion > 12)
                    {
                        module.Cfg41 = (int)reader["Cfg41"];
                        module.Cfg42 = (int)reader["Cfg42"];
                        module.Cfg43 = (int)reader["Cfg43"];
                    }
                    // Version 14 and above, where Cfg78 is selected.
                    if (_databaseVersion > 13)
                    {
                        module.Cfg78 = (int)reader["Cfg78"];
                    }
                    // Version 15 and above, where Cfg74 through Cfg77 and Cfg79 are selected.
                    if (_databaseVersion > 14)
                    {
                        module.Cfg74 = (int)reader["Cfg74"];
                        module.Cfg75 = (int)reader["Cfg75"];
                        module.Cfg76 = (int)reader["Cfg76"];
                        module.Cfg77 = (int)reader["Cfg77"];
                        module.Cfg79 = (int)reader["Cfg79"];
                    }
                    // Version 16 and above, where Cfg100 and Cfg101 are selected.
                    if (_databaseVersion > 15)
                    {
                        module.Cfg100 = (int)reader["Cfg100"];
                        module.Cfg101 = (int)reader["Cfg101"];
                    }
                    // Version 17 and above, where Cfg102 is selected.
                    if (_databaseVersion > 16)
                    {
                        module.Cfg102 = (int)reader["Cfg102"];
                    }
                    // Version 18 and above, where Cfg103 is selected.
                    if (_databaseVersion > 17)
                    {
                        module.Cfg103 = (int)reader["Cfg103"];
                    }
                    // Version 19 and above, which is handled only by the else query. Versions 0
                    // and below also reach that query but never reach this block.
                    if (_databaseVersion > 18)
                    {
                        module.Cfg104 = (int)reader["Cfg104"];
                        module.Cfg105 = (int)reader["Cfg105"];
                    }

                    // Set after every property assignment, so each returned module starts out
                    // marked unchanged, whatever the assignments above did.
                    module.Changed = false;
                    list.Add(module);
                }

                // The reader is closed before its connection. These two close calls run only when
                // every row has been read without an exception.
                reader.Close();
                connection.Close();
            }
            catch
            {
                throw;
            }

            // Modules are returned in the order the reader produced them. The query has no ORDER
            // BY, so that order is not guaranteed.
            return list;
        }

        #endregion modul
        #endregion public methods
    }
}
