/*
 * Loads module rows from a SQL Server Compact database into Module objects, picking a column list
 * that matches the schema version held in the shared _databaseVersion field. Each version's SELECT
 * names every column of the previous version plus its own additions. The reading loop mirrors this
 * with rising "greater than" checks on the same field, so it only asks the reader for columns the
 * chosen query returned. Rows whose flag column has its lowest bit set are left out, and the rest
 * come back sorted by hardware address. The connection string also comes from shared state, and
 * any database or conversion error reaches the caller as an exception.
 */
using System.Data.SqlServerCe;
using JalvoNix.Home.BaseClasses;
using System;
using System.Data;
using System.Collections.Generic;
using JalvoNix.ELDARA;

namespace JalvoNix.Home.Database
{
    public partial class SQLServerCEDatabase : IDatabaseServices
    {
        #region Module

        /// <summary>
        /// Runs one versioned query and turns every returned row into a Module, in hardware-address
        /// order, with Changed cleared. The result is empty when no row passes the flag filter. It
        /// never returns null, because an error throws instead of returning.
        /// </summary>
        public List<Module> GetModules()
        {
            // Rows are appended in reader order, so the list keeps the query's ORDER BY on
            // HWAdresa.
            List<Module> retval = new List<Module>();

            try
            {
                // A new connection is built from the class-wide connection string on each call, so
                // no connection is shared between calls.
                SqlCeConnection cn = new SqlCeConnection(_connectionString);
                SqlCeCommand cmd = new SqlCeCommand();


                cmd.Connection = cn;


                // The connection has to be open before ExecuteReader runs further down.
                cn.Open();

                // Version numbers that share a case (3 and 4, 5 and 6, 8 and 9, 11 and 12) had no
                // new Module columns between them, so they share one query. Every version keeps
                // the same first twenty columns in the same order. The ordinal reads for IdLine,
                // the two area ids and HwInfoRead depend on that, so new columns must only be
                // added after them.
                switch (_databaseVersion)
                {
                    case 1:
                        // This is the base column set for version 1. The where clause masks
                        // Priznaky with 1. For example, Priznaky 5 (binary 101) gives 1 and the
                        // row is skipped, while Priznaky 4 gives 0 and the row is kept.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    case 2:
                        // This is the version 1 list plus Tlacitko, which the loop reads only when
                        // the version is above 1.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    case 3:
                    case 4:
                        // Adds Cfg12, Cfg14, Cfg22, Cfg23, Cfg24 and Cfg31, matching the loop's
                        // version-above-2 block.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    case 5:
                    case 6:
                        // Adds Cfg25 through Cfg29, matching the loop's version-above-4 block.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    case 7:
                        // Adds Cfg21, matching the loop's version-above-6 block.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    case 8:
                    case 9:
                        // Adds Cfg30, Cfg32, Cfg34, Cfg35, Cfg36 and MemCfg, matching the
                        // version-above-7 block. For example, at version 9 that block runs, but
                        // the version-above-9 block does not, so Cfg37 is never requested.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    case 10:
                        // Adds Cfg37, matching the loop's version-above-9 block.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    case 11:
                    case 12:
                        // Adds Cfg38, Cfg39, Cfg40 and Cfg13, matching the loop's version-above-10
                        // block.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    case 13:
                        // Adds Cfg41 through Cfg43, matching the loop's version-above-12 block.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    case 14:
                        // Adds Cfg78, matching the loop's version-above-13 block.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    case 15:
                        // Adds Cfg74 through Cfg77 and Cfg79, matching the loop's version-above-14
                        // block.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    case 16:
                        // Adds Cfg100 and Cfg101, matching the loop's version-above-15 block.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    case 17:
                        // Adds Cfg102, matching the loop's version-above-16 block.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    case 18:
                        // Adds Cfg103, matching the loop's version-above-17 block.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102, Cfg103 as Cfg103 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                        break;
                    default:
                        // Any version not listed above gets the widest column list. That includes
                        // 19 and higher, but also 0 or negative values. Those low values still
                        // work, because the loop then reads only the base columns out of this
                        // wider result.
                        cmd.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102, Cfg103 as Cfg103, Cfg104 as Cfg104, Cfg105 as Cfg105 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";

                        break;
                }

                // Columns are read by alias name in most places and by ordinal in a few. Both
                // depend on the aliases and column order in the selected query string.
                SqlCeDataReader myReader = cmd.ExecuteReader();
                while (myReader.Read())
                {
                    // A fresh Module is built for each row, so no values carry over between rows.
                    Module module = new Module();

                    // Plain casts on reader values unbox directly. A NULL in any column read this
                    // way becomes DBNull, and the cast throws InvalidCastException. That aborts
                    // the whole load rather than skipping the row.
                    module.Id = (int)myReader["IdModul"];

                    // Ordinals 1, 2 and 3 are Id_Linka, Id_OblastDo and Id_OblastOd in every
                    // query. A NULL in any of them is stored as 0 instead of throwing.
                    if (myReader.IsDBNull(1))
                    {
                        module.IdLine = 0;
                    }
                    else
                    {
                        module.IdLine = myReader.GetInt32(1);
                    }

                    if (myReader.IsDBNull(2))
                    {
                        module.IdAreaTo = 0;
                    }
                    else
                    {
                        module.IdAreaTo = myReader.GetInt32(2);
                    }

                    if (myReader.IsDBNull(3))
                    {
                        module.IdAreaFrom = 0;
                    }
                    else
                    {
                        module.IdAreaFrom = myReader.GetInt32(3);
                    }

                    // The text columns below are cast straight to string, so they must hold a
                    // value, even an empty one. A NULL would throw here.
                    module.HWAddress = (int)myReader["HWAdresa"];
                    module.Name = (string)myReader["Nazev"];

                    module.HardwareType = (string)myReader["Hardware"];

                    module.FirmwareVersion = (string)myReader["Firmware"];

                    module.SerialNumber = (string)myReader["SerioveCislo"];

                    // Licence must be an integer column for this cast to succeed. Any other stored
                    // numeric type fails the unbox.
                    module.License = (int)myReader["Licence"];

                    module.Note = (string)myReader["Poznamka"];

                    // The Module property names use two-digit suffixes (Cfg00 to Cfg05) while the
                    // columns do not (Cfg0 to Cfg5). Keep the pairs matched when editing.
                    module.Cfg00 = (int)myReader["Cfg0"];

                    module.Cfg01 = (int)myReader["Cfg1"];

                    module.Cfg02 = (int)myReader["Cfg2"];

                    module.Cfg03 = (int)myReader["Cfg3"];

                    module.Cfg04 = (int)myReader["Cfg4"];

                    module.Cfg05 = (int)myReader["Cfg5"];

                    module.Cfg10 = (int)myReader["Cfg10"];

                    // Priznaky is copied whole. Rows that reach this point always have bit 0
                    // clear, because the where clause filtered out the rest.
                    module.Flags = (int)myReader["Priznaky"];

                    // Ordinal 19 is VycteniLicence in every query. When it is NULL, HwInfoRead is
                    // not assigned and keeps whatever value a new Module starts with.
                    if (!myReader.IsDBNull(19))
                    {
                        module.HwInfoRead = myReader.GetDateTime(19);
                    }
                    // From here on, each threshold check must match the case in which its columns
                    // first appear in the switch above. Asking for a column the query did not
                    // return makes the reader throw.
                    if (_databaseVersion > 1)
                    {
                        module.Button = (int)myReader["Tlacitko"];
                    }
                    // Versions 3 and up return these six columns, so checking for a version above
                    // 2 lines up with the case 3/4 query.
                    if (_databaseVersion > 2)
                    {
                        module.Cfg12 = (int)myReader["Cfg12"];

                        module.Cfg14 = (int)myReader["Cfg14"];

                        module.Cfg22 = (int)myReader["Cfg22"];

                        module.Cfg23 = (int)myReader["Cfg23"];

                        module.Cfg24 = (int)myReader["Cfg24"];

                        module.Cfg31 = (int)myReader["Cfg31"];
                    }
                    // Versions 5 and 6 share a query, so the threshold skips from above 4 to above
                    // 6 with nothing in between.
                    if (_databaseVersion > 4)
                    {
                        module.Cfg25 = (int)myReader["Cfg25"];

                        module.Cfg26 = (int)myReader["Cfg26"];

                        module.Cfg27 = (int)myReader["Cfg27"];

                        module.Cfg28 = (int)myReader["Cfg28"];

                        module.Cfg29 = (int)myReader["Cfg29"];
                    }
                    // Cfg21 is new in version 7, so this check is for a version above 6.
                    if (_databaseVersion > 6)
                    {
                        module.Cfg21 = (int)myReader["Cfg21"];
                    }
                    // From version 8, these columns fill properties with names of their own
                    // instead of the generic CfgNN names. Cfg30 goes to APBSetting, Cfg32 to
                    // APBAlarmTime, Cfg34 to APBTimeInitialTimerValue and Cfg35 to CardAlarmTime.
                    if (_databaseVersion > 7)
                    {
                        module.APBSetting = (int)myReader["Cfg30"];

                        module.APBAlarmTime = (int)myReader["Cfg32"];

                        module.APBTimeInitialTimerValue = (int)myReader["Cfg34"];

                        module.CardAlarmTime = (int)myReader["Cfg35"];

                        module.Cfg36 = (int)myReader["Cfg36"];

                        // The boxed MemCfg value is unboxed straight into the enum. C# allows this
                        // only when the stored value's type matches the enum's underlying type, so
                        // a column of another width would throw.
                        module.MemoryConfiguration = (DeviceInfo.MemoryConfigurations)myReader["MemCfg"];
                    }

                    // Versions 8 and 9 share a query, so Cfg37 starts at a version above 9, which
                    // is version 10.
                    if (_databaseVersion > 9)
                    {
                        module.Cfg37 = (int)myReader["Cfg37"];
                    }
                    // Versions 11 and 12 share a query, so this threshold (version 11 and up) is
                    // followed next by a check for a version above 12.
                    if (_databaseVersion > 10)
                    {
                        module.Cfg38 = (int)myReader["Cfg38"];

                        module.Cfg39 = (int)myReader["Cfg39"];

                        module.Cfg40 = (int)myReader["Cfg40"];

                        module.Cfg13 = (int)myReader["Cfg13"];
                    }

                    // These three columns first appear in the version 13 query.
                    if (_databaseVersion > 12)
                    {
                        module.Cfg41 = (int)myReader["Cfg41"];

                       module.Cfg42 = (int)myReader["Cfg42"];

                        module.Cfg43 = (int)myReader["Cfg43"];
                    }

                    // Cfg78 first appears in the version 14 query.
                    if (_databaseVersion > 13)
                    {
                        module.Cfg78 = (int)myReader["Cfg78"];
                    }
                    // These five columns first appear in the version 15 query, listed after Cfg78.
                    if (_databaseVersion > 14)
                    {
                        module.Cfg74 = (int)myReader["Cfg74"];

                        module.Cfg75 = (int)myReader["Cfg75"];

                        module.Cfg76 = (int)myReader["Cfg76"];

                        module.Cfg77 = (int)myReader["Cfg77"];

                        module.Cfg79 = (int)myReader["Cfg79"];
                    }
                    // Cfg100 and Cfg101 first appear in the version 16 query.
                    if (_databaseVersion > 15)
                    {
                        module.Cfg100 = (int)myReader["Cfg100"];

                        module.Cfg101 = (int)myReader["Cfg101"];
                    }
                    // Cfg102 first appears in the version 17 query.
                    if (_databaseVersion > 16)
                    {
                        module.Cfg102 = (int)myReader["Cfg102"];
                    }
                    // Cfg103 first appears in the version 18 query.
                    if (_databaseVersion > 17)
                    {
                        module.Cfg103 = (int)myReader["Cfg103"];
                    }
                    // Only the default query returns Cfg104 and Cfg105, so this block runs for
                    // version 19 and above. For those versions the default case is the query in
                    // use.
                    if (_databaseVersion > 18)
                    {
                        module.Cfg104 = (int)myReader["Cfg104"];

                        module.Cfg105 = (int)myReader["Cfg105"];
                    }
                    // This is cleared after every assignment, so the values just loaded count as
                    // the module's unchanged starting state.
                    module.Changed = false;
                    // The module is added only once every read for its version has succeeded. A
                    // conversion error partway through a row adds nothing for that row.
                    retval.Add(module);
                }
                // The reader is closed before the connection that serves it.
                myReader.Close();
                cn.Close();
            }
            catch
            {
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the real SqlCe or cast error.
                throw;
            }
            // The list is returned only when the whole read succeeded. The caller never receives a
            // partial list.
            return retval;
        }
        #endregion
    }
}
