/*
 * Orders tree nodes by the Area or Module object in each node's Tag, for use as a tree view
 * sorter: modules come before areas, areas rank by Order and modules by HWAddress.
 */
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using System;
using System.Collections;

namespace JalvoNix.Forms
{
    public class AreaNodeSorter : IComparer
    {
        public int Compare(Object x, Object y)
        {
            if ((x as TreeNode).Tag is Area && (y as TreeNode).Tag is Area)
            {
                return ((x as TreeNode).Tag as Area).Order - ((y as TreeNode).Tag as Area).Order;
            }
            else if ((x as TreeNode).Tag is Area && (y as TreeNode).Tag is Module)
            {
                // An area sorts after a module, whatever their numbers.
                return 1;
            }
            else if ((x as TreeNode).Tag is Module && (y as TreeNode).Tag is Area)
            {
                return -1;
            }
            else if ((x as TreeNode).Tag is Module && (y as TreeNode).Tag is Module)
            {
                return ((x as TreeNode).Tag as Module).HWAddress - ((y as TreeNode).Tag as Module).HWAddress;
            }
            // Nodes whose tags are not Area or Module in one of these pairings count as equal.
            return 0;
        }
    }
}
