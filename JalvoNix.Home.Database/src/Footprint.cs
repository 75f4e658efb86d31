/*
 * Describes the per-person data sets that can be exported. Each Footprint pairs an output path
 * with a SQL query filtered by the @IdOsoba parameter, and with a flag telling whether the rows
 * are written as a comma separated file or as binary blobs in a directory. Seven predefined
 * instances are created as public static fields and are gathered into the shared Footprints list
 * the first time that list is read. Binary queries return Id, File name and Binary data columns.
 * The other queries return columns aliased to English headings.
 */
using System.Collections.Generic;

namespace JalvoNix.Home.Database
{
    /// <summary>
    /// Represents a one user information path data set. A data set is a comma
    /// separated file or a directory with binary data (for examples, personal
    /// photographs or event images).
    /// </summary>
    public class Footprint
    {
        #region Private -------------------------------------------------------

        /// <summary>
        /// Empty defaults keep Query and Path non-null for an instance built with the parameterless
        /// constructor, unless a caller sets them to null.
        /// </summary>
        private string _query = string.Empty;
        private string _path = string.Empty;
        private bool _isBinary;

		#region Fixed SQL

		private const string _queryPersonalData = "select\r\n    [TitulPred] as [Title before]\r\n\t,[Jmeno1] as [Name 1]\r\n\t,[Jmeno2] as [Name 2]\r\n\t,[Prijmeni] as [Name 3]\r\n\t,[TitulZa] as [Title after]\r\n\t,[Poznamka] as [Note]\r\n\t,[Budova] as [Building]\r\n\t,[Vchod] as [Entrance]\r\n\t,[Byt] as [Flat]\r\n\t,[Telefon] as [Phone]\r\n\t,[EMail] as [Email]\r\nfrom\r\n    [Osoba]\r\nwhere\r\n    [IdOsoba] = @IdOsoba";

		/// <summary>
		/// Left joins keep every event of the person even when its type, module or card has no
		/// match; the case expressions then fall back to the raw code as text, or to '-' for a
		/// missing card.
		/// </summary>
		private const string _queryEvents = "select\r\n\t[DatumACas] as [Date and time]\r\n\t,case when P.[Popis] is null then convert(nvarchar, U.[KodUdalosti]) else P.[Popis] end as [Event type]\r\n\t,case when M.[Nazev] is null then convert(nvarchar, U.[Id_Modul]) else M.[Nazev] end as [System module]\r\n\t,KodKlavesy as [Key code]\r\n\t,case when K.[Popis] is null then '-' else K.[Popis] end as [Access card]\r\n\t,U.[IdUdalost] as [Id]\r\nfrom\r\n\t[Udalost] U\r\n\tleft join [Popis] P on (U.KodUdalosti = P.KodUdalosti and U.Id_Modul = P.Id_Modul)\r\n\tleft join [Modul] M on (U.Id_Modul = M.IdModul)\r\n\tleft join [Karta] K on (U.Id_Karta = K.IdKarta)\r\nwhere\r\n\tU.[Id_Osoba] = @IdOsoba";

		private const string _queryAccessCards = "select\r\n\t[Popis] as [Label]\r\nfrom \r\n\t[Karta]\r\nwhere\r\n\t[Id_Osoba] = @IdOsoba";

		private const string _queryAssignedAreas = "select\r\n\tO.[Nazev] as [Area]\r\nfrom\r\n\t[OblastOsoba] OO\r\n\tleft join [Oblast] O on (OO.[Id_Oblast] = O.[IdOblast])\r\nwhere\r\n\t[Id_Osoba] = @IdOsoba";

		/// <summary>
		/// The direction and deletion texts are produced by testing single bits of the flags column
		/// in SQL, so callers receive ready-made strings rather than the raw flags.
		/// </summary>
		private const string _queryPresence = "select\r\n\t[DatumACas] as [Date and time]\r\n\t,case ([Priznaky] & 0x04) when 0x04 then 'Exit' else 'Entry' end as [Direction]\r\n\t,case ([Priznaky] & 0x01) when 0x01 then 'True' else 'False' end as [Deleted]\r\nfrom\r\n\t[Pritomnost]\r\nwhere\r\n\t[Id_Osoba] = @IdOsoba";

		private const string _queryPersonalImages = "select\r\n\tcast([IdFotka] as bigint) as [Id]\r\n\t,[Soubor] as [File name]\r\n\t,[Data] as [Binary data]\r\nfrom\r\n    [Fotka]\r\nwhere\r\n    [Id_Osoba] = @IdOsoba";

		/// <summary>
		/// Each file name joins the image id, the image time in style 120 (yyyy-mm-dd hh:mi:ss) and
		/// the camera name, plus .jpg. The image null check keeps only events that have an image,
		/// and an event with several images yields one row per image.
		/// </summary>
		private const string _queryEventImages = "select \r\n\tU.IdUdalost as [Id]\r\n    ,convert(nvarchar, O.[IdObrazek]) + '-' + convert(nvarchar(20), O.[DatumACas], 120) + '-' + K.[Nazev] + '.jpg' as [File name]\r\n    ,O.[Data] as [Binary data]\r\nfrom\r\n\t[Udalost] U\r\n\tleft join [Obrazek] O on (O.Id_Udalost = U.IdUdalost)\r\n\tleft join [KameraPravidlo] KP on (KP.IdKameraPravidlo = O.Id_KameraPravidlo)\r\n\tleft join [Kamera] K on (K.IdKamera = KP.Id_Kamera)\r\nwhere\r\n\tU.Id_Osoba = @IdOsoba\r\n\tand O.IdObrazek is not null";

		private static string _extension = ".csv";

		#endregion

		#endregion

		#region Public --------------------------------------------------------

		/// <summary>
		/// True means the results go to a directory of binary files named by the query, not to a
		/// comma separated file.
		/// </summary>
		public bool IsBinary
		{
			get {return _isBinary;}
			set {_isBinary = value;}
		}

		public string Query
		{
			get {return _query;}
			set {_query = value;}
		}

		public string Path
		{
			get {return _path;}
			set {_path = value;}
		}

        /// <summary>
        /// Gets a fixed query list.
        /// </summary>
        public static List<Footprint> Footprints
        {
            get
            {
                // The list is built lazily, so static fields reassigned before the first read are
                // the ones it captures; after that, the list keeps the original instances.
                if (_footprints == null)
                {
                    _footprints = new List<Footprint>();
                    // List order is the order of these calls, not the numeric prefixes in the
                    // paths (Events, 04, is added before AssignedAreas, 03).
                    _footprints.Add(PersonalData);
                    _footprints.Add(AccessCards);
                    _footprints.Add(Events);
                    _footprints.Add(AssignedAreas);
                    _footprints.Add(Presence);
                    _footprints.Add(PersonalImages);
                    _footprints.Add(EventImages);
                }
                // The same mutable list is returned to every caller, so an item a caller adds or
                // removes changes it for all.
                return _footprints;
            }
        }

        #endregion

		#region Public Static -------------------------------------------------

        private static List<Footprint> _footprints = null;

        /// <summary>
        /// CSV paths end in .csv, while the binary ones below carry no extension because they name
        /// directories.
        /// </summary>
        public static Footprint PersonalData = new Footprint("01-personal-data.csv", _queryPersonalData);
		public static Footprint AccessCards = new Footprint("02-access-cards.csv", _queryAccessCards);
		public static Footprint AssignedAreas = new Footprint("03-assigned-areas.csv", _queryAssignedAreas);
		public static Footprint Events = new Footprint("04-events.csv", _queryEvents);
		public static Footprint Presence = new Footprint("05-presence.csv", _queryPresence);
		public static Footprint PersonalImages = new Footprint("06-personal-images", _queryPersonalImages, true);
		public static Footprint EventImages = new Footprint("07-event-images", _queryEventImages, true);

		#endregion

		#region Constructors --------------------------------------------------

        /// <summary>
        /// Initializes this informations and default state.
        /// </summary>
        public Footprint()
        {
        }

        /// <summary>
        /// Initializes this to values.
        /// </summary>
        /// <param name="path">Path.</param>
        /// <param name="query">Query.</param>
        /// <param name="isBinary">True if the data set is a directory with binary data.</param>
        public Footprint(string path, string query, bool isBinary) : this()
        {
            _path = path;
            _query = query;
			_isBinary = isBinary;
        }

        /// <summary>
        /// Shorthand for the tabular case: isBinary is passed as false.
        /// </summary>
        public Footprint(string path, string query) : this(path, query, false)
        {
        }

        #endregion
    }
}
