/*
 * Shows and edits a weekly time plan as an eight-row grid. Rows 0 to 6 hold Monday through Sunday
 * and row 7 the holiday, each with two From/To intervals. Setting Schedule rebuilds a "TimePlan"
 * DataTable from the Schedule object, and the table style built in the constructor maps its five
 * columns by name. Change events from the four time columns are passed on as this grid's
 * OnChanged. Copy and paste, from the context menu or Ctrl+C/Ctrl+V, move a whole day through the
 * clipboard as XML or as a day-name string, then rebuild the table by assigning Schedule again.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Forms.Properties;
using JalvoNix.Reader.Controls;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
	public class TimePlanGrid : DataGrid , ITranslatable
	{
		#region Events
		/// <summary>
		/// Raised with this grid as sender whenever any of the four time column styles raises its
		/// own OnChanged; the arguments are always empty.
		/// </summary>
		public event EventHandler OnChanged;
		#endregion

		#region Constructors
		public TimePlanGrid()
		{
			CaptionVisible = false;
			AllowSorting   = false;
			FlatMode       = false;
			ReadOnly       = true;
			AllowNavigation = false;
			BorderStyle = BorderStyle.None;
			BackgroundColor = System.Drawing.ColorTranslator.FromHtml("#F4F7FC");

			// The menu items are field-initialized before this body runs, so their text already
			// comes from rsCopy and rsPaste. ShortcutKeyDisplayString only shows the keys; Ctrl+C
			// and Ctrl+V are actually handled in OnKeyDown.
			copyToolStripMenuItem.Name  = "copyToolStripMenuItem";
            copyToolStripMenuItem.Image = JalvoNix.Forms.Properties.Resources.Menu_16_Copy;
			copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Olive;
            copyToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+C";
			copyToolStripMenuItem.Click +=new EventHandler(copyToolStripMenuItem_Click);

			pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            pasteToolStripMenuItem.Image = JalvoNix.Forms.Properties.Resources.Menu_16_Paste;
			pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Olive;
            pasteToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+V";
			pasteToolStripMenuItem.Click +=new EventHandler(pasteToolStripMenuItem_Click);

			this.ContextMenuStrip = new ContextMenuStrip();
			// Opening recomputes which items are enabled and stores the parsed clipboard content
			// in the paste item's Tag, which PasteIntervals later reads.
			this.ContextMenuStrip.Opening +=new System.ComponentModel.CancelEventHandler(ContextMenuStrip_Opening);
			this.ContextMenuStrip.Items.AddRange(new ToolStripItem[]{copyToolStripMenuItem,pasteToolStripMenuItem});

			// The style is added only when no "TimePlan" style exists. OnKeyDown and the Schedule
			// setter reach it as TableStyles[0], so it is expected to be the first style.
			if(!TableStyles.Contains("TimePlan"))
			{
				DataGridTableStyle myGridTableStyle = new DataGridTableStyle();
				// Row height is the default font height plus 9 pixels, e.g. 13 + 9 = 22.
				myGridTableStyle.PreferredRowHeight = Control.DefaultFont.Height + 9;
				myGridTableStyle.AllowSorting   = false;
				// Must equal the DataTable name used in the Schedule setter, otherwise this style
				// is not applied to the bound table.
				myGridTableStyle.MappingName    = "TimePlan";
				myGridTableStyle.RowHeadersVisible = false;

				DataGridColumnStyle column;

				// Den
				column = new DataGridDayNameColumn();
				column.HeaderText= rsDay;
				// Column MappingNames must match the DataTable column names; LoadStrings also
				// finds the columns by these names.
				column.MappingName= "Den";
				column.Width= 78;
				myGridTableStyle.GridColumnStyles.Add(column);

				// OD1
				column = new DataGridMinHourColumn();
				column.HeaderText= rsFrom;
				column.MappingName= "OD1";
				column.Width= 78;
				myGridTableStyle.GridColumnStyles.Add(column);
				(column as DataGridMinHourColumn).OnChanged +=new EventHandler(TimePlanGrid_OnChanged);

				// DO1
				column = new DataGridMinHourColumn();
				column.HeaderText= rsTo;
				column.MappingName= "DO1";
				column.Width= 78;
				myGridTableStyle.GridColumnStyles.Add(column);
				(column as DataGridMinHourColumn).OnChanged +=new EventHandler(TimePlanGrid_OnChanged);

				// OD2
				column = new DataGridMinHourColumn();
				// The second interval reuses the From/To captions, so both pairs show the same
				// headers.
				column.HeaderText= rsFrom;
				column.MappingName= "OD2";
				column.Width= 78;
				myGridTableStyle.GridColumnStyles.Add(column);
				(column as DataGridMinHourColumn).OnChanged +=new EventHandler(TimePlanGrid_OnChanged);


				// DO2
				column = new DataGridMinHourColumn();
				column.HeaderText= rsTo;
				column.MappingName= "DO2";
				column.Width= 78;
				myGridTableStyle.GridColumnStyles.Add(column);
				(column as DataGridMinHourColumn).OnChanged +=new EventHandler(TimePlanGrid_OnChanged);

				TableStyles.Add(myGridTableStyle);
			}
		}

		private void ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			EnableToolStripMenuItems();
		}

		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PasteIntervals();
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CopyIntervals();
		}


		private void TimePlanGrid_OnChanged(object sender, EventArgs e)
		{
			if(OnChanged!=null)
				OnChanged(this, EventArgs.Empty);
		}
		#endregion

		#region Private and protected members
		/// <summary>
		/// Null means no plan: the grid is hidden, and copy and paste do nothing.
		/// </summary>
		private Schedule _schedule;
		#endregion

		#region Public members
		public Schedule Schedule
		{
			get{return _schedule;}
			set
			{
				_schedule = value;

				// Any open time editor is closed before the data changes, including when null is
				// assigned.
				for(int i=0; i<TableStyles[0].GridColumnStyles.Count; i++)
					if(TableStyles[0].GridColumnStyles[i] is DataGridMinHourColumn)
						(TableStyles[0].GridColumnStyles[i] as DataGridMinHourColumn).HideEditor();

				if(_schedule==null)
				{
					Visible = false;
					return;
				}

				// The table is rebuilt from scratch on every assignment, so assigning the current
				// value again, as the paste code does, refreshes the grid after the Schedule
				// object was changed in place. All five columns hold strings.
				DataTable timePlanTable = new DataTable("TimePlan");
				timePlanTable.Columns.Add("Den",typeof(string));
				timePlanTable.Columns.Add("OD1",typeof(string));
				timePlanTable.Columns.Add("DO1",typeof(string));
				timePlanTable.Columns.Add("OD2",typeof(string));
				timePlanTable.Columns.Add("DO2",typeof(string));

				// Row order is fixed. DayNames is indexed from Sunday = 0, so rows 0 to 5 use
				// DayNames[1] to [6] (Monday to Saturday), row 6 uses DayNames[0] (Sunday) and row
				// 7 takes rsHoliday. CopyIntervals, PasteIntervals and LoadStrings rely on the
				// same index order.
				for(int  i=0;  i<8;  i++)
				{
					string[] row = new string[5];
					switch(i)
					{
						case 0:
							row[0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[1];
							// Each day needs at least two entries in Intervals: index 0 fills the
							// first From/To pair and index 1 the second.
							row[1] = _schedule.Monday.Intervals[0].Start.ToString();
							row[2] = _schedule.Monday.Intervals[0].Stop.ToString();
							row[3] = _schedule.Monday.Intervals[1].Start.ToString();
							row[4] = _schedule.Monday.Intervals[1].Stop.ToString();
							break;
						case 1:
							row[0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[2];
							row[1] = _schedule.Tuesday.Intervals[0].Start.ToString();
							row[2] = _schedule.Tuesday.Intervals[0].Stop.ToString();
							row[3] = _schedule.Tuesday.Intervals[1].Start.ToString();
							row[4] = _schedule.Tuesday.Intervals[1].Stop.ToString();
							break;
						case 2:
							row[0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[3];
							row[1] = _schedule.Wednesday.Intervals[0].Start.ToString();
							row[2] = _schedule.Wednesday.Intervals[0].Stop.ToString();
							row[3] = _schedule.Wednesday.Intervals[1].Start.ToString();
							row[4] = _schedule.Wednesday.Intervals[1].Stop.ToString();
							break;
						case 3:
							row[0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[4];
							row[1] = _schedule.Thursday.Intervals[0].Start.ToString();
							row[2] = _schedule.Thursday.Intervals[0].Stop.ToString();
							row[3] = _schedule.Thursday.Intervals[1].Start.ToString();
							row[4] = _schedule.Thursday.Intervals[1].Stop.ToString();
							break;
						case 4:
							row[0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[5];
							row[1] = _schedule.Friday.Intervals[0].Start.ToString();
							row[2] = _schedule.Friday.Intervals[0].Stop.ToString();
							row[3] = _schedule.Friday.Intervals[1].Start.ToString();
							row[4] = _schedule.Friday.Intervals[1].Stop.ToString();
							break;
						case 5:
							row[0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[6];
							row[1] = _schedule.Saturday.Intervals[0].Start.ToString();
							row[2] = _schedule.Saturday.Intervals[0].Stop.ToString();
							row[3] = _schedule.Saturday.Intervals[1].Start.ToString();
							row[4] = _schedule.Saturday.Intervals[1].Stop.ToString();
							break;
						case 6:
							row[0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[0];
							row[1] = _schedule.Sunday.Intervals[0].Start.ToString();
							row[2] = _schedule.Sunday.Intervals[0].Stop.ToString();
							row[3] = _schedule.Sunday.Intervals[1].Start.ToString();
							row[4] = _schedule.Sunday.Intervals[1].Stop.ToString();
							break;
						case 7:
							row[0] = rsHoliday;
							row[1] = _schedule.Holiday.Intervals[0].Start.ToString();
							row[2] = _schedule.Holiday.Intervals[0].Stop.ToString();
							row[3] = _schedule.Holiday.Intervals[1].Start.ToString();
							row[4] = _schedule.Holiday.Intervals[1].Stop.ToString();
							break;                        
					}
					timePlanTable.Rows.Add(row);
					DataSource = timePlanTable;
				}

				Visible = true;
			}
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			// Clicks that hit no data row, such as on the headers or the empty background, are not
			// passed to the base class.
			if(HitTest(new System.Drawing.Point(e.X, e.Y)).Row==-1)return;
			base.OnMouseDown (e);
		}

		protected override void OnKeyDown(KeyEventArgs ke)
		{
			// Without a bound DataTable, keys get the default DataGrid handling.
			DataTable table = DataSource as DataTable;
			if(table == null)
			{
				base.OnKeyDown(ke);
				return;
			}
			string col = TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber].MappingName;
			object val = table.Rows[CurrentCell.RowNumber][col];
			// Ctrl+C copies and, having no return, goes on to the column checks below. In a time
			// column it then stops there; in other columns it also reaches the base handler.
			if (((ke.KeyCode == Keys.C) && (ke.Modifiers == Keys.Control))) 
			{
				CopyClip();
			}
			if (((ke.KeyCode == Keys.V) && (ke.Modifiers == Keys.Control))) 
			{
				// Ctrl+V refreshes the clipboard state and pastes, then returns without the
				// default handling.
				PasteClip();
				return;
			}
			// In a time column, keypad plus adds an hour and Shift+plus adds a minute; keypad
			// minus and Shift+minus subtract them. Every other key in these columns is consumed
			// here and never reaches the base handler.
			if(TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber] is DataGridMinHourColumn)
			{
				if (((ke.KeyCode == Keys.Add) && (ke.Modifiers == Keys.None)))
					(TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber] as DataGridMinHourColumn).AddHour();
				else if (((ke.KeyCode == Keys.Add) && (ke.Modifiers == Keys.Shift)))
					(TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber] as DataGridMinHourColumn).AddMinute();
				else if (((ke.KeyCode == Keys.Subtract) && (ke.Modifiers == Keys.None)))
					(TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber] as DataGridMinHourColumn).SubtractHour();
				else if (((ke.KeyCode == Keys.Subtract) && (ke.Modifiers == Keys.Shift)))
					(TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber] as DataGridMinHourColumn).SubtractMinute();
				return;
			}
			else
			{
				base.OnKeyDown(ke);
				return;
			}
		}
		#endregion

		#region Translatable

		/// <summary>
		/// These are static, so all instances share them. When they change, LoadStrings updates the
		/// headers and the day column. The menu item texts keep the values they had when the grid
		/// was created. rsHoliday is also the clipboard text that selects the holiday on paste.
		/// </summary>
		[Translatable]public static string rsHoliday = "Holiday";
		[Translatable]public static string rsDay     = "Day";
		[Translatable]public static string rsFrom    = "From";
		[Translatable]public static string rsTo      = "To";
		[Translatable]public static string rsCopy    = "Copy intervals";
		[Translatable]public static string rsPaste   = "Paste intervals";

		public NameValueCollection GetNames()
		{
			return TranslationManager.GetNames(this);
		}

		public void LoadStrings()
		{
			TranslationManager.LoadStrings(this, this);
			// Each header is looked up by MappingName and set only if that column exists.
			if(TableStyles.Contains("TimePlan"))
			{
				DataGridTableStyle tableStyle = TableStyles["TimePlan"];
				if(tableStyle.GridColumnStyles.Contains("Den"))
					tableStyle.GridColumnStyles["Den"].HeaderText=rsDay;
				if(tableStyle.GridColumnStyles.Contains("OD1"))
					tableStyle.GridColumnStyles["OD1"].HeaderText=rsFrom;
				if(tableStyle.GridColumnStyles.Contains("DO1"))
					tableStyle.GridColumnStyles["DO1"].HeaderText=rsTo;
				if(tableStyle.GridColumnStyles.Contains("OD2"))
					tableStyle.GridColumnStyles["OD2"].HeaderText=rsFrom;
				if(tableStyle.GridColumnStyles.Contains("DO2"))
					tableStyle.GridColumnStyles["DO2"].HeaderText=rsTo;

				// Only column 0, the day name, is rewritten by row index with the same mapping as
				// the Schedule setter; the time columns are left as they are. Refresh then
				// repaints with the new texts.
				if(DataSource!=null && DataSource is DataTable)
				{
					DataTable dataTable = DataSource as DataTable;
					for(int  i=0;  i<dataTable.Rows.Count;  i++)
						switch(i)
						{
							case 0:
								dataTable.Rows[i][0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[1];
								break;
							case 1:
								dataTable.Rows[i][0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[2];
								break;
							case 2:
								dataTable.Rows[i][0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[3];
								break;
							case 3:
								dataTable.Rows[i][0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[4];
								break;
							case 4:
								dataTable.Rows[i][0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[5];
								break;
							case 5:
								dataTable.Rows[i][0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[6];
								break;
							case 6:
								dataTable.Rows[i][0] = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[0];
								break;
							case 7:
								dataTable.Rows[i][0] = rsHoliday;
								break;                        
						}                
				}
				Refresh();
			}
		}
		#endregion

		#region ContextMenuStrip TimePlan
		/// <summary>
		/// The paste item's Tag holds the matched day-name string, the parsed XmlDocument, or null
		/// when nothing can be pasted.
		/// </summary>
		private ToolStripMenuItem copyToolStripMenuItem  = new ToolStripMenuItem(rsCopy);
		private ToolStripMenuItem pasteToolStripMenuItem = new ToolStripMenuItem(rsPaste);


		/// <summary>
		/// Puts the current row's day on the clipboard as XML text under an JalvoNixData root.
		/// Paste reads back the first child named like ScheduleDay. Nothing is copied when no
		/// schedule is set.
		/// </summary>
		private void CopyIntervals()
		{
			if(_schedule!=null)
			{
				XmlDocument saveDocument = new XmlDocument();
				saveDocument.LoadXml(@"<?xml version=""1.0"" encoding=""unicode""?><!-- APS mini Plus Data File  --><JalvoNixData></JalvoNixData>");
				// The row index selects the day as in the Schedule setter. For an index outside 0
				// to 7 nothing is appended, and the empty root still goes to the clipboard.
				switch(CurrentRowIndex)
				{
					case 0:
						saveDocument.DocumentElement.AppendChild(_schedule.Monday.SaveToXml(saveDocument));
						break;
					case 1:
						saveDocument.DocumentElement.AppendChild(_schedule.Tuesday.SaveToXml(saveDocument));
						break;
					case 2:
						saveDocument.DocumentElement.AppendChild(_schedule.Wednesday.SaveToXml(saveDocument));
						break;
					case 3:
						saveDocument.DocumentElement.AppendChild(_schedule.Thursday.SaveToXml(saveDocument));
						break;
					case 4:
						saveDocument.DocumentElement.AppendChild(_schedule.Friday.SaveToXml(saveDocument));
						break;
					case 5:
						saveDocument.DocumentElement.AppendChild(_schedule.Saturday.SaveToXml(saveDocument));
						break;
					case 6:
						saveDocument.DocumentElement.AppendChild(_schedule.Sunday.SaveToXml(saveDocument));
						break;
					case 7:
						saveDocument.DocumentElement.AppendChild(_schedule.Holiday.SaveToXml(saveDocument));
						break;
				}
				// The whole document text goes to the clipboard, declaration and comment included;
				// EnableToolStripMenuItems parses it back with LoadXml.
				Clipboard.SetText(saveDocument.InnerXml);
			}
		}

		private void PasteIntervals()
		{
			// Nothing happens unless EnableToolStripMenuItems has put a string or an XmlDocument
			// in Tag; a null Tag or a missing schedule makes this a no-op.
			if(pasteToolStripMenuItem.Tag is XmlDocument || pasteToolStripMenuItem.Tag is string)
			{
				if(_schedule!=null)
				{
					try
					{
						if(pasteToolStripMenuItem.Tag is XmlDocument)
						{
							// Only direct children of the root are searched. The loop stops after
							// the first child named ScheduleDay, which is loaded into the day of
							// the current row.
							foreach(XmlNode nodes in(pasteToolStripMenuItem.Tag as XmlDocument).DocumentElement)
							{
								if(nodes.Name==typeof(ScheduleDay).Name)
								{
									int oldIndex=CurrentRowIndex;
									switch(CurrentRowIndex)
									{
										case 0:
											_schedule.Monday.LoadFromXml(nodes);
											break;
										case 1:
											_schedule.Tuesday.LoadFromXml(nodes);
											break;
										case 2:
											_schedule.Wednesday.LoadFromXml(nodes);
											break;
										case 3:
											_schedule.Thursday.LoadFromXml(nodes);
											break;
										case 4:
											_schedule.Friday.LoadFromXml(nodes);
											break;
										case 5:
											_schedule.Saturday.LoadFromXml(nodes);
											break;
										case 6:
											_schedule.Sunday.LoadFromXml(nodes);
											break;
										case 7:
											_schedule.Holiday.LoadFromXml(nodes);
											break;
									}
									// Assigning Schedule again rebuilds the table, which can move
									// the current row, so the saved index is put back.
									Schedule=Schedule;CurrentRowIndex=oldIndex;
									break;
								}
							}
						}
						else if(pasteToolStripMenuItem.Tag is string)
						{
							// A day-name string selects a source day in the same schedule, and its
							// intervals are copied onto the current row's day. Example: text equal
							// to DayNames[2] with row 0 selected copies Tuesday onto Monday.
							string clipString=(string)pasteToolStripMenuItem.Tag;
							int oldIndex=CurrentRowIndex;
							ScheduleDay dest = null;
                            
							switch(CurrentRowIndex)
							{
								case 0:
									dest = _schedule.Monday;
									break;
								case 1:
									dest = _schedule.Tuesday;
									break;
								case 2:
									dest = _schedule.Wednesday;
									break;
								case 3:
									dest = _schedule.Thursday;
									break;
								case 4:
									dest = _schedule.Friday;
									break;
								case 5:
									dest = _schedule.Saturday;
									break;
								case 6:
									dest = _schedule.Sunday;
									break;
								case 7:
									dest = _schedule.Holiday;
									break;
							}

							if(dest!=null)
							{
								if(clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[1])
								{
									Schedule.Monday.CopyTo(dest);
								}
								else if(clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[2])
								{
									Schedule.Tuesday.CopyTo(dest);
								}
								else if(clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[3])
								{
									Schedule.Wednesday.CopyTo(dest);
								}
								else if(clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[4])
								{
									Schedule.Thursday.CopyTo(dest);
								}
								else if(clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[5])
								{
									Schedule.Friday.CopyTo(dest);
								}
								else if(clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[6])
								{
									Schedule.Saturday.CopyTo(dest);
								}
								else if(clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[0])
								{
									Schedule.Sunday.CopyTo(dest);
								}
								else if (clipString == rsHoliday)
								{
									Schedule.Holiday.CopyTo(dest);
								}
								// If the text matches no name, nothing is copied, but the grid is
								// still rebuilt and the row restored.
								Schedule=Schedule;CurrentRowIndex=oldIndex;
							}
						}
					}
					catch(Exception ee)
					{
						// Any exception from loading or copying is shown in an error box and not
						// thrown further.
						MessageBox.Show(ee.Message, RALLARIO.Winform.Translations.DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}
		
		private void EnableToolStripMenuItems()
		{
			// Copy is offered only for rows 0 to 6, so the holiday row cannot be copied from the
			// menu. CopyClip calls the click handler directly and ignores this flag.
			copyToolStripMenuItem.Enabled =  CurrentRowIndex>=0 && CurrentRowIndex<7;
			
			// Day names are checked first, using the current culture and the current rsHoliday.
			// Any other non-empty text is tried as XML, and any well-formed XML enables Paste,
			// even one with no ScheduleDay child.
			string clipString = Clipboard.GetText();
			if(clipString!=string.Empty)
			{
				if(clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[1]
					||clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[2]
					||clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[3]
					||clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[4]
					||clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[5]
					||clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[6]
					||clipString==System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[0]
					||clipString==rsHoliday)
				{
					pasteToolStripMenuItem.Tag=clipString;
					pasteToolStripMenuItem.Enabled=true;
				}
				else
				{
					try
					{
						XmlDocument clipDocument = new XmlDocument();
						// With no resolver, parsing does not fetch external resources that the
						// text refers to.
						clipDocument.XmlResolver = null;
						clipDocument.LoadXml(clipString);
						pasteToolStripMenuItem.Tag=clipDocument;
						pasteToolStripMenuItem.Enabled=true;
					}
					catch
					{
						// Text that fails to parse clears Tag and disables Paste.
						pasteToolStripMenuItem.Tag=null;
						pasteToolStripMenuItem.Enabled=false;
					}
				}
			}
			else
			{
				pasteToolStripMenuItem.Tag=null;
				pasteToolStripMenuItem.Enabled=false;
			}
		}

		public void CopyClip()
		{
			// Takes the same path as the menu item, without checking whether Copy is enabled.
			copyToolStripMenuItem_Click(this, EventArgs.Empty);
		}

		public void PasteClip()
		{
			// Tag is otherwise refreshed only when the menu opens, so it is recomputed from the
			// current clipboard before pasting.
			EnableToolStripMenuItems();
			pasteToolStripMenuItem_Click(this, EventArgs.Empty);		
		}
		#endregion
	}
}
