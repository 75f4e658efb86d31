/*
 * Orders ListView items by the text of one sub-item column, numerically when both texts parse and
 * otherwise by NaturalComparer. The result is inverted when the owning ListView sorts descending.
 */
using System;
using System.Windows.Forms;

namespace RALLARIO.Winform.Utils;

public class NaturalListComparer : System.Collections.IComparer
{
    private int col;
    private NaturalComparer _comparer = new NaturalComparer();

    public NaturalListComparer()
    {

    }

    public NaturalListComparer(int column)
    {
        this.col = column;
    }

    public int Column
    {
        get
        {
            return col;
        }
        set
        {
            col = value;
        }
    }

    /// <summary>
    /// NumberStyles.Integer allows a sign and surrounding spaces but no decimal point. So "10" and
    /// "9" compare as numbers, with 10 after 9, while "1.5" or "a10" fall back to NaturalComparer.
    /// Both arguments must be ListViewItems inside a ListView with at least col+1 sub-items; col
    /// defaults to 0, the item's own text.
    /// </summary>
    public int Compare(object x, object y)
    {
        int retVal = -1;
        double doubleX;
        double doubleY;

        if (Double.TryParse(((ListViewItem)x).SubItems[col].Text,
            System.Globalization.NumberStyles.Integer, Application.CurrentCulture, out doubleX)
            && Double.TryParse(((ListViewItem)y).SubItems[col].Text,
                        System.Globalization.NumberStyles.Integer, Application.CurrentCulture, out doubleY))
        {
            retVal = doubleX.CompareTo(doubleY);
        }
        else
        {
            retVal = _comparer.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
        }
        if (((ListViewItem)x).ListView.Sorting == SortOrder.Descending)
        {
            return (-retVal);
        }
        else
        {
            return retVal;
        }
    }


}
