// Stand-in for the AdvancedDataGridView tree grid, which no package registry serves here: a
// DataGridView that shows nodes as an expandable tree, with the members the ConfigTable views call
// (Nodes.Add, Nodes.AddCellCtrl, ExpandNode; node ReadOnly, DefaultCellStyle, ImageIndex; the tree
// column and its default node image). Each node is a row of the grid; the rows of a node's
// children stand right below it while it is expanded and leave the grid when it collapses.
// Clicking the +/- glyph in the tree column expands or collapses a node.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AdvancedDataGridView
{
    public class TreeGridView : DataGridView
    {
        private readonly TreeGridNode _root;

        public TreeGridView()
        {
            AllowUserToAddRows = false;
            _root = new TreeGridNode(this, null, null, null) { IsExpanded = true };
        }

        /// <summary>The top-level nodes.</summary>
        public TreeGridNodeCollection Nodes => _root.Nodes;

        public void ExpandNode(TreeGridNode node)
        {
            if (node == null || node.IsExpanded) return;
            node.IsExpanded = true;
            if (IsShown(node)) InsertChildren(node, node.Index + 1);
        }

        internal void CollapseNode(TreeGridNode node)
        {
            if (node == null || !node.IsExpanded) return;
            if (IsShown(node)) RemoveChildren(node);
            node.IsExpanded = false;
        }

        internal TreeGridNode Root => _root;

        /// <summary>The column that draws the tree, and so holds a node's text.</summary>
        internal int TreeColumnIndex
        {
            get
            {
                foreach (DataGridViewColumn column in Columns)
                    if (column is TreeGridColumn) return column.Index;
                return 0;
            }
        }

        internal bool IsShown(TreeGridNode node) => node == _root || node.DataGridView == this;

        /// <summary>Called after child was added to parent's list: shows it when parent's children are shown.</summary>
        internal void OnNodeAdded(TreeGridNode parent, TreeGridNode child)
        {
            if (!parent.IsExpanded || !IsShown(parent)) return;
            TreeGridNode last = parent;
            int count = parent.Nodes.Count;
            if (count > 1)
            {
                last = parent.Nodes[count - 2];
                while (last.IsExpanded && last.Nodes.Count > 0) last = last.Nodes[last.Nodes.Count - 1];
            }
            Show(child, last == _root ? 0 : last.Index + 1);
            if (child.IsExpanded) InsertChildren(child, child.Index + 1);
        }

        private int InsertChildren(TreeGridNode node, int index)
        {
            foreach (TreeGridNode child in node.Nodes)
            {
                Show(child, index++);
                if (child.IsExpanded) index = InsertChildren(child, index);
            }
            return index;
        }

        private void RemoveChildren(TreeGridNode node)
        {
            foreach (TreeGridNode child in node.Nodes)
            {
                if (child.DataGridView != this) continue;
                if (child.IsExpanded) RemoveChildren(child);
                Rows.Remove(child);
            }
        }

        private void Show(TreeGridNode node, int index)
        {
            node.CreateCellsOnce(this);
            Rows.Insert(index, node);
        }
    }

    /// <summary>A row of the tree; its Nodes are its children.</summary>
    public class TreeGridNode : DataGridViewRow
    {
        private readonly TreeGridView _grid;
        private readonly string _text;
        private DataGridViewCell _valueCell;

        internal TreeGridNode(TreeGridView grid, TreeGridNode parent, string text, DataGridViewCell valueCell)
        {
            _grid = grid;
            Parent = parent;
            _text = text;
            _valueCell = valueCell;
            Level = parent == null ? 0 : parent.Level + 1;
            Nodes = new TreeGridNodeCollection(grid, this);
        }

        public TreeGridNodeCollection Nodes { get; }

        internal TreeGridNode Parent { get; }

        /// <summary>1 for a top-level node.</summary>
        internal int Level { get; }

        internal bool IsExpanded { get; set; }

        /// <summary>Index of the node's image in an image list; the grid has none, so every node shows the tree column's DefaultNodeImage.</summary>
        public int ImageIndex { get; set; } = -1;

        internal Image Image => (_grid.Columns.Count > _grid.TreeColumnIndex ? _grid.Columns[_grid.TreeColumnIndex] as TreeGridColumn : null)?.DefaultNodeImage;

        /// <summary>Before the node first enters the grid: one cell per column, the text in the tree
        /// column and the node's own cell, if it has one, in the column after it.</summary>
        internal void CreateCellsOnce(TreeGridView grid)
        {
            if (Cells.Count > 0) return;
            int treeColumn = grid.TreeColumnIndex;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                DataGridViewCell cell = column.Index == treeColumn + 1 && _valueCell != null
                    ? _valueCell
                    : (DataGridViewCell)column.CellTemplate.Clone();
                Cells.Add(cell);
            }
            _valueCell = null;
            if (treeColumn < Cells.Count) Cells[treeColumn].Value = _text;
        }
    }

    public class TreeGridNodeCollection : IEnumerable<TreeGridNode>
    {
        private readonly TreeGridView _grid;
        private readonly TreeGridNode _owner;
        private readonly List<TreeGridNode> _nodes = new List<TreeGridNode>();

        internal TreeGridNodeCollection(TreeGridView grid, TreeGridNode owner)
        {
            _grid = grid;
            _owner = owner;
        }

        public int Count => _nodes.Count;

        public TreeGridNode this[int index] => _nodes[index];

        /// <summary>Adds a node showing text in the tree column.</summary>
        public TreeGridNode Add(string text) => Add(text, null);

        /// <summary>Adds a node showing text in the tree column and cell in the column after it.</summary>
        public TreeGridNode AddCellCtrl(string text, DataGridViewCell cell) => Add(text, cell);

        private TreeGridNode Add(string text, DataGridViewCell cell)
        {
            var node = new TreeGridNode(_grid, _owner, text, cell);
            _nodes.Add(node);
            _grid.OnNodeAdded(_owner, node);
            return node;
        }

        public IEnumerator<TreeGridNode> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _nodes.GetEnumerator();
    }

    /// <summary>The column that draws the tree: indentation, +/- glyph, node image, then the text.</summary>
    public class TreeGridColumn : DataGridViewTextBoxColumn
    {
        public TreeGridColumn()
        {
            CellTemplate = new TreeGridCell();
        }

        /// <summary>Image drawn for nodes that have no ImageList image.</summary>
        public Image DefaultNodeImage { get; set; }

        public override object Clone()
        {
            var column = (TreeGridColumn)base.Clone();
            column.DefaultNodeImage = DefaultNodeImage;
            return column;
        }
    }

    public class TreeGridCell : DataGridViewTextBoxCell
    {
        internal const int IndentWidth = 16;

        private TreeGridNode Node => OwningRow as TreeGridNode;

        private int GlyphLeft => (Node?.Level - 1 ?? 0) * IndentWidth;

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            TreeGridNode node = Node;
            if (node == null)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            Image image = node.Image;
            int textLeft = GlyphLeft + IndentWidth + (image != null ? image.Width + 2 : 0);
            var style = new DataGridViewCellStyle(cellStyle);
            style.Padding = new Padding(cellStyle.Padding.Left + textLeft, cellStyle.Padding.Top, cellStyle.Padding.Right, cellStyle.Padding.Bottom);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, style, advancedBorderStyle, paintParts);

            int midY = cellBounds.Top + cellBounds.Height / 2;
            if (node.Nodes.Count > 0)
            {
                var box = new Rectangle(cellBounds.Left + GlyphLeft + 3, midY - 5, 9, 9);
                graphics.FillRectangle(Brushes.White, box);
                graphics.DrawRectangle(Pens.Gray, box);
                graphics.DrawLine(Pens.Black, box.Left + 2, midY - 1, box.Right - 2, midY - 1);
                if (!node.IsExpanded) graphics.DrawLine(Pens.Black, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
            }
            if (image != null)
                graphics.DrawImage(image, cellBounds.Left + GlyphLeft + IndentWidth, midY - image.Height / 2);
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            TreeGridNode node = Node;
            if (node != null && node.Nodes.Count > 0 && e.X >= GlyphLeft && e.X < GlyphLeft + IndentWidth
                && DataGridView is TreeGridView grid)
            {
                if (node.IsExpanded) grid.CollapseNode(node);
                else grid.ExpandNode(node);
                return;
            }
            base.OnMouseDown(e);
        }
    }
}
