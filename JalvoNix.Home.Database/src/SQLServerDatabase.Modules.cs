/*
 * Loads every module row from the SQL Server table Modul into BaseClasses.Module objects. The row
 * is skipped when bit 0 of its Priznaky value is set, and rows come back ordered by HWAdresa. The
 * schema level in _databaseVersion decides which SELECT runs. It also decides which optional
 * columns are copied into each object. The query branches and the read guards must stay in step:
 * each extra column is read only when the chosen query selected it. The method opens its own
 * connection from _connectionString and closes it before it returns. On an exception the
 * connection is still closed and the exception goes to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JalvoNix.Home.Database
{  
    public partial class SQLServerDatabase : IDatabaseServices
    {
        /// <summary>
        /// Builds a new list on each call, so callers can change it freely; when no row passes the
        /// filter it returns an empty list rather than null.
        /// </summary>
        public List<BaseClasses.Module> GetModules()
        {
            List<BaseClasses.Module> modules = new List<BaseClasses.Module>();
            // A new connection per call keeps this method independent of any other open connection
            // in the class; it is opened only inside the try so the finally block can close it on
            // every path.
            SqlConnection DBConnection = new SqlConnection(_connectionString);
            SqlCommand DBCommand = new SqlCommand();

            DBCommand.Connection = DBConnection;
            try
            {
                // Opening can throw (bad connection string, server unreachable); that exception
                // passes through the catch and the finally still calls Close, which is harmless on
                // a connection that never opened.
                DBConnection.Open();               

                // Each branch selects the same first 20 columns in the same order and appends the
                // columns added at later schema levels. The positional reads below rely on this
                // order: positions 1, 2 and 3 must be Id_Linka, Id_OblastDo and Id_OblastOd, and
                // position 19 must be VycteniLicence. The where clause keeps only rows whose
                // lowest Priznaky bit is 0. For example Priznaky 4 gives 4 & 1 = 0 and the row is
                // kept, while 5 gives 5 & 1 = 1 and the row is dropped.
                if (_databaseVersion == 1)
                {
                    // Level 1 selects exactly the 20 base columns, IdModul at position 0 through
                    // VycteniLicence at position 19, so none of the versioned reads below runs.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else if (_databaseVersion == 2)
                {
                    // Level 2 adds Tlacitko, which the guard _databaseVersion > 1 reads.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else if (_databaseVersion ==3 || _databaseVersion == 4)
                {
                    // Levels 3 and 4 share one query; Cfg12, Cfg14, Cfg22, Cfg23, Cfg24 and Cfg31
                    // are read under the guard _databaseVersion > 2.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else if (_databaseVersion == 5 || _databaseVersion == 6)
                {
                    // Levels 5 and 6 add Cfg25 to Cfg29, matched by the guard _databaseVersion >
                    // 4.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else if (_databaseVersion == 7)
                {
                    // Level 7 adds Cfg21, matched by the guard _databaseVersion > 6.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else if (_databaseVersion == 8 || _databaseVersion == 9)
                {
                    // Levels 8 and 9 add Cfg30, Cfg32, Cfg34, Cfg35, Cfg36 and MemCfg, matched by
                    // the guard _databaseVersion > 7.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else if (_databaseVersion == 10)
                {
                    // Level 10 adds Cfg37, matched by the guard _databaseVersion > 9.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else if (_databaseVersion == 11 || _databaseVersion == 12)
                {
                    // Levels 11 and 12 add Cfg38, Cfg39, Cfg40 and Cfg13, matched by the guard
                    // _databaseVersion > 10.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13  from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else if (_databaseVersion == 13)
                {
                    // Level 13 adds Cfg41 to Cfg43, matched by the guard _databaseVersion > 12.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else if (_databaseVersion == 14)
                {
                    // Level 14 adds Cfg78, matched by the guard _databaseVersion > 13.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else if (_databaseVersion == 15)
                {
                    // Level 15 adds Cfg74 to Cfg77 and Cfg79, matched by the guard
                    // _databaseVersion > 14.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else if (_databaseVersion == 16)
                {
                    // Level 16 adds Cfg100 and Cfg101, matched by the guard _databaseVersion > 15.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else if (_databaseVersion == 17)
                {
                    // Level 17 adds Cfg102, matched by the guard _databaseVersion > 16.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else if (_databaseVersion == 18)
                {
                    // Level 18 adds Cfg103, matched by the guard _databaseVersion > 17.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102, Cfg103 as Cfg103 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }
                else
                {
                    // Any value not listed above takes this widest query, including 19 and above.
                    // It adds Cfg104 and Cfg105, which are read only when _databaseVersion > 18. A
                    // new schema level needs its own branch here and a matching guard below.
                    DBCommand.CommandText = "select IdModul as IdModul, Id_Linka as Id_Linka, Id_OblastDo as Id_OblastDo, Id_OblastOd as Id_OblastOd, HWAdresa as HWAdresa, Nazev as Nazev, Hardware as Hardware, Firmware as Firmware, SerioveCislo as SerioveCislo, Licence as Licence, Poznamka as Poznamka, Cfg0 as Cfg0, Cfg1 as Cfg1, Cfg2 as Cfg2, Cfg3 as Cfg3, Cfg4 as Cfg4, Cfg5 as Cfg5, Cfg10 as Cfg10, Priznaky as Priznaky, VycteniLicence as VycteniLicence, Tlacitko as Tlacitko, Cfg12 as Cfg12, Cfg14 as Cfg14, Cfg22 as Cfg22, Cfg23 as Cfg23, Cfg24 as Cfg24, Cfg31 as Cfg31, Cfg25 as Cfg25, Cfg26 as Cfg26, Cfg27 as Cfg27, Cfg28 as Cfg28, Cfg29 as Cfg29, Cfg21 as Cfg21, Cfg30 as Cfg30, Cfg32 as Cfg32, Cfg34 as Cfg34, Cfg35 as Cfg35, Cfg36 as Cfg36, MemCfg as MemCfg, Cfg37 as Cfg37, Cfg38 as Cfg38, Cfg39 as Cfg39, Cfg40 as Cfg40, Cfg13 as Cfg13, Cfg41 as Cfg41, Cfg42 as Cfg42, Cfg43 as Cfg43, Cfg78 as Cfg78, Cfg74 as Cfg74, Cfg75 as Cfg75, Cfg76 as Cfg76, Cfg77 as Cfg77, Cfg79 as Cfg79, Cfg100 as Cfg100, Cfg101 as Cfg101, Cfg102 as Cfg102, Cfg103 as Cfg103, Cfg104 as Cfg104, Cfg105 as Cfg105 from Modul where (Priznaky & 0x01) = 0x00 order by HWAdresa";
                }

                // The reader keeps the connection busy until it is closed, so it is closed before
                // the connection on the normal path.
                SqlDataReader reader = DBCommand.ExecuteReader();

                // Each Read moves to the next row in HWAdresa order, so the list keeps that order.
                while (reader.Read())
                {
                    BaseClasses.Module module = new BaseClasses.Module();

                    // IdModul is cast straight to int, so a non-int column type would throw
                    // InvalidCastException here.
                    module.Id = (int)reader["IdModul"];

                    // The three link and area ids are read by position and a NULL becomes 0. A
                    // NULL in any of them leaves that id 0 rather than throwing, unlike the direct
                    // casts below.
                    if (reader.IsDBNull(1))
                        module.IdLine = 0;
                    else
                        module.IdLine = reader.GetInt32(1);

                    if (reader.IsDBNull(2))
                        module.IdAreaTo = 0;
                    else
                        module.IdAreaTo = reader.GetInt32(2);

                    if (reader.IsDBNull(3))
                        module.IdAreaFrom = 0;
                    else
                        module.IdAreaFrom = reader.GetInt32(3);

                    // These casts have no NULL check. Casting DBNull.Value to int or string throws
                    // InvalidCastException, so a NULL in any of these columns aborts the whole
                    // load.
                    module.HWAddress = (int)reader["HWAdresa"];
                    module.Name = (string)reader["Nazev"];
                    module.HardwareType = (string)reader["Hardware"];
                    module.FirmwareVersion = (string)reader["Firmware"];
                    module.SerialNumber = (string)reader["SerioveCislo"];
                    // The Licence column is copied into License unchanged.
                    module.License = (int)reader["Licence"];
                    module.Note = (string)reader["Poznamka"];
                    module.Cfg00 = (int)reader["Cfg0"];
                    module.Cfg01 = (int)reader["Cfg1"];
                    module.Cfg02 = (int)reader["Cfg2"];
                    module.Cfg03 = (int)reader["Cfg3"];
                    module.Cfg04 = (int)reader["Cfg4"];
                    module.Cfg05 = (int)reader["Cfg5"];
                    module.Cfg10 = (int)reader["Cfg10"];
                    // Flags keeps the full Priznaky value; because of the where clause, bit 0 of
                    // it is always 0 for loaded modules.
                    module.Flags = (int)reader["Priznaky"];
                    // VycteniLicence at position 19 is read as a DateTime only when not NULL;
                    // otherwise HwInfoRead keeps whatever value a new Module gives it.
                    if (!reader.IsDBNull(19))
                        module.HwInfoRead = reader.GetDateTime(19);                  
                    
                    // Each guard from here on uses the lowest schema level whose query selects
                    // those columns. Reading a column by a name the query did not select throws
                    // IndexOutOfRangeException. For example at level 4 the guards > 1 and > 2 run,
                    // and > 4 does not, so Cfg25 is never asked for.
                    if (_databaseVersion > 1)
                    {
                        module.Button = (int)reader["Tlacitko"];
                    }
                    
                    // At levels 3 and 4 these six columns are present, and every later query keeps
                    // them.
                    if(_databaseVersion > 2)
                    {
                        module.Cfg12 = (int)reader["Cfg12"];
                        module.Cfg14 = (int)reader["Cfg14"];
                        module.Cfg22 = (int)reader["Cfg22"];
                        module.Cfg23 = (int)reader["Cfg23"];
                        module.Cfg24 = (int)reader["Cfg24"];
                        module.Cfg31 = (int)reader["Cfg31"];
                    }                    

                    // Starts at level 5, matching the shared query for levels 5 and 6.
                    if(_databaseVersion > 4)
                    {
                        module.Cfg25 = (int)reader["Cfg25"];
                        module.Cfg26 = (int)reader["Cfg26"];
                        module.Cfg27 = (int)reader["Cfg27"];
                        module.Cfg28 = (int)reader["Cfg28"];
                        module.Cfg29 = (int)reader["Cfg29"];
                    }

                    // Starts at level 7, the first query that has Cfg21.
                    if(_databaseVersion > 6)
                    {
                        module.Cfg21 = (int)reader["Cfg21"];
                    }

                    // Starts at level 8. Four of these columns go into properties named for their
                    // use (APBSetting, APBAlarmTime, APBTimeInitialTimerValue, CardAlarmTime)
                    // rather than CfgNN, so the column-to-property pairs here are the only mapping
                    // shown.
                    if(_databaseVersion > 7)
                    {
                        module.APBSetting = (int)reader["Cfg30"];
                        module.APBAlarmTime = (int)reader["Cfg32"];
                        module.APBTimeInitialTimerValue = (int)reader["Cfg34"];
                        module.CardAlarmTime = (int)reader["Cfg35"];
                        module.Cfg36 = (int)reader["Cfg36"];
                        // The boxed column value is unboxed straight to the enum, which succeeds
                        // when the column's value type matches the enum's underlying type.
                        module.MemoryConfiguration = (JalvoNix.ELDARA.DeviceInfo.MemoryConfigurations)reader["MemCfg"];
                    }

                    // The threshold is 9, not 8, because level 9 shares the level 8 query that
                    // lacks Cfg37.
                    if (_databaseVersion > 9)
                    {
                        module.Cfg37 = (int)reader["Cfg37"];
                    }

                    // The threshold is 10; levels 11 and 12 share the query that adds these four
                    // columns.
                    if (_databaseVersion > 10)
                    {
                        module.Cfg38 = (int)reader["Cfg38"];
                        module.Cfg39 = (int)reader["Cfg39"];
                        module.Cfg40 = (int)reader["Cfg40"];
                        module.Cfg13 = (int)reader["Cfg13"];
                    }

                    // The threshold is 12, since level 12 still uses the query without Cfg41 to
                    // Cfg43.
                    if (_databaseVersion > 12)
                    {
                        module.Cfg41 = (int)reader["Cfg41"];
                        module.Cfg42 = (int)reader["Cfg42"];
                        module.Cfg43 = (int)reader["Cfg43"];
                    }

                    // From level 14 on, Cfg78 is present.
                    if (_databaseVersion > 13)
                    {
                        module.Cfg78 = (int)reader["Cfg78"];
                    }

                    // From level 15 on, Cfg74 to Cfg77 and Cfg79 are present.
                    if (_databaseVersion > 14)
                    {
                        module.Cfg74 = (int)reader["Cfg74"];
                        module.Cfg75 = (int)reader["Cfg75"];
                        module.Cfg76 = (int)reader["Cfg76"];
                        module.Cfg77 = (int)reader["Cfg77"];
                        module.Cfg79 = (int)reader["Cfg79"];
                    }

                    // From level 16 on, Cfg100 and Cfg101 are present.
                    if (_databaseVersion > 15)
                    {
                        module.Cfg100 = (int)reader["Cfg100"];
                        module.Cfg101 = (int)reader["Cfg101"];
                    }

                    // From level 17 on, Cfg102 is present.
                    if (_databaseVersion > 16)
                    {
                        module.Cfg102 = (int) reader["Cfg102"];
                    }

                    // From level 18 on, Cfg103 is present.
                    if (_databaseVersion > 17)
                    {
                        module.Cfg103 = (int)reader["Cfg103"];
                    }

                    // Only values above 18 reach the widest query that selects Cfg104 and Cfg105.
                    if (_databaseVersion > 18)
                    {
                        module.Cfg104 = (int)reader["Cfg104"];
                        module.Cfg105 = (int)reader["Cfg105"];
                    }

                    // Set last, after every property assignment, so a freshly loaded module starts
                    // out unchanged whatever the setters above do to Changed.
                    module.Changed = false;

                    // A module is added only after every read for its row has succeeded, so a
                    // throwing row is never half-added.
                    modules.Add(module);
                }

                // Closes the reader before the connection on the normal path; the finally block
                // then calls Close again, which has no effect on a connection already closed.
                reader.Close();
                DBConnection.Close();

            }
            catch
            {
                // Rethrows with the original stack trace, so callers see the SqlException or cast
                // exception itself and get no partial list.
                throw;
            }
            finally
            {
                // Runs on both the normal and the exception path, so the connection is never left
                // open by this method.
                DBConnection.Close();
            }

            // Reached only when no exception was thrown.
            return modules;
        }
    }
}
