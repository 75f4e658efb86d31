/*
 * Reads one Modul row, chosen by module.Id, into an existing Module object as the Load member of
 * IDatabaseServices. The schema version in _databaseVersion drives two decisions that must agree
 * for every version: which select list is sent, and which version-gated blocks later read columns
 * by name. Each call opens its own connection, runs the query with IdModul as its only parameter,
 * and overwrites the module's fields from each returned row before resetting Changed. The first
 * twenty columns share a fixed order that the ordinal reads depend on, while later columns are
 * found by name wherever they sit. The connection is closed in a finally block whether the load
 * succeeds or throws.
 */
using System;
using System.Linq;
using JalvoNix.Home.BaseClasses;
using System.Data.SqlClient;
using System.Data;

namespace JalvoNix.Home.Database {
    public partial class SQLServerDatabase : IDatabaseServices {

        #region IDatabaseServices Members

        /// <summary>
        /// Loads the stored row for module.Id into that same object, picking the column list by
        /// _databaseVersion so a database of any older schema can still be read. If no row matches,
        /// the loop never runs and the module keeps every value it had, including its Changed
        /// state.
        /// </summary>
        public void Load( Module module ) {
            // SQL spojeni
            SqlConnection DbConnection = new SqlConnection( _connectionString );
            // The command starts with no text and no parameters. Exactly one of the version
            // branches below sets its CommandText, so each call sends at most one query.
            SqlCommand command = new SqlCommand();
            // Binding the connection before it is opened is allowed. The connection only has to be
            // attached and open by the time ExecuteReader runs, and the Open call that follows
            // ensures this.
            command.Connection = DbConnection;

            // The connection object is created before the try so that the finally block can reach
            // it. A malformed connection string makes the SqlConnection constructor throw outside
            // this try, so there is nothing to close and the exception goes straight to the
            // caller.
            try {
                // Open comes first because every later step, from running the reader to the casts,
                // needs a live connection. If Open throws, no query has run and the module is
                // untouched. The finally block still calls Close, which raises no error on a
                // connection that never opened.
                DbConnection.Open();

                // SQL select
                if( _databaseVersion == 1 ) {
                    // Version 1 schema: base columns only, without Tlacitko or any configuration
                    // value above Cfg10.
                    command.CommandText =
                        "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                } else if( _databaseVersion == 2 ) {
                    // Version 2 adds Tlacitko at the end; the base column order must stay as in
                    // version 1 because of the ordinal reads below.
                    command.CommandText =
                        "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                } else if( _databaseVersion == 3 || _databaseVersion == 4 ) {
                    // Versions 3 and 4 share one schema; the new columns go after Tlacitko.
                    command.CommandText =
                        "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko, " +
                        "   Cfg12 as Cfg12, " +
                        "   Cfg14 as Cfg14, " +
                        "   Cfg22 as Cfg22, " +
                        "   Cfg23 as Cfg23, " +
                        "   Cfg24 as Cfg24, " +
                        "   Cfg31 as Cfg31 " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                } else if( _databaseVersion == 5 || _databaseVersion == 6 ) {
                    // Versions 5 and 6 share one schema adding Cfg25 to Cfg29.
                    command.CommandText =
                        "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko, " +
                        "   Cfg12 as Cfg12, " +
                        "   Cfg14 as Cfg14, " +
                        "   Cfg22 as Cfg22, " +
                        "   Cfg23 as Cfg23, " +
                        "   Cfg24 as Cfg24, " +
                        "   Cfg31 as Cfg31, " +
                        "   Cfg25 as Cfg25, " +
                        "   Cfg26 as Cfg26, " +
                        "   Cfg27 as Cfg27, " +
                        "   Cfg28 as Cfg28, " +
                        "   Cfg29 as Cfg29 " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                } else if( _databaseVersion == 7 ) {
                    // Version 7 adds Cfg21, appended at the end rather than in numeric order.
                    command.CommandText =
                        "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko, " +
                        "   Cfg12 as Cfg12, " +
                        "   Cfg14 as Cfg14, " +
                        "   Cfg22 as Cfg22, " +
                        "   Cfg23 as Cfg23, " +
                        "   Cfg24 as Cfg24, " +
                        "   Cfg31 as Cfg31, " +
                        "   Cfg25 as Cfg25, " +
                        "   Cfg26 as Cfg26, " +
                        "   Cfg27 as Cfg27, " +
                        "   Cfg28 as Cfg28, " +
                        "   Cfg29 as Cfg29, " +
                        "   Cfg21 as Cfg21 " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                } else if( _databaseVersion == 8 || _databaseVersion == 9 ) {
                    // Versions 8 and 9 share this list; MemCfg is read into an enum below.
                    command.CommandText =
                        "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko, " +
                        "   Cfg12 as Cfg12, " +
                        "   Cfg14 as Cfg14, " +
                        "   Cfg22 as Cfg22, " +
                        "   Cfg23 as Cfg23, " +
                        "   Cfg24 as Cfg24, " +
                        "   Cfg31 as Cfg31, " +
                        "   Cfg25 as Cfg25, " +
                        "   Cfg26 as Cfg26, " +
                        "   Cfg27 as Cfg27, " +
                        "   Cfg28 as Cfg28, " +
                        "   Cfg29 as Cfg29, " +
                        "   Cfg21 as Cfg21, " +
                        "   Cfg30 as Cfg30, " +
                        "   Cfg32 as Cfg32, " +
                        "   Cfg34 as Cfg34, " +
                        "   Cfg35 as Cfg35, " +
                        "   Cfg36 as Cfg36, " +
                        "   MemCfg as MemCfg " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                } else if( _databaseVersion == 10 ) {
                    // Version 10 appends Cfg37.
                    command.CommandText =
                        "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko, " +
                        "   Cfg12 as Cfg12, " +
                        "   Cfg14 as Cfg14, " +
                        "   Cfg22 as Cfg22, " +
                        "   Cfg23 as Cfg23, " +
                        "   Cfg24 as Cfg24, " +
                        "   Cfg31 as Cfg31, " +
                        "   Cfg25 as Cfg25, " +
                        "   Cfg26 as Cfg26, " +
                        "   Cfg27 as Cfg27, " +
                        "   Cfg28 as Cfg28, " +
                        "   Cfg29 as Cfg29, " +
                        "   Cfg21 as Cfg21, " +
                        "   Cfg30 as Cfg30, " +
                        "   Cfg32 as Cfg32, " +
                        "   Cfg34 as Cfg34, " +
                        "   Cfg35 as Cfg35, " +
                        "   Cfg36 as Cfg36, " +
                        "   MemCfg as MemCfg, " +
                        "   Cfg37 as Cfg37 " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                } else if( _databaseVersion == 11 || _databaseVersion == 12 ) {
                    // Versions 11 and 12 share this list, appending Cfg38 to Cfg40 and Cfg13.
                    command.CommandText =
                        "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko, " +
                        "   Cfg12 as Cfg12, " +
                        "   Cfg14 as Cfg14, " +
                        "   Cfg22 as Cfg22, " +
                        "   Cfg23 as Cfg23, " +
                        "   Cfg24 as Cfg24, " +
                        "   Cfg31 as Cfg31, " +
                        "   Cfg25 as Cfg25, " +
                        "   Cfg26 as Cfg26, " +
                        "   Cfg27 as Cfg27, " +
                        "   Cfg28 as Cfg28, " +
                        "   Cfg29 as Cfg29, " +
                        "   Cfg21 as Cfg21, " +
                        "   Cfg30 as Cfg30, " +
                        "   Cfg32 as Cfg32, " +
                        "   Cfg34 as Cfg34, " +
                        "   Cfg35 as Cfg35, " +
                        "   Cfg36 as Cfg36, " +
                        "   MemCfg as MemCfg, " +
                        "   Cfg37 as Cfg37, " +
                        "   Cfg38 as Cfg38, " +
                        "   Cfg39 as Cfg39, " +
                        "   Cfg40 as Cfg40, " +
                        "   Cfg13 as Cfg13 " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                }
                else if ( _databaseVersion == 13 ) {
                    // Version 13 appends Cfg41 to Cfg43.
                    command.CommandText =
                        "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko, " +
                        "   Cfg12 as Cfg12, " +
                        "   Cfg14 as Cfg14, " +
                        "   Cfg22 as Cfg22, " +
                        "   Cfg23 as Cfg23, " +
                        "   Cfg24 as Cfg24, " +
                        "   Cfg31 as Cfg31, " +
                        "   Cfg25 as Cfg25, " +
                        "   Cfg26 as Cfg26, " +
                        "   Cfg27 as Cfg27, " +
                        "   Cfg28 as Cfg28, " +
                        "   Cfg29 as Cfg29, " +
                        "   Cfg21 as Cfg21, " +
                        "   Cfg30 as Cfg30, " +
                        "   Cfg32 as Cfg32, " +
                        "   Cfg34 as Cfg34, " +
                        "   Cfg35 as Cfg35, " +
                        "   Cfg36 as Cfg36, " +
                        "   MemCfg as MemCfg, " +
                        "   Cfg37 as Cfg37, " +
                        "   Cfg38 as Cfg38, " +
                        "   Cfg39 as Cfg39, " +
                        "   Cfg40 as Cfg40, " +
                        "   Cfg13 as Cfg13, " +
                        "   Cfg41 as Cfg41, " +
                        "   Cfg42 as Cfg42, " +
                        "   Cfg43 as Cfg43 " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                }
                else if ( _databaseVersion == 14 ) {
                    // Version 14 appends Cfg78.
                    command.CommandText =
                        "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko, " +
                        "   Cfg12 as Cfg12, " +
                        "   Cfg14 as Cfg14, " +
                        "   Cfg22 as Cfg22, " +
                        "   Cfg23 as Cfg23, " +
                        "   Cfg24 as Cfg24, " +
                        "   Cfg31 as Cfg31, " +
                        "   Cfg25 as Cfg25, " +
                        "   Cfg26 as Cfg26, " +
                        "   Cfg27 as Cfg27, " +
                        "   Cfg28 as Cfg28, " +
                        "   Cfg29 as Cfg29, " +
                        "   Cfg21 as Cfg21, " +
                        "   Cfg30 as Cfg30, " +
                        "   Cfg32 as Cfg32, " +
                        "   Cfg34 as Cfg34, " +
                        "   Cfg35 as Cfg35, " +
                        "   Cfg36 as Cfg36, " +
                        "   MemCfg as MemCfg, " +
                        "   Cfg37 as Cfg37, " +
                        "   Cfg38 as Cfg38, " +
                        "   Cfg39 as Cfg39, " +
                        "   Cfg40 as Cfg40, " +
                        "   Cfg13 as Cfg13, " +
                        "   Cfg41 as Cfg41, " +
                        "   Cfg42 as Cfg42, " +
                        "   Cfg43 as Cfg43, " +
                        "   Cfg78 as Cfg78 " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                }
                else if ( _databaseVersion == 15 ) {
                    // Version 15 appends Cfg74 to Cfg77 and Cfg79 after Cfg78.
                    command.CommandText =
                        "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko, " +
                        "   Cfg12 as Cfg12, " +
                        "   Cfg14 as Cfg14, " +
                        "   Cfg22 as Cfg22, " +
                        "   Cfg23 as Cfg23, " +
                        "   Cfg24 as Cfg24, " +
                        "   Cfg31 as Cfg31, " +
                        "   Cfg25 as Cfg25, " +
                        "   Cfg26 as Cfg26, " +
                        "   Cfg27 as Cfg27, " +
                        "   Cfg28 as Cfg28, " +
                        "   Cfg29 as Cfg29, " +
                        "   Cfg21 as Cfg21, " +
                        "   Cfg30 as Cfg30, " +
                        "   Cfg32 as Cfg32, " +
                        "   Cfg34 as Cfg34, " +
                        "   Cfg35 as Cfg35, " +
                        "   Cfg36 as Cfg36, " +
                        "   MemCfg as MemCfg, " +
                        "   Cfg37 as Cfg37, " +
                        "   Cfg38 as Cfg38, " +
                        "   Cfg39 as Cfg39, " +
                        "   Cfg40 as Cfg40, " +
                        "   Cfg13 as Cfg13, " +
                        "   Cfg41 as Cfg41, " +
                        "   Cfg42 as Cfg42, " +
                        "   Cfg43 as Cfg43, " +
                        "   Cfg78 as Cfg78, " +
                        "   Cfg74 as Cfg74, " +
                        "   Cfg75 as Cfg75, " +
                        "   Cfg76 as Cfg76, " +
                        "   Cfg77 as Cfg77, " +
                        "   Cfg79 as Cfg79 " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                }
                else if( _databaseVersion == 16 ) {
                    // Version 16 appends Cfg100 and Cfg101.
                    command.CommandText = "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko, " +
                        "   Cfg12 as Cfg12, " +
                        "   Cfg14 as Cfg14, " +
                        "   Cfg22 as Cfg22, " +
                        "   Cfg23 as Cfg23, " +
                        "   Cfg24 as Cfg24, " +
                        "   Cfg31 as Cfg31, " +
                        "   Cfg25 as Cfg25, " +
                        "   Cfg26 as Cfg26, " +
                        "   Cfg27 as Cfg27, " +
                        "   Cfg28 as Cfg28, " +
                        "   Cfg29 as Cfg29, " +
                        "   Cfg21 as Cfg21, " +
                        "   Cfg30 as Cfg30, " +
                        "   Cfg32 as Cfg32, " +
                        "   Cfg34 as Cfg34, " +
                        "   Cfg35 as Cfg35, " +
                        "   Cfg36 as Cfg36, " +
                        "   MemCfg as MemCfg, " +
                        "   Cfg37 as Cfg37, " +
                        "   Cfg38 as Cfg38, " +
                        "   Cfg39 as Cfg39, " +
                        "   Cfg40 as Cfg40, " +
                        "   Cfg13 as Cfg13, " +
                        "   Cfg41 as Cfg41, " +
                        "   Cfg42 as Cfg42, " +
                        "   Cfg43 as Cfg43, " +
                        "   Cfg78 as Cfg78, " +
                        "   Cfg74 as Cfg74, " +
                        "   Cfg75 as Cfg75, " +
                        "   Cfg76 as Cfg76, " +
                        "   Cfg77 as Cfg77, " +
                        "   Cfg79 as Cfg79, " +
                        "   Cfg100 as Cfg100, " +
                        "   Cfg101 as Cfg101 " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                } else if ( _databaseVersion == 17 ) {
                    // Version 17 appends Cfg102.
                    command.CommandText = "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko, " +
                        "   Cfg12 as Cfg12, " +
                        "   Cfg14 as Cfg14, " +
                        "   Cfg22 as Cfg22, " +
                        "   Cfg23 as Cfg23, " +
                        "   Cfg24 as Cfg24, " +
                        "   Cfg31 as Cfg31, " +
                        "   Cfg25 as Cfg25, " +
                        "   Cfg26 as Cfg26, " +
                        "   Cfg27 as Cfg27, " +
                        "   Cfg28 as Cfg28, " +
                        "   Cfg29 as Cfg29, " +
                        "   Cfg21 as Cfg21, " +
                        "   Cfg30 as Cfg30, " +
                        "   Cfg32 as Cfg32, " +
                        "   Cfg34 as Cfg34, " +
                        "   Cfg35 as Cfg35, " +
                        "   Cfg36 as Cfg36, " +
                        "   MemCfg as MemCfg, " +
                        "   Cfg37 as Cfg37, " +
                        "   Cfg38 as Cfg38, " +
                        "   Cfg39 as Cfg39, " +
                        "   Cfg40 as Cfg40, " +
                        "   Cfg13 as Cfg13, " +
                        "   Cfg41 as Cfg41, " +
                        "   Cfg42 as Cfg42, " +
                        "   Cfg43 as Cfg43, " +
                        "   Cfg78 as Cfg78, " +
                        "   Cfg74 as Cfg74, " +
                        "   Cfg75 as Cfg75, " +
                        "   Cfg76 as Cfg76, " +
                        "   Cfg77 as Cfg77, " +
                        "   Cfg79 as Cfg79, " +
                        "   Cfg100 as Cfg100, " +
                        "   Cfg101 as Cfg101, " +
                        "   Cfg102 as Cfg102 " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                } else if ( _databaseVersion == 18 ) {
                    // Version 18 appends Cfg103.
                    command.CommandText = "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko, " +
                        "   Cfg12 as Cfg12, " +
                        "   Cfg14 as Cfg14, " +
                        "   Cfg22 as Cfg22, " +
                        "   Cfg23 as Cfg23, " +
                        "   Cfg24 as Cfg24, " +
                        "   Cfg31 as Cfg31, " +
                        "   Cfg25 as Cfg25, " +
                        "   Cfg26 as Cfg26, " +
                        "   Cfg27 as Cfg27, " +
                        "   Cfg28 as Cfg28, " +
                        "   Cfg29 as Cfg29, " +
                        "   Cfg21 as Cfg21, " +
                        "   Cfg30 as Cfg30, " +
                        "   Cfg32 as Cfg32, " +
                        "   Cfg34 as Cfg34, " +
                        "   Cfg35 as Cfg35, " +
                        "   Cfg36 as Cfg36, " +
                        "   MemCfg as MemCfg, " +
                        "   Cfg37 as Cfg37, " +
                        "   Cfg38 as Cfg38, " +
                        "   Cfg39 as Cfg39, " +
                        "   Cfg40 as Cfg40, " +
                        "   Cfg13 as Cfg13, " +
                        "   Cfg41 as Cfg41, " +
                        "   Cfg42 as Cfg42, " +
                        "   Cfg43 as Cfg43, " +
                        "   Cfg78 as Cfg78, " +
                        "   Cfg74 as Cfg74, " +
                        "   Cfg75 as Cfg75, " +
                        "   Cfg76 as Cfg76, " +
                        "   Cfg77 as Cfg77, " +
                        "   Cfg79 as Cfg79, " +
                        "   Cfg100 as Cfg100, " +
                        "   Cfg101 as Cfg101, " +
                        "   Cfg102 as Cfg102, " +
                        "   Cfg103 as Cfg103 " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                } else {
                    // This branch takes every version not matched above, the newest schema
                    // included. A new schema version needs its own branch and a matching threshold
                    // below, or this list is used against it.
                    command.CommandText = "select IdModul as IdModul, " +
                        "   Id_Linka as Id_Linka, " +
                        "   Id_OblastDo as Id_OblastDo, " +
                        "   Id_OblastOd as Id_OblastOd, " +
                        "   HWAdresa as HWAdresa, " +
                        "   Nazev as Nazev, " +
                        "   Hardware as Hardware, " +
                        "   Firmware as Firmware, " +
                        "   SerioveCislo as SerioveCislo, " +
                        "   Licence as Licence, " +
                        "   Poznamka as Poznamka, " +
                        "   Cfg0 as Cfg0, " +
                        "   Cfg1 as Cfg1, " +
                        "   Cfg2 as Cfg2, " +
                        "   Cfg3 as Cfg3, " +
                        "   Cfg4 as Cfg4, " +
                        "   Cfg5 as Cfg5, " +
                        "   Cfg10 as Cfg10, " +
                        "   Priznaky as Priznaky, " +
                        "   VycteniLicence as VycteniLicence, " +
                        "   Tlacitko as Tlacitko, " +
                        "   Cfg12 as Cfg12, " +
                        "   Cfg14 as Cfg14, " +
                        "   Cfg22 as Cfg22, " +
                        "   Cfg23 as Cfg23, " +
                        "   Cfg24 as Cfg24, " +
                        "   Cfg31 as Cfg31, " +
                        "   Cfg25 as Cfg25, " +
                        "   Cfg26 as Cfg26, " +
                        "   Cfg27 as Cfg27, " +
                        "   Cfg28 as Cfg28, " +
                        "   Cfg29 as Cfg29, " +
                        "   Cfg21 as Cfg21, " +
                        "   Cfg30 as Cfg30, " +
                        "   Cfg32 as Cfg32, " +
                        "   Cfg34 as Cfg34, " +
                        "   Cfg35 as Cfg35, " +
                        "   Cfg36 as Cfg36, " +
                        "   MemCfg as MemCfg, " +
                        "   Cfg37 as Cfg37, " +
                        "   Cfg38 as Cfg38, " +
                        "   Cfg39 as Cfg39, " +
                        "   Cfg40 as Cfg40, " +
                        "   Cfg13 as Cfg13, " +
                        "   Cfg41 as Cfg41, " +
                        "   Cfg42 as Cfg42, " +
                        "   Cfg43 as Cfg43, " +
                        "   Cfg78 as Cfg78, " +
                        "   Cfg74 as Cfg74, " +
                        "   Cfg75 as Cfg75, " +
                        "   Cfg76 as Cfg76, " +
                        "   Cfg77 as Cfg77, " +
                        "   Cfg79 as Cfg79, " +
                        "   Cfg100 as Cfg100, " +
                        "   Cfg101 as Cfg101, " +
                        "   Cfg102 as Cfg102, " +
                        "   Cfg103 as Cfg103, " +
                        "   Cfg104 as Cfg104, " +
                        "   Cfg105 as Cfg105 " +
                        "from Modul " +
                        "where IdModul = @IdModul";
                }
                // AddWithValue infers the SQL parameter type from the CLR type of module.Id.
                command.Parameters.AddWithValue( "@IdModul", module.Id );
                // ExecuteReader sends the chosen select list with its single parameter. When no
                // row matches module.Id, the first Read returns false and the loop body never
                // runs, so Changed is not reset either. The reader stays tied to this connection
                // until it is closed further down.
                SqlDataReader reader = command.ExecuteReader();
                // Each matching row overwrites the module's fields in turn, so if several rows
                // matched, the last one read would win.
                while( reader.Read() ) {
                    // Ordinal 1 is Id_Linka only because every select list starts with IdModul,
                    // Id_Linka, Id_OblastDo, Id_OblastOd in that order. Reordering those columns
                    // in any branch would silently load the wrong ids. A NULL id becomes 0 here
                    // instead of throwing.
                    if( reader.IsDBNull( 1 ) ) {
                        // A NULL Id_Linka becomes 0, so a stored NULL and a stored 0 load the same
                        // way. After Load, an IdLine of 0 does not tell the caller which of the
                        // two the row held.
                        module.IdLine = 0;
                    } else {
                        // GetInt32 does no conversion, so Id_Linka must be a SQL int. A bigint or
                        // smallint column makes this throw InvalidCastException instead of being
                        // narrowed or widened.
                        module.IdLine = reader.GetInt32( 1 );
                    }
                    // Ordinal 2 is Id_OblastDo in every select list and loads into IdAreaTo. The
                    // same NULL-to-0 rule as the line id applies.
                    if( reader.IsDBNull( 2 ) ) {
                        // Example: a row whose Id_OblastDo is NULL sets IdAreaTo to 0, even if the
                        // module held another value before the call. This branch assigns a value
                        // instead of skipping the column.
                        module.IdAreaTo = 0;
                    } else {
                        // This reads the same ordinal that IsDBNull just tested, so the check and
                        // the read always refer to the same column.
                        module.IdAreaTo = reader.GetInt32( 2 );
                    }
                    // Column Id_OblastOd loads into IdAreaFrom, while Id_OblastDo at ordinal 2
                    // went to IdAreaTo. Swapping ordinals 2 and 3 in any select list would swap
                    // these two properties without raising an error.
                    if( reader.IsDBNull( 3 ) ) {
                        // As with the other ids, NULL sets IdAreaFrom to 0 rather than keeping its
                        // old value.
                        module.IdAreaFrom = 0;
                    } else {
                        // This is the last id read by ordinal. Ordinal 0, IdModul, is never read
                        // back, so module.Id keeps the value that was passed as the query
                        // parameter.
                        module.IdAreaFrom = reader.GetInt32( 3 );
                    }
                    // From here on, values are fetched by column name, so their position in the
                    // select list does not matter. Each direct cast throws InvalidCastException if
                    // the column is NULL or of another type. Only the three ids above and
                    // VycteniLicence tolerate NULL.
                    module.HWAddress = ( int )reader["HWAdresa"];
                    // Nazev becomes Name through a plain cast, so an empty string in the row stays
                    // an empty string. A NULL throws and stops the load partway, with HWAddress
                    // already overwritten.
                    module.Name = ( string )reader["Nazev"];
                    // Hardware is stored as text and goes into HardwareType without parsing, so
                    // any value the column holds is accepted as it is.
                    module.HardwareType = ( string )reader["Hardware"];
                    // Firmware goes into FirmwareVersion as text, and no version format is checked
                    // here.
                    module.FirmwareVersion = ( string )reader["Firmware"];
                    // SerioveCislo is read as a string into SerialNumber, not as a number. If the
                    // column held a numeric type, this cast would throw.
                    module.SerialNumber = ( string )reader["SerioveCislo"];
                    // Licence loads into License as an int. Only a SQL int column unboxes to int,
                    // so a column of another integer width throws here.
                    module.License = ( int )reader["Licence"];
                    // Poznamka goes into Note. A row with NULL here fails the whole load at this
                    // point, after Name and the hardware, firmware and serial fields have already
                    // been replaced.
                    module.Note = ( string )reader["Poznamka"];
                    // The columns are named Cfg0 to Cfg5, but the properties are padded to two
                    // digits. So Cfg0 loads into Cfg00, and so on through Cfg5 into Cfg05.
                    module.Cfg00 = ( int )reader["Cfg0"];
                    // Cfg1 goes into Cfg01 under the same padded-name mapping. As with every Cfg
                    // read, a NULL here aborts the load.
                    module.Cfg01 = ( int )reader["Cfg1"];
                    // Cfg2 goes into Cfg02. Every branch selects these base configuration columns,
                    // so they are read without any version check.
                    module.Cfg02 = ( int )reader["Cfg2"];
                    // Cfg3 goes into Cfg03. It is read by name, so its position in the select list
                    // could change with no effect here.
                    module.Cfg03 = ( int )reader["Cfg3"];
                    // Cfg4 goes into Cfg04 as an int. No range check is applied, so any stored int
                    // is taken.
                    module.Cfg04 = ( int )reader["Cfg4"];
                    // Cfg5 goes into Cfg05, the last of the padded names. No select list contains
                    // Cfg6 to Cfg9, and the next value read is Cfg10.
                    module.Cfg05 = ( int )reader["Cfg5"];
                    // Cfg10 already has two digits, so the property keeps the column name. From
                    // here on, column and property names match except in the version 8 block.
                    module.Cfg10 = ( int )reader["Cfg10"];
                    // Priznaky is copied whole into Flags as an int, with no decoding of its value
                    // here.
                    module.Flags = ( int )reader["Priznaky"];
                    // Ordinal 19 is VycteniLicence, counting from IdModul at 0 through Priznaky at
                    // 18 in every select list. Inserting a column before it in any branch shifts
                    // this index. When the value is NULL, HwInfoRead is left as it was, not
                    // cleared.
                    if( !reader.IsDBNull( 19 ) ) {
                        // GetDateTime needs a SQL date or time type at ordinal 19. A column of
                        // another type there throws InvalidCastException even after the NULL check
                        // passes.
                        module.HwInfoRead = reader.GetDateTime( 19 );
                    }
                    // Each threshold here must match the branch that first selects these columns,
                    // or the name lookup fails for a missing column. Tlacitko first appears in the
                    // version 2 list, so versions above 1 read it.
                    if( _databaseVersion > 1 ) {
                        // Example: with _databaseVersion 1 the select list has no Tlacitko, so
                        // this block is skipped and Button keeps whatever value the module held
                        // before Load.
                        module.Button = ( int )reader["Tlacitko"];
                    }
                    // Cfg12 through Cfg31 are selected from version 3 on, the branch shared with
                    // 4.
                    if( _databaseVersion > 2 ) {
                        // Cfg12 through Cfg31 are read as one block. For version 3 or 4 the select
                        // list ends with exactly these six columns after Tlacitko, so every name
                        // looked up here exists.
                        module.Cfg12 = ( int )reader["Cfg12"];
                        // Cfg14 keeps its column name as its property name. A NULL in any column
                        // of this block throws after the earlier columns of the block have already
                        // been assigned.
                        module.Cfg14 = ( int )reader["Cfg14"];
                        // Cfg22 is read before Cfg25 and Cfg21 even though its number is larger.
                        // The reads follow the version in which each column arrived, not numeric
                        // order.
                        module.Cfg22 = ( int )reader["Cfg22"];
                        // With _databaseVersion 2 or lower, this whole block is skipped, and Cfg23
                        // and its neighbours keep their values from before the call.
                        module.Cfg23 = ( int )reader["Cfg23"];
                        // Every version from 3 upward reads Cfg24, including every version that
                        // falls through to the final else branch.
                        module.Cfg24 = ( int )reader["Cfg24"];
                        // Cfg31 closes this group, although Cfg30 is only read from version 8 on.
                        // A column's number does not show when it entered the schema.
                        module.Cfg31 = ( int )reader["Cfg31"];
                    }
                    // Cfg25 to Cfg29 first appear in the branch for versions 5 and 6, hence "above
                    // 4".
                    if( _databaseVersion > 4 ) {
                        // Cfg25 through Cfg29 form the version 5 group. Example: _databaseVersion
                        // 4 uses the select list shared by 3 and 4, fails the test above 4, and
                        // skips all five reads.
                        module.Cfg25 = ( int )reader["Cfg25"];
                        module.Cfg26 = ( int )reader["Cfg26"];
                        // Cfg27 is read by name, so its place after Cfg31 in the select list has
                        // no effect here.
                        module.Cfg27 = ( int )reader["Cfg27"];
                        module.Cfg28 = ( int )reader["Cfg28"];
                        // Cfg29 is the last of this group. Cfg30, the next number, belongs to a
                        // later group and loads into a property with a different name.
                        module.Cfg29 = ( int )reader["Cfg29"];
                    }
                    // Cfg21 is selected from version 7 on.
                    if( _databaseVersion > 6 ) {
                        // Only from version 7 on does a select list include Cfg21, which is the
                        // final column of the version 7 list. Example: version 6 uses the list
                        // shared by 5 and 6, fails the test above 6, and Cfg21 keeps its prior
                        // value.
                        module.Cfg21 = ( int )reader["Cfg21"];
                    }
                    // Version 8 (shared with 9) adds Cfg30, Cfg32, Cfg34 to Cfg36 and MemCfg. Four
                    // of these columns load into differently named properties, so a search by
                    // column name will not find them here.
                    if( _databaseVersion > 7 ) {
                        // Cfg30 loads into APBSetting, not into a property named Cfg30.
                        module.APBSetting = ( int )reader["Cfg30"];
                        // Cfg32 loads into APBAlarmTime as an int, with no unit conversion applied
                        // here.
                        module.APBAlarmTime = ( int )reader["Cfg32"];
                        // Cfg34 loads into APBTimeInitialTimerValue. No select list includes
                        // Cfg33, so the numbering jumps from Cfg32 to Cfg34.
                        module.APBTimeInitialTimerValue = ( int )reader["Cfg34"];
                        // Cfg35 loads into CardAlarmTime, the fourth renamed column in this block.
                        module.CardAlarmTime = ( int )reader["Cfg35"];
                        // Cfg36 is the only column of the version 8 group whose property keeps the
                        // column name.
                        module.Cfg36 = ( int )reader["Cfg36"];
                        // This is an unboxing cast, so MemCfg must come back as the enum's
                        // underlying type; any other column type throws InvalidCastException.
                        module.MemoryConfiguration = ( JalvoNix.ELDARA.DeviceInfo.MemoryConfigurations )reader["MemCfg"];
                    }
                    // Cfg37 arrives with version 10, so version 9 shares the version 8 list and
                    // must skip it.
                    if( _databaseVersion > 9 ) {
                        // Example: _databaseVersion 10 selects Cfg37 as its final column and reads
                        // it here. Version 9 fails this test, so Cfg37 keeps its prior value.
                        module.Cfg37 = ( int )reader["Cfg37"];
                    }
                    // The branch for versions 11 and 12 adds Cfg38 to Cfg40 and Cfg13.
                    if ( _databaseVersion > 10 ) {
                        // Cfg38 to Cfg40 and Cfg13 arrive together. Cfg13 is read last, matching
                        // its place at the end of the list shared by 11 and 12, though order does
                        // not matter for reads by name.
                        module.Cfg38 = ( int )reader["Cfg38"];
                        // Versions 11 and 12 both pass this test, and both select Cfg39 through
                        // their shared branch.
                        module.Cfg39 = ( int )reader["Cfg39"];
                        module.Cfg40 = ( int )reader["Cfg40"];
                        // Cfg13 is read here rather than next to Cfg12 because it arrives with
                        // version 11. A search of the base block for it will not find it.
                        module.Cfg13 = ( int )reader["Cfg13"];
                    }
                    // Version 13 adds Cfg41 to Cfg43; version 12 shares the version 11 list and
                    // must not read them.
                    if( _databaseVersion > 12 ) {
                        // Example: _databaseVersion 12 uses the list shared by 11 and 12, which
                        // ends at Cfg13. That is why this test is above 12 and not above 11.
                        module.Cfg41 = ( int )reader["Cfg41"];
                        module.Cfg42 = ( int )reader["Cfg42"];
                        // Cfg43 is the last column of the version 13 list, and every later list
                        // keeps it in the same relative place.
                        module.Cfg43 = ( int )reader["Cfg43"];
                    }
                    // Cfg78 is selected from version 14 on.
                    if( _databaseVersion > 13 ) {
                        // Cfg78 enters with version 14. Because it came first, it comes before
                        // Cfg74 to Cfg77 in every later select list.
                        module.Cfg78 = ( int )reader["Cfg78"];
                    }
                    // Version 15 adds Cfg74 to Cfg77 and Cfg79.
                    if( _databaseVersion > 14 ) {
                        // Version 15 and every later list carry Cfg74 to Cfg77 and Cfg79. Version
                        // 14 fails this test and reads only Cfg78 from this range.
                        module.Cfg74 = ( int )reader["Cfg74"];
                        module.Cfg75 = ( int )reader["Cfg75"];
                        module.Cfg76 = ( int )reader["Cfg76"];
                        module.Cfg77 = ( int )reader["Cfg77"];
                        // Cfg79 is read last in this block, after Cfg77, matching the version 15
                        // list where it follows them.
                        module.Cfg79 = ( int )reader["Cfg79"];
                    }
                    // Cfg100 and Cfg101 appear from version 16.
                    if( _databaseVersion > 15 ) {
                        // Only from version 16 on, including the final else branch, are Cfg100 and
                        // Cfg101 part of the select list.
                        module.Cfg100 = ( int )reader["Cfg100"];
                        module.Cfg101 = ( int )reader["Cfg101"];
                    }
                    // Cfg102 appears from version 17.
                    if( _databaseVersion > 16 ) {
                        // Example: _databaseVersion 17 reads Cfg102 here and fails the next test,
                        // so Cfg103 keeps its prior value.
                        module.Cfg102 = ( int )reader["Cfg102"];
                    }
                    // Cfg103 appears from version 18.
                    if( _databaseVersion > 17 ) {
                        // Cfg103 is the last column of the version 18 list. Its test, above 17,
                        // matches that branch exactly.
                        module.Cfg103 = ( int )reader["Cfg103"];
                    }
                    // Only the final else branch selects Cfg104 and Cfg105. That branch also
                    // serves every version above 18, so the two reads match the list it builds.
                    if( _databaseVersion > 18 ) {
                        // Example: _databaseVersion 19, or any higher value, reaches the final
                        // else branch. Every block from Tlacitko through this one then runs and
                        // reads every column that list selects.
                        module.Cfg104 = ( int )reader["Cfg104"];
                        // A _databaseVersion of 0 or below also reaches the final else branch.
                        // Every test above then fails, so only the base columns are read from that
                        // list.
                        module.Cfg105 = ( int )reader["Cfg105"];
                    }

                    // Marks the just-loaded state as the baseline, so values assigned during
                    // loading do not count as pending changes.
                    module.Changed = false;
                }
                // This line is reached only when every row loaded without error. An exception
                // skips it and goes to the catch.
                reader.Close();

                // Closes the connection once loading has succeeded. The finally block calls Close
                // again, and a second Close on an already closed SqlConnection raises no error.
                DbConnection.Close();
            } catch {
                // Any exception from opening, querying or casting propagates to the caller
                // unchanged. Fields assigned before the failing cast keep their new values.
                throw;
            } finally {
                // Runs on every path out of the try. A failed Open, query or cast still ends with
                // the connection closed before the exception reaches the caller.
                DbConnection.Close();
                }
            }

        #endregion
        }
    }
