// Stand-in for CodersLab.Windows.Controls.TreeView, a third-party multi-select TreeView that no
// package registry serves. A WinForms TreeView that keeps a list of selected nodes: a click selects
// one node, Ctrl+click adds or removes a node, Shift+click selects a run of siblings; selected nodes
// are painted with SelectionBackColor and every change raises SelectionsChanged. Only the members
// the HiT hardware page uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CodersLab.Windows.Controls
{
    /// <summary>
    /// A WinForms TreeView subclass that keeps its own selection list, separate from SelectedNode.
    /// Mouse clicks select a single node, and so does a right-click on a node that is not already
    /// selected. In MultiSelectSameParent mode, Ctrl+click toggles a node among the siblings of the
    /// current selection, and Shift+click selects the index range of siblings between the anchor
    /// and the clicked node. Keyboard moves select the focused node alone. Each change to
    /// NodesCollection repaints the affected nodes through Paint and raises SelectionsChanged.
    /// Paint saves a node's own colours the first time it is selected and restores them when it is
    /// deselected.
    /// </summary>
    public enum TreeViewSelectionMode
    {
        SingleSelect,
        MultiSelectSameParent
    }

    public class NodesCollection : IEnumerable
    {
        private readonly List<TreeNode> _nodes = new List<TreeNode>();
        private readonly TreeView _owner;

        internal NodesCollection(TreeView owner)
        {
            _owner = owner;
        }

        public int Count { get { return _nodes.Count; } }

        public TreeNode this[int index] { get { return _nodes[index]; } }

        public bool Contains(TreeNode node)
        {
            return _nodes.Contains(node);
        }

        public void Add(TreeNode node)
        {
            if (node == null || _nodes.Contains(node))
                return;
            _nodes.Add(node);
            _owner.Paint(node, true);
            _owner.OnSelectionsChanged();
        }

        // Replaces the selection with a single change event.
        internal void Set(IEnumerable<TreeNode> nodes)
        {
            foreach (TreeNode item in _nodes)
                _owner.Paint(item, false);
            _nodes.Clear();
            foreach (TreeNode item in nodes)
            {
                _nodes.Add(item);
                _owner.Paint(item, true);
            }
            _owner.OnSelectionsChanged();
        }

        public void Remove(TreeNode node)
        {
            if (_nodes.Remove(node))
            {
                _owner.Paint(node, false);
                _owner.OnSelectionsChanged();
            }
        }

        public void Clear()
        {
            if (_nodes.Count == 0)
                return;
            foreach (TreeNode node in _nodes)
                _owner.Paint(node, false);
            _nodes.Clear();
            _owner.OnSelectionsChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return _nodes.ToArray().GetEnumerator();
        }
    }

    public class TreeView : System.Windows.Forms.TreeView
    {
        private readonly NodesCollection _selectedNodes;
        private readonly Dictionary<TreeNode, Color[]> _colors = new Dictionary<TreeNode, Color[]>();
        private TreeNode _anchor;
        private bool _keySelecting;

        public event EventHandler SelectionsChanged;

        public TreeView()
        {
            _selectedNodes = new NodesCollection(this);
            SelectionBackColor = SystemColors.Highlight;
        }

        public TreeViewSelectionMode SelectionMode { get; set; }

        public Color SelectionBackColor { get; set; }

        public NodesCollection SelectedNodes { get { return _selectedNodes; } }

        internal void OnSelectionsChanged()
        {
            SelectionsChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void Paint(TreeNode node, bool selected)
        {
            if (selected)
            {
                if (!_colors.ContainsKey(node))
                    _colors[node] = new Color[] { node.BackColor, node.ForeColor };
                node.BackColor = SelectionBackColor;
                node.ForeColor = SystemColors.HighlightText;
            }
            else if (_colors.TryGetValue(node, out Color[] colors))
            {
                node.BackColor = colors[0];
                node.ForeColor = colors[1];
                _colors.Remove(node);
            }
        }

        private void SelectOnly(TreeNode node)
        {
            if (_selectedNodes.Count != 1 || _selectedNodes[0] != node)
                _selectedNodes.Set(new TreeNode[] { node });
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            TreeNode node = GetNodeAt(e.Location);
            if (node != null)
            {
                bool multi = SelectionMode == TreeViewSelectionMode.MultiSelectSameParent;
                bool sameParent = _selectedNodes.Count == 0 || _selectedNodes[0].Parent == node.Parent;
                if (e.Button == MouseButtons.Right)
                {
                    if (!_selectedNodes.Contains(node))
                        SelectOnly(node);
                }
                else if (multi && sameParent && (ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if (_selectedNodes.Contains(node))
                        _selectedNodes.Remove(node);
                    else
                        _selectedNodes.Add(node);
                    _anchor = node;
                }
                else if (multi && _anchor != null && _anchor.Parent == node.Parent && (ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    int from = Math.Min(_anchor.Index, node.Index), to = Math.Max(_anchor.Index, node.Index);
                    TreeNodeCollection siblings = node.Parent == null ? Nodes : node.Parent.Nodes;
                    List<TreeNode> range = new List<TreeNode>();
                    for (int i = from; i <= to; i++)
                        range.Add(siblings[i]);
                    _selectedNodes.Set(range);
                }
                else
                {
                    SelectOnly(node);
                    _anchor = node;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            _keySelecting = true;
            try
            {
                base.OnKeyDown(e);
            }
            finally
            {
                _keySelecting = false;
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            // keyboard moves select the focused node alone; clicks are handled in OnMouseDown
            if (e.Node != null && (e.Action == TreeViewAction.ByKeyboard || _keySelecting))
            {
                SelectOnly(e.Node);
                _anchor = e.Node;
            }
            base.OnAfterSelect(e);
        }
    }
}
