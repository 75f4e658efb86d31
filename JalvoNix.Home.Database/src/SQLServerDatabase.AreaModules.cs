/*
 * Loads the modules of one area from a SQL Server table, keeping only rows whose Priznaky value
 * has bit 0x01 clear and whose Id_OblastDo equals the area's Id. Two class fields drive it:
 * _connectionString opens a fresh connection per call, and _databaseVersion picks both the column
 * list of the query and which of those columns are copied onto each Module. Those two choices must
 * stay in step, since every column read by name has to exist in the query chosen for the same
 * version. Each row becomes one Module, marked unchanged and appended in reader order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalvoNix.Home.BaseClasses;
using System.Data.SqlClient;
using JalvoNix.ELDARA;

namespace JalvoNix.Home.Database
{
    /// <summary>
    /// Represents SQL server database with all required methods
    /// </summary>
    public partial class SQLServerDatabase : IDatabaseServices
    {
        /// <summary>
        /// Gets list of modules which are assigned to specific Area
        /// </summary>
        /// <param name="area">given Area</param>
        /// <returns>List of modules</returns>
        public List<Module> GetModules(Area area)
        {
            // The list is created before any database work, so a query with no matching rows still
            // returns an empty list rather than null.
            List<Module> list = new List<Module>();

            // A new connection is made on each call and nothing is shared between calls; the
            // finally block closes it on every exit path.
            SqlConnection con = new SqlConnection(_connectionString);
            // The command is tied to the connection here, but its text and parameter are filled in
            // only after the connection has opened.
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;

            // Opening, querying and reading all sit inside the try, so the finally block releases
            // the connection even when opening or reading fails.
            try
            {
                //getting modules from SQL server
                con.Open();
                // Each branch names one schema version, or a pair that shares a column set. Every
                // later query repeats the earlier one with more columns appended at the end, so
                // the first twenty columns keep the same ordinals in every branch. Any version not
                // listed, including 0, negative values and anything above 18, falls through to the
                // last branch.
                if (_databaseVersion == 1)
                {
                    // Version 1 selects only the twenty base columns, ending with VycteniLicence
                    // at ordinal 19, which the loop reads by position.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 2)
                {
                    // Version 2 adds Tlacitko, which the loop reads once the version is above 1.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 3 || _databaseVersion == 4)
                {
                    // Versions 3 and 4 add Cfg12, Cfg14, Cfg22, Cfg23, Cfg24 and Cfg31, and the
                    // loop's "above 2" block reads exactly these six.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31 from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 5 || _databaseVersion == 6)
                {
                    // Versions 5 and 6 add Cfg25 through Cfg29, which are matched by the "above 4"
                    // block.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29 from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 7)
                {
                    // Version 7 adds Cfg21 only.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21 from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 8 || _databaseVersion == 9)
                {
                    // Versions 8 and 9 add Cfg30, Cfg32, Cfg34, Cfg35, Cfg36 and MemCfg. The loop
                    // stores four of these under descriptive property names rather than column
                    // names.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 10)
                {
                    // Version 10 adds Cfg37.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37 from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 11 || _databaseVersion == 12)
                {
                    // Versions 11 and 12 add Cfg38, Cfg39, Cfg40 and Cfg13. For version 12 the
                    // loop reads these but stops before the Cfg41 block, which needs a version
                    // above 12.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13 from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 13)
                {
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43 from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 14)
                {
                    // Version 14 adds Cfg78.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78 from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 15)
                {
                    // Version 15 adds Cfg74 through Cfg77 and Cfg79.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79 from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 16)
                {
                    // Version 16 adds Cfg100 and Cfg101.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101 from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 17)
                {
                    // Version 17 adds Cfg102.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102 from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else if (_databaseVersion == 18)
                {
                    // Version 18 adds Cfg103.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102, Cfg103 as Cfg103 from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                else
                {
                    // This fallback selects every column, ending with Cfg104 and Cfg105. For
                    // versions above 18 the loop reads all of them. For version 0 or below, every
                    // version check in the loop is false, so only the base columns are copied and
                    // the extra columns are fetched but ignored. A new schema version needs both
                    // its own branch before this one and a matching block in the loop.
                    cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102, Cfg103 as Cfg103, Cfg104 as Cfg104, Cfg105 as Cfg105 from Modul where (Priznaky & 0x01) = 0x00 and Id_OblastDo = @Id_OblastDo";
                }
                // Every branch uses the same @Id_OblastDo name, so this one parameter serves all
                // of them. AddWithValue takes the SQL type from the runtime type of area.Id. A
                // null area throws here, after the connection is already open, and the finally
                // block then closes it.
                cmd.Parameters.AddWithValue("@Id_OblastDo", area.Id);
                // While the reader is open it occupies the connection, so all rows are consumed in
                // the loop before anything else could run on it.
                SqlDataReader reader = cmd.ExecuteReader();

                // Read returns false once the rows are exhausted. With no matching rows the body
                // never runs and the list stays empty.
                while (reader.Read() != false)
                {
                    // A new Module is created for each row, so no values carry over from one row
                    // to the next.
                    Module module = new Module();
                    // Name-based casts unbox the stored value directly, so they need a non-NULL
                    // value of exactly that type. A NULL or a different numeric type throws
                    // InvalidCastException, and the whole call fails without returning a partial
                    // list.
                    module.Id = (int)reader["IdModul"];
                    // Ordinal 1 is Id_Linka in every query because all branches share the same
                    // leading columns. NULL maps to 0, so a NULL and a stored 0 cannot be told
                    // apart afterwards.
                    if (reader.IsDBNull(1))
                    {
                        module.IdLine = 0;
                    }
                    else
                    {
                        module.IdLine = reader.GetInt32(1);
                    }

                    // Ordinal 2 is Id_OblastDo. The WHERE clause requires it to equal area.Id, and
                    // a NULL never compares equal, so rows reaching here carry that Id and the
                    // NULL branch only guards the read.
                    if (reader.IsDBNull(2))
                    {
                        module.IdAreaTo = 0;
                    }
                    else
                    {
                        module.IdAreaTo = reader.GetInt32(2);
                    }

                    // Ordinal 3 is Id_OblastOd, and NULL maps to 0 in the same way as the line id.
                    if (reader.IsDBNull(3))
                    {
                        module.IdAreaFrom = 0;
                    }
                    else
                    {
                        module.IdAreaFrom = reader.GetInt32(3);
                    }

                    // From here the base columns are read by alias, and each must hold a non-NULL
                    // value of the cast type, as described for IdModul.
                    module.HWAddress = (int)reader["HWAdresa"];
                    // The string casts likewise fail on a NULL, because DBNull cannot be cast to
                    // string.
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
                    // Priznaky is copied whole. Because the WHERE clause filtered on it, bit 0x01
                    // is always clear in Flags: for example, a stored 4 arrives, but a stored 5
                    // never does.
                    module.Flags = (int)reader["Priznaky"];
                    // Ordinal 19 is VycteniLicence in every query. When it is NULL, HwInfoRead
                    // keeps whatever value the new Module already had.
                    if (reader.IsDBNull(19) == false)
                    {
                        module.HwInfoRead = reader.GetDateTime(19);
                    }

                    // From here each block is guarded by the lowest version whose query includes
                    // its columns, so the thresholds mirror the branches above.
                    if (_databaseVersion > 1)
                    {
                        module.Button = (int)reader["Tlacitko"];
                    }

                    // "Above 2" covers version 3 and every later version, because each later query
                    // still carries these six columns.
                    if (_databaseVersion > 2)
                    {
                        module.Cfg12 = (int)reader["Cfg12"];
                        module.Cfg14 = (int)reader["Cfg14"];
                        module.Cfg22 = (int)reader["Cfg22"];
                        module.Cfg23 = (int)reader["Cfg23"];
                        module.Cfg24 = (int)reader["Cfg24"];
                        module.Cfg31 = (int)reader["Cfg31"];
                    }

                    // "Above 4" starts at version 5, the first query with Cfg25 to Cfg29.
                    if (_databaseVersion > 4)
                    {
                        module.Cfg25 = (int)reader["Cfg25"];
                        module.Cfg26 = (int)reader["Cfg26"];
                        module.Cfg27 = (int)reader["Cfg27"];
                        module.Cfg28 = (int)reader["Cfg28"];
                        module.Cfg29 = (int)reader["Cfg29"];
                    }

                    // "Above 6" starts at version 7, the first query with Cfg21.
                    if (_databaseVersion > 6)
                    {
                        module.Cfg21 = (int)reader["Cfg21"];
                    }

                    // "Above 7" starts at version 8. Cfg30, Cfg32, Cfg34 and Cfg35 land in
                    // descriptive properties, so a search for the column names alone will not show
                    // where they are stored.
                    if (_databaseVersion > 7)
                    {
                        module.APBSetting = (int)reader["Cfg30"];
                        module.APBAlarmTime = (int)reader["Cfg32"];
                        module.APBTimeInitialTimerValue = (int)reader["Cfg34"];
                        module.CardAlarmTime = (int)reader["Cfg35"];
                        module.Cfg36 = (int)reader["Cfg36"];
                        // MemCfg is unboxed straight to the enum. This works only when the boxed
                        // value's type equals the enum's underlying type, and the value is not
                        // checked against the enum's defined members.
                        module.MemoryConfiguration = (DeviceInfo.MemoryConfigurations)reader["MemCfg"];
                    }

                    // "Above 9" starts at version 10, the first query with Cfg37.
                    if (_databaseVersion > 9)
                    {
                        module.Cfg37 = (int)reader["Cfg37"];
                    }

                    // "Above 10" covers versions 11 and 12 and everything later.
                    if (_databaseVersion > 10)
                    {
                        module.Cfg38 = (int)reader["Cfg38"];
                        module.Cfg39 = (int)reader["Cfg39"];
                        module.Cfg40 = (int)reader["Cfg40"];
                        module.Cfg13 = (int)reader["Cfg13"];
                    }

                    // Version 13 adds Cfg41, Cfg42 and Cfg43.
                    if (_databaseVersion > 12)
                    {
                        module.Cfg41 = (int)reader["Cfg41"];
                        module.Cfg42 = (int)reader["Cfg42"];
                        module.Cfg43 = (int)reader["Cfg43"];
                    }

                    // "Above 13" starts at version 14, the first query with Cfg78.
                    if (_databaseVersion > 13)
                    {
                        module.Cfg78 = (int)reader["Cfg78"];
                    }

                    // "Above 14" starts at version 15.
                    if (_databaseVersion > 14)
                    {
                        module.Cfg74 = (int)reader["Cfg74"];
                        module.Cfg75 = (int)reader["Cfg75"];
                        module.Cfg76 = (int)reader["Cfg76"];
                        module.Cfg77 = (int)reader["Cfg77"];
                        module.Cfg79 = (int)reader["Cfg79"];
                    }

                    // "Above 15" starts at version 16.
                    if (_databaseVersion > 15)
                    {
                        module.Cfg100 = (int)reader["Cfg100"];
                        module.Cfg101 = (int)reader["Cfg101"];
                    }

                    // "Above 16" starts at version 17.
                    if (_databaseVersion > 16)
                    {
                        module.Cfg102 = (int)reader["Cfg102"];
                    }

                    // "Above 17" starts at version 18.
                    if (_databaseVersion > 17)
                    {
                        module.Cfg103 = (int)reader["Cfg103"];
                    }

                    // Only versions from 19 upward read these two columns. They appear only in the
                    // fallback query, and that is the only query that can reach this block.
                    if (_databaseVersion > 18)
                    {
                        module.Cfg104 = (int)reader["Cfg104"];
                        module.Cfg105 = (int)reader["Cfg105"];
                    }

                    // This is set last, after every assignment, so each module starts out
                    // reporting no pending changes relative to the row it came from.
                    module.Changed = false;
                    

                    // Modules keep the order in which the reader returned them. The query has no
                    // ORDER BY, so that order is whatever the server produces.
                    list.Add(module);
                }

                // The reader must be closed before the connection.
                reader.Close();
                // Closing here and again in finally does no harm, because closing a SqlConnection
                // that is already closed does nothing.
                con.Close();
            }
            catch
            {
                // The original exception and its stack trace pass to the caller, and the finally
                // block runs as control leaves.
                throw;
            }
            finally
            {
                // This runs on both success and failure, so an exception during opening, querying
                // or mapping still releases the connection.
                con.Close();
            }

            // This point is reached only when no exception occurred. The list may be empty but is
            // never null.
            return list;
        }
    }
}
