using System;
using System.Collections.Generic;

namespace RALLARIO.Winform.Utils;

/// <summary>
/// Compares strings in natural order: runs of digits compare by their value, so "item2" sorts
/// before "item10"; other text compares case-insensitively in the current culture.
/// </summary>
public class NaturalComparer : IComparer<string>
{
    /// <summary>
    /// Compares whole strings (case-insensitively), as for card IDs, instead of in natural order.
    /// </summary>
    public bool CompareAsStrings { get; set; }

    public int Compare(string x, string y)
    {
        if (CompareAsStrings)
            return string.Compare(x, y, StringComparison.CurrentCultureIgnoreCase);
        if (x == null || y == null)
            return x == y ? 0 : (x == null ? -1 : 1);
        int i = 0, j = 0;
        while (i < x.Length && j < y.Length)
        {
            if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
            {
                int si = i, sj = j;
                while (i < x.Length && char.IsDigit(x[i])) i++;
                while (j < y.Length && char.IsDigit(y[j])) j++;
                string a = x.Substring(si, i - si).TrimStart('0'), b = y.Substring(sj, j - sj).TrimStart('0');
                int result = a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b);
                if (result != 0)
                    return result;
            }
            else
            {
                int result = string.Compare(x[i].ToString(), y[j].ToString(), StringComparison.CurrentCultureIgnoreCase);
                if (result != 0)
                    return result;
                i++;
                j++;
            }
        }
        return (x.Length - i).CompareTo(y.Length - j);
    }
}
