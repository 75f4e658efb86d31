/*
 * Gives the main window its translated texts and restores its saved layout and options at startup.
 * LoadStrings matches column headers and column-menu items by name and sets their text from the rs
 * string fields. It also sets tooltips and status-bar text and calls LoadStrings on a series of
 * other controls and dialogs. MainWindow_Load reads one settings section for the form and restores
 * column width, order, visibility and sort for three list views and a grid, followed by the
 * microreader, language, paging, update, database and log options. It then builds the
 * column-chooser menus that LoadStrings later relabels, opens the microreader, may reopen the last
 * database and start communication, and may schedule an update check.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Net;
using System.Reflection;
using RALLARIO.Winform.Dialogs.Sql;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Dialogs;
using RALLARIO.Winform.Utils;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using JalvoNix.Home.Communication;
using TF.SystemInfo;
using JalvoNix.Forms;
using JalvoNix.Forms.HardwareControls;

namespace JalvoNix.Home
{
	public partial class MainWindow : Form, ITranslatable
	{

		#region ITranslatable Members
		/// <summary>
		/// Applies the current language to everything this part of the window labels itself. The
		/// column-menu loops only reach items that MainWindow_Load has already added, so a call
		/// made before Load relabels headers but finds empty menus.
		/// </summary>
		public void LoadStrings()
		{
			// Runs first. Every text set below is copied from an rs field, chosen by comparing the
			// control's Name with a fixed list of column names.
			TranslationManager.LoadStrings(this);
			//persons headers
			foreach (ColumnHeader hdr in _personHeaders)
			{
				// Each header is tested against every name with separate ifs rather than else-ifs.
				// A header whose Name matches none of these keeps the text it already has.
				if (hdr.Name == "Status")
					hdr.Text = rsStatus;
				if (hdr.Name == "Name1")
					hdr.Text = rsName1;
				if (hdr.Name == "Name2")
					hdr.Text = rsName2;
				if (hdr.Name == "Title1")
					hdr.Text = rsTitle1;
				if (hdr.Name == "Title2")
					hdr.Text = rsTitle2;
				if (hdr.Name == "Family")
					hdr.Text = rsFamily;
				if (hdr.Name == "Note")
					hdr.Text = rsNote;
				if (hdr.Name == "Building")
					hdr.Text = rsBuilding;
				if (hdr.Name == "Entrance")
					hdr.Text = rsEntrance;
				if (hdr.Name == "Flat")
					hdr.Text = rsFlat;
				if (hdr.Name == "Phone")
					hdr.Text = rsPhone;
				if (hdr.Name == "EMail")
					hdr.Text = rsEmail;
				if (hdr.Name == "Expiration")
					hdr.Text = rsExpiration;
				if (hdr.Name == "PhotosCount")
					hdr.Text = rsPhotosCount;
			}
			//areas headers
			foreach (ColumnHeader hdr in _areaHeaders)
			{
				if (hdr.Name == "Status")
					hdr.Text = rsStatus;
				if (hdr.Name == "Name1")
					hdr.Text = rsName1;
				if (hdr.Name == "Name2")
					hdr.Text = rsName2;
				if (hdr.Name == "Title1")
					hdr.Text = rsTitle1;
				if (hdr.Name == "Title2")
					hdr.Text = rsTitle2;
				if (hdr.Name == "Family")
					hdr.Text = rsFamily;
				if (hdr.Name == "Note")
					hdr.Text = rsNote;
				if (hdr.Name == "Building")
					hdr.Text = rsBuilding;
				if (hdr.Name == "Entrance")
					hdr.Text = rsEntrance;
				if (hdr.Name == "Flat")
					hdr.Text = rsFlat;
				if (hdr.Name == "Phone")
					hdr.Text = rsPhone;
				if (hdr.Name == "EMail")
					hdr.Text = rsEmail;
				if (hdr.Name == "Expiration")
					hdr.Text = rsExpiration;
				if (hdr.Name == "PhotosCount")
					hdr.Text = rsPhotosCount;
			}
			//presence headers
			foreach (ColumnHeader hdr in _presenceHeaders)
			{
				if (hdr.Name == "Status")
					hdr.Text = rsStatus;
				if (hdr.Name == "Name1")
					hdr.Text = rsName1;
				if (hdr.Name == "Name2")
					hdr.Text = rsName2;
				if (hdr.Name == "Title1")
					hdr.Text = rsTitle1;
				if (hdr.Name == "Title2")
					hdr.Text = rsTitle2;
				if (hdr.Name == "Family")
					hdr.Text = rsFamily;
				if (hdr.Name == "Note")
					hdr.Text = rsNote;
				if (hdr.Name == "Building")
					hdr.Text = rsBuilding;
				if (hdr.Name == "Entrance")
					hdr.Text = rsEntrance;
				if (hdr.Name == "Flat")
					hdr.Text = rsFlat;
				if (hdr.Name == "Phone")
					hdr.Text = rsPhone;
				if (hdr.Name == "EMail")
					hdr.Text = rsEmail;
				if (hdr.Name == "Expiration")
					hdr.Text = rsExpiration;
				if (hdr.Name == "PhotosCount")
					hdr.Text = rsPhotosCount;
			}
			//persons columns menu 
			foreach (ToolStripMenuItem itm in columnsToolStripMenuItem.DropDownItems)
			{
				// Each item's Tag is read as a ColumnHeader, the type MainWindow_Load stores there
				// when it creates the menu items. An item with a Tag of any other type makes the
				// `as` cast return null, and reading Name then throws.
				if ((itm.Tag as ColumnHeader).Name == "Status")
					itm.Text = rsStatus;
				if ((itm.Tag as ColumnHeader).Name == "Name1")
					itm.Text = rsName1;
				if ((itm.Tag as ColumnHeader).Name == "Name2")
					itm.Text = rsName2;
				if ((itm.Tag as ColumnHeader).Name == "Title1")
					itm.Text = rsTitle1;
				if ((itm.Tag as ColumnHeader).Name == "Title2")
					itm.Text = rsTitle2;
				if ((itm.Tag as ColumnHeader).Name == "Family")
					itm.Text = rsFamily;
				if ((itm.Tag as ColumnHeader).Name == "Note")
					itm.Text = rsNote;
				if ((itm.Tag as ColumnHeader).Name == "Building")
					itm.Text = rsBuilding;
				if ((itm.Tag as ColumnHeader).Name == "Entrance")
					itm.Text = rsEntrance;
				if ((itm.Tag as ColumnHeader).Name == "Flat")
					itm.Text = rsFlat;
				if ((itm.Tag as ColumnHeader).Name == "Phone")
					itm.Text = rsPhone;
				if ((itm.Tag as ColumnHeader).Name == "EMail")
					itm.Text = rsEmail;
				if ((itm.Tag as ColumnHeader).Name == "Expiration")
					itm.Text = rsExpiration;
			}
			//areas columns menu 
			foreach (ToolStripMenuItem itm in columnsToolStripMenuItem1.DropDownItems)
			{
				if ((itm.Tag as ColumnHeader).Name == "Status")
					itm.Text = rsStatus;
				if ((itm.Tag as ColumnHeader).Name == "Name1")
					itm.Text = rsName1;
				if ((itm.Tag as ColumnHeader).Name == "Name2")
					itm.Text = rsName2;
				if ((itm.Tag as ColumnHeader).Name == "Title1")
					itm.Text = rsTitle1;
				if ((itm.Tag as ColumnHeader).Name == "Title2")
					itm.Text = rsTitle2;
				if ((itm.Tag as ColumnHeader).Name == "Family")
					itm.Text = rsFamily;
				if ((itm.Tag as ColumnHeader).Name == "Note")
					itm.Text = rsNote;
				if ((itm.Tag as ColumnHeader).Name == "Building")
					itm.Text = rsBuilding;
				if ((itm.Tag as ColumnHeader).Name == "Entrance")
					itm.Text = rsEntrance;
				if ((itm.Tag as ColumnHeader).Name == "Flat")
					itm.Text = rsFlat;
				if ((itm.Tag as ColumnHeader).Name == "Phone")
					itm.Text = rsPhone;
				if ((itm.Tag as ColumnHeader).Name == "EMail")
					itm.Text = rsEmail;
				if ((itm.Tag as ColumnHeader).Name == "Expiration")
					itm.Text = rsExpiration;
			}
			//presence columns menu 
			foreach (ToolStripMenuItem itm in columnsToolStripMenuItem2.DropDownItems)
			{
				if ((itm.Tag as ColumnHeader).Name == "Status")
					itm.Text = rsStatus;
				if ((itm.Tag as ColumnHeader).Name == "Name1")
					itm.Text = rsName1;
				if ((itm.Tag as ColumnHeader).Name == "Name2")
					itm.Text = rsName2;
				if ((itm.Tag as ColumnHeader).Name == "Title1")
					itm.Text = rsTitle1;
				if ((itm.Tag as ColumnHeader).Name == "Title2")
					itm.Text = rsTitle2;
				if ((itm.Tag as ColumnHeader).Name == "Family")
					itm.Text = rsFamily;
				if ((itm.Tag as ColumnHeader).Name == "Note")
					itm.Text = rsNote;
				if ((itm.Tag as ColumnHeader).Name == "Building")
					itm.Text = rsBuilding;
				if ((itm.Tag as ColumnHeader).Name == "Entrance")
					itm.Text = rsEntrance;
				if ((itm.Tag as ColumnHeader).Name == "Flat")
					itm.Text = rsFlat;
				if ((itm.Tag as ColumnHeader).Name == "Phone")
					itm.Text = rsPhone;
				if ((itm.Tag as ColumnHeader).Name == "EMail")
					itm.Text = rsEmail;
				if ((itm.Tag as ColumnHeader).Name == "Expiration")
					itm.Text = rsExpiration;
			}

			//others
			if (_database == null)
			{
				// With no database open, the status bar shows the not-connected text and the first
				// image of imageList3. The version label is cleared.
				toolStripStatusLabel1.Text = rsNotConnected;
				toolStripStatusLabel1.Image = imageList3.Images[0];
				toolStripStatusLabel4.Text = string.Empty;
			}
			//lists
			(new Schedule()).LoadStrings();
			(new Holiday()).LoadStrings();
			(new EventDescription()).LoadStrings();
			(new AperioEventDescription()).LoadStrings();
			(new IDSEventDescription()).LoadStrings();
			(new EventDescriptionsControl()).LoadStrings();
			// The window's _database is passed in even though it may be null at this point, for
			// example when no database has been opened yet.
			ModuleInformationControl miCtrl = new ModuleInformationControl(_database);
			miCtrl.LoadStrings();
			(new ModulePropertiesControl()).LoadStrings();
			new ModuleProperties47Control();
			miCtrl.LoadStrings();
			(new NetworkLinePropertiesControl()).LoadStrings();
			(new SerialLinePropertiesControl()).LoadStrings();
			(new TimePlanGrid()).LoadStrings();
			(new TelnetClientDlg(this)).LoadStrings();
			(new RALLARIO.Winform.Utils.ImportDescriptions()).LoadStrings();
			
			// This presence control belongs to the form, so LoadStrings is called on the existing
			// instance and not on a new one.
			cyPresenceControl1.LoadStrings();

			// The three search-panel buttons show only icons, so their tooltips are refreshed here
			// together with the other translated texts.
			toolTip1.SetToolTip(buttonFindClose, rsCloseFindPanel);
			toolTip1.SetToolTip(buttonFindNext, rsFindNext);
			toolTip1.SetToolTip(buttonFindPrev, rsFindPrevious);
			// When a database is open, the version label is formatted from rsDatabaseVersion with
			// the version string as its {0} argument. Otherwise the label is cleared again.
			if (_database != null) 
				toolStripStatusLabel4.Text = string.Format(rsDatabaseVersion, _database.Version.ToString());
			else
				toolStripStatusLabel4.Text = string.Empty;
		}
		#endregion

		/// <summary>
		/// Each of these menu handlers builds the target object, lets it load its own strings, and
		/// passes it to the translation manager's Translate. None of them keeps a reference to the
		/// object.
		/// </summary>
		private void telenetCilentWindowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The main window is passed to the dialog's constructor before its strings are loaded.
			TelnetClientDlg dlg = new TelnetClientDlg(this);
			dlg.LoadStrings();
			TranslationManager.Manager.Translate(dlg);
		}

		private void eventsViewerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The archive form is built with this window as its argument, and its strings are
			// loaded before it is passed to Translate.
			EventsArchiveForm frm = new EventsArchiveForm(this);
			frm.LoadStrings();
			TranslationManager.Manager.Translate(frm);
		}

		private void mainWindowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Passes the live main window itself, not a new instance, so it works on the form's
			// current controls.
			TranslationManager.Manager.Translate(this);
		}

		private void standardStringsAndCaptionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A fresh DiaText is created only as the object to pass to Translate.
			TranslationManager.Manager.Translate(new DiaText());
		}

		private void sQLServerConnectionStringBuilderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// This handler and the next one do the same thing: each builds a SQL Server
			// connection-string control, loads its strings and passes it to Translate.
			JalvoNix.Forms.SQLServerConnectionStringControl dlg = new JalvoNix.Forms.SQLServerConnectionStringControl();
			dlg.LoadStrings();
			TranslationManager.Manager.Translate(dlg);
		}

		private void sQLServerConnectionStringControlToolStripMenuItem_Click(object sender, EventArgs e)
		{
			JalvoNix.Forms.SQLServerConnectionStringControl dlg = new JalvoNix.Forms.SQLServerConnectionStringControl();
			dlg.LoadStrings();
			TranslationManager.Manager.Translate(dlg);
		}

		/// <summary>
		/// Startup sequence. The toolbar state is set first, then saved layout, then settings.
		/// Column menus are built only after the columns have been restored, so each check mark
		/// matches the restored visibility. Device and database connections come last.
		/// </summary>
		private void MainWindow_Load(object sender, EventArgs e)
		{
			EnableToolBarButtons();

			// Restores the form itself and then three split containers from the saved
			// configuration.
			ConfigurationXml.LoadConfiguration(this);
			ConfigurationXml.LoadConfiguration(this, splitContainer4);
			ConfigurationXml.LoadConfiguration(this, splitContainer2);
			ConfigurationXml.LoadConfiguration(this, splitContainer3);

			// A NameValueCollection indexer returns null for a missing key. That is why each read
			// below checks for null before parsing. A value that fails to parse leaves the target
			// field as it was.
			NameValueCollection appSettings = ConfigurationXml.GetSection(this, Name);

			// Any exception in this block shows one error box, and every setting after the failing
			// one stays at its default. The column menus and the connections that follow still
			// run.
			try
			{
				// TryParse writes false to bVal when it fails, so the true set here is not kept as
				// a fallback. Only a successful parse changes the Tag.
				bool bVal = true;
				if (appSettings["ModulesVisible"] != null)
				{
					if (bool.TryParse(appSettings["ModulesVisible"], out bVal))
					{
						hideModulesToolStripMenuItem.Tag = bVal;
					}
				}
				// Headers are keyed by their current DisplayIndex, so the loops below visit them
				// from left to right as currently laid out. If two headers ever shared a
				// DisplayIndex, Add would throw and the outer catch would show the error.
				SortedList<int, ColumnHeader> hdrOrder1 = new SortedList<int, ColumnHeader>();
				int tmpVal = 0;
				ListView lst = listView1;
				foreach (ColumnHeader hdr in lst.Columns)
				{
					hdrOrder1.Add(hdr.DisplayIndex, hdr);
				}
				// Settings keys are built as list name, column name and property. For example,
				// listView1_Name1_Width holds the saved width of the Name1 column in listView1.
				for (int i = 0; i < hdrOrder1.Count; i++)
				{
					if (appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_Width"] != null)
					{
						if (int.TryParse(appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_Width"], out tmpVal))
						{
							hdrOrder1[hdrOrder1.Keys[i]].Width = tmpVal;
						}
					}
					if (appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_DisplayIndex"] != null)
					{
						if (int.TryParse(appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_DisplayIndex"], out tmpVal))
						{
							hdrOrder1[hdrOrder1.Keys[i]].DisplayIndex = tmpVal;
						}
					}
				}
				// Hidden columns are removed in a second pass, after every width and display index
				// has been applied while all columns were still present. Removal works on the
				// ListView's own collection, while iteration uses the separate sorted list, so
				// removing a column does not skip entries.
				for (int i = 0; i < hdrOrder1.Count; i++)
				{
					if (appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_Visible"] != null)
					{
						if (bool.TryParse(appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_Visible"], out bVal) && !bVal)
						{
							lst.Columns.Remove(hdrOrder1[hdrOrder1.Keys[i]]);
						}
					}
				}
				if (appSettings[lst.Name + "_SortedItemIndex"] != null)
				{
					// The saved sort column is accepted only when it is below the count of columns
					// left after removal. For example, with 5 columns remaining, a saved 7 is
					// ignored.
					if (int.TryParse(appSettings[lst.Name + "_SortedItemIndex"], out tmpVal) && tmpVal < lst.Columns.Count)
					{
						lst.ListViewItemSorter = new AreaPersonlListComparer(tmpVal);
					}
				}
				// If no sorter has been set by this point, the list is sorted by its first column.
				if(lst.ListViewItemSorter == null)
					lst.ListViewItemSorter = new AreaPersonlListComparer(0);

				// The same sorted list is reused for listView2 after being cleared, so its keys
				// come only from this list's headers.
				hdrOrder1.Clear();
				lst = listView2;
				foreach (ColumnHeader hdr in lst.Columns)
				{
					hdrOrder1.Add(hdr.DisplayIndex, hdr);
				}
				for (int i = 0; i < hdrOrder1.Count; i++)
				{
					if (appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_Width"] != null)
					{
						if (int.TryParse(appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_Width"], out tmpVal))
						{
							hdrOrder1[hdrOrder1.Keys[i]].Width = tmpVal;
						}
					}
					if (appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_DisplayIndex"] != null)
					{
						if (int.TryParse(appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_DisplayIndex"], out tmpVal))
						{
							hdrOrder1[hdrOrder1.Keys[i]].DisplayIndex = tmpVal;
						}
					}
				}
				for (int i = 0; i < hdrOrder1.Count; i++)
				{
					if (appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_Visible"] != null)
					{
						if (bool.TryParse(appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_Visible"], out bVal) && !bVal)
						{
							lst.Columns.Remove(hdrOrder1[hdrOrder1.Keys[i]]);
						}
					}
				}
				if (appSettings[lst.Name + "_SortedItemIndex"] != null)
				{
					if (int.TryParse(appSettings[lst.Name + "_SortedItemIndex"], out tmpVal) && tmpVal < lst.Columns.Count)
					{
						lst.ListViewItemSorter = new AreaPersonlListComparer(tmpVal);
					}
				}
				if (lst.ListViewItemSorter == null)
					lst.ListViewItemSorter = new AreaPersonlListComparer(0);

				hdrOrder1.Clear();
				// listView4 goes through the same restore of width, order, visibility and sort as
				// the two lists above.
				lst = listView4;
				foreach (ColumnHeader hdr in lst.Columns)
				{
					hdrOrder1.Add(hdr.DisplayIndex, hdr);
				}
				for (int i = 0; i < hdrOrder1.Count; i++)
				{
					if (appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_Width"] != null)
					{
						if (int.TryParse(appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_Width"], out tmpVal))
						{
							hdrOrder1[hdrOrder1.Keys[i]].Width = tmpVal;
						}
					}
					if (appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_DisplayIndex"] != null)
					{
						if (int.TryParse(appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_DisplayIndex"], out tmpVal))
						{
							hdrOrder1[hdrOrder1.Keys[i]].DisplayIndex = tmpVal;
						}
					}
				}
				for (int i = 0; i < hdrOrder1.Count; i++)
				{
					if (appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_Visible"] != null)
					{
						if (bool.TryParse(appSettings[lst.Name + "_" + hdrOrder1[hdrOrder1.Keys[i]].Name + "_Visible"], out bVal) && !bVal)
						{
							lst.Columns.Remove(hdrOrder1[hdrOrder1.Keys[i]]);
						}
					}
				}
				if (appSettings[lst.Name + "_SortedItemIndex"] != null)
				{
					if (int.TryParse(appSettings[lst.Name + "_SortedItemIndex"], out tmpVal) && tmpVal < lst.Columns.Count)
					{
						lst.ListViewItemSorter = new AreaPersonlListComparer(tmpVal);
					}
				}
				if (lst.ListViewItemSorter == null)
					lst.ListViewItemSorter = new AreaPersonlListComparer(0);

				//DataGrids
				foreach (DataGridViewColumn col in dataGridView3.Columns)
				{
					// The grid's columns are never removed. Only their saved width and display
					// index are applied, using the same key pattern with the grid's name.
					if (appSettings[dataGridView3.Name + "_" + col.Name + "_Width"] != null)
					{
						if (int.TryParse(appSettings[dataGridView3.Name + "_" + col.Name + "_Width"], out tmpVal))
						{
							col.Width = tmpVal;
						}
					}
					if (appSettings[dataGridView3.Name + "_" + col.Name + "_DisplayIndex"] != null)
					{
						if (int.TryParse(appSettings[dataGridView3.Name + "_" + col.Name + "_DisplayIndex"], out tmpVal))
						{
							col.DisplayIndex = tmpVal;
						}
					}
				}

				//microreader
				if (appSettings["MicroreaderEnabled"] != null)
				{
					// The microreader is enabled only when the setting exists and parses as true.
					// A missing or unreadable value disables it.
					if (bool.TryParse(appSettings["MicroreaderEnabled"], out bVal))
					{
						_microreader.Enabled = bVal;
					}
					else
					{
						_microreader.Enabled = false;
					}
				}
				else
				{
					_microreader.Enabled = false;
				}
				IPAddress addr;
				if (appSettings["Microreader_ServerIPAddress"] != null)
				{
					// The address is accepted only if it parses as an IP address. It is then
					// stored back as the address's own string form.
					if (IPAddress.TryParse(appSettings["Microreader_ServerIPAddress"], out addr))
						_microreader.ServerAddress = addr.ToString();
				}
				if (appSettings["Microreader_ServerIPPort"] != null)
				{
					if (int.TryParse(appSettings["Microreader_ServerIPPort"], out tmpVal))
						_microreader.ServerPort = tmpVal;
				}
				if (appSettings["Microreader_CardIDLength"] != null)
				{
					// The parsed card ID length is narrowed to a byte before it is assigned.
					if (int.TryParse(appSettings["Microreader_CardIDLength"], out tmpVal))
						_microreader.CardLength = (byte)tmpVal;
				}

				// The language is chosen in three steps, each tried only if the earlier ones set
				// nothing: the saved value, then the user's UI culture, then EN.
				bool bLanguageSet = false;
				if (appSettings["ActiveLanguage"] != null)
				{
					// A numeric saved value is used as an index into the language list. For
					// example, "2" selects the third language if at least three exist. A
					// non-numeric value such as "de" is compared with each language code, ignoring
					// case.
					if (int.TryParse(appSettings["ActiveLanguage"], out tmpVal))
					{
						if (tmpVal < TranslationManager.Manager.LanguageDefinitionCollection.Count)
						{
							TranslationManager.Manager.ActiveLanguage = TranslationManager.Manager.LanguageDefinitionCollection[tmpVal];
							bLanguageSet = true;
						}

					}
					else
					{
						foreach (LanguageDefinition lang in TranslationManager.Manager.LanguageDefinitionCollection)
						{
							if (string.Compare(lang.Code, appSettings["ActiveLanguage"], true) == 0)
							{
								TranslationManager.Manager.ActiveLanguage = lang;
								bLanguageSet = true;
							}
						}
					}

				}
				if (!bLanguageSet)
				{
					// Uses the two-letter ISO name of the current UI culture, for example "de" for
					// German, and compares it with each language code while ignoring case.
					string collage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
					foreach (LanguageDefinition lang in TranslationManager.Manager.LanguageDefinitionCollection)
					{
						if (string.Compare(collage, lang.Code, true, CultureInfo.InvariantCulture) == 0)
						{
							TranslationManager.Manager.ActiveLanguage = lang;
							bLanguageSet = true;
						}
					}
				}
				// Fallback when neither the saved value nor the UI culture matched a defined
				// language. If no language has the code EN either, the active language is left as
				// it was.
				if (!bLanguageSet)// Set EN as default
				{
					foreach (LanguageDefinition lang in TranslationManager.Manager.LanguageDefinitionCollection)
					{
						if (string.Compare("EN", lang.Code, true, CultureInfo.InvariantCulture) == 0)
						{
							TranslationManager.Manager.ActiveLanguage = lang;
						}
					}
				}

				if (appSettings["DefaultPageSize"] != null)
				{
					// Page size and day count are taken only when they are positive, so 0 or a
					// negative value keeps the current defaults.
					if (int.TryParse(appSettings["DefaultPageSize"], out tmpVal) && tmpVal > 0)
					{
						_defaultPageSize = tmpVal;
					}
				}
				if (appSettings["DefaultDaysCount"] != null)
				{
					if (int.TryParse(appSettings["DefaultDaysCount"], out tmpVal) && tmpVal > 0)
					{
						_defaultDaysCount = tmpVal;
					}
				}
				if (appSettings["LastUpdateDate"] != null)
				{
					DateTime lastUpdate;
					if (DateTime.TryParse(appSettings["LastUpdateDate"], out lastUpdate))
					{
						_lastUpdateCheck = lastUpdate;
					}
				}
				// The interval is taken as parsed, including negative values. At the end of Load,
				// any value of -1 or lower turns off the update check.
				if (appSettings["AutoUpdateInterval"] != null)
				{
					if (int.TryParse(appSettings["AutoUpdateInterval"], out tmpVal))
						_autoUpdateInterval = tmpVal;
				}

				if (appSettings["LastDatabaseOpen"] != null)
				{
					if (bool.TryParse(appSettings["LastDatabaseOpen"], out bVal))
					{
						_reopenDatabase = bVal;
					}
				}
				// The last database type and connection string are read only when reopening is
				// turned on. Otherwise both keep their defaults, and the reopen step below is
				// skipped.
				if (_reopenDatabase)
				{
					if (appSettings["LastDatabaseType"] != null)
					{
						// Enum.IsDefined with a string checks enum member names only, so the saved
						// value has to match a DatabaseType name exactly. A numeric string is not
						// accepted.
						if (Enum.IsDefined(typeof(DatabaseType), appSettings["LastDatabaseType"]))
						{
							_lastDatabaseType =
								(DatabaseType)Enum.Parse(
								    typeof(DatabaseType),
								    appSettings["LastDatabaseType"]);
						}
					}
					if (appSettings["LastConnectionString"] != null)
					{
						_lastConnectionString = appSettings["LastConnectionString"];
					}
				}
				if (appSettings["AutoStartCommunication"] != null)
				{
					if (bool.TryParse(appSettings["AutoStartCommunication"], out bVal))
					{
						_autoStartCommunication = bVal;
					}
				}
				if (appSettings["LastImagesDir"] != null)
				{
					EventImageControl.LastImageDir = appSettings["LastImagesDir"];
				}
				if (appSettings["LastBackupPath"] != null)
				{
					_lastBackupPath = appSettings["LastBackupPath"];
				}
				// A timeout is taken only if it is at least 30. For example, 20 keeps the current
				// value, while 45 replaces it.
				if (appSettings["DatabaseMaintenanceTimeout"] != string.Empty)
				{
					if (int.TryParse(appSettings["DatabaseMaintenanceTimeout"], out tmpVal))
					{
						if (tmpVal >= 30)
							_databaseMaintenanceCommandTimeout = tmpVal;
					}
				}
				if (appSettings["KeepCommunicationLogFiles"] != null)
				{
					// The number of communication log files to keep is accepted only between 0 and
					// 1000 inclusive.
					if (int.TryParse(appSettings["KeepCommunicationLogFiles"], out tmpVal))
					{
						if (tmpVal >= 0 && tmpVal <= 1000)
							_keepCommunicationLogFiles = tmpVal;
					}
				}
				if (appSettings["KeepCameraLogFiles"] != null)
				{
					// The camera log-file count uses the same range check of 0 to 1000.
					if (int.TryParse(appSettings["KeepCameraLogFiles"], out tmpVal))
					{
						if (tmpVal >= 0 && tmpVal <= 1000)
							_keepCameraLogFiles = tmpVal;
					}
				}
				//Auto-restart of communication values
				if (appSettings["AutoRestart_MinUserIdle"] != null)
				{
					// The minimum user idle time has to be greater than 5 to be used, so 5 itself
					// is ignored.
					if (int.TryParse(appSettings["AutoRestart_MinUserIdle"], out tmpVal))
						if (tmpVal > 5)
							_minUserIdle = tmpVal;
				}
				if (appSettings["AutoRestart_LaunchDelay"] != null)
				{
					// The restart launch delay has to be greater than 60 to replace the current
					// value.
					if (int.TryParse(appSettings["AutoRestart_LaunchDelay"], out tmpVal))
						if (tmpVal > 60)
							_programRestartDelay = tmpVal;
				}
				//related to other options
				_lastFootprintExportFolder = (string)ConfigurationXml.GetValue(appSettings, "_lastFootprintExportFolder", _lastFootprintExportFolder);
			}
			catch (Exception ex)
			{
				// Reports the first failure in the settings block with its message. Load then
				// carries on with the later steps.
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// One check item is built per header except Status, which can therefore never be
			// hidden from these menus. Each item's Tag holds its ColumnHeader, which LoadStrings
			// and the check handlers rely on.
			foreach (ColumnHeader hdr in _personHeaders)
			{
				if (hdr.Name != "Status")
				{
					ToolStripMenuItem itm = new ToolStripMenuItem(hdr.Text);
					columnsToolStripMenuItem.DropDownItems.Add(itm);
					itm.DisplayStyle = ToolStripItemDisplayStyle.Text;
					itm.Tag = hdr;
					itm.CheckOnClick = true;
					// The check mark shows whether the header is still in the list view after
					// hidden columns were removed above.
					itm.Checked = listView1.Columns.Contains(hdr);
					// The handler is attached after Checked is set, so setting the initial state
					// does not trigger it.
					itm.CheckStateChanged += new EventHandler(personListColumnItem_CheckStateChanged);
				}
			}
			foreach (ColumnHeader hdr in _areaHeaders)
			{
				if (hdr.Name != "Status")
				{
					// Menu items for listView2's columns, built the same way and handled by
					// areaPersonListColumnItem_CheckStateChanged.
					ToolStripMenuItem itm = new ToolStripMenuItem(hdr.Text);
					columnsToolStripMenuItem1.DropDownItems.Add(itm);
					itm.Tag = hdr;
					itm.DisplayStyle = ToolStripItemDisplayStyle.Text;
					itm.CheckOnClick = true;
					itm.Checked = listView2.Columns.Contains(hdr);
					itm.CheckStateChanged += new EventHandler(areaPersonListColumnItem_CheckStateChanged);
				}
			}
			foreach (ColumnHeader hdr in _presenceHeaders)
			{
				if (hdr.Name != "Status")
				{
					// Menu items for listView4's columns, built the same way and handled by
					// presenceListColumnItem_CheckStateChanged.
					ToolStripMenuItem itm = new ToolStripMenuItem(hdr.Text);
					columnsToolStripMenuItem2.DropDownItems.Add(itm);
					itm.Tag = hdr;
					itm.DisplayStyle = ToolStripItemDisplayStyle.Text;
					itm.CheckOnClick = true;
					itm.Checked = listView4.Columns.Contains(hdr);
					itm.CheckStateChanged += new EventHandler(presenceListColumnItem_CheckStateChanged);
				}
			}
			// These panels start hidden whatever the saved layout says.
			panel11.Visible = false;
			panel13.Visible = false;
			panel25.Visible = false;
			panel29.Visible = false;
			panel31.Visible = false;

			//open the microreader
			try
			{
				// The card handler is attached before Open, so a card read as soon as the reader
				// opens is still delivered. Any failure while opening shows rsMicroreaderOpenError
				// and lets Load continue.
				_microreader.OnCard += new MicroreaderClient.OnCardEventHandler(_microreader_OnCard);
				_microreader.Open();
			}
			catch
			{
				MessageBox.Show(rsMicroreaderOpenError, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			try
			{
				// The database is reopened only when both a type and a non-empty connection string
				// were restored. Communication is started through the toolbar button's click
				// handler, and only if opening left _database set.
				if (_lastDatabaseType != DatabaseType.None && _lastConnectionString != string.Empty)
				{
					openDatabase(_lastDatabaseType, _lastConnectionString);
					if (_autoStartCommunication && _database != null)
					{
						toolStripButton2_Click(this, EventArgs.Empty);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// An update check is due when the last check plus the interval in days is earlier than
			// now. For example, with an interval of 7 and a last check 10 days ago, it is due. It
			// is scheduled through timer3 only when communication was not set to start
			// automatically.
			if (_autoUpdateInterval > -1 && (_lastUpdateCheck.AddDays(_autoUpdateInterval) < DateTime.Now))
			{
				if (!_autoStartCommunication)
				{
					_startUpdate = true;
					timer3.Start();
				}
			}
			// The flag is cleared once Load has used it.
			_autoStartCommunication = false;
		}

	}
}
