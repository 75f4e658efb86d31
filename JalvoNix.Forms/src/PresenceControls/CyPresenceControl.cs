/*
 * Shows and edits one person's attendance over a chosen date range in a grid, and writes HTML
 * presence reports. The data builder PrepareData(start, stop, person) loads records from the
 * database and groups them into one PresenceDay per calendar day. It pads unmatched entries and
 * exits and computes each day's present time; both the grid builder PrepareData() and the HTML
 * builders consume that list. Grid link cells carry their PresenceEvent in Tag, which the edit,
 * new and delete actions read back before saving to the database and calling RefreshData to
 * rebuild. The Database property must be set before Open is called with a person, and the period
 * and last report folder are kept in a configuration section between sessions.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using RALLARIO.WinForm.Dialogs.Sql;
using RALLARIO.Winform.Dialogs;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;
using RALLARIO.Winform.Configuration;

namespace JalvoNix.Forms.PresenceControls
{
	public partial class CyPresenceControl : UserControl, ITranslatable
	{
		/// <summary>
		/// Default HTML colours; the strings feed the _css template below, and three of them are
		/// also parsed into Color values for the grid.
		/// </summary>
		private static string _defaultPresenceColorStr = "#E6FFE6";
		private static string _defaultAbsenceColorStr = "#FFDADA";
		private static string _defaultGridColorStr = "#ACA899";
		private static string _defaultHeaderColorStr = "#ECE9D8";
		private static string _defaultMissingOrAmbiguousColorStr = "#FF0000";
		private static string _defaultLinkColorStr = "#C30";
		private static string _defaultSelectedRowBackgroundStr = "#C1D2EE";
		/// <summary>
		/// Parsed once from the strings above, so grid cells and HTML reports use the same
		/// presence, absence and selection colours.
		/// </summary>
		private static Color _defaultPresenceColor = ColorTranslator.FromHtml(_defaultPresenceColorStr);
		private static Color _defaultAbsenceColor = ColorTranslator.FromHtml(_defaultAbsenceColorStr);
		private static Color _selectedLinkBackground = ColorTranslator.FromHtml(_defaultSelectedRowBackgroundStr);
		/// <summary>
		/// Placeholders {0} to {6} take the seven colour strings in the order listed below, and
		/// doubled braces produce literal CSS braces. The .divider class with page-break-after puts
		/// each person's part of the printable report on its own page.
		/// </summary>
		private static string _css = String.Format("<style type=\"text/css\">body {{font-family: Sans-Serif; font-size: 90%;}} h1 {{font-size: 120%; font-weight: bold;}} h2 {{font-size: 100%; font-weight: bold;}} table {{border-collapse: collapse; border: 1px solid {0}; font-size: 100%;}} td {{border: 1px solid {0}; font-size: 100%; padding: 0.2em 0.4em 0.2em 0.4em; text-align: center;}} .present {{background-color: {1}}} .notpresent {{background-color: {2}}} .missing_or_ambiguous {{color: {4};}} .total {{font-weight: bold;}} .total_missing_or_ambiguous {{color: {4}; font-weight: bold;}} th {{border: 1px solid {0}; background-color: {3}; font-size: 100%; padding: 0.2em 0.4em 0.2em 0.4em; text-align: center;}} a {{color: #000; text-decoration: none;}} a:visited {{color: #000;}} a:hover {{color: {5};}} tr:hover{{background-color: {6};}} .divider {{page-break-after: always; font-size: 1%;}}</style>\r\n"
													, _defaultGridColorStr, _defaultPresenceColorStr, _defaultAbsenceColorStr, _defaultHeaderColorStr, _defaultMissingOrAmbiguousColorStr, _defaultLinkColorStr, _defaultSelectedRowBackgroundStr);

		/// <summary>
		/// Dereferenced without a check on every database path, so it must be assigned before Open
		/// or any other action reaches PrepareData with a person set.
		/// </summary>
		private IDatabaseServices _database;
		/// <summary>
		/// When true, each grid time cell gets the area name appended in brackets, or the area Id
		/// if no area matches.
		/// </summary>
		private bool _displayAreaName = false;
		/// <summary>
		/// The default period runs from now until one month later; CyPresenceControl_Load replaces
		/// either end with a stored value when one parses.
		/// </summary>
		private DateTime _start = DateTime.Now;
		private DateTime _stop = DateTime.Now.AddMonths(1);
		/// <summary>
		/// Only passed to and read back from EditPresencePeriodDlg and persisted; nothing else in
		/// this class reads it.
		/// </summary>
		private bool _monthSelection = false;
		/// <summary>
		/// Null means no person is shown: the grid is cleared and Refresh is disabled in the
		/// context menu.
		/// </summary>
		private Person _person;
		/// <summary>
		/// Start folder for the full report's folder dialog; it is updated to the chosen folder and
		/// saved by SaveCfg.
		/// </summary>
		private string _lastFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

		public IDatabaseServices Database
		{
			get { return _database; }
			set { _database = value; }
		}

		/// <summary>
		/// Raised at the start of most mouse, keyboard and menu handlers, before their own work, so
		/// a host can react to any activity in the control.
		/// </summary>
		public event EventHandler UserInteraction;

		/// <summary>
		/// The value labels stay blank until a person is loaded. LoadStrings runs PrepareData,
		/// which with no person yet only clears the grid, so no database access happens here.
		/// </summary>
		public CyPresenceControl()
		{
			InitializeComponent();
			cyLinkLabel1.Text = _start.ToShortDateString() + " - " + _stop.ToShortDateString();
			cyLabel2.Text = "";
			cyLabelPresentValue.Text = "";
			cyLabelNotPresentValue.Text = "";
			LoadStrings();
		}

		/// <summary>
		/// Sets the shown person and rebuilds the grid for the current period; a null person clears
		/// the view.
		/// </summary>
		public void Open(Person person, bool displayAreaName)
		{
			_person = person;
			_displayAreaName = displayAreaName;
			PrepareData();
		}

		[Translatable]
		private static string rsAmbiguous = "Ambiguous";
		[Translatable]
		private static string rsAmbiguousShort = "A";
		[Translatable]
		private static string rsMissing = "Missing";
		[Translatable]
		private static string rsMissingShort = "M";
		[Translatable]
		private static string rsReallyWantToDeleteItems = "Do You really want to delete selected items?";

		/// <summary>
		/// Builds one PresenceDay per calendar day from start to stop and assigns each non-deleted
		/// record to its day. It pads each day's events so they start with an entry and end with an
		/// exit, then sets Present, Ambiguous and Missing for every day. When the database version
		/// is below 4 it shows a message and returns an empty list.
		/// </summary>
		private List<PresenceDay> PrepareData(DateTime start, DateTime stop, Person person)
		{
			List<Presence> presenceList = null;
			if (this._database.Version >= 4)
			{
				presenceList = _database.GetPresence(start, stop, person);
			}
			else
			{
				MessageBox.Show(rsDatabaseUpgradeRequired, DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return new List<PresenceDay>();
			}
			List<PresenceDay> daysList = new List<PresenceDay>();
			// One entry per day, both ends included: if start and stop share a time of day and lie
			// 30 days apart, TotalDays is 30 and the loop adds 31 days. Each Day keeps start's
			// time of day, so the comparisons below use Date.
			TimeSpan interval = stop - start;
			for (Int32 i = 0; i < interval.TotalDays + 1; i++)
				daysList.Add(new PresenceDay(start.AddDays(i)));

			// Each record goes to the first day with the same date; the break keeps it from being
			// added twice.
			foreach (Presence item in presenceList)
			{
				for (Int32 i = 0; i < daysList.Count; i++)
					if (!(item.Deleted))
						if (daysList[i].Day.Date == item.PresenceDateTime.Date)
						{
							// An exit stamped exactly at midnight belongs to the day before it and
							// closes that day's last interval. On the first day of the range there
							// is no previous day, so the exit is dropped. The grid later shows
							// such an exit as 24:00:00.
							if (item.PresenceDateTime.Date == item.PresenceDateTime && item.IsExit == true)
							{
								if (i > 0)
									daysList[i - 1].AddPresence(item);
								break;
							}
							else
							{
								daysList[i].AddPresence(item);
								break;
							}
						}
			}

			// Normalises each day: a leading exit gets a Present event for the day inserted before
			// it, and a trailing entry gets a NotPresent event after it. No Presence is added to
			// either here, and events with an empty PresenceList count as missing below.
			int columncount = 0;
			foreach (PresenceDay day in daysList)
			{
				if (day.PresenceEvents.Count > 0)
				{
					if (day.PresenceEvents[0].Status == PresenceStatuses.NotPresent)
						day.PresenceEvents.Insert(0, new PresenceEvent(PresenceStatuses.Present, day.Day));
					if (day.PresenceEvents[day.PresenceEvents.Count - 1].Status == PresenceStatuses.Present)
						day.PresenceEvents.Add(new PresenceEvent(PresenceStatuses.NotPresent, day.Day));
				}
				if (columncount < day.PresenceEvents.Count)
					columncount = day.PresenceEvents.Count;
			}

			// Walks each day's events from last to first and treats every NotPresent directly
			// preceded by Present as one interval. After the padding above, a non-empty list
			// starts with Present, so at j = 0 the first test fails and PresenceEvents[j - 1] is
			// never read.
			for (int i = 0; i < daysList.Count; i++)
			{
				TimeSpan total = TimeSpan.Zero;
				bool ambiguous = false;
				bool missing = false;
				for (int j = daysList[i].PresenceEvents.Count - 1; j >= 0; j--)
				{
					if (daysList[i].PresenceEvents[j].Status == PresenceStatuses.NotPresent && daysList[i].PresenceEvents[j - 1].Status == PresenceStatuses.Present)
					{
						bool fine = true;
						// An empty side marks the day Missing and several records on a side mark
						// it Ambiguous. Either one keeps the pair out of the total, but the walk
						// goes on so that the other pairs are still flagged.
						if (daysList[i].PresenceEvents[j].PresenceList.Count == 0 || daysList[i].PresenceEvents[j - 1].PresenceList.Count == 0)
						{
							missing = true;
							fine = false;
						}
						if (daysList[i].PresenceEvents[j].PresenceList.Count > 1 || daysList[i].PresenceEvents[j - 1].PresenceList.Count > 1)
						{
							ambiguous = true;
							fine = false;
						}
						if (fine)
						{
							// An interval runs from the first entry record to the first exit
							// record. For a midnight exit moved to the previous day it ends at the
							// next day's 00:00, so 22:00 to 00:00 adds 2 hours.
							TimeSpan ts = daysList[i].PresenceEvents[j].PresenceList[0].PresenceDateTime -
								daysList[i].PresenceEvents[j - 1].PresenceList[0].PresenceDateTime;
							total = total.Add(ts);
						}
					}
				}
				if (!(ambiguous | missing))
				{
					daysList[i].Ambiguous = false;
					daysList[i].Missing = false;
					// Rounds to whole minutes: more than 30 seconds rounds up, 30 or fewer are
					// dropped. 7:45:40 becomes 7:46:00 and 7:45:30 becomes 7:45:00.
					if (total.TotalSeconds > 0)
					{
						if (total.Seconds > 30)
							total = total.Add(TimeSpan.FromSeconds((60 - total.Seconds)));
						else
							total = total.Subtract(TimeSpan.FromSeconds(total.Seconds));
					}
					daysList[i].Present = total;
				}
				else
				{
					daysList[i].Ambiguous = ambiguous;
					daysList[i].Missing = missing;
					daysList[i].Present = TimeSpan.Zero;
				}

			}

			return daysList;
		}

		/// <summary>
		/// Wraps the inner report in a full XHTML document with the shared style sheet and a title
		/// naming the person and the period; the out values are those of
		/// CreatePresenceOverviewInnerHTML.
		/// </summary>
		private StringBuilder CreatePresenceOverviewHTML(DateTime start, DateTime stop, Person person,
			out bool ambiguousFound, out bool missingFound, out TimeSpan totalPresent, out TimeSpan totalNotPresent
			)
		{
			StringBuilder sb = new StringBuilder(8192);
			sb.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">\r\n");
			sb.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\"\r\n>");
			sb.Append(String.Format("<head><title>{0} ({1})</title>", person.ToString(), start.ToShortDateString() + " - " + stop.ToShortDateString()));
			sb.Append(_css);
			sb.Append("</head>\r\n<body>");
			sb.Append(CreatePresenceOverviewInnerHTML(start, stop, person, out ambiguousFound, out missingFound, out totalPresent, out totalNotPresent));
			sb.Append("</body></html>");
			return sb;
		}

		/// <summary>
		/// Renders one person's heading, then a table with a Day column, alternating Entry and Exit
		/// columns as many as the busiest day has events, and Present and Not Present columns, then
		/// a Sum row. The out flags tell whether any day was ambiguous or missing, and totalPresent
		/// sums only clean days.
		/// </summary>
		private StringBuilder CreatePresenceOverviewInnerHTML(DateTime start, DateTime stop, Person person,
			out bool ambiguousFound, out bool missingFound, out TimeSpan totalPresent, out TimeSpan totalNotPresent
			)
		{
			// Out values start cleared so the caller gets defined results even for an empty
			// period.
			ambiguousFound = false;
			missingFound = false;
			totalPresent = TimeSpan.Zero;
			totalNotPresent = TimeSpan.Zero;
			StringBuilder sb = new StringBuilder(8192);
			List<PresenceDay> daysList = PrepareData(start, stop, person);

			int columncount = 0;
			for (int i = 0; i < daysList.Count; i++)
			{
				if (columncount < daysList[i].PresenceEvents.Count)
					columncount = daysList[i].PresenceEvents.Count;
			}

			sb.Append("<h1>");
			sb.Append(person.ToString());
			sb.Append("</h1>");
			sb.Append("<h2>");
			sb.Append(start.ToShortDateString() + " - " + stop.ToShortDateString());
			sb.Append("</h2>");
			sb.Append("<table>");
			sb.Append("<tr>");
			sb.Append("<th>");
			sb.Append(rsDay);
			sb.Append("</th>");
			// Even positions are entries and odd ones are exits, matching the padded event order;
			// with 4 columns the headers read Entry, Exit, Entry, Exit.
			for (int i = 0; i < columncount; i++)
			{
				sb.Append("<th>");
				if (i % 2 == 0)
				{
					sb.Append(rsEntry);
				}
				else
				{
					sb.Append(rsExit);
				}
				sb.Append("</th>");
			}
			sb.Append("<th>");
			sb.Append(rsPresent);
			sb.Append("</th>");
			sb.Append("<th>");
			sb.Append(rsNotPresent);
			sb.Append("</th>");
			sb.Append("</tr>");

			for (int i = 0; i < daysList.Count; i++)	//Pro každý den
			{
				sb.Append("<tr>");
				sb.Append("<td>");

				sb.Append(daysList[i].DayString);
				sb.Append("</td>");
				for (int j = 0; j < columncount; j++)	//a každý sloupec
				{
					// Days with fewer events than the widest day get blank padding cells, so every
					// row has the same number of cells.
					if (j < daysList[i].PresenceEvents.Count)	//pokud buňka existuje
					{
						// Zero records prints Missing and more than one prints Ambiguous; only a
						// single record is printed as its time, tinted by its Present or
						// NotPresent status.
						if (daysList[i].PresenceEvents[j].PresenceList.Count == 0)
						{
							sb.Append("<td class = \"missing_or_ambiguous\">");
							sb.Append(rsMissing);
						}
						else if (daysList[i].PresenceEvents[j].PresenceList.Count > 1)
						{
							sb.Append("<td class = \"missing_or_ambiguous\">");
							sb.Append(rsAmbiguous);
						}
						else
						{
							if (daysList[i].PresenceEvents[j].Status == PresenceStatuses.Present)
								sb.Append("<td class=\"present\">");
							else if (daysList[i].PresenceEvents[j].Status == PresenceStatuses.NotPresent)
								sb.Append("<td class=\"notpresent\">");
							else
								sb.Append("<td>");
							// The grid shows 24:00:00 for a midnight exit moved to the previous
							// day, but this prints the record's own time, 00:00:00.
							sb.Append(daysList[i].PresenceEvents[j].PresenceList[0].PresenceDateTime.ToString("HH:mm:ss"));
						}
					}
					else
					{
						sb.Append("<td>&nbsp;");
					}
					sb.Append("</td>");
				}
				String cellpresent = String.Empty;
				String cellnotpresent = String.Empty;
				String cellclass = String.Empty;
				// When both flags are set, both short codes are printed and both out flags are
				// raised, so the Sum row and the caller know this person's totals are incomplete.
				if (daysList[i].Ambiguous & daysList[i].Missing)
				{
					cellpresent = rsAmbiguousShort + " & " + rsMissingShort;
					cellnotpresent = rsAmbiguousShort + " & " + rsMissingShort;
					cellclass = "total_missing_or_ambiguous";
					missingFound = true;
					ambiguousFound = true;
				}
				else if (daysList[i].Ambiguous)
				{
					cellpresent = rsAmbiguousShort;
					cellnotpresent = rsAmbiguousShort;
					cellclass = "total_missing_or_ambiguous";
					ambiguousFound = true;
				}
				else if (daysList[i].Missing)
				{
					cellpresent = rsMissingShort;
					cellnotpresent = rsMissingShort;
					cellclass = "total_missing_or_ambiguous";
					missingFound = true;
				}
				else
				{
					// A clean day with no present time, such as a day without records, shows blank
					// cells and adds nothing to the total.
					if (daysList[i].Present == TimeSpan.Zero)
					{
						cellpresent = "&nbsp;";
						cellnotpresent = "&nbsp;";
					}
					else
					{
						// Hours are Days * 24 + Hours so spans of a day or more do not wrap; Not
						// Present is 24 hours minus Present, so 8:15 present gives 15:45 not
						// present.
						cellpresent = (daysList[i].Present.Days * 24 + daysList[i].Present.Hours).ToString("00") + ":" + daysList[i].Present.Minutes.ToString("00");
						TimeSpan notpresent = TimeSpan.FromDays(1).Subtract(daysList[i].Present);
						cellnotpresent = (notpresent.Days * 24 + notpresent.Hours).ToString("00") + ":" + notpresent.Minutes.ToString("00");
						cellclass = "total";
						totalPresent = totalPresent.Add(daysList[i].Present);
					}

				}


				// Both total cells use the class chosen above, which is empty for a blank clean
				// day.
				sb.Append(String.Format("<td class=\"{0}\">", cellclass));
				sb.Append(cellpresent);
				sb.Append("</td>");

				sb.Append(String.Format("<td class=\"{0}\">", cellclass));
				sb.Append(cellnotpresent);
				sb.Append("</td>");

				sb.Append("</tr>");
			}
			sb.Append("<tr>");
			sb.Append("<td class = \"total\">");
			sb.Append(rsSum);
			sb.Append("</td>");
			// A single spanning cell pads the Sum row under the Entry and Exit columns; it is left
			// out when no day has any event.
			if (columncount > 0)
			{
				sb.Append(String.Format("<td colspan = \"{0}\">", columncount));
				sb.Append("</td>");
			}
			// Totals appear only when no day was flagged. Not Present is the whole period minus
			// Present: for 3 days with 26:30 present, 72:00 - 26:30 gives 45:30.
			if (!(missingFound | ambiguousFound))
			{
				totalNotPresent = TimeSpan.FromDays(daysList.Count).Subtract(totalPresent);
				sb.Append("<td class = \"total\">");

				// Hours here are not zero-padded, unlike the per-day cells, so 5 hours 7 minutes
				// prints as 5:07.
				sb.Append(totalPresent.Days * 24 + totalPresent.Hours + ":" + totalPresent.Minutes.ToString("00"));
				sb.Append("</td>");
				sb.Append("<td class = \"total\">");
				sb.Append(totalNotPresent.Days * 24 + totalNotPresent.Hours + ":" + totalNotPresent.Minutes.ToString("00"));
				sb.Append("</td>");

			}
			else
			{
				// Any flagged day replaces both sums with the short codes for the kinds of problem
				// found.
				string s = String.Empty;
				if(ambiguousFound & missingFound)
				{
					s = rsAmbiguousShort + " & " + rsMissingShort;
				}
				else if(ambiguousFound)
				{
					s = rsAmbiguousShort;
				}
				else
				{
					s = rsMissingShort;
				}
				sb.Append("<td class = \"total_missing_or_ambiguous\">");
				sb.Append(s);
				sb.Append("</td>");
				sb.Append("<td class = \"total_missing_or_ambiguous\">");
				sb.Append(s);
				sb.Append("</td>");
			}
			sb.Append("</tr>");
			sb.Append("</table>");
			return sb;
		}

		/// <summary>
		/// Rebuilds the grid for _person over _start to _stop: a read-only day column, one link
		/// column per event slot of the busiest day, and bold Present and Not Present columns. It
		/// then fills each row's totals and the footer labels. With no person it clears the grid
		/// and the labels.
		/// </summary>
		private void PrepareData()
		{
			if (_person != null)
			{
				// area is reused across cells; it stays empty unless area names are shown, and in
				// that case each time cell overwrites it before use.
				String area = String.Empty;
				List<Area> areas = new List<Area>();
				// Areas are read once per rebuild and searched linearly for each cell.
				if (_displayAreaName)
					areas = _database.GetAreas();
				cyLabel2.Text = _person.Name1 + " " + _person.Family;
				// The data source and columns are cleared first so the columns are rebuilt in a
				// fixed order: the day column, the event columns, then the two total columns.
				dataGridView1.DataSource = null;
				dataGridView1.Columns.Clear();
				DataGridViewTextBoxColumn textboxcolumn = new DataGridViewTextBoxColumn();
				textboxcolumn.DataPropertyName = "DayString";
				textboxcolumn.ReadOnly = true;
				textboxcolumn.Resizable = DataGridViewTriState.False;
				textboxcolumn.Width = 75;
				textboxcolumn.HeaderText = rsDay;
				dataGridView1.Columns.Add(textboxcolumn);

				List<PresenceDay> daysList = PrepareData(_start, _stop, _person);
				int columncount = 0;
				for (int i = 0; i < daysList.Count; i++)
				{
					if (columncount < daysList[i].PresenceEvents.Count)
						columncount = daysList[i].PresenceEvents.Count;
				}

				// Binding the list creates the rows from it in list order, and the loops below use
				// the list index as the row index.
				dataGridView1.DataSource = daysList;

				for (int i = 0; i < columncount; i++)
				{
					// Link columns make a click on a time raise CellContentClick, which opens the
					// editor; they start at 80 pixels wide and size to their content.
					DataGridViewLinkColumn linkcolumn = new DataGridViewLinkColumn();
					linkcolumn.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
					linkcolumn.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
					linkcolumn.Width = 80;
					linkcolumn.Resizable = DataGridViewTriState.True;
					linkcolumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
					linkcolumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					linkcolumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					if (i % 2 == 1)
						linkcolumn.HeaderText = rsExit;
					else
						linkcolumn.HeaderText = rsEntry;
					dataGridView1.Columns.Add(linkcolumn);
				}

				// Event j of day i goes into cell j + 1 because the first column holds the day.
				// The event is stored in Tag so the edit, delete and total code can read it back
				// from the cell; cells past a day's event count keep a null Tag.
				for (int i = 0; i < daysList.Count; i++)
				{
					for (int j = 0; j < daysList[i].PresenceEvents.Count; j++)
					{
						DataGridViewLinkCell cell = dataGridView1.Rows[i].Cells[j + 1] as DataGridViewLinkCell;
						cell.Tag = daysList[i].PresenceEvents[j];

						if (daysList[i].PresenceEvents[j].Status == PresenceStatuses.Present)
						{
							cell.Style.BackColor = _defaultPresenceColor;
							cell.Style.SelectionBackColor = _selectedLinkBackground;
						}
						else
						{
							cell.Style.BackColor = _defaultAbsenceColor;
							cell.Style.SelectionBackColor = _selectedLinkBackground;
						}

						cell.LinkColor = Color.Black;
						cell.VisitedLinkColor = Color.Black;
						cell.ActiveLinkColor = SystemColors.HighlightText;

						// With a single record, a time on another date can only be a midnight exit
						// moved to the previous day, so it is shown as 24:00:00.
						if (daysList[i].PresenceEvents[j].PresenceList.Count == 1)
						{
							if (daysList[i].PresenceEvents[j].PresenceList[0].PresenceDateTime.Date == daysList[i].Day.Date)
							{
								if (_displayAreaName)
								{
									Boolean found = false;
									for (int k = 0; k < areas.Count; k++)
										if (areas[k].Id == daysList[i].PresenceEvents[j].PresenceList[0].IdArea)
										{
											area = " (" + areas[k].Name + ")";
											found = true;
											break;
										}
									if (!found)
										area = " (Id = " + daysList[i].PresenceEvents[j].PresenceList[0].IdArea.ToString() + ")";
								}
								cell.Value = daysList[i].PresenceEvents[j].PresenceList[0].PresenceDateTime.ToString("HH:mm:ss") + area;
							}
							else
							{
								cell.Value = "24:00:00";
							}
						}
						else if (daysList[i].PresenceEvents[j].PresenceList.Count == 0)
						{
							cell.Value = rsMissing;
							cell.Style.BackColor = dataGridView1.DefaultCellStyle.BackColor;
							cell.LinkColor = Color.Red;
							cell.VisitedLinkColor = Color.Red;
							cell.ActiveLinkColor = SystemColors.HighlightText;
						}
						else
						{
							cell.Value = rsAmbiguous;
							cell.Style.BackColor = dataGridView1.DefaultCellStyle.BackColor;
							cell.LinkColor = Color.Red;
							cell.VisitedLinkColor = Color.Red;
							cell.ActiveLinkColor = SystemColors.HighlightText;
						}
					}
				}
				// The two total columns are read-only, bold and centred; the loop below writes
				// their cells by position from the end of the row.
				DataGridViewTextBoxColumn enptycolumn = new DataGridViewTextBoxColumn();
				enptycolumn.Width = 100;
				enptycolumn.Resizable = DataGridViewTriState.False;
				enptycolumn.HeaderText = rsPresent;
				enptycolumn.DefaultCellStyle.Font = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Bold);
				enptycolumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				enptycolumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				enptycolumn.ReadOnly = true;
				dataGridView1.Columns.Add(enptycolumn);

				enptycolumn = new DataGridViewTextBoxColumn();
				enptycolumn.Width = 100;
				enptycolumn.Resizable = DataGridViewTriState.False;
				enptycolumn.DefaultCellStyle.Font = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Bold);
				enptycolumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				enptycolumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				enptycolumn.HeaderText = rsNotPresent;
				enptycolumn.ReadOnly = true;
				dataGridView1.Columns.Add(enptycolumn);

				// notpresentsum starts as the whole period at 24 hours per day, and the present
				// total is subtracted from it at the end.
				TimeSpan presentsum = TimeSpan.Zero;
				TimeSpan notpresentsum = TimeSpan.FromDays(daysList.Count);
				bool wrongcolumncount = false;
				// Recomputes each row's intervals from the cell Tags the same way the data builder
				// does: from the right, each NotPresent cell directly after a Present cell forms a
				// pair. The loop starts at Columns.Count - 2, and the type checks skip the total
				// columns.
				for (int i = 0; i < dataGridView1.Rows.Count; i++)
				{
					TimeSpan present = TimeSpan.Zero;
					bool ambiguous = false;
					bool missing = false;
					for (int j = dataGridView1.Columns.Count - 2; j > 0; j--)
					{
						if (dataGridView1.Rows[i].Cells[j] is DataGridViewLinkCell && dataGridView1.Rows[i].Cells[j - 1] is DataGridViewLinkCell && dataGridView1.Rows[i].Cells[j].Tag != null && dataGridView1.Rows[i].Cells[j - 1].Tag != null && dataGridView1.Rows[i].Cells[j].Tag is PresenceEvent && dataGridView1.Rows[i].Cells[j - 1].Tag is PresenceEvent && ((PresenceEvent)(dataGridView1.Rows[i].Cells[j].Tag)).Status == PresenceStatuses.NotPresent && ((PresenceEvent)(dataGridView1.Rows[i].Cells[j - 1].Tag)).Status == PresenceStatuses.Present)
						{
							bool fine = true;
							if (((PresenceEvent)(dataGridView1.Rows[i].Cells[j].Tag)).PresenceList.Count == 0 || ((PresenceEvent)(dataGridView1.Rows[i].Cells[j - 1].Tag)).PresenceList.Count == 0)
							{
								missing = true;
								fine = false;
							}
							if (((PresenceEvent)(dataGridView1.Rows[i].Cells[j].Tag)).PresenceList.Count > 1 || ((PresenceEvent)(dataGridView1.Rows[i].Cells[j - 1].Tag)).PresenceList.Count > 1)
							{
								ambiguous = true;
								fine = false;
							}
							if (fine)
							{
								TimeSpan ts = ((PresenceEvent)(dataGridView1.Rows[i].Cells[j].Tag)).PresenceList[0].PresenceDateTime -
								((PresenceEvent)(dataGridView1.Rows[i].Cells[j - 1].Tag)).PresenceList[0].PresenceDateTime;
								present = present.Add(ts);
								// The footer sum adds the unrounded intervals, while each row's
								// displayed present time is rounded to the minute below.
								presentsum = presentsum.Add(ts);
							}
							else
							{
								// Any missing or ambiguous pair in any row blanks both footer
								// totals.
								wrongcolumncount = true;
							}
						}
					}

					// The last two cells of the row are the Present and Not Present columns;
					// flagged rows show the short codes there in red.
					if (ambiguous & missing)
					{
						((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 2])).Value = rsAmbiguousShort + " & " + rsMissingShort;
						((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 1])).Value = rsAmbiguousShort + " & " + rsMissingShort;
						((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 2])).Style.ForeColor = Color.Red;
						((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 1])).Style.ForeColor = Color.Red;
					}
					else if (ambiguous)
					{
						((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 2])).Value = rsAmbiguousShort;
						((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 1])).Value = rsAmbiguousShort;
						((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 2])).Style.ForeColor = Color.Red;
						((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 1])).Style.ForeColor = Color.Red;
					}
					else if (missing)
					{
						((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 2])).Value = rsMissingShort;
						((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 1])).Value = rsMissingShort;
						((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 2])).Style.ForeColor = Color.Red;
						((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 1])).Style.ForeColor = Color.Red;
					}
					else
					{
						// A row with no present time keeps empty total cells. Otherwise the time
						// is rounded as in the data builder, so 8:29:31 becomes 8:30 with 15:30
						// not present.
						if (present.TotalSeconds > 0)
						{
							if (present.Seconds > 30)
								present = present.Add(TimeSpan.FromSeconds((60 - present.Seconds)));
							else
								present = present.Subtract(TimeSpan.FromSeconds(present.Seconds));
							TimeSpan notpresent = TimeSpan.FromDays(1).Subtract(present);
							((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 2])).Value = (present.Days * 24 + present.Hours).ToString("00") + ":" + present.Minutes.ToString("00");
							((DataGridViewTextBoxCell)(dataGridView1.Rows[i].Cells[dataGridView1.Rows[i].Cells.Count - 1])).Value = (notpresent.Days * 24 + notpresent.Hours).ToString("00") + ":" + notpresent.Minutes.ToString("00");
						}
					}
				}

				// Footer example: 2 days with 16:20 present show 16:20 and 48:00 - 16:20 = 31:40.
				if (!wrongcolumncount)
				{
					cyLabelPresentValue.Text = (presentsum.Days * 24 + presentsum.Hours).ToString() + ":" + presentsum.Minutes.ToString("00");
					notpresentsum = notpresentsum.Subtract(presentsum);
					cyLabelNotPresentValue.Text = (notpresentsum.Days * 24 + notpresentsum.Hours).ToString() + ":" + notpresentsum.Minutes.ToString("00");
				}
				else
				{
					cyLabelPresentValue.Text = String.Empty;
					cyLabelNotPresentValue.Text = String.Empty;
				}
			}
			else
			{
				// No person: shows a dash and removes all columns and rows.
				cyLabel2.Text = "-";
				cyLabelPresentValue.Text = String.Empty;
				cyLabelNotPresentValue.Text = String.Empty;
				dataGridView1.DataSource = null;
				dataGridView1.Columns.Clear();
			}
		}

		/// <summary>
		/// Soft delete: after confirmation, each record under every selected link cell is marked
		/// Deleted and saved, so the data builder skips it when RefreshData rebuilds. Cells with no
		/// Tag or no records are ignored.
		/// </summary>
		private void DeletePreseceEvent()
		{
			if (dataGridView1.SelectedCells.Count > 0)
				if (MessageBox.Show(rsReallyWantToDeleteItems, DiaText.QUESTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					foreach (DataGridViewCell cell in dataGridView1.SelectedCells)
						if (cell is DataGridViewLinkCell && cell.Tag != null && (cell.Tag as PresenceEvent).PresenceList.Count > 0)
						{
							foreach (Presence p in (cell.Tag as PresenceEvent).PresenceList)
							{
								p.Deleted = true;
								_database.Save(p);
							}
						}
					RefreshData();
				}
		}

		/// <summary>
		/// Creates a record for the current cell's day through EditPresenceEventDlg. In an event
		/// column it seeds a suggestion from the nearest earlier day with records in the same
		/// column, or failing that the nearest later day, copying its time of day and area; Present
		/// copies the first record and NotPresent the last. The new event starts as Unknown unless
		/// a suggestion sets its status.
		/// </summary>
		private void NewPresenceEvent()
		{
			if (dataGridView1.CurrentCell != null)
			{
				int rowIndex = dataGridView1.CurrentCell.RowIndex;
				int colIndex = dataGridView1.CurrentCell.ColumnIndex;
				List<PresenceDay> source = dataGridView1.DataSource as List<PresenceDay>;
				PresenceDay day = dataGridView1.Rows[rowIndex].DataBoundItem as PresenceDay;
				PresenceEvent presenceEvent = new PresenceEvent(PresenceStatuses.Unknown, day.Day);
				Presence presence = null;
				bool found = false;
				if (colIndex > 0)
				{
					//hledat event orientačně v předchozím dnu
					for (int i = rowIndex - 1; i >= 0; i--)
					{
						if (source[i].PresenceEvents.Count > colIndex - 1 &&
							source[i].PresenceEvents[colIndex - 1].PresenceList.Count > 0)
						{
							found = true;
							presence = new Presence();
							if (source[i].PresenceEvents[colIndex - 1].Status == PresenceStatuses.Present)
							{
								presenceEvent.Status = PresenceStatuses.Present;
								presence.PresenceDateTime = source[i].PresenceEvents[colIndex - 1].PresenceList[0].PresenceDateTime;
								presence.IdArea = source[i].PresenceEvents[colIndex - 1].PresenceList[0].IdArea;
							}
							else
							{
								presenceEvent.Status = PresenceStatuses.NotPresent;
								presence.PresenceDateTime = source[i].PresenceEvents[colIndex - 1].PresenceList[source[i].PresenceEvents[colIndex - 1].PresenceList.Count - 1].PresenceDateTime;
								presence.IdArea = source[i].PresenceEvents[colIndex - 1].PresenceList[source[i].PresenceEvents[colIndex - 1].PresenceList.Count - 1].IdArea;
							}
							// Only the time of day is kept and the date becomes the edited day, so
							// 08:05 found on the day before becomes 08:05 on this day.
							presence.PresenceDateTime = presenceEvent.Date + presence.PresenceDateTime.TimeOfDay;
							break;
						}
					}
					if (!found) //hledat event orientačně v následujcím dnu
					{
						for (int i = rowIndex + 1; i < source.Count; i++)
						{
							if (source[i].PresenceEvents.Count > colIndex - 1 &&
								source[i].PresenceEvents[colIndex - 1].PresenceList.Count > 0)
							{
								found = true;
								presence = new Presence();
								if (source[i].PresenceEvents[colIndex - 1].Status == PresenceStatuses.Present)
								{
									presenceEvent.Status = PresenceStatuses.Present;
									presence.PresenceDateTime = source[i].PresenceEvents[colIndex - 1].PresenceList[0].PresenceDateTime;
									presence.IdArea = source[i].PresenceEvents[colIndex - 1].PresenceList[0].IdArea;
								}
								else
								{
									presenceEvent.Status = PresenceStatuses.NotPresent;
									presence.PresenceDateTime = source[i].PresenceEvents[colIndex - 1].PresenceList[source[i].PresenceEvents[colIndex - 1].PresenceList.Count - 1].PresenceDateTime;
									presence.IdArea = source[i].PresenceEvents[colIndex - 1].PresenceList[source[i].PresenceEvents[colIndex - 1].PresenceList.Count - 1].IdArea;
								}
								presence.PresenceDateTime = presenceEvent.Date + presence.PresenceDateTime.TimeOfDay;
								break;
							}
						}
					}
				}

				// A null result means the dialog was cancelled and nothing is saved.
				Presence p = EditPresenceEventDlg.Edit(presenceEvent, _database, presence);
				if (p != null)
				{
					// The saved record is bound to the shown person, and any records already in
					// the event are linked to it through Id_Presence and soft-deleted, so the new
					// record replaces them.
					p.IdPerson = _person.Id;
					p.Modified = true;
					_database.Save(p);
					foreach (Presence item in presenceEvent.PresenceList)
					{
						item.Id_Presence = p.Id;
						item.Deleted = true;
						_database.Save(item);
					}
					// After the rebuild, the same row is searched for the cell whose event holds
					// the new record's Id, and that cell becomes the only selected cell and the
					// current cell.
					RefreshData();
					for (int j = 0; j < dataGridView1.Rows[rowIndex].Cells.Count; j++)
					{
						if ((dataGridView1.Rows[rowIndex].Cells[j] is DataGridViewLinkCell)
						&& (dataGridView1.Rows[rowIndex].Cells[j].Tag is PresenceEvent)
						&& ((dataGridView1.Rows[rowIndex].Cells[j].Tag as PresenceEvent).ContainsPresenceId(p.Id)))
						{
							dataGridView1.ClearSelection();
							dataGridView1.Rows[rowIndex].Cells[j].Selected = true;
							dataGridView1.CurrentCell = dataGridView1.Rows[rowIndex].Cells[j];
							break;
						}
					}

				}
			}
		}

		/// <summary>
		/// Edits the event in the link cell at the given position. Only an event without records
		/// gets a suggested Presence from neighbouring days, found by the same search
		/// NewPresenceEvent uses; otherwise the dialog gets a null suggestion alongside the event's
		/// own records. Padding cells with a null Tag do nothing.
		/// </summary>
		private void EditPresenceEventCell(int rowIndex, int colIndex)
		{
			if (dataGridView1.Rows[rowIndex].Cells[colIndex] is DataGridViewLinkCell)
			{
				DataGridViewLinkCell cell = (dataGridView1.Rows[rowIndex].Cells[colIndex]) as DataGridViewLinkCell;
				if (cell.Tag != null)
				{
					PresenceEvent presenceEvent = (cell.Tag) as PresenceEvent;
					Presence presence = null;
					List<PresenceDay> source = dataGridView1.DataSource as List<PresenceDay>;
					bool found = false;
					if (colIndex > 0 && presenceEvent.PresenceList.Count == 0)
					{
						//hledat event orientačně v předchozím dnu
						for (int i = rowIndex - 1; i >= 0; i--)
						{
							if (source[i].PresenceEvents.Count > colIndex - 1 &&
								source[i].PresenceEvents[colIndex - 1].PresenceList.Count > 0)
							{
								found = true;
								presence = new Presence();
								if (source[i].PresenceEvents[colIndex - 1].Status == PresenceStatuses.Present)
								{
									presenceEvent.Status = PresenceStatuses.Present;
									presence.PresenceDateTime = source[i].PresenceEvents[colIndex - 1].PresenceList[0].PresenceDateTime;
									presence.IdArea = source[i].PresenceEvents[colIndex - 1].PresenceList[0].IdArea;
								}
								else
								{
									presenceEvent.Status = PresenceStatuses.NotPresent;
									presence.PresenceDateTime = source[i].PresenceEvents[colIndex - 1].PresenceList[source[i].PresenceEvents[colIndex - 1].PresenceList.Count - 1].PresenceDateTime;
									presence.IdArea = source[i].PresenceEvents[colIndex - 1].PresenceList[source[i].PresenceEvents[colIndex - 1].PresenceList.Count - 1].IdArea;
								}
								presence.PresenceDateTime = presenceEvent.Date + presence.PresenceDateTime.TimeOfDay;
								break;
							}
						}
						if (!found) //hledat event orientačně v následujcím dnu
						{
							for (int i = rowIndex + 1; i < source.Count; i++)
							{
								if (source[i].PresenceEvents.Count > colIndex - 1 &&
									source[i].PresenceEvents[colIndex - 1].PresenceList.Count > 0)
								{
									found = true;
									presence = new Presence();
									if (source[i].PresenceEvents[colIndex - 1].Status == PresenceStatuses.Present)
									{
										presenceEvent.Status = PresenceStatuses.Present;
										presence.PresenceDateTime = source[i].PresenceEvents[colIndex - 1].PresenceList[0].PresenceDateTime;
										presence.IdArea = source[i].PresenceEvents[colIndex - 1].PresenceList[0].IdArea;
									}
									else
									{
										presenceEvent.Status = PresenceStatuses.NotPresent;
										presence.PresenceDateTime = source[i].PresenceEvents[colIndex - 1].PresenceList[source[i].PresenceEvents[colIndex - 1].PresenceList.Count - 1].PresenceDateTime;
										presence.IdArea = source[i].PresenceEvents[colIndex - 1].PresenceList[source[i].PresenceEvents[colIndex - 1].PresenceList.Count - 1].IdArea;
									}
									presence.PresenceDateTime = presenceEvent.Date + presence.PresenceDateTime.TimeOfDay;
									break;
								}
							}
						}
					}

					// Records are not changed in place: the dialog result is saved with Modified
					// set, and the event's old records are marked Deleted and pointed at it.
					Presence p = EditPresenceEventDlg.Edit(presenceEvent, _database, presence);
					if (p != null)
					{
						p.IdPerson = _person.Id;
						p.Modified = true;
						_database.Save(p);
						foreach (Presence item in presenceEvent.PresenceList)
						{
							item.Id_Presence = p.Id;
							item.Deleted = true;
							_database.Save(item);
						}
						RefreshData();
						// Reselects the edited event in the same row, found by the new record's
						// Id.
						for (int j = 0; j < dataGridView1.Rows[rowIndex].Cells.Count; j++)
						{
							if ((dataGridView1.Rows[rowIndex].Cells[j] is DataGridViewLinkCell)
							&& (dataGridView1.Rows[rowIndex].Cells[j].Tag is PresenceEvent)
							&& ((dataGridView1.Rows[rowIndex].Cells[j].Tag as PresenceEvent).ContainsPresenceId(p.Id)))
							{
								dataGridView1.ClearSelection();
								dataGridView1.Rows[rowIndex].Cells[j].Selected = true;
								dataGridView1.CurrentCell = dataGridView1.Rows[rowIndex].Cells[j];
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Column 0 holds the day text, so only link cells in event columns of data rows, with
		/// RowIndex above -1, open the editor.
		/// </summary>
		private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (UserInteraction != null)
				UserInteraction(this, EventArgs.Empty);
			if (e.ColumnIndex > 0 && e.RowIndex > -1 && dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewLinkCell)
			{
				EditPresenceEventCell(e.RowIndex, e.ColumnIndex);
			}
		}

		private void editToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (UserInteraction != null)
				UserInteraction(this, EventArgs.Empty);
			// The menu Edit acts on the current cell, not on the whole selection.
			if (dataGridView1.CurrentCell != null && dataGridView1.CurrentCell is DataGridViewLinkCell)
			{
				EditPresenceEventCell(dataGridView1.CurrentCell.RowIndex, dataGridView1.CurrentCell.ColumnIndex);
			}
		}

		/// <summary>
		/// Sets which menu items are enabled from the current cell and the selection each time the
		/// menu opens. New is enabled for any event cell or the day column, and Edit only for an
		/// event cell holding an event. Delete is enabled when any selected event cell has records,
		/// and Refresh when a person is shown.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			if (UserInteraction != null)
				UserInteraction(this, EventArgs.Empty);
			if (dataGridView1.CurrentCell != null)
			{
				if ((dataGridView1.CurrentCell) is DataGridViewLinkCell)
				{
					newToolStripMenuItem.Enabled = true;
					if (dataGridView1.CurrentCell.Tag == null)
						editToolStripMenuItem.Enabled = false;
					else
						editToolStripMenuItem.Enabled = true;
				}
				else if (dataGridView1.CurrentCell.ColumnIndex == 0 && dataGridView1.CurrentCell.RowIndex >= 0)
				{
					newToolStripMenuItem.Enabled = true;
					editToolStripMenuItem.Enabled = false;
				}
				else
				{
					newToolStripMenuItem.Enabled = false;
					editToolStripMenuItem.Enabled = false;
				}
			}
			else
			{
				newToolStripMenuItem.Enabled = false;
				editToolStripMenuItem.Enabled = false;
			}
			Boolean found = false;
			if (dataGridView1.SelectedCells.Count > 0)
				foreach (DataGridViewCell cell in dataGridView1.SelectedCells)
					if (cell is DataGridViewLinkCell && cell.Tag != null && (cell.Tag as PresenceEvent).PresenceList.Count > 0)
					{
						found = true;
						break;
					}
			deleteToolStripMenuItem.Enabled = found;
			refreshToolStripMenuItem.Enabled = _person != null;
		}

		/// <summary>
		/// Only notifies the host; selection changes are left to the grid.
		/// </summary>
		private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
		{
			if (UserInteraction != null)
				UserInteraction(this, EventArgs.Empty);
		}

		/// <summary>
		/// The keys match the shortcut texts shown in the context menu: F2 edits, F5 refreshes, and
		/// Delete and Insert delete and create. The keys skip the menu's enable checks, so each
		/// action makes its own checks.
		/// </summary>
		private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
		{
			if (UserInteraction != null)
				UserInteraction(this, EventArgs.Empty);
			if (e.KeyCode == Keys.F2 && dataGridView1.CurrentCell is DataGridViewLinkCell)
				EditPresenceEventCell(dataGridView1.CurrentCell.RowIndex, dataGridView1.CurrentCell.ColumnIndex);
			if (e.KeyCode == Keys.F5)
				RefreshData();
			if (e.KeyCode == Keys.Delete)
				DeletePreseceEvent();
			if (e.KeyCode == Keys.Insert)
				NewPresenceEvent();
		}

		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (UserInteraction != null)
				UserInteraction(this, EventArgs.Empty);
			NewPresenceEvent();
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (UserInteraction != null)
				UserInteraction(this, EventArgs.Empty);
			DeletePreseceEvent();
		}

		/// <summary>
		/// Opens the period dialog with the current range; only OK updates the range, the link text
		/// and the grid.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (UserInteraction != null)
				UserInteraction(this, EventArgs.Empty);
			EditPresencePeriodDlg dlg = new EditPresencePeriodDlg();
			dlg.FirstDay = _start;
			dlg.LastDay = _stop;
			dlg.MonthSelection = _monthSelection;
			if(dlg.ShowDialog() == DialogResult.OK){
				_start = dlg.FirstDay;
				_stop = dlg.LastDay;
				_monthSelection = dlg.MonthSelection;
				cyLinkLabel1.Text = _start.ToShortDateString() + " - " + _stop.ToShortDateString();
				PrepareData();
			}
		}

		/// <summary>
		/// Removes the labels whose text is set at runtime, the period, the name and the two
		/// totals, from the names offered for translation.
		/// </summary>
		public NameValueCollection GetNames()
		{
			NameValueCollection collection = TranslationManager.GetNames(this);
			collection.Remove(cyLinkLabel1.Name);
			collection.Remove(cyLabel2.Name);
			collection.Remove(cyLabelNotPresentValue.Name);
			collection.Remove(cyLabelPresentValue.Name);
			return collection;
		}

		/// <summary>
		/// Reloading the strings rebuilds the grid so that header texts such as Entry and Exit pick
		/// up the new values.
		/// </summary>
		public void LoadStrings()
		{
			TranslationManager.LoadStrings(this);
			PrepareData();
		}

		/// <summary>
		/// Restores the period, month flag and last folder from this control's configuration
		/// section. Dates are parsed with the invariant culture to match how SaveCfg writes them,
		/// and a missing or unparsable value keeps the default.
		/// </summary>
		private void CyPresenceControl_Load(object sender, EventArgs e)
		{
			NameValueCollection section = ConfigurationXml.GetSection(this, this.Name);
			DateTime dateTime;
			if (section["FirstDay"] != null && DateTime.TryParse(section["FirstDay"], CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
				_start = dateTime;
			if (section["LastDay"] != null && DateTime.TryParse(section["LastDay"], CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
				_stop = dateTime;
			cyLinkLabel1.Text = _start.ToShortDateString() + " - " + _stop.ToShortDateString();
			Boolean b;
			if (section["MonthSelection"] != null && Boolean.TryParse(section["MonthSelection"], out b))
				_monthSelection = b;

			if (section["Lastfolder"] != null)
				_lastFolder = section["Lastfolder"];
		}

		/// <summary>
		/// Stores the period as dates only, with no time of day, in the invariant short-date
		/// format, together with the month flag and last folder, under this control's name.
		/// </summary>
		public void SaveCfg()
		{
			NameValueCollection section = new NameValueCollection();
			section.Add("FirstDay", _start.Date.ToString("d", CultureInfo.InvariantCulture));
			section.Add("LastDay", _stop.Date.ToString("d", CultureInfo.InvariantCulture));
			section.Add("MonthSelection", _monthSelection.ToString());
			section.Add("LastFolder", _lastFolder);
			ConfigurationXml.SetSection(this, this.Name, section);
		}

		/// <summary>
		/// Rebuilds the grid while keeping the scroll position and the current cell by index. Each
		/// is restored only if its row still exists and the first row has that many cells, because
		/// the column count follows the busiest day and may shrink.
		/// </summary>
		private void RefreshData()
		{
			int firstColumnIndex = 0;
			int firstRowIndex = 0;
			Boolean firstExists = false;
			if (dataGridView1.FirstDisplayedCell != null)
			{
				firstExists = true;
				firstColumnIndex = dataGridView1.FirstDisplayedCell.ColumnIndex;
				firstRowIndex = dataGridView1.FirstDisplayedCell.RowIndex;
			}
			
			int currentColumnIndex = 0;
			int currentRowIndex = 0;
			Boolean currentExists = false;
			if (dataGridView1.CurrentCell != null)
			{
				currentExists = true;
				currentColumnIndex = dataGridView1.CurrentCell.ColumnIndex;
				currentRowIndex = dataGridView1.CurrentCell.RowIndex;
			}

			PrepareData();
			// Rows.Count is tested first, so Rows[0] is read only when at least one row exists.
			if (firstExists && dataGridView1.Rows.Count > firstRowIndex && dataGridView1.Rows[0].Cells.Count > firstColumnIndex)
				dataGridView1.FirstDisplayedCell = dataGridView1.Rows[firstRowIndex].Cells[firstColumnIndex];
			if (currentExists && dataGridView1.Rows.Count > currentRowIndex && dataGridView1.Rows[0].Cells.Count > currentColumnIndex)
				dataGridView1.CurrentCell = dataGridView1.Rows[currentRowIndex].Cells[currentColumnIndex];
		}

		private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RefreshData();
		}

		[Translatable]
		private static string rsSelectFolder = "Select or create an folder for save the HTML files.";
		[Translatable]
		private static string rsUserName = "User name";
		[Translatable]
		private static string rsEntry = "Entry";
		[Translatable]
		private static string rsExit = "Exit";
		[Translatable]
		private static string rsPresent = "Present";
		[Translatable]
		private static string rsNotPresent = "Not Present";
		[Translatable]
		private static string rsDay = "Day";
		[Translatable]
		private static string rsSum = "Sum";
		[Translatable]
		private static string rsCreatingReport = "Creating report";
		[Translatable]
		private static string rsDatabaseUpgradeRequired = "Database structure requires upgrade.";
		/// <summary>
		/// Asks for a folder and writes one report page per person into a subfolder named after the
		/// period as yyyy_MM_dd-yyyy_MM_dd. It then writes an index page with each person's totals
		/// next to that subfolder and opens it through the shell.
		/// </summary>
		public void SaveFullHtmlReport()
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.Description = rsSelectFolder;
			dlg.ShowNewFolderButton = true;
			dlg.RootFolder = Environment.SpecialFolder.Desktop;
			dlg.SelectedPath = _lastFolder;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				List<Person> personList;
				String title = _start.ToString("yyyy_MM_dd") + "-" + _stop.ToString("yyyy_MM_dd");
				// Folder creation and loading the persons are caught on their own, so a failure
				// here stops before the progress box is shown.
				try
				{
					_lastFolder = dlg.SelectedPath;
					if (!Directory.Exists(_lastFolder + Path.DirectorySeparatorChar + title))
						Directory.CreateDirectory(_lastFolder + Path.DirectorySeparatorChar + title);
					Cursor.Current = Cursors.WaitCursor;
					personList = _database.GetPersons();
				}
				catch (Exception ex)
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				ProgressBox box = ProgressBox.Show(0, personList.Count, rsCreatingReport);
				try
				{
					StringBuilder sb = new StringBuilder(8192);
					sb.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">\r\n");
					sb.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\"\r\n>");
					sb.Append(String.Format("<head><title>{0}</title>", title));
					sb.Append(_css);
					sb.Append("</head>\r\n<body>");
					sb.Append("<h2>");
					sb.Append(_start.ToShortDateString() + " - " + _stop.ToShortDateString());
					sb.Append("</h2>");
					sb.Append("<table>");
					sb.Append("<tr>");
					sb.Append("<th>");
					sb.Append(rsUserName);
					sb.Append("</th>");
					sb.Append("<th>");
					sb.Append(rsPresent);
					sb.Append("</th>");
					sb.Append("<th>");
					sb.Append(rsNotPresent);
					sb.Append("</th>");
					sb.Append("</tr>");
					foreach (Person p in personList)
					{
						box.Value++;
						sb.Append("<tr>");
						sb.Append("<td>");

						// Each person's page is named after the Id padded to eight digits, so Id
						// 42 gives 00000042.html, and the index links to it by its full path.
						sb.Append(String.Format("<a href=\"{0}{4}{1}{4}{2}\">{3}</a>", _lastFolder, title, p.Id.ToString("00000000") + ".html", p.ToString(), Path.DirectorySeparatorChar));

						sb.Append("</td>");

						// Pages are written as UTF-16 through Encoding.Unicode, and an existing
						// file is overwritten.
						StreamWriter sw = new StreamWriter(
									_lastFolder + Path.DirectorySeparatorChar + title + Path.DirectorySeparatorChar + p.Id.ToString("00000000") + ".html",
									false,
									Encoding.Unicode,
									1024);
						bool ambiguous; bool missing; TimeSpan totalpresent; TimeSpan totalnotpresent;
						sw.Write(CreatePresenceOverviewHTML(_start, _stop, p,
							out ambiguous, out missing, out totalpresent, out totalnotpresent));
						sw.Close();
						// The index row uses the flags returned for the person's page: short codes
						// when any day was flagged, otherwise the period totals.
						if (ambiguous & missing)
						{
							sb.Append("<td class=\"total_missing_or_ambiguous\">");
							sb.Append(rsAmbiguousShort + " & " + rsMissingShort);
							sb.Append("</td>");
							sb.Append("<td class=\"total_missing_or_ambiguous\">");
							sb.Append(rsAmbiguousShort + " & " + rsMissingShort);
							sb.Append("</td>");
						}
						else if (ambiguous)
						{
							sb.Append("<td class=\"total_missing_or_ambiguous\">");
							sb.Append(rsAmbiguousShort);
							sb.Append("</td>");
							sb.Append("<td class=\"total_missing_or_ambiguous\">");
							sb.Append(rsAmbiguousShort);
							sb.Append("</td>");
						}
						else if (missing)
						{
							sb.Append("<td class=\"total_missing_or_ambiguous\">");
							sb.Append(rsMissingShort);
							sb.Append("</td>");
							sb.Append("<td class=\"total_missing_or_ambiguous\">");
							sb.Append(rsMissingShort);
							sb.Append("</td>");
						}
						else
						{
							sb.Append("<td class =\"total\">");
							sb.Append(totalpresent.Days * 24 + totalpresent.Hours + ":" + totalpresent.Minutes.ToString("00"));
							sb.Append("</td>");
							sb.Append("<td class =\"total\">");
							sb.Append(totalnotpresent.Days * 24 + totalnotpresent.Hours + ":" + totalnotpresent.Minutes.ToString("00"));
							sb.Append("</td>");
						}
						sb.Append("</tr>");
					}

					sb.Append("</table>");
					sb.Append("</body>");
					StreamWriter swhtml = new StreamWriter(_lastFolder + Path.DirectorySeparatorChar + title + ".html", false, Encoding.Unicode, 1024);
					swhtml.Write(sb);
					swhtml.Close();
					box.Close();
					Cursor.Current = Cursors.Default;
				}
				catch (Exception ex)
				{
					box.Close();
					Cursor.Current = Cursors.Default;
					MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				try
				{
					// The index opens with the default program for .html; a failure only shows a
					// message because the files are already written.
					System.Diagnostics.Process.Start(_lastFolder + Path.DirectorySeparatorChar + title + ".html");
				}
				catch (Exception ex)
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Builds one printable document with the reports of the given persons, or of all persons
		/// when selection is null, separated by page-break dividers. It saves the document in the
		/// default printing folder under the period name and opens it.
		/// </summary>
		public void SavePrintableHtml(List<Person> selection)
		{
			List<Person> personList = null;
			String filename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				filename = Paths.DefaultPrintingPath + Path.DirectorySeparatorChar + _start.ToString("yyyy_MM_dd") + "-" + _stop.ToString("yyyy_MM_dd") + ".html";
				if (selection == null)
					personList = _database.GetPersons();
				else
					personList = selection;
			}
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			ProgressBox box = ProgressBox.Show(0, personList.Count, rsCreatingReport);
			try
			{
				StringBuilder sb = new StringBuilder(65535);
				sb.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">\r\n");
				sb.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\"\r\n>");
				sb.Append(String.Format("<head><title>{0}</title>", _start.ToShortDateString() + " - " + _stop.ToShortDateString()));
				sb.Append(_css);
				sb.Append("</head>\r\n<body>");
				for (int i = 0; i < personList.Count; i++)
				{
					// Progress shows how many persons are finished before the current one.
					box.Value = i;
					bool ambiguous; bool missing; TimeSpan totalpresent; TimeSpan totalnotpresent;
					sb.Append(CreatePresenceOverviewInnerHTML(_start, _stop, personList[i],
						out ambiguous, out missing, out totalpresent, out totalnotpresent));
					// A divider follows every report but the last, so no empty page is printed at
					// the end.
					if (i < personList.Count - 1)
						sb.Append("<div class=\"divider\">&nbsp;</div>");
				}
				sb.Append("</body></html>");

				StreamWriter sw = new StreamWriter(
							filename,
							false,
							Encoding.Unicode,
							1024);
				sw.Write(sb);
				sw.Close();
				box.Close();
			}
			catch (Exception ex)
			{
				box.Close();
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			try
			{
				System.Diagnostics.Process.Start(filename);
			}
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
