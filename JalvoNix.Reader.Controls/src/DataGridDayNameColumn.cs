using System.Windows.Forms;

namespace JalvoNix.Reader.Controls
{
	/// <summary>
	/// Read-only column of the TimePlanGrid showing the day name of each row.
	/// </summary>
	public class DataGridDayNameColumn : DataGridTextBoxColumn
	{
		public DataGridDayNameColumn()
		{
			ReadOnly=true;
		}
	}
}
