/*
 * Sorts list view rows by calendar date, using the Holiday in each row's Tag: month first, then
 * day.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using WinForms = System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Forms;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;
using RALLARIO.Winform.Dialogs;

namespace JalvoNix.Forms
{
    public class HolidayListComparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Weighting the month gap by 256 outweighs any day gap smaller than 256. For example,
            // March 5 against February 28 gives 1*256 + (5-28) = 233, so March sorts after.
            return (((x as WinForms.ListViewItem).Tag as Holiday).Month - ((y as
            WinForms.ListViewItem).Tag as Holiday).Month) * 256 +
            (((x as WinForms.ListViewItem).Tag as Holiday).Day - ((y as
            WinForms.ListViewItem).Tag as Holiday).Day);
        }
    }
}
