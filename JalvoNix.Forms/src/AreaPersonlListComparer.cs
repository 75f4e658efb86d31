/*
 * Compares two list view items by one column for sorting. Column 0 compares by image index. Other
 * columns compare numerically when both cells parse as integers in the current culture, and
 * otherwise fall back to a natural text order.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

using System.Collections.Generic;
using RALLARIO.Winform.Utils;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Comparer for area listview imagee
    /// </summary>
    public class AreaPersonlListComparer : IComparer
    {
        /// <summary>
        /// Column index to sort by; 0 means the image index rather than subitem text.
        /// </summary>
        private int col;

        public AreaPersonlListComparer()
        {
            Column = 0;
        }

        public AreaPersonlListComparer(int column)
        {
            Column = column;
        }

        public int Column
        {
            get { return col; }
            set { col = value; }

            
        }

        public int Compare(object x, object y)
        {
            if (col == 0)
            {
                return ((ListViewItem)x).ImageIndex - ((ListViewItem)y).ImageIndex;
            }


            int returnVal = -1;
            double xValue = 0;
            double yValue = 0;

            // Both cells must parse: "9" and "10" compare as 9 < 10, while "9" and "n/a" use the
            // text comparison.
            if (Double.TryParse(((ListViewItem)x).SubItems[col].Text, NumberStyles.Integer, Application.CurrentCulture, out xValue) &&
                Double.TryParse(((ListViewItem)y).SubItems[col].Text, NumberStyles.Integer, Application.CurrentCulture, out yValue)
                )
            {
                returnVal = xValue.CompareTo(yValue);
            }
            else {
                returnVal = _comparer.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
            }
            return returnVal;
        }

        #region fields

        /// <summary>
        /// One instance is kept for the text fallback and reused across calls.
        /// </summary>
        NaturalComparer _comparer = new NaturalComparer();

        #endregion fields
    }
}
