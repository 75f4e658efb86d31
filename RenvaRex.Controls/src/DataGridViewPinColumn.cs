/*
 * A grid text column whose cells are edited with PinControl; the column installs
 * DataGridViewPinCell as its cell template.
 */
using System;
using System.Windows.Forms;

namespace RenvaRex.Controls
{
    /// <summary>
    /// Cell of the User's PIN, edited with PinControl.
    /// </summary>
    public class DataGridViewPinCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(PinControl); }
        }

        public override object Clone()
        {
            return base.Clone() as DataGridViewPinCell;
        }
    }

    public class DataGridViewPinColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewPinColumn()
        {
            // The template is copied for each new row, so every cell of this column reports
            // PinControl as its EditType.
            base.CellTemplate = new DataGridViewPinCell();
        }
    }
}
