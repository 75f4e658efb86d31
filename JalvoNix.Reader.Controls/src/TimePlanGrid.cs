/*
 * A read-only Windows Forms DataGrid that shows a weekly timetable: one row per weekday from
 * Monday to Sunday plus a holiday row, each with two from-to time pairs. The constructor builds a
 * table style whose time columns report changes, and the grid re-raises those as its own
 * OnChanged. Assigning Schedule closes any open time editor, then either hides the grid for a null
 * schedule or builds and binds a fresh DataTable from the schedule's intervals. Numeric keypad
 * plus and minus step the current time cell, and LoadStrings re-applies translated headers and day
 * names to the bound table.
 */
using System.Windows.Forms;
using System.Globalization;
using System.Data;
using System.Drawing;
using System;
using JalvoNix.Reader.Data;
using System.Collections.Specialized;
using RALLARIO.Winform.Translations;	// ITranslatable

namespace JalvoNix.Reader.Controls
{
	/// <summary>
	/// Zem¾Ātas grafiku tabulas kontroles klase. 
	/// Sagatavota div³m periodiem grafikam.
	/// </summary>

	public class TimePlanGrid : DataGrid, ITranslatable
	{	
		#region Members

		//Par tulkošanu raksta DataGrid TableStyles kolekcijā esošos objektus
		[Translatable] public static string rsHoliday="Holiday";  
		/// <summary>
		/// These captions are static, so one translation applies to every grid instance; the
		/// constructor reads them once for the headers and LoadStrings reads them again later.
		/// </summary>
		[Translatable] public static string rsDay="Day"; 
		[Translatable] public static string rsFrom="From"; 
		[Translatable] public static string rsTo="To";
		
		/// <summary>
		/// Schedule values are turned into strings when it is assigned, so later changes to the
		/// schedule show only after assigning it again.
		/// </summary>
		private Schedule _schedule;
		#endregion

		#region Events

		/// <summary>
		/// Raised with this grid as sender whenever any of the four time columns reports a change.
		/// </summary>
		public event EventHandler OnChanged;
		/// <summary>
		/// Attached to each time column in the constructor; the null check skips raising the event
		/// when no one has subscribed.
		/// </summary>
		private void TimePlanGrid_OnChanged(object sender, EventArgs e)
		{
			if(OnChanged!=null)
				OnChanged(this,EventArgs.Empty);
		}
		#endregion
		
		#region Construction/Destruction

		/// <summary>
		/// Zem¾Ātas grafiku tabulas kontroles klases konstruktors
		/// </summary>

		public TimePlanGrid()
		{
			CaptionVisible=false;
			
			AllowSorting=false;			
			FlatMode=false;
			// Cells are not typed into directly; time values change through the time column
			// methods called from OnKeyDown.
			ReadOnly=true;
			AllowNavigation=false;
			BorderStyle=BorderStyle.None;
			BackgroundColor=Color.FromArgb(244,247,252);
								
			// The style's mapping name must equal the DataTable name used by the Schedule setter,
			// otherwise these column styles are not applied to the bound table.
			if(!TableStyles.Contains("TimePlan"))
			{
				DataGridTableStyle tableStyle=new DataGridTableStyle();
				// Row height follows the default font; for example, a font height of 13 gives rows
				// 22 pixels tall.
				tableStyle.PreferredRowHeight=Control.DefaultFont.Height+9;
				tableStyle.MappingName="TimePlan";
				tableStyle.AllowSorting=false;
				tableStyle.RowHeadersVisible=false;
				
				DataGridColumnStyle cs;
				//Pirmā grafika Pirmdiena, Pirmo interva la laiki
				cs=new DataGridDayNameColumn();
				// Headers take the captions current at construction; LoadStrings refreshes them
				// after a translation is loaded.
				cs.HeaderText=rsDay;
				cs.MappingName="Den";
				cs.Width=78;
				tableStyle.GridColumnStyles.Add(cs);
			
				// Each time column's change event is hooked to the grid's handler right after
				// creation, so edits in any of the four time columns surface as one grid-level
				// OnChanged.
				cs=new DataGridMinHourColumn();
				cs.HeaderText=rsFrom;
				cs.MappingName="OD1";
				cs.Width=78;
				tableStyle.GridColumnStyles.Add(cs);
				((DataGridMinHourColumn)cs).OnChanged+=new EventHandler(TimePlanGrid_OnChanged);
			
				cs=new DataGridMinHourColumn();
				cs.HeaderText=rsTo;
				cs.MappingName="DO1";
				cs.Width=78;
				tableStyle.GridColumnStyles.Add(cs);
				((DataGridMinHourColumn)cs).OnChanged+=new EventHandler(TimePlanGrid_OnChanged);
				//OtrFs intervāls
				cs=new DataGridMinHourColumn();
				cs.HeaderText=rsFrom;
				cs.MappingName="OD2";
				cs.Width=78;
				tableStyle.GridColumnStyles.Add(cs);
				((DataGridMinHourColumn)cs).OnChanged+=new EventHandler(TimePlanGrid_OnChanged);
			
				cs=new DataGridMinHourColumn();
				cs.HeaderText=rsTo;
				cs.MappingName="DO2";
				cs.Width=78;
				tableStyle.GridColumnStyles.Add(cs);
				((DataGridMinHourColumn)cs).OnChanged+=new EventHandler(TimePlanGrid_OnChanged);
				
				TableStyles.Add(tableStyle);
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Setting the schedule replaces the bound table entirely rather than updating rows in
		/// place.
		/// </summary>
		public Schedule Schedule
		{
			get 
			{ 
				return _schedule; 
			}
			set 
			{
				_schedule = value;
			
				// Open time editors are hidden first so that no editor stays shown over a table
				// that is about to be replaced.
				for (int colset=0; colset<TableStyles[0].GridColumnStyles.Count; colset++)
					if( TableStyles[0].GridColumnStyles[colset] is DataGridMinHourColumn )
						((TableStyles[0].GridColumnStyles[colset]) as DataGridMinHourColumn).HideEditor();
							
				// A null schedule hides the grid and leaves the previous DataSource bound.
				if (_schedule==null)
				{
					this.Visible=false;
					return;
				}
					
				// Column names match the column styles' mapping names; all columns are strings, so
				// time values are stored in their ToString form.
				DataTable dt=new DataTable("TimePlan");
				dt.Columns.Add("Den",typeof(string));
				dt.Columns.Add("OD1",typeof(string));
				dt.Columns.Add("DO1",typeof(string));
				dt.Columns.Add("OD2",typeof(string));
				dt.Columns.Add("DO2",typeof(string));

				// Row order is fixed: indexes 0 to 6 are Monday to Sunday and 7 is the holiday
				// row, the same order LoadStrings relies on. Each day must have at least two
				// intervals, since indexes 0 and 1 are read.
				for (int i=0;i<8;i++)
				{
					switch (i)
					{
						case 0:		//Pirmdien
							// DayNames starts with Sunday at index 0, so Monday is index 1 and
							// Sunday, placed last, is index 0; the names follow the current
							// culture.
							dt.Rows.Add( new object[] 
							{
								DateTimeFormatInfo.CurrentInfo.DayNames[1],
								_schedule.Monday.Intervals[0].Start.ToString(),_schedule.Monday.Intervals[0].Stop.ToString(),
								_schedule.Monday.Intervals[1].Start.ToString(),_schedule.Monday.Intervals[1].Stop.ToString(),
							});
							break;
						case 1:	//Otrdien
							dt.Rows.Add( new object[] 
							{
								DateTimeFormatInfo.CurrentInfo.DayNames[2],
								_schedule.Tuesday.Intervals[0].Start.ToString(),_schedule.Tuesday.Intervals[0].Stop.ToString(),
								_schedule.Tuesday.Intervals[1].Start.ToString(),_schedule.Tuesday.Intervals[1].Stop.ToString(),
							});
							break;
						case 2:	//Trešdien
							dt.Rows.Add( new object[] 
							{
								DateTimeFormatInfo.CurrentInfo.DayNames[3],
								_schedule.Wednesday.Intervals[0].Start.ToString(),_schedule.Wednesday.Intervals[0].Stop.ToString(),
								_schedule.Wednesday.Intervals[1].Start.ToString(),_schedule.Wednesday.Intervals[1].Stop.ToString(),
							});
							break;
						case 3:	//Ceturtdien
							dt.Rows.Add( new object[] 
							{
								DateTimeFormatInfo.CurrentInfo.DayNames[4],
								_schedule.Thursday.Intervals[0].Start.ToString(),_schedule.Thursday.Intervals[0].Stop.ToString(),
								_schedule.Thursday.Intervals[1].Start.ToString(),_schedule.Thursday.Intervals[1].Stop.ToString(),
							});
							break;
						case 4:	//Piektdien
							dt.Rows.Add( new object[] 
							{
								DateTimeFormatInfo.CurrentInfo.DayNames[5],
								_schedule.Friday.Intervals[0].Start.ToString(),_schedule.Friday.Intervals[0].Stop.ToString(),
								_schedule.Friday.Intervals[1].Start.ToString(),_schedule.Friday.Intervals[1].Stop.ToString(),
							});
							break;
						case 5:	//Sestdien
							dt.Rows.Add( new object[] 
							{
								DateTimeFormatInfo.CurrentInfo.DayNames[6],
								_schedule.Saturday.Intervals[0].Start.ToString(),_schedule.Saturday.Intervals[0].Stop.ToString(),
								_schedule.Saturday.Intervals[1].Start.ToString(),_schedule.Saturday.Intervals[1].Stop.ToString(),
							});
							break;
						case 6:	//Svētdien
							dt.Rows.Add( new object[] 
							{
								DateTimeFormatInfo.CurrentInfo.DayNames[0],
								_schedule.Sunday.Intervals[0].Start.ToString(),_schedule.Sunday.Intervals[0].Stop.ToString(),
								_schedule.Sunday.Intervals[1].Start.ToString(),_schedule.Sunday.Intervals[1].Stop.ToString(),
							});
							break;
						// The holiday row has no culture day name and uses the translatable
						// caption instead.
						case 7:	//Brīvdiena
							dt.Rows.Add( new object[] 
							{
								rsHoliday,
								_schedule.Holiday.Intervals[0].Start.ToString(),_schedule.Holiday.Intervals[0].Stop.ToString(),
								_schedule.Holiday.Intervals[1].Start.ToString(),_schedule.Holiday.Intervals[1].Stop.ToString(),
							});
							break;
					}
					// Binding to a table named "TimePlan" makes the grid use the table style built
					// in the constructor.
					DataSource=dt;
				}
				this.Visible=true;
			}
		}
		#endregion

		#region Events

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Clicks that hit no row, such as on column headers or the empty background, are
			// dropped before the base handling.
			if (HitTest(new Point (e.X,e.Y)).Row==-1)
				return;

			base.OnMouseDown(e);
		}

		protected override void OnKeyDown(KeyEventArgs ke)
		{		
			// This assumes DataSource is the DataTable built by the Schedule setter. If no
			// schedule was set, dt is null and the default key handling is used.
			DataTable dt=DataSource as DataTable;
			if (dt==null)
			{
				base.OnKeyDown(ke);
				return;
			}
			// The current cell's column style gives the DataTable column name; in the
			// constructor's layout, column 0 is the day name and columns 1 to 4 are time columns.
			String mcStr=TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber].MappingName;  
			Object val=dt.Rows[CurrentCell.RowNumber][mcStr];

			if (TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber] is DataGridMinHourColumn )
			{
				// Keypad plus and minus step the current time cell: with no modifier they change
				// the hour, with Shift the minute. Any other key, including Ctrl or Alt with these
				// keys, is consumed without base handling while a time column is current.
				if (ke.KeyCode==Keys.Add && ke.Modifiers==0)
					((TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber]) as DataGridMinHourColumn).AddHour();			
				else if (ke.KeyCode==Keys.Add && ke.Modifiers==Keys.Shift)
					((TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber]) as DataGridMinHourColumn).AddMinute();						
				else if (ke.KeyCode==Keys.Subtract && ke.Modifiers==0)
					((TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber]) as DataGridMinHourColumn).SubtractHour();
				else if (ke.KeyCode==Keys.Subtract && ke.Modifiers==Keys.Shift)
					((TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber]) as DataGridMinHourColumn).SubtractMinute();
			}
			else
				base.OnKeyDown(ke);
		}
		#endregion

		#region ITranslatable Members

		/// <summary>
		/// ITranslatable interface implementation
		/// </summary>
		public NameValueCollection GetNames()
		{
			// Collects this control's translatable names through the shared TranslationManager.
			return TranslationManager.GetNames(this);
		}

		public void LoadStrings()
		{
			// Translation loading runs before the updates below, which read rsDay, rsFrom, rsTo
			// and rsHoliday.
			TranslationManager.LoadStrings(this,this);
			// Each column is looked up by mapping name and checked first, so a missing style or
			// column is skipped rather than failing.
			if(TableStyles.Contains("TimePlan"))
			{
				DataGridTableStyle dgts=TableStyles["TimePlan"];
				if(dgts.GridColumnStyles.Contains("Den"))
					dgts.GridColumnStyles["Den"].HeaderText=rsDay;
				if(dgts.GridColumnStyles.Contains("OD1"))
					dgts.GridColumnStyles["OD1"].HeaderText=rsFrom;
				if(dgts.GridColumnStyles.Contains("DO1"))
					dgts.GridColumnStyles["DO1"].HeaderText=rsTo;
				if(dgts.GridColumnStyles.Contains("OD2"))
					dgts.GridColumnStyles["OD2"].HeaderText=rsFrom;
				if(dgts.GridColumnStyles.Contains("DO2"))
					dgts.GridColumnStyles["DO2"].HeaderText=rsTo;

				// Day names in the bound table are rewritten from the current culture, so a
				// culture change shows after LoadStrings even without reassigning Schedule.
				if(DataSource!=null && DataSource is DataTable)
				{
					DataTable dt=DataSource as DataTable;
					// Row index selects the day with the same mapping as the Schedule setter; for
					// example, row 6 gets DayNames[0], Sunday, and row 7 gets the holiday caption.
					// Rows past index 7 are left unchanged.
					for(int i=0; i<dt.Rows.Count; i++)
					{
						switch(i)
						{
							case 0:
								dt.Rows[i][0]=DateTimeFormatInfo.CurrentInfo.DayNames[1];
								break;
							case 1:
								dt.Rows[i][0]=DateTimeFormatInfo.CurrentInfo.DayNames[2];
								break;
							case 2:
								dt.Rows[i][0]=DateTimeFormatInfo.CurrentInfo.DayNames[3];
								break;
							case 3:
								dt.Rows[i][0]=DateTimeFormatInfo.CurrentInfo.DayNames[4];
								break;
							case 4:
								dt.Rows[i][0]=DateTimeFormatInfo.CurrentInfo.DayNames[5];
								break;
							case 5:
								dt.Rows[i][0]=DateTimeFormatInfo.CurrentInfo.DayNames[6];
								break;
							case 6:
								dt.Rows[i][0]=DateTimeFormatInfo.CurrentInfo.DayNames[0];
								break;
							case 7:
								dt.Rows[i][0]=rsHoliday;
								break;
						}
						
					}
				}
				// Repaints so the new headers and day names appear at once.
				Refresh();
			}
		}
		#endregion
	}
}
