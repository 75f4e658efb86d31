/*
 * Builds four read-only-by-convention catalogues of documents and driver installers: help manuals,
 * wiring diagrams, data sheets and drivers. Each catalogue is a dictionary keyed by a language
 * constant, and each key holds a list of DocumentationFile entries. Each entry stores a relative
 * file name, a title, a description and a language code. A catalogue is created by its static
 * getter on first read, kept in its own private static field, and returned as the same objects on
 * every later read. Path turns the stored relative name into a full path next to the executing
 * assembly at the moment it is read, and Extension takes the extension from the stored name. The
 * drivers catalogue reads the operating system's version and bitness once, while it is being
 * built, to decide which reader driver installer to add.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TF.SystemInfo;

namespace RenvaRex.Classes 
{
    /// <summary>
    /// Help file
    /// </summary>
	public class DocumentationFile
	{
        /// <summary>
        /// Every field starts as an empty string rather than null, so an instance made with the
        /// parameterless constructor still gives usable values from Path and Extension.
        /// </summary>
        private string _fileName = string.Empty;
        /// <summary>
        /// Title and description are free text, set by the four-argument constructor or the
        /// setters. Inside this class they are only returned by the Title and Description
        /// properties.
        /// </summary>
        private string _title = string.Empty;
        private string _description = string.Empty;
		/// <summary>
		/// The language code is never validated. Any string is accepted, and nothing checks that it
		/// matches the dictionary key the entry is filed under.
		/// </summary>
		private string _languageCode = string.Empty;

        #region constructors
        /// <summary>
        /// With this constructor all four fields stay empty. Path then returns the program folder
        /// followed by a trailing separator, and Extension returns an empty string.
        /// </summary>
        public DocumentationFile()
        {}

        /// <summary>
        /// The file name is stored exactly as given and resolved against the program folder only
        /// when Path is read. Catalogue entries pass a relative path such as "documentation" +
        /// separator + "cz" + separator + "c_aps-hit_cz.pdf".
        /// </summary>
        public DocumentationFile(string fileName, string title, string description, string languageCode) :
			this()
        {
            // Arguments are stored without checks. A null file name gives null from Extension,
            // because Path.GetExtension returns null for null. In Path, string concatenation
            // treats null as empty, so it returns just the folder and a separator.
            _fileName = fileName;
            _title = title;
            _description = description;
			// This assignment is the only place the catalogues tie an entry to a language. The
			// dictionary key it is filed under is chosen separately by the list it is added to.
			_languageCode = languageCode;
		}
		#endregion

		#region public properties
		/// <summary>
		/// dictionary of files for HiT.Access application
		/// </summary>
		public static Dictionary<string, List<DocumentationFile>> HiTAccessHelpFiles
		{
			// The null check on the static field is the only test that decides whether the
			// catalogue gets built. Once the field is set, this getter does nothing except return
			// it.
			get
			{
				// The catalogue is built on the first read and then cached in the static field.
				// Every later read returns the same dictionary and the same lists, so anything a
				// caller adds or removes in them is seen by every other caller.
				if (_hiTAccessHelpFiles == null)
				{
					// The dictionary uses the default string comparer, so lookups are
					// case-sensitive. A caller must index with a string equal, character for
					// character, to one of the three constants, or the indexer throws
					// KeyNotFoundException.
					_hiTAccessHelpFiles = new Dictionary<string, List<DocumentationFile>>();

					// The lists are added to the dictionary before they are filled. This works
					// because the dictionary holds references to these same list objects, so later
					// Add calls on the local variables show up through the dictionary.
					List<DocumentationFile> HiTAccessHelpCsFiles = new List<DocumentationFile>();
					List<DocumentationFile> HiTAccessHelpEnFiles = new List<DocumentationFile>();
					List<DocumentationFile> HiTAccessHelpPlFiles = new List<DocumentationFile>();
					// The keys are the three language constants. Dictionary.Add throws on a
					// duplicate key, so these constants must stay distinct from one another.
					_hiTAccessHelpFiles.Add(Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER, HiTAccessHelpCsFiles);
					_hiTAccessHelpFiles.Add(Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER, HiTAccessHelpEnFiles);
					_hiTAccessHelpFiles.Add(Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER, HiTAccessHelpPlFiles);

					// Separators come from Path.DirectorySeparatorChar so the relative path
					// matches the platform. Czech manuals live under documentation/cz, not
					// documentation/cs, even though the dictionary key is the CS constant.
					string prefix = "documentation" + System.IO.Path.DirectorySeparatorChar + "cz" + System.IO.Path.DirectorySeparatorChar;					
					// The full relative name is prefix plus file, for example documentation,
					// separator, cz, separator, c_aps-hit_cz.pdf. Path later adds this after the
					// program folder.
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_aps-hit_cz.pdf",
																		   "Kompletní příručka",
																		   "APS HiT - kompletní příručka",
																		   Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// Prefix is one variable reused across the language blocks. Each block that
					// needs a different folder must reassign it before its Add calls, or it keeps
					// the previous block's folder.
					prefix = "documentation" + System.IO.Path.DirectorySeparatorChar + "en" + System.IO.Path.DirectorySeparatorChar;
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_aps-hit_en.pdf",
																			"Complete guide",
																			 "APS HiT - complete guide",
																			 Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					prefix = "documentation" + System.IO.Path.DirectorySeparatorChar + "pl" + System.IO.Path.DirectorySeparatorChar;
					// This Polish manual comes from documentation/pl. It is the only entry in any
					// of the four catalogues that uses a pl folder; every other Polish entry
					// resolves under documentation/en or drivers/en.
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_aps-hit_pl.pdf",
																		   "Instrukcja użytkownika",
																		   "APS HiT - Instrukcja użytkownika",
																		   Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
				}

				// Each language key always holds exactly one manual here.
				return _hiTAccessHelpFiles;
			}
		}

		/// <summary>
		/// dictionary of HiT files for wiring diagrams
		/// </summary>
		public static Dictionary<string, List<DocumentationFile>> HiTAccessWiringDiagrams
		{
			// The wiring diagram catalogue has the same shape as the help files: three language
			// keys, each with its own list, built on first read.
			get
			{
				// Built once on first access and cached, like the help files. Order of insertion
				// is the order the entries keep in each list.
				if (_hiTAccessWiringDiagrams == null)
				{
					// Each catalogue has its own static field and its own getter. Reading one
					// catalogue never builds another, so the first read of each one does its own
					// construction work.
					_hiTAccessWiringDiagrams = new Dictionary<string, List<DocumentationFile>>();

					// These lists are local to the getter. After it returns, the only way to reach
					// them is through the cached dictionary, so any change a caller makes to them
					// lasts for the rest of the process.
					List<DocumentationFile> HiTAccessHelpCsFiles = new List<DocumentationFile>();
					List<DocumentationFile> HiTAccessHelpEnFiles = new List<DocumentationFile>();
					List<DocumentationFile> HiTAccessHelpPlFiles = new List<DocumentationFile>();
					// All three language keys are present even if a list stays short, so callers
					// can index by any of the three constants without a missing-key exception.
					_hiTAccessWiringDiagrams.Add(Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER, HiTAccessHelpCsFiles);
					_hiTAccessWiringDiagrams.Add(Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER, HiTAccessHelpEnFiles);
					_hiTAccessWiringDiagrams.Add(Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER, HiTAccessHelpPlFiles);

					//CS
					string prefix = "documentation" + System.IO.Path.DirectorySeparatorChar + "cz" + System.IO.Path.DirectorySeparatorChar;
					// Czech wiring diagrams include two MREM 58 SferON entries that have no
					// English or Polish counterpart, so the Czech list is longer than the other
					// two.
					HiTAccessHelpCsFiles.Add(
						new DocumentationFile(prefix + "w_mrem65.02_cz.pdf",
											  "Zapojení čtečky MREM 65",
											  "Jednostranné ovládání dveří se správou z PC",
											  Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// Several Czech rows share the same title and differ only in description and
					// file name. Title alone cannot identify an entry uniquely within a list.
					HiTAccessHelpCsFiles.Add(
						new DocumentationFile(prefix + "w_mrem65.03_cz.pdf",
											  "Zapojení čtečky MREM 65",
											  "Oboustranné ovládání dveří se správou z PC",
											  Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// The diagram number in each file name (02, 03, 04) is the only part of the
					// path that differs between the three MREM 65 rows.
					HiTAccessHelpCsFiles.Add(
						new DocumentationFile(prefix + "w_mrem65.04_cz.pdf",
											  "Zapojení čtečky MREM 65",
											  "Ovládání 6x dveří, zapojení do hvězdy s REP485, APSLAN uprostřed linky",
											  Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// After this row the Czech list holds four entries, in the same order as the
					// four English and Polish entries added below.
					HiTAccessHelpCsFiles.Add(
						new DocumentationFile(prefix + "w_mrem80.08_cz.pdf",
											  "Zapojení čtečky MREM 80 ThanGH",
											  "3x ovládání dveří s 2x zálohovaným zdrojem v systému BPT XiP",
											  Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));

                    // The two MREM 58 rows are appended last, at indexes 4 and 5. Indexes 0 to 3
                    // therefore still line up with the English and Polish lists, and the Czech
                    // list ends with six rows.
                    HiTAccessHelpCsFiles.Add(
                        new DocumentationFile(prefix + "w_mrem58.08_cz.pdf",
                                              "Zapojení čtečky MREM 58 SferON",
                                              "Zapojení komunikačního převodníku na začátku a uprostřed komunikační linky",
                                              Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
                    HiTAccessHelpCsFiles.Add(
                        new DocumentationFile(prefix + "w_mrem58.09_cz.pdf",
                                              "Zapojení čtečky MREM 58 SferON",
                                              "Hvězdicové zapojení linky s částečným galvanickým oddělením",
                                              Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));


                    //EN
                    prefix = "documentation" + System.IO.Path.DirectorySeparatorChar + "en" + System.IO.Path.DirectorySeparatorChar;
					// From here on, prefix points at documentation/en. The Polish block below does
					// not reassign it.
					HiTAccessHelpEnFiles.Add(
						new DocumentationFile(prefix + "w_mrem65.02_en.pdf",
											  "MREM 65 reader module wiring diagrams",
											  "Reader in online mode using USB and Ethernet converters",
											  Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					// Each English row is the en counterpart of the Czech row at the same index,
					// so index i names the same diagram number in both lists for i from 0 to 3.
					HiTAccessHelpEnFiles.Add(
						new DocumentationFile(prefix + "w_mrem65.03_en.pdf",
											  "MREM 65 reader module wiring diagrams",
											  "Double sided Reader in online mode using USB and Ethernet converters",
											  Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					// English titles repeat across these rows just as the Czech ones do, and the
					// description is what tells them apart.
					HiTAccessHelpEnFiles.Add(
						new DocumentationFile(prefix + "w_mrem65.04_en.pdf",
											  "MREM 65 reader module wiring diagrams",
											  "6x door control, ?star connection with REP485, APSLAN in middle of segment",
											  Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					// This is the last English wiring diagram, so the English list ends with four
					// rows.
					HiTAccessHelpEnFiles.Add(
						new DocumentationFile(prefix + "w_mrem80.08_en.pdf",
											  "MREM 80 ThanGH reader module wiring diagrams",
											  "3x door control with 2xbackup ACS power supply in BPT XiP system",
											  Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));

					//PL
					HiTAccessHelpPlFiles.Add(
						new DocumentationFile(prefix + "w_mrem65.02_en.pdf",
											  "MREM 65 reader module wiring diagrams",
											  "Reader in online mode using USB and Ethernet converters",
											  Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					// The Polish rows copy the English file name, title and description, and only
					// the language code differs. Because prefix still points at documentation/en,
					// a Polish row resolves to the same Path as the English row at the same index.
					HiTAccessHelpPlFiles.Add(
						new DocumentationFile(prefix + "w_mrem65.03_en.pdf",
											  "MREM 65 reader module wiring diagrams",
											  "Double sided Reader in online mode using USB and Ethernet converters",
											  Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					// This is the third Polish row, paired with w_mrem65.04_en.pdf exactly as in
					// the English list.
					HiTAccessHelpPlFiles.Add(
						new DocumentationFile(prefix + "w_mrem65.04_en.pdf",
											  "MREM 65 reader module wiring diagrams",
											  "6x door control, ?star connection with REP485, APSLAN in middle of segment",
											  Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					// After this row the Polish list also holds four entries.
					HiTAccessHelpPlFiles.Add(
						new DocumentationFile(prefix + "w_mrem80.08_en.pdf",
											  "MREM 80 ThanGH reader module wiring diagrams",
											  "3x door control with 2xbackup ACS power supply in BPT XiP system",
											  Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
                }

				// Returns the cached dictionary, whether it was just built or built on an earlier
				// read.
				return _hiTAccessWiringDiagrams;
			}
		}

		/// <summary>
		/// dictionary of files for HiT.Access application
		/// </summary>
		public static Dictionary<string, List<DocumentationFile>> HiTAccessDataSheets
		{
			// The data sheet catalogue follows the same lazy pattern as the other catalogues but
			// holds far more rows per language.
			get 
			{
				// Data sheets are built once on first read and cached; later reads skip this block
				// entirely.
				if (_hiTAccessDatasheets == null)
				{
					// This is a new dictionary in a separate field, so building data sheets does
					// not touch the help or wiring dictionaries.
					_hiTAccessDatasheets = new Dictionary<string, List<DocumentationFile>>();

					List<DocumentationFile> HiTAccessHelpCsFiles = new List<DocumentationFile>();
					List<DocumentationFile> HiTAccessHelpEnFiles = new List<DocumentationFile>();
					List<DocumentationFile> HiTAccessHelpPlFiles = new List<DocumentationFile>();
					// Keys are added in the order Czech, English, Polish, just as in the other
					// catalogues. That order is what enumerating the dictionary normally yields,
					// but lookups should go by key.
					_hiTAccessDatasheets.Add(Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER, HiTAccessHelpCsFiles);
					_hiTAccessDatasheets.Add(Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER, HiTAccessHelpEnFiles);
					_hiTAccessDatasheets.Add(Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER, HiTAccessHelpPlFiles);

					//CS
					string prefix = "documentation" + System.IO.Path.DirectorySeparatorChar + "cz" + System.IO.Path.DirectorySeparatorChar;
					// Czech data sheets also sit under documentation/cz, and their titles and
					// descriptions are in Czech.
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_apslan_cz.pdf",
																		   "APSLAN - kompletní příručka",
																		   "Komunikační převodník APS Mini Plus <-> Ethernet",
																		   Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// Every Czech data sheet row is built from the documentation/cz prefix set
					// just above. None of them reassign it.
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_apsusb_cz.pdf",
																		   "APSUSB - kompletní příručka",
																		   "Komunikační převodník APS Mini Plus <-> USB",
																		   Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// MREM 58 SferON and MREM 58 1356 appear only in the Czech list. The English
					// and Polish lists go straight from APSUSB to MREM 65, so list indexes do not
					// line up across languages from here on.
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_mrem58sferon_cz.pdf",
																			"MREM 58 SferON - kompletní příručka",																			
																			"Čtečka 125 kHz do vstupního panelu SFERA",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// This is the second Czech-only row. Together with the one above, it accounts
					// for the Czech list having two more rows than the English and Polish lists.
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_mrem58_1356_cz.pdf",
						"MREM 58 1356 - kompletní příručka",																			
																			"Čtečka 13,56 MHz do vstupního panelu SFERA",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_mrem65_cz.pdf",
						"MREM 65 - kompletní příručka",																			
																			"Čtečka 125 kHz pro povrchovou montáž",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// In the Czech list MREM 80 comes before the MREM 76 pair, while the English
					// and Polish lists put the MREM 76 pair first. The order is therefore set per
					// language, not shared.
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_mrem80than_lith_cz.pdf",
																			"MREM80 ThanGH - kompletní příručka",																			
																			"Čtečka 125 kHz do panelů Thangram a Lithos",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// The MREM 76E and MREM 76 entries both open c_mrem76x_cz.pdf; they differ
					// only in title and description. Changing that file name affects both rows.
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_mrem76x_cz.pdf",
																			"MREM 76E - kompletní příručka",																			
																			"Čtečka 125 kHz pro zápustnou montáž",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// Both this row and the one above it resolve to the same Path, so any code
					// that deduplicates by Path would collapse them into one.
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_mrem76x_cz.pdf",
																			"MREM 76 - kompletní příručka",																			
																			"Čtečka 125 kHz s externí anténou",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_mrex73_cz.pdf",
																			"MREM 73 - kompletní příručka",																			
																			"Čtečka 125 kHz pro povrchovou montáž s klávesnicí",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_mrep78_cz.pdf",
																			"MREM 78 - kompletní příručka",																			
																			"Čtečka 125 kHz s pinovou klávesnicí ",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_mrem82mtm_cz.pdf",
																			"MREM 82 MTM-MF - kompletní příručka",																			
																			"Čtečka 13,56 MHz do panelu MTM",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// The MREM 82 rows are the MTM, HIK and MTMBOX variants, each with its own
					// file, kept in the same order in all three languages.
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_mrem82hik_cz.pdf",
																			"MREM 82 HIK-MF - kompletní příručka",																			
																			"Čtečka 13,56 MHz v RFID modulu DS-KD-M",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_mrem82mtmbox_cz.pdf",
																			"MREM 82 MTMBOX-MF - kompletní příručka",																			
																			"Čtečka 13,56 MHz pro ovládání schránek a skříněk",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_mrrf12_cz.pdf",
																			"MRRF 12 - kompletní příručka",																			
																			"Čtečka s dlouhým dosahem",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_mwgd46_cz.pdf",
																			"MWGD 46 - kompletní příručka",																			
																			"Kontrolér pro 2 dveře, 2xWIEGAND",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// In the Czech list USBREM 02 comes before REM 181.USB, while the English and
					// Polish lists add REM 181.USB first and USBREM 02 after it.
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_usbrem02_cz.pdf",
																			"USBREM 02- kompletní příručka",																			
																			"Čtečka 125 kHz k PC pro ID media, USB",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_rem181usb_cz.pdf",
																			"REM 181.USB - příručka pro rychlou instalaci",																			
																			"Duální čtečka 125 kHz a 13,56 MHz k PC pro ID media, USB",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_wre120_cz.pdf",
																			"WRE 120 - kompletní příručka",																			
																			"Duální čtečka 125 kHz a 13,56 MHz s výstupem Wiegand, bez dveřního kontroléru",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_wre121ka_cz.pdf",
																			"WRE 121Kx - kompletní příručka",																			
																			"Duální čtečka 125 kHz a 13, 56 MHz s klávesnicí s výstupem Wiegand, bez dveřního kontroléru",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_wrem63_cz.pdf",
																			"WREM 63 - kompletní příručka",																			
																			"Čtečka 125 kHz s výstupem Wiegand, bez dveřního kontroléru",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_wio22_cz.pdf",
																			"WIO 22 - kompletní příručka",																			
																			"Reléový modul pro vzdálené ovládání signálem Wiegand",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// This is the last Czech data sheet, making 22 Czech rows in total.
					HiTAccessHelpCsFiles.Add(new DocumentationFile(prefix + @"c_rm-8_rm-4_cz.pdf",
																			"RM-4 a RM-8 - kompletní příručka",																			
																			"Čtyř a osmi kanálové reléové moduly",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));

					//EN
					prefix = "documentation" + System.IO.Path.DirectorySeparatorChar + "en" + System.IO.Path.DirectorySeparatorChar;
					// The English block reassigns prefix to documentation/en. That value stays in
					// effect through the Polish block below, which never changes it.
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_apslan_en.pdf",
																			"APSLAN - complete guide",																			
																		   "Communication converter APS Mini Plus <-> Ethernet",
																		   Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_apsusb_en.pdf",
																		   "APSUSB - complete guide",																			
																		   "Communication converter APS Mini Plus <-> USB",
																		   Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_mrem65_en.pdf",
																			"MREM 65 - complete guide",																			
																			"Reader 125 kHz for wall mounting",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					// As in the Czech list, the two MREM 76 variants share c_mrem76x_en.pdf.
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_mrem76x_en.pdf",
																			"MREM 76E - complete guide",																			
																			"Reader 125 kHz for flush mounting",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_mrem76x_en.pdf",
																			"MREM 76 - complete guide",																			
																			"Reader 125 kHz with external antenna",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_mrem80than_lith_en.pdf",
																			"MREM 80 ThanGH - complete guide",																			
																			"Reader 125 kHz for BPT Thangram and Lithos panels",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_mrex73_en.pdf",
																			"MREM 73 - complete guide",																			
																			"Reader 125 kHz for wall mounting with keypad",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_mrep78_en.pdf",
																			"MREM 78 - complete guide",																			
																			"125 kHz Reader with PIN/Code keypad ",																			
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_mrem82mtm_en.pdf",
																			"MREM 82 MTM-MF - complete guide",																			
																			"Reader 13,56 MHz for BPT MTM panel",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_mrem82hik_en.pdf",
																			"MREM 82 HIK-MF - complete guide",																			
																			"Reader 13,56 MHz in RFID housing DS-KD-M",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_mrem82mtmbox_en.pdf",
																			"MREM 82 MTMBOX-MF - complete guide",																			
																			"Reader 13,56 MHz for post boxes, cabinets or other relay controlled devices",
																			"PL"));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_mrrf12_en.pdf",
																			"MRRF 12 - complete guide",																			
																			"Long range reader",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_mwgd46_en.pdf",
																			"MWGD 46 - complete guide",																			
																			"Controller for 2 doors, 2xWIEGAND",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_rem181usb_en.pdf",
																			"REM 181.USB - quick installation manual",																			
																			"Dual desktop reader 125 kHz and 13,56 MHz, USB",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					// USBREM 02 follows REM 181.USB here, the reverse of the Czech order.
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_usbrem02_en.pdf",
																			"USBREM 02 - complete guide",																			
																			"Dual reader 125 kHz and 13,56 MHzfor ID media, USB",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_wre120_en.pdf",
																			"WRE 120 - complete guide",																			
																			"Dual reader 125 kHz a 13,56 MHz with Wiegand output, without door controller",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_wre121ka_en.pdf",
																			"WRE 121Kx - complete guide",																			
																			"Dual reader 125 kHz a 13, 56 MHz with keypad, Wiegand output, without door controller",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_wrem63_en.pdf",
																			"WREM 63 - complete guide",																			
																			"Reader 125 kHz with Wiegand output, without door controller",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_wio22_en.pdf",
																			"WIO 22 - complete guide",																			
																			"Remote control Wiegand relay module",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					// This is the last English data sheet, making 20 English rows in total.
					HiTAccessHelpEnFiles.Add(new DocumentationFile(prefix + @"c_rm-8_rm-4_en.pdf",
																			"RM-4 and RM-8 - complete giude",																			
																			"Four and eight channel relay modules",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
	

					//PL
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_apslan_en.pdf",
																			"APSLAN - complete guide",																			
																		   "Communication converter APS Mini Plus <-> Ethernet",
																		   Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_apsusb_en.pdf",
																		   "APSUSB - complete guide",																			
																		   "Communication converter APS Mini Plus <-> USB",
																		   Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_mrem65_en.pdf",
																			"MREM 65 - complete guide",																			
																			"Reader 125 kHz for wall mounting",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					// The MREM 76 pair shares c_mrem76x_en.pdf in the Polish list too, so two
					// Polish rows have identical Path values.
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_mrem76x_en.pdf",
																			"MREM 76E - complete guide",																			
																			"Reader 125 kHz for flush mounting",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_mrem76x_en.pdf",
																			"MREM 76 - complete guide",																			
																			"Reader 125 kHz with external antenna",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_mrem80than_lith_en.pdf",
																			"MREM 80 ThanGH - complete guide",																			
																			"Reader 125 kHz for BPT Thangram and Lithos panels",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_mrex73_en.pdf",
																			"MREM 73 - complete guide",																			
																			"Reader 125 kHz for wall mounting with keypad",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_mrep78_en.pdf",
																			"MREM 78 - complete guide",																			
																			"125 kHz Reader with PIN/Code keypad ",																			
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_mrem82mtm_en.pdf",
																			"MREM 82 MTM-MF - complete guide",																			
																			"Reader 13,56 MHz for BPT MTM panel",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_mrem82hik_en.pdf",
																			"MREM 82 HIK-MF - complete guide",																			
																			"Reader 13,56 MHz in RFID housing DS-KD-M",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_mrem82mtmbox_en.pdf",
																			"MREM 82 MTMBOX-MF - complete guide",																			
																			"Reader 13,56 MHz for post boxes, cabinets or other relay controlled devices",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_mrrf12_en.pdf",
																			"MRRF 12 - complete guide",																			
																			"Long range reader",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_mwgd46_en.pdf",
																			"MWGD 46 - complete guide",																			
																			"Controller for 2 doors, 2xWIEGAND",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					// The Polish list keeps the English order here too, REM 181.USB before USBREM
					// 02.
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_rem181usb_en.pdf",
																			"REM 181.USB - quick installation manual",																			
																			"Dual desktop reader 125 kHz and 13,56 MHz, USB",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_usbrem02_en.pdf",
																			"USBREM 02 - complete guide",																			
																			"Dual reader 125 kHz and 13,56 MHzfor ID media, USB",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_wre120_en.pdf",
																			"WRE 120 - complete guide",																			
																			"Dual reader 125 kHz a 13,56 MHz with Wiegand output, without door controller",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_wre121ka_en.pdf",
																			"WRE 121Kx - complete guide",																			
																			"Dual reader 125 kHz a 13, 56 MHz with keypad, Wiegand output, without door controller",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_wrem63_en.pdf",
																			"WREM 63 - complete guide",																			
																			"Reader 125 kHz with Wiegand output, without door controller",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_wio22_en.pdf",
																			"WIO 22 - complete guide",																			
																			"Remote control Wiegand relay module",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					// This is the last Polish data sheet, making 20 Polish rows, all resolving
					// under documentation/en.
					HiTAccessHelpPlFiles.Add(new DocumentationFile(prefix + @"c_rm-8_rm-4_en.pdf",
																			"RM-4 and RM-8 - complete giude",																			
																			"Four and eight channel relay modules",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
				}

				// This is reached on every read. On the first read the dictionary has just been
				// filled; on later reads the block above is skipped.
				return _hiTAccessDatasheets;
			}
		}

		/// <summary>
		/// dictionary of files for HiT.Access application
		/// </summary>
		public static Dictionary<string, List<DocumentationFile>> HiTAccessDrivers
		{
			get
			{
				// The driver list is built once, on first read, and the operating system checks
				// below run only at that moment. The result does not change for the rest of the
				// process.
				if (_hiTAccessDrivers == null)
				{
					// The drivers dictionary is built in a single pass. The operating system
					// values read below are never read again, even if a caller reads this property
					// many times.
					_hiTAccessDrivers = new Dictionary<string, List<DocumentationFile>>();

					// These lists follow the same naming and filing scheme as the document
					// catalogues, but their entries are executables under drivers rather than PDFs
					// under documentation.
					List<DocumentationFile> HiTAccessDriversCsFiles = new List<DocumentationFile>();
					List<DocumentationFile> HiTAccessDriversEnFiles = new List<DocumentationFile>();
					List<DocumentationFile> HiTAccessDriversPlFiles = new List<DocumentationFile>();
					// All three keys are registered before any driver is added, so every language
					// key exists even when none of the version branches below add a reader driver.
					_hiTAccessDrivers.Add(Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER, HiTAccessDriversCsFiles);
					_hiTAccessDrivers.Add(Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER, HiTAccessDriversEnFiles);
					_hiTAccessDrivers.Add(Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER, HiTAccessDriversPlFiles);

					// All drivers are taken from drivers/en regardless of language; only titles
					// and descriptions are translated.
					string prefix = "drivers" + System.IO.Path.DirectorySeparatorChar + "en" + System.IO.Path.DirectorySeparatorChar;

					//Universal converter
					HiTAccessDriversCsFiles.Add(new DocumentationFile(prefix + @"d_ftdi.exe",
																			"APSUSB - ovladač pro Windows",																			
																			"Komunikační převodník APS mini Plus <-> USB",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
					// This row uses the same d_ftdi.exe as the APSUSB row above and differs only
					// in title and description, so two entries in one list resolve to the same
					// Path.
					HiTAccessDriversCsFiles.Add(new DocumentationFile(prefix + @"d_ftdi.exe",
																			"USBREM02 - ovladač pro Windows",																			
																			"USB čtečka k PC pro ID media",
																			Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));

					// The English rows point at the same installer as the Czech ones; only the
					// text is in English.
					HiTAccessDriversEnFiles.Add(new DocumentationFile(prefix + @"d_ftdi.exe",
																			"APSUSB - Windows driver",																			
																			"Communication converter APS mini Plus <-> USB",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
					HiTAccessDriversEnFiles.Add(new DocumentationFile(prefix + @"d_ftdi.exe",
																			"USBREM02 - Windows driver",																			
																			"USB reader for ID media",
																			Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));

					// The Polish rows reuse the English titles and descriptions word for word, and
					// only the language code differs.
					HiTAccessDriversPlFiles.Add(new DocumentationFile(prefix + @"d_ftdi.exe",
																			"APSUSB - Windows driver",																			
																			"Communication converter APS mini Plus <-> USB",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
					// After this row each list holds its two FTDI rows. Any reader driver row
					// added below becomes the third entry, at index 2.
					HiTAccessDriversPlFiles.Add(new DocumentationFile(prefix + @"d_ftdi.exe",
																			"USBREM02 - Windows driver",																			
																			"USB reader for ID media",
																			Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));

                    //USB reader driver
                    if (OSVersionInfo.MajorVersion < 10)
					{
						// A minor version of 2 or above selects the stm_win8 folder. For example, major
						// 6 with minor 3 takes this branch.
						if (OSVersionInfo.MinorVersion >= 2)
                        {
							// Only the 32-bit and 64-bit values are matched. Any other
							// architecture value adds no reader driver, leaving only the two FTDI
							// rows.
							if (OSVersionInfo.OSBits == OSVersionInfo.SoftwareArchitecture.BIT_32)
							{
								// The 32-bit branch uses dpinst_x86.exe and the 64-bit branch uses
								// dpinst_amd64.exe; the folder and file name are joined with the
								// platform separator.
								HiTAccessDriversCsFiles.Add(new DocumentationFile(prefix + "stm_win8" + System.IO.Path.DirectorySeparatorChar + "dpinst_x86.exe",
																		"REM 181 (281).USB - ovladač pro Windows",																			
																		"USB čtečka k PC pro ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
								// The English and Polish rows in each branch get the same
								// installer path as the Czech row; only the text and language code
								// vary.
								HiTAccessDriversEnFiles.Add(new DocumentationFile(prefix + "stm_win8" + System.IO.Path.DirectorySeparatorChar + "dpinst_x86.exe",
																		"REM 181 (281).USB - Windows driver",																			
																		"USB reader for ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
								// Within a branch, all three languages always receive the same
								// installer, so the three lists stay the same length as each
								// other.
								HiTAccessDriversPlFiles.Add(new DocumentationFile(prefix + "stm_win8" + System.IO.Path.DirectorySeparatorChar + "dpinst_x86.exe",
																		"REM 181 (281).USB - Windows driver",																			
																		"USB reader for ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
							}
							else if (OSVersionInfo.OSBits == OSVersionInfo.SoftwareArchitecture.BIT_64)
							{
								// For example, major 6, minor 2 and 64-bit lead here and add
								// drivers/en/stm_win8/dpinst_amd64.exe as the third row in each
								// list.
								HiTAccessDriversCsFiles.Add(new DocumentationFile(prefix + "stm_win8" + System.IO.Path.DirectorySeparatorChar + "dpinst_amd64.exe",
																		"REM 181 (281).USB - ovladač pro Windows",																			
																		"USB čtečka k PC pro ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
								HiTAccessDriversEnFiles.Add(new DocumentationFile(prefix + "stm_win8" + System.IO.Path.DirectorySeparatorChar + "dpinst_amd64.exe",
																		"REM 181 (281).USB - Windows driver",																			
																		"USB reader for ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
								HiTAccessDriversPlFiles.Add(new DocumentationFile(prefix + "stm_win8" + System.IO.Path.DirectorySeparatorChar + "dpinst_amd64.exe",
																		"REM 181 (281).USB - Windows driver",																			
																		"USB reader for ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
							}

						}
                        else if (OSVersionInfo.MinorVersion == 1)
                        {
							// Minor version 1 selects the stm_win7 folder, for example major 6
							// with minor 1. Minor versions other than 1 and 2 or above add no reader
							// driver, so those lists keep only the two FTDI rows.
							if (OSVersionInfo.OSBits == OSVersionInfo.SoftwareArchitecture.BIT_32)
							{
								// For example, major 6, minor 1 and 32-bit lead here and add
								// drivers/en/stm_win7/dpinst_x86.exe to each list.
								HiTAccessDriversCsFiles.Add(new DocumentationFile(prefix + "stm_win7" + System.IO.Path.DirectorySeparatorChar + "dpinst_x86.exe",
																		"REM 181 (281).USB - ovladač pro Windows",																			
																		"USB čtečka k PC pro ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
								HiTAccessDriversEnFiles.Add(new DocumentationFile(prefix + "stm_win7" + System.IO.Path.DirectorySeparatorChar + "dpinst_x86.exe",
																		"REM 181 (281).USB - Windows driver",																			
																		"USB reader for ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
								HiTAccessDriversPlFiles.Add(new DocumentationFile(prefix + "stm_win7" + System.IO.Path.DirectorySeparatorChar + "dpinst_x86.exe",
																		"REM 181 (281).USB - Windows driver",																			
																		"USB reader for ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));

							}
							else if (OSVersionInfo.OSBits == OSVersionInfo.SoftwareArchitecture.BIT_64)
							{
								// The 64-bit Windows 7 path is
								// drivers/en/stm_win7/dpinst_amd64.exe. Only the folder differs
								// from the stm_win8 rows chosen for newer minor versions.
								HiTAccessDriversCsFiles.Add(new DocumentationFile(prefix + "stm_win7" + System.IO.Path.DirectorySeparatorChar + "dpinst_amd64.exe",
																		"REM 181 (281).USB - ovladač pro Windows",																			
																		"USB čtečka k PC pro ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
								HiTAccessDriversEnFiles.Add(new DocumentationFile(prefix + "stm_win7" + System.IO.Path.DirectorySeparatorChar + "dpinst_amd64.exe",
																		"REM 181 (281).USB - Windows driver",																			
																		"USB reader for ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
								HiTAccessDriversPlFiles.Add(new DocumentationFile(prefix + "stm_win7" + System.IO.Path.DirectorySeparatorChar + "dpinst_amd64.exe",
																		"REM 181 (281).USB - Windows driver",																			
																		"USB reader for ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
							}
						}  
                    }
					else
					{
						// Major version 10 and above reuses the stm_win8 installers, chosen by
						// architecture in the same way as above.
						if (OSVersionInfo.OSBits == OSVersionInfo.SoftwareArchitecture.BIT_32)
						{
							// Here the major version is 10 or above, so the minor version is not
							// checked. For example, major 10 with 32-bit adds
							// drivers/en/stm_win8/dpinst_x86.exe.
							HiTAccessDriversCsFiles.Add(new DocumentationFile(prefix + "stm_win8" + System.IO.Path.DirectorySeparatorChar + "dpinst_x86.exe",
																		"REM 181 (281).USB - ovladač pro Windows",																			
																		"USB čtečka k PC pro ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
							HiTAccessDriversEnFiles.Add(new DocumentationFile(prefix + "stm_win8" + System.IO.Path.DirectorySeparatorChar + "dpinst_x86.exe",
																		"REM 181 (281).USB - Windows driver",																			
																		"USB reader for ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
							HiTAccessDriversPlFiles.Add(new DocumentationFile(prefix + "stm_win8" + System.IO.Path.DirectorySeparatorChar + "dpinst_x86.exe",
																		"REM 181 (281).USB - Windows driver",																			
																		"USB reader for ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
						}
						else if (OSVersionInfo.OSBits == OSVersionInfo.SoftwareArchitecture.BIT_64)
						{
							// Major 10 or above with 64-bit adds
							// drivers/en/stm_win8/dpinst_amd64.exe, the same file the
							// major-below-10, minor-2-or-above, 64-bit branch adds.
							HiTAccessDriversCsFiles.Add(new DocumentationFile(prefix + "stm_win8" + System.IO.Path.DirectorySeparatorChar + "dpinst_amd64.exe",
																		"REM 181 (281).USB - ovladač pro Windows",																			
																		"USB čtečka k PC pro ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_CS_UPPER));
							HiTAccessDriversEnFiles.Add(new DocumentationFile(prefix + "stm_win8" + System.IO.Path.DirectorySeparatorChar + "dpinst_amd64.exe",
																		"REM 181 (281).USB - Windows driver",																			
																		"USB reader for ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_EN_UPPER));
							HiTAccessDriversPlFiles.Add(new DocumentationFile(prefix + "stm_win8" + System.IO.Path.DirectorySeparatorChar + "dpinst_amd64.exe",
																		"REM 181 (281).USB - Windows driver",																			
																		"USB reader for ID media",
																		Classes.Constants.LANGUAGES_SUFFIX_PL_UPPER));
						}
					}
				}

				// Each language list here holds two FTDI rows, plus at most one reader driver row
				// when the version and architecture match a branch.
				return _hiTAccessDrivers;
			} //get
		} //HiTAccessDrivers
		#endregion

		#region public fields
		/// <summary>
		/// FileName holds the relative name exactly as stored. Path and Extension both recompute
		/// from _fileName on every read, so setting it changes their results straight away,
		/// including on the shared cached catalogue entries.
		/// </summary>
		public string FileName
		{
			get
			{
				return _fileName;
			}
			set
			{
				_fileName = value;
			}
		}

		/// <summary>
		/// The full path is rebuilt on every read from the folder of the executing assembly plus
		/// the stored relative name. For example, a program folder of App and a file name of
		/// documentation/en/c_apslan_en.pdf give App/documentation/en/c_apslan_en.pdf. Nothing is
		/// checked on disk, so the returned path can point at a missing file.
		/// </summary>
		public string Path
		{
			// The folder is looked up on every read, with no caching, so each call to Path goes
			// through reflection again.
			get
			{
				// The executing assembly's location ties the base folder to where this assembly is
				// loaded from, not to the process's current working directory.
				string programFolder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
				// The pieces are joined by plain concatenation, not Path.Combine, so a rooted file
				// name is still appended after the program folder instead of replacing it.
				return programFolder + System.IO.Path.DirectorySeparatorChar + _fileName;
			}
		}

		/// <summary>
		/// Extension comes from the stored name, including the dot, for example ".pdf" or ".exe".
		/// It is empty when the name has no extension.
		/// </summary>
		public string Extension
		{
			get
			{
				// Path.GetExtension looks only after the last dot in the last path segment. For
				// example, w_mrem65.02_cz.pdf gives .pdf, and drivers/en/stm_win8/dpinst_x86.exe
				// gives .exe.
				return System.IO.Path.GetExtension(_fileName);
			}
		}

		/// <summary>
		/// Title has a plain getter and setter with no checks; null and empty values are stored as
		/// given.
		/// </summary>
		public string Title
		{
			get
			{
				return _title;
			}
			set
			{
				_title = value;
			}
		}

		/// <summary>
		/// Description is also stored unchecked. The catalogue descriptions sometimes carry
		/// trailing spaces, and these are kept as written.
		/// </summary>
		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value;
			}
		}

		/// <summary>
		/// Catalogue entries set this to one of the three uppercase language constants, matching
		/// the dictionary key they are filed under.
		/// </summary>
		public string LanguageCode
		{
			// LanguageCode is not tied to where an entry sits. Setting it does not move the entry
			// to another dictionary key.
			get
			{
				return _languageCode;
			}
			set
			{
				_languageCode = value;
			}
		}
		#endregion

		#region private fields
		/// <summary>
		/// dictionary of files for HiT.Access application
		/// </summary>
		private static Dictionary<string, List<DocumentationFile>> _hiTAccessHelpFiles = null;

		/// <summary>
		/// dictionary of files for HiT.Access application
		/// </summary>
		private static Dictionary<string, List<DocumentationFile>> _hiTAccessWiringDiagrams = null;

		/// <summary>
		/// dictionary of files for HiT.Access application
		/// </summary>
		private static Dictionary<string, List<DocumentationFile>> _hiTAccessDatasheets = null;

		/// <summary>
		/// dictionary of files for HiT.Access application drivers
		/// </summary>
		private static Dictionary<string, List<DocumentationFile>> _hiTAccessDrivers = null;
		#endregion
	} //class DocumentationFile
} //namespace HiT.Classes
