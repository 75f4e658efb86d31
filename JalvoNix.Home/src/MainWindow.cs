/*
 * The main application window wires up interface translation, then builds three parallel list
 * views (persons in listView1, areas in listView2, presence in listView4), each with the same
 * fourteen column headers. Each header list field holds the same objects that were put into the
 * list view. Menu items whose Tag holds a ColumnHeader toggle that column on or off, adjusting the
 * list's sorter and redrawing the list. When the active language changes, strings are reloaded and
 * the area tree and all three lists are rebuilt. GetNames supplies the control names offered for
 * translation, leaving out a fixed set of debug, helper and caption-less controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RALLARIO.Winform.WaitForms;

using RALLARIO.Winform.WaitParameters;

using RALLARIO.Winform.Utils;
using RALLARIO.Winform.Dialogs.Sql;

using TF.DbProcess;
using RALLARIO.Datatabase;
using TF.SystemInfo;

using JalvoNix.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using JalvoNix.Home.Communication;
using RALLARIO.Winform.Translations;
using System.Drawing;
using RALLARIO.Winform.Configuration;
using System.Collections.Specialized;
using System.IO;
using RALLARIO.Winform.Dialogs;
using JalvoNix.Home.Camera;

namespace JalvoNix.Home
{
	/// <summary>
	/// Главное окно программы
	/// </summary>
	public partial class MainWindow : Form, ITranslatable
	{
		/// <summary>
		/// Created as the last step of the constructor, so it is only non-null once construction
		/// has finished.
		/// </summary>
		private MicroreaderClient _microreader = null;

        /// <summary>
        /// Overwritten in the constructor with the BackColor of a freshly created TreeNode, so it
        /// holds the platform default node background rather than Transparent.
        /// </summary>
        private Color _defaultNodeBackground = Color.Transparent;
        private readonly Color _highlightNodeBackColor = ColorTranslator.FromHtml( "#BAD2EA" );
        private readonly Color _foundListViewItemBackColor = ColorTranslator.FromHtml( "#A6C5EF" );
        /// <summary>
        /// Every person-list header created in the constructor, in creation order, whether or not
        /// it is currently shown in listView1.
        /// </summary>
        private List<ColumnHeader> _personHeaders = new List<ColumnHeader>();
        /// <summary>
        /// Same as _personHeaders, for the area list listView2.
        /// </summary>
        private List<ColumnHeader> _areaHeaders = new List<ColumnHeader>();
        /// <summary>
        /// Same as _personHeaders, for the presence list listView4.
        /// </summary>
        private List<ColumnHeader> _presenceHeaders = new List<ColumnHeader>();

        private List<ListViewItem> _foundItems = new List<ListViewItem>();
        
        private int _maxFindHistoryLength = 20;
        private int _autoUpdateInterval = 20;
        private DateTime _lastUpdateCheck = DateTime.MinValue;
        private double _defaultDaysCount = 14;
        private int _defaultPageSize = 150;
        private string _lastConnectionString = string.Empty;
        private bool _reopenDatabase = true;
        private string _userPassword = string.Empty;
        private string _masterPassword = string.Empty;
        private DateTime _lastUserInteraction = DateTime.Now;
        private int _programRestartDelay = 120;//сек
        private int _minUserIdle = 30;//сек
        private CopyAccessRightsOptions lastCopyAccessRightsOptions = CopyAccessRightsOptions.AssignAreasPersons;
        private int _lastOpenDoorArgsMenuItemsCount = 10;
        private List<OpenDoorArgs> _lastOpenDoorArgsList = new List<OpenDoorArgs>();
        private string _lastFootprintExportFolder = string.Empty;
        private Dictionary<Module, List<KeyValuePair<CommunicationDirections, object>>> _dataUploadFailedModules = new Dictionary<Module, List<KeyValuePair<CommunicationDirections, object>>>();
        private string _lastBackupPath = string.Empty;

        private int _databaseMaintenanceCommandTimeout = 10 * 60;
        private int _keepCameraLogFiles = 10;
        private int _keepCommunicationLogFiles = 10;

		/// <summary>
		/// cmdParams is scanned only for the word "translate"; every other argument is ignored.
		/// </summary>
		public MainWindow( string[] cmdParams )
		{
			InitializeComponent();
            // The image matching tab is designer-built but taken out of the tab control straight
            // after InitializeComponent, so users never see it.
            tabControl1.TabPages.Remove( tabPageImageMatching );

            bool translationEnabled = false;
            foreach( string s in cmdParams )
			{
				// Case-insensitive whole-word comparison with the invariant culture, so
				// "Translate" or "TRANSLATE" also match, but "translate=1" does not; repeated
				// matches change nothing.
				if( string.Compare( s, "translate", true, System.Globalization.CultureInfo.InvariantCulture ) == 0 )
				{
					translationEnabled = true;
				}
			}

            // The debug menu is removed unconditionally, with or without the translate argument.
            menuStrip1.Items.Remove(debugToolStripMenuItem);
            // The translation menu item and the manager's TranslationEnabled flag both follow the
            // same switch, so the translation tools exist only when the program was started with
            // "translate".
            traToolStripMenuItem.Visible = translationEnabled;
            TranslationManager.Manager.TranslationEnabled = translationEnabled;
            // The handler is attached before ActiveLanguage is assigned below; if that assignment
            // raises ActiveLanguageChanged, the full refresh in Manager_ActiveLanguageChaged runs
            // during construction.
            TranslationManager.Manager.ActiveLanguageChanged += new EventHandler( Manager_ActiveLanguageChaged );

			// The first language definition becomes active; with an empty collection only a
			// message box is shown, and construction goes on with no language assigned.
			if( TranslationManager.Manager.LanguageDefinitionCollection.Count > 0 )
			{
				TranslationManager.Manager.ActiveLanguage = TranslationManager.Manager.LanguageDefinitionCollection[ 0 ];
			}
			else
			{
				MessageBox.Show( "File \"LanguageDefinitions.xml\" not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand );
			}

			panel21.Visible = false;

			// Listers

			treeView1.TreeViewNodeSorter = new AreaNodeSorter();

			// Status is added first with DisplayIndex 0; every later header gets DisplayIndex
			// equal to the column count just before it is added, which is its own index. For
			// example, Name1 is added when one column exists and gets 1, so the display order
			// matches the add order.
			ColumnHeader hdr = new ColumnHeader();
			hdr.Name = "Status";
			hdr.Text = rsStatus;
            hdr.DisplayIndex = 0;
            _personHeaders.Add(hdr);
			// Each header goes both into _personHeaders and into listView1, so the list keeps a
			// reference to it even after the column is later removed from the view.
			listView1.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Name1";
			hdr.Text = rsName1;
            hdr.DisplayIndex = listView1.Columns.Count;
			_personHeaders.Add(hdr);
			listView1.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Name2";
			hdr.Text = rsName2;
            hdr.DisplayIndex = listView1.Columns.Count;
			_personHeaders.Add(hdr);
			listView1.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Title1";
			hdr.Text = rsTitle1;
            hdr.DisplayIndex = listView1.Columns.Count;
			_personHeaders.Add(hdr);
			listView1.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Title2";
			hdr.Text = rsTitle2;
            hdr.DisplayIndex = listView1.Columns.Count;
			_personHeaders.Add(hdr);
			listView1.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Family";
			hdr.Text = rsFamily;
            hdr.DisplayIndex = listView1.Columns.Count;
			_personHeaders.Add(hdr);
			listView1.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Note";
			hdr.Text = rsNote;
            hdr.DisplayIndex = listView1.Columns.Count;
			_personHeaders.Add(hdr);
			listView1.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Building";
			hdr.Text = rsBuilding;
            hdr.DisplayIndex = listView1.Columns.Count;
			_personHeaders.Add(hdr);
			listView1.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Entrance";
			hdr.Text = rsEntrance;
            hdr.DisplayIndex = listView1.Columns.Count;
			_personHeaders.Add(hdr);
			listView1.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Flat";
			hdr.Text = rsFlat;
            hdr.DisplayIndex = listView1.Columns.Count;
			_personHeaders.Add(hdr);
			listView1.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Phone";
			hdr.Text = rsPhone;
            hdr.DisplayIndex = listView1.Columns.Count;
			_personHeaders.Add(hdr);
			listView1.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "EMail";
			hdr.Text = rsEmail;
            hdr.DisplayIndex = listView1.Columns.Count;
			_personHeaders.Add(hdr);
			listView1.Columns.Add( hdr );
            hdr = new ColumnHeader();
            hdr.Name = "Expiration";
            hdr.Text = rsExpiration;
            hdr.DisplayIndex = listView1.Columns.Count;
            _personHeaders.Add(hdr);
            listView1.Columns.Add(hdr);
			hdr = new ColumnHeader();
			hdr.Name = "PhotosCount";
			hdr.Text = rsPhotosCount;
            hdr.DisplayIndex = listView1.Columns.Count;
			_personHeaders.Add(hdr);
			listView1.Columns.Add( hdr );

			// The area list gets the same fourteen column names in the same order, but as new
			// ColumnHeader instances, so no header object is shared between list views.
			hdr = new ColumnHeader();
			hdr.Name = "Status";
			hdr.Text = rsStatus;
            hdr.DisplayIndex = 0;
            _areaHeaders.Add(hdr);
			listView2.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Name1";
			hdr.Text = rsName1;
            hdr.DisplayIndex = listView2.Columns.Count;
			_areaHeaders.Add(hdr);
			listView2.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Name2";
			hdr.Text = rsName2;
            hdr.DisplayIndex = listView2.Columns.Count;
			_areaHeaders.Add(hdr);
			listView2.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Title1";
			hdr.Text = rsTitle1;
            hdr.DisplayIndex = listView2.Columns.Count;
			_areaHeaders.Add(hdr);
			listView2.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Title2";
			hdr.Text = rsTitle2;
            hdr.DisplayIndex = listView2.Columns.Count;
			_areaHeaders.Add(hdr);
			listView2.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Family";
			hdr.Text = rsFamily;
            hdr.DisplayIndex = listView2.Columns.Count;
			_areaHeaders.Add(hdr);
			listView2.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Note";
			hdr.Text = rsNote;
            hdr.DisplayIndex = listView2.Columns.Count;
			_areaHeaders.Add(hdr);
			listView2.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Building";
			hdr.Text = rsBuilding;
            hdr.DisplayIndex = listView2.Columns.Count;
			_areaHeaders.Add(hdr);
			listView2.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Entrance";
			hdr.Text = rsEntrance;
            hdr.DisplayIndex = listView2.Columns.Count;
			_areaHeaders.Add(hdr);
			listView2.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Flat";
			hdr.Text = rsFlat;
            hdr.DisplayIndex = listView2.Columns.Count;
			_areaHeaders.Add(hdr);
			listView2.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Phone";
			hdr.Text = rsPhone;
            hdr.DisplayIndex = listView2.Columns.Count;
			_areaHeaders.Add(hdr);
			listView2.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "EMail";
			hdr.Text = rsEmail;
            hdr.DisplayIndex = listView2.Columns.Count;
			_areaHeaders.Add(hdr);
			listView2.Columns.Add( hdr );
            hdr = new ColumnHeader();
            hdr.Name = "Expiration";
            hdr.Text = rsExpiration;
            hdr.DisplayIndex = listView2.Columns.Count;
            _areaHeaders.Add(hdr);
            listView2.Columns.Add(hdr);
			hdr = new ColumnHeader();
			hdr.Name = "PhotosCount";
			hdr.Text = rsPhotosCount;
            hdr.DisplayIndex = listView2.Columns.Count;
			_areaHeaders.Add(hdr);
			listView2.Columns.Add( hdr );

			// The presence list is built the same way, again with its own header instances, giving
			// three independent fourteen-column sets.
			hdr = new ColumnHeader();
			hdr.Name = "Status";
			hdr.Text = rsStatus;
            hdr.DisplayIndex = 0;
            _presenceHeaders.Add(hdr);
			listView4.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Name1";
			hdr.Text = rsName1;
            hdr.DisplayIndex = listView4.Columns.Count;
			_presenceHeaders.Add(hdr);
			listView4.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Name2";
			hdr.Text = rsName2;
            hdr.DisplayIndex = listView4.Columns.Count;
			_presenceHeaders.Add(hdr);
			listView4.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Title1";
			hdr.Text = rsTitle1;
            hdr.DisplayIndex = listView4.Columns.Count;
			_presenceHeaders.Add(hdr);
			listView4.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Title2";
			hdr.Text = rsTitle2;
            hdr.DisplayIndex = listView4.Columns.Count;
			_presenceHeaders.Add(hdr);
			listView4.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Family";
			hdr.Text = rsFamily;
            hdr.DisplayIndex = listView4.Columns.Count;
			_presenceHeaders.Add(hdr);
			listView4.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Note";
			hdr.Text = rsNote;
            hdr.DisplayIndex = listView4.Columns.Count;
			_presenceHeaders.Add(hdr);
			listView4.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Building";
			hdr.Text = rsBuilding;
            hdr.DisplayIndex = listView4.Columns.Count;
			_presenceHeaders.Add(hdr);
			listView4.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Entrance";
			hdr.Text = rsEntrance;
            hdr.DisplayIndex = listView4.Columns.Count;
			_presenceHeaders.Add(hdr);
			listView4.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Flat";
			hdr.Text = rsFlat;
            hdr.DisplayIndex = listView4.Columns.Count;
			_presenceHeaders.Add(hdr);
			listView4.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Phone";
			hdr.Text = rsPhone;
            hdr.DisplayIndex = listView4.Columns.Count;
			_presenceHeaders.Add(hdr);
			listView4.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "EMail";
			hdr.Text = rsEmail;
            hdr.DisplayIndex = listView4.Columns.Count;
			_presenceHeaders.Add(hdr);
			listView4.Columns.Add( hdr );
			hdr = new ColumnHeader();
			hdr.Name = "Expiration";
			hdr.Text = rsExpiration;
            hdr.DisplayIndex = listView4.Columns.Count;
			_presenceHeaders.Add(hdr);
			listView4.Columns.Add( hdr );
            hdr = new ColumnHeader();
            hdr.Name = "PhotosCount";
            hdr.Text = rsPhotosCount;
            hdr.DisplayIndex = listView4.Columns.Count;
            _presenceHeaders.Add(hdr);
            listView4.Columns.Add(hdr);

			label1.Text = string.Empty;

			hideModulesToolStripMenuItem.Tag = true;

			LoadStrings();
			
			// rsNotConnected is read only after LoadStrings has run, and the status bar starts in
			// the disconnected state using the first image of imageList3.
			toolStripStatusLabel1.Text = rsNotConnected;
			toolStripStatusLabel1.Image = imageList3.Images[ 0 ];
			toolStripStatusLabel4.Text = string.Empty;

			// A throwaway node is created only to read the default TreeNode.BackColor, which pairs
			// with _highlightNodeBackColor when node highlighting is applied.
			TreeNode nd = new TreeNode();
			_defaultNodeBackground = nd.BackColor;

			// The window title is derived from ProductVersion parts major.minor.build.revision:
			// build is a day count after 2000-01-01 and revision a second count. For example,
			// 0.9.100.3600 gives 10 April 2000, 01:00, and the title "APS Home [0.9.100.3600]
			// (Beta 9, <long date>)". At least four numeric parts are expected; int.Parse throws
			// otherwise.
			DateTime dt = new DateTime( 2000, 1, 1 );
			string[] verValue = Application.ProductVersion.Split( '.' );
			dt = dt.AddDays( int.Parse( verValue[ 2 ] ) );
			dt = dt.AddSeconds( int.Parse( verValue[ 3 ] ) );
			// Only a major version of exactly "0" shows the beta title with version, minor number
			// and date; any other major version shows the plain product name, though the date is
			// still computed.
			if( verValue[0] == "0" )
			{
				Text = string.Format( "APS Home [{0}] (Beta {2}, {1})", Application.ProductVersion, dt.ToLongDateString(), verValue[1] );
			}
			else
			{
				Text = "APS Home";
			}

            _microreader = new MicroreaderClient();
		}

		/// <summary>
		/// Called when a column menu item's check state changes; sender must be a ToolStripMenuItem
		/// whose Tag holds a ColumnHeader, and listView1.ListViewItemSorter must be an
		/// AreaPersonlListComparer, otherwise a NullReferenceException follows.
		/// </summary>
		private void personListColumnItem_CheckStateChanged( object sender, EventArgs e )
		{
			ToolStripMenuItem itm = sender as ToolStripMenuItem;
			ColumnHeader header = itm.Tag as ColumnHeader;
			if( itm.Checked )
			{
				// The Contains check keeps a repeated check event from adding the same header
				// twice; Columns.Add appends the header at the end of the Columns collection.
				if( !listView1.Columns.Contains( header ) )
				{
					listView1.Columns.Add( header );
				}

				// The list is redrawn in both branches, so items always match the current column
				// set.
				RefreshPersonListView();
			}
			else
			{
				if( listView1.Columns.Contains( header ) )
				{
				    // The test uses the column count before removal: if the sort column is at or
				    // past the last index, it would be out of range once one column is gone, so
				    // sorting falls back to column 0. For example, with 5 columns and sort column
				    // 4, removal leaves 4 columns and index 4 would be invalid.
				    if( ( listView1.ListViewItemSorter as AreaPersonlListComparer ).Column >= listView1.Columns.Count - 1 )
				    {
					    ( listView1.ListViewItemSorter as AreaPersonlListComparer ).Column = 0;
                    }
					// Removal happens only after the sorter adjustment, because Count - 1 in the
					// test relies on the header still being present.
					listView1.Columns.Remove( header );
				}

				RefreshPersonListView();
			}
		}

		/// <summary>
		/// Same rule as personListColumnItem_CheckStateChanged, applied to the area list (listView2) and
		/// _areaHeaders.
		/// </summary>
		private void areaPersonListColumnItem_CheckStateChanged( object sender, EventArgs e )
		{
			ToolStripMenuItem itm = sender as ToolStripMenuItem;
			ColumnHeader header = itm.Tag as ColumnHeader;
			if( itm.Checked )
			{
				if( !listView2.Columns.Contains( header ) )
				{
					// As in the person list, a re-checked header is appended to the end of the
					// collection instead of returning to its original place.
					listView2.Columns.Add( header );
				}

				RefreshAreaListView();
			}
			else
			{
				if( listView2.Columns.Contains( header ) )
				{
				    // Same out-of-range guard as the person list: with 14 columns and sort column
				    // 13, the sorter drops back to column 0 before the header is removed.
				    if( ( listView2.ListViewItemSorter as AreaPersonlListComparer ).Column >= listView2.Columns.Count - 1 )
				    {
					    ( listView2.ListViewItemSorter as AreaPersonlListComparer ).Column = 0;
                    }
					listView2.Columns.Remove( header );
				}

				RefreshAreaListView();
			}
		}

		/// <summary>
		/// Same rule as personListColumnItem_CheckStateChanged, applied to the presence list (listView4) and
		/// _presenceHeaders.
		/// </summary>
		private void presenceListColumnItem_CheckStateChanged( object sender, EventArgs e )
		{
			ToolStripMenuItem itm = sender as ToolStripMenuItem;
			ColumnHeader header = itm.Tag as ColumnHeader;
			if( itm.Checked )
			{
				if( !listView4.Columns.Contains( header ) )
				{
					listView4.Columns.Add( header );
				}

				RefreshPresenceListView();
			}
			else
			{
				if( listView4.Columns.Contains( header ) )
				{
				    // Same guard for listView4; if its ListViewItemSorter is not an
				    // AreaPersonlListComparer, this line throws.
				    if( ( listView4.ListViewItemSorter as AreaPersonlListComparer ).Column >= listView4.Columns.Count - 1 )
				    {
					    ( listView4.ListViewItemSorter as AreaPersonlListComparer ).Column = 0;
                    }
					listView4.Columns.Remove( header );
				}

				RefreshPresenceListView();
			}
		}

		/// <summary>
		/// Rebuild order matters: strings are reloaded first so the tree and the three lists are
		/// refilled with the new texts, then the tree is expanded and its first root selected
		/// before the highlighting pass.
		/// </summary>
		private void Manager_ActiveLanguageChaged( object sender, EventArgs e )
		{
			LoadStrings();
			RefreshAreaTree();
			RefreshPersonListView();
			RefreshAreaListView();
			RefreshPresenceListView();
			treeView1.ExpandAll();
			// The guard avoids indexing an empty tree when no areas are loaded.
			if( treeView1.Nodes.Count > 0 )
			{
				treeView1.SelectedNode = treeView1.Nodes[ 0 ];
			}
			// Highlighting starts from the root node collection and runs after selection, so
			// selection changes do not override the node background colours it sets.
			HighlightAssignedAreas( treeView1.Nodes, null, null );
		}
        
        #region static string rsStatus;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsStatus = "Status";
        #endregion

        #region static string rsName1;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsName1 = "Name 1";
        #endregion

        #region static string rsName2;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsName2 = "Name 2";
        #endregion

        #region static string rsTitle1;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsTitle1 = "Title 1";
        #endregion

        #region static string rsTitle2;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsTitle2 = "Title 2";
        #endregion

        #region static string rsFamily;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsFamily = "Family";
        #endregion

        #region static string rsNote;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsNote = "Note";
        #endregion

        #region static string rsBuilding;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsBuilding = "Building";
        #endregion

        #region static string rsEntrance;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsEntrance = "Entrance";
        #endregion

        #region static string rsFlat;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsFlat = "Flat";
        #endregion

        #region static string rsPhone;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsPhone = "Phone";
        #endregion

        #region static string rsEmail;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsEmail = "EMail";
        #endregion

        #region static string rsExpiration;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsExpiration = "Expiration";
        #endregion

        #region static string rsPhotosCount;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsPhotosCount = "Photos Count";
        #endregion

        #region static string rsNotConnected;
        /// <summary>
        /// Resources
        /// </summary>
        [Translatable]
        private static string rsNotConnected = "Not connected";
        #endregion

        /// <summary>
        /// Starts from the full name list TranslationManager collects for this form and removes
        /// each listed control name, so those controls are not offered for translation.
        /// </summary>
        public NameValueCollection GetNames()
		{
			// NameValueCollection.Remove on a key that is absent does nothing, so excluding a name
			// that GetNames never produced is harmless.
			NameValueCollection names = TranslationManager.GetNames( this );

			names.Remove( label1.Name );
			// Name is the form's own name, so the window itself is excluded along with the listed
			// child items.
			names.Remove( Name );
			names.Remove( addToSelectedAreaUsersToolStripMenuItem.Name );
			names.Remove( unregisterToolStripMenuItem.Name );
			names.Remove( label4.Name );
			names.Remove( toolStripStatusLabel1.Name );
			names.Remove( defaultScheduleDescriptionsToolStripMenuItem.Name );
			names.Remove( defaultHolidayDescriptionsToolStripMenuItem.Name );
			names.Remove( defaultEventDescriptionsAndToolStripMenuItem.Name );
			names.Remove( readerAndKeypadControlToolStripMenuItem.Name );
			names.Remove( cameraPropertiesControlToolStripMenuItem.Name );
            names.Remove(moduleAntipassbackControlToolStripMenuItem.Name);
			names.Remove( mainWindowToolStripMenuItem.Name );
			names.Remove( traToolStripMenuItem.Name );
			names.Remove( standardStringsAndCaptionsToolStripMenuItem.Name );
			names.Remove( sQLServerConnectionStringBuilderToolStripMenuItem.Name );
			names.Remove( sQLServerConnectionStringControlToolStripMenuItem.Name );
			names.Remove( modulePropertiesControlToolStripMenuItem.Name );
			names.Remove( moduleToolStripMenuItem.Name );
			names.Remove( eventDescriptionsControlToolStripMenuItem.Name );
			names.Remove( serialLinePropertiesControlToolStripMenuItem.Name );
			names.Remove( networkLinePropertiesContrilToolStripMenuItem.Name );
			names.Remove( eventsViewerToolStripMenuItem.Name );
			names.Remove( jalvoNixHomeUpdateToolStripMenuItem.Name );
			names.Remove( timePlanControlToolStripMenuItem.Name );
			names.Remove( aperioEventDescriptionsToolStripMenuItem.Name );
			names.Remove( iDSEventDescriptionsToolStripMenuItem.Name );
			names.Remove( telenetCilentWindowToolStripMenuItem.Name );
			names.Remove( importDataFieldDescriptionsToolStripMenuItem.Name );
			names.Remove( EventId.Name );
            names.Remove(simplePresenceControlToolStripMenuItem.Name);
            // The debug menu item was taken off the menu strip in the constructor but still
            // exists, so its name is excluded here as well.
            names.Remove(debugToolStripMenuItem.Name);
            names.Remove(create748CardsAndUsersFirstUID1ToolStripMenuItem.Name);
            names.Remove(create748CardAndUsersFirstUID1000ToolStripMenuItem.Name);
            names.Remove(detailedCommunicationErrorsDialogToolStripMenuItem.Name);

			// The same collection instance received from TranslationManager is returned, modified
			// in place.
			return names;
		}

	}
}
