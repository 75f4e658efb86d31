using System;
using System.Windows.Forms;
using JalvoNix.Reader.Data;

namespace JalvoNix.Reader.Controls
{
	/// <summary>
	/// Column of the TimePlanGrid holding a time "HH:MM" (a ScheduleTime as text). The time of the
	/// current row is moved by an hour or a minute; every move raises OnChanged.
	/// </summary>
	public class DataGridMinHourColumn : DataGridTextBoxColumn
	{
		/// <summary>
		/// Raised after the value of a cell was changed by AddHour, AddMinute, SubtractHour or
		/// SubtractMinute.
		/// </summary>
		public event EventHandler OnChanged;

		public DataGridMinHourColumn()
		{
			ReadOnly=true;
		}

		/// <summary>
		/// Hides the text box editor of the column, if it is shown.
		/// </summary>
		public new void HideEditor()
		{
			TextBox.Hide();
		}

		public void AddHour()
		{
			Move(60);
		}

		public void AddMinute()
		{
			Move(1);
		}

		public void SubtractHour()
		{
			Move(-60);
		}

		public void SubtractMinute()
		{
			Move(-1);
		}

		/// <summary>
		/// Moves the time in the current row by the given minutes, kept within 00:00..24:00.
		/// </summary>
		private void Move(int minutes)
		{
			DataGrid grid=DataGridTableStyle==null ? null : DataGridTableStyle.DataGrid;
			if (grid==null || grid.DataSource==null || grid.CurrentRowIndex<0)
				return;

			CurrencyManager source=(CurrencyManager)grid.BindingContext[grid.DataSource,grid.DataMember];
			ScheduleTime time=ScheduleTime.Parse(GetColumnValueAtRow(source,grid.CurrentRowIndex) as string);
			if (time==null)
				return;

			int value=Math.Max(0,Math.Min(24*60,time.Hour*60+time.Minute+minutes));
			SetColumnValueAtRow(source,grid.CurrentRowIndex,new ScheduleTime((byte)(value/60),(byte)(value%60)).ToString());
			Invalidate();

			if (OnChanged!=null)
				OnChanged(this,EventArgs.Empty);
		}
	}
}
