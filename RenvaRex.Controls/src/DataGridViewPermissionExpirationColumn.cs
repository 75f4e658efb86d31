/*
 * Gives a DataGridView a text column whose cells are edited with PermissionExpirationControl
 * instead of a plain text box.
 */
using System;
using System.Windows.Forms;

namespace RenvaRex.Controls
{
    /// <summary>
    /// Cell of the user's permission expiration, edited with PermissionExpirationControl (calendar drop-down).
    /// </summary>
    public class DataGridViewPermissionExpirationCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(PermissionExpirationControl); }
        }

        public override object Clone()
        {
            return base.Clone() as DataGridViewPermissionExpirationCell;
        }
    }

    public class DataGridViewPermissionExpirationColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewPermissionExpirationColumn()
        {
            // Setting CellTemplate makes the column create DataGridViewPermissionExpirationCell
            // cells for its rows, and their EditType selects PermissionExpirationControl.
            base.CellTemplate = new DataGridViewPermissionExpirationCell();
        }
    }
}
