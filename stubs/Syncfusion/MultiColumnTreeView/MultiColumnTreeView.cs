// Stand-in for Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeView and its node, column,
// sub-item and style types (Syncfusion Essential Studio for WinForms): a scrolling panel that paints a tree
// with columns; the first column holds the node text, the others the node's sub-items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    public class TreeColumnAdv
    {
        /// <summary>
        /// BorderStyle, HelpText and Highlighted are only stored, and painting reads just the
        /// backgrounds, text and width, whereas Syncfusion's column uses them for its look and its
        /// help text.
        /// </summary>
        public BrushInfo AreaBackground { get; set; }

        public BrushInfo Background { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public string HelpText { get; set; }

        public bool Highlighted { get; set; }

        public string Text { get; set; }

        public int Width { get; set; }
    }

    public class TreeColumnAdvCollection
    {
        private readonly MultiColumnTreeView tree;
        internal readonly List<TreeColumnAdv> items = new List<TreeColumnAdv>();

        internal TreeColumnAdvCollection(MultiColumnTreeView tree)
        {
            this.tree = tree;
        }

        public void Add(TreeColumnAdv column)
        {
            items.Add(column);
            tree.Changed();
        }

        public void Clear()
        {
            items.Clear();
            tree.Changed();
        }
    }

    public class TreeNodeAdvSubItem
    {
        public TreeNodeAdvSubItem(string text)
        {
            Text = text;
        }

        /// <summary>
        /// Sub-item text can be set only through the constructor here, whereas Syncfusion's
        /// sub-item exposes a public, settable Text.
        /// </summary>
        internal string Text { get; }

        public StringAlignment Alignment { get; set; }

        public BrushInfo Background { get; set; }

        public Color TextColor { get; set; }
    }

    public class SubItemColl
    {
        internal readonly List<TreeNodeAdvSubItem> items = new List<TreeNodeAdvSubItem>();

        public void Add(TreeNodeAdvSubItem subItem)
        {
            items.Add(subItem);
        }
    }

    public class NodeCollection
    {
        private readonly MultiColumnTreeView tree;
        private readonly TreeNodeAdv owner;
        internal readonly List<TreeNodeAdv> items = new List<TreeNodeAdv>();

        internal NodeCollection(MultiColumnTreeView tree, TreeNodeAdv owner)
        {
            this.tree = tree;
            this.owner = owner;
        }

        public void Add(TreeNodeAdv node)
        {
            items.Add(node);
            node.tree = tree ?? owner.tree;
            node.tree?.Changed();
        }

        public void Clear()
        {
            items.Clear();
            (tree ?? owner.tree)?.Changed();
        }
    }

    public class TreeNodeAdv
    {
        internal MultiColumnTreeView tree;
        internal bool expanded;

        public TreeNodeAdv(string text)
        {
            Text = text;
            Nodes = new NodeCollection(null, this);
            SubItems = new SubItemColl();
        }

        /// <summary>
        /// Node text is read-only and internal here, whereas Syncfusion's TreeNodeAdv exposes a
        /// public, settable Text.
        /// </summary>
        internal string Text { get; }

        public NodeCollection Nodes { get; }

        public SubItemColl SubItems { get; }

        public object Tag { get; set; }

        /// <summary>Image from the tree's StateImageList while the node is expanded.</summary>
        public int OpenImgIndex { get; set; }

        /// <summary>Image while the node is collapsed.</summary>
        public int ClosedImgIndex { get; set; }

        /// <summary>Image while the node has no children.</summary>
        public int NoChildrenImgIndex { get; set; }

        public int ExpandImageIndex { get; set; }

        public int CollapseImageIndex { get; set; }

        internal int ImageIndex
        {
            get { return Nodes.items.Count == 0 ? NoChildrenImgIndex : expanded ? OpenImgIndex : ClosedImgIndex; }
        }
    }

    public class TreeNodeAdvStyleInfo
    {
        public Color CheckColor { get; set; }

        public Color DisabledCheckColor { get; set; }

        public Color DisabledOptionButtonColor { get; set; }

        public Color HoverCheckColor { get; set; }

        public Color HoverOptionButtonColor { get; set; }

        public Color IntermediateCheckColor { get; set; }

        public Color IntermediateDisabledCheckColor { get; set; }

        public Color IntermediateHoverCheckColor { get; set; }

        public Color OptionButtonColor { get; set; }

        public Color SelectedOptionButtonColor { get; set; }
    }

    public class TreeNodeAdvSubItemStyleInfo
    {
    }

    public class TreeColumnAdvStyleInfo
    {
    }

    public class StyleNamePair
    {
        /// <summary>
        /// The name and style are thrown away, so BaseStylePairs has no effect on painting, whereas
        /// Syncfusion's StyleNamePair keeps both and the tree applies the named styles.
        /// </summary>
        public StyleNamePair(string name, TreeNodeAdvStyleInfo style)
        {
        }

        public StyleNamePair(string name, TreeNodeAdvSubItemStyleInfo style)
        {
        }

        public StyleNamePair(string name, TreeColumnAdvStyleInfo style)
        {
        }
    }

    public class StyleNamePairCollection
    {
        internal readonly List<StyleNamePair> items = new List<StyleNamePair>();

        public void AddRange(StyleNamePair[] pairs)
        {
            items.AddRange(pairs);
        }
    }

    public class MultiColumnTreeViewVisualStyle
    {
        public Color LineColor { get; set; }

        public TreeNodeAdvStyleInfo TreeNodeAdvStyle { get; } = new TreeNodeAdvStyleInfo();
    }

    public class HelpTextCtl : Control
    {
        public BorderStyle BorderStyle { get; set; }
    }

    public class ToolTipCtl : Control
    {
        public BorderStyle BorderStyle { get; set; }
    }

    public class MultiColumnTreeView : Panel, ISupportInitialize
    {
        private const int Indent = 16;
        private const int ImageSize = 16;

        public MultiColumnTreeView()
        {
            Columns = new TreeColumnAdvCollection(this);
            Nodes = new NodeCollection(this, null);
            AutoScroll = true;
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Ignored, since every row takes the same height from RowHeight, whereas Syncfusion's tree
        /// grows rows to fit multi-line text when this is set.
        /// </summary>
        public bool AutoAdjustMultiLineHeight { get; set; }

        public StyleNamePairCollection BaseStylePairs { get; } = new StyleNamePairCollection();

        public Size BeforeTouchSize { get; set; }

        public TreeColumnAdvCollection Columns { get; }

        public BrushInfo ColumnsHeaderBackground { get; set; }

        /// <summary>
        /// HelpTextControl and ToolTipControl are never shown, whereas Syncfusion's tree uses them
        /// to pop up column help text and node tool tips.
        /// </summary>
        public HelpTextCtl HelpTextControl { get; } = new HelpTextCtl();

        public NodeCollection Nodes { get; }

        public ImageList StateImageList { get; set; }

        public MultiColumnTreeViewVisualStyle ThemeStyle { get; set; }

        public ToolTipCtl ToolTipControl { get; } = new ToolTipCtl();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void ExpandAll()
        {
            Expand(Nodes.items);
            Changed();
        }

        private static void Expand(List<TreeNodeAdv> nodes)
        {
            foreach (TreeNodeAdv node in nodes)
            {
                node.expanded = true;
                Expand(node.Nodes.items);
            }
        }

        private int RowHeight
        {
            get { return Math.Max(Font.Height + 4, ImageSize + 2); }
        }

        /// <summary>The nodes on show, from the top, with their depth.</summary>
        private List<KeyValuePair<TreeNodeAdv, int>> Rows()
        {
            List<KeyValuePair<TreeNodeAdv, int>> rows = new List<KeyValuePair<TreeNodeAdv, int>>();
            AddRows(rows, Nodes.items, 0);
            return rows;
        }

        private static void AddRows(List<KeyValuePair<TreeNodeAdv, int>> rows, List<TreeNodeAdv> nodes, int depth)
        {
            foreach (TreeNodeAdv node in nodes)
            {
                rows.Add(new KeyValuePair<TreeNodeAdv, int>(node, depth));
                if (node.expanded)
                {
                    AddRows(rows, node.Nodes.items, depth + 1);
                }
            }
        }

        internal void Changed()
        {
            int width = 0;
            foreach (TreeColumnAdv column in Columns.items)
            {
                width += column.Width;
            }
            AutoScrollMinSize = new Size(width, RowHeight * (Rows().Count + 1));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            int h = RowHeight;
            List<KeyValuePair<TreeNodeAdv, int>> rows = Rows();
            int height = Math.Max(ClientSize.Height, h * (rows.Count + 1));
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            Color lineColor = ThemeStyle != null ? ThemeStyle.LineColor : SystemColors.ControlDark;
            int x = 0;
            for (int c = 0; c < Columns.items.Count; c++)
            {
                TreeColumnAdv column = Columns.items[c];
                Rectangle header = new Rectangle(x, 0, column.Width, h);
                Rectangle area = new Rectangle(x, h, column.Width, height - h);
                column.AreaBackground?.Fill(g, area);
                (column.Background ?? ColumnsHeaderBackground)?.Fill(g, header);
                g.DrawRectangle(SystemPens.ControlDark, header.X, header.Y, header.Width - 1, header.Height - 1);
                format.Alignment = StringAlignment.Near;
                g.DrawString(column.Text, Font, SystemBrushes.ControlText, Rectangle.Inflate(header, -3, 0), format);
                for (int r = 0; r < rows.Count; r++)
                {
                    TreeNodeAdv node = rows[r].Key;
                    Rectangle cell = new Rectangle(x, h * (r + 1), column.Width, h);
                    if (c == 0)
                    {
                        PaintNode(g, node, rows[r].Value, cell, format);
                    }
                    else if (c - 1 < node.SubItems.items.Count)
                    {
                        TreeNodeAdvSubItem item = node.SubItems.items[c - 1];
                        item.Background?.Fill(g, cell);
                        format.Alignment = item.Alignment;
                        using (SolidBrush text = new SolidBrush(item.TextColor.IsEmpty ? ForeColor : item.TextColor))
                        {
                            g.DrawString(item.Text, Font, text, Rectangle.Inflate(cell, -3, 0), format);
                        }
                    }
                    using (Pen line = new Pen(lineColor))
                    {
                        g.DrawLine(line, cell.Left, cell.Bottom - 1, cell.Right, cell.Bottom - 1);
                    }
                }
                x += column.Width;
            }
            format.Dispose();
        }

        private void PaintNode(Graphics g, TreeNodeAdv node, int depth, Rectangle cell, StringFormat format)
        {
            int left = cell.Left + depth * Indent;
            if (node.Nodes.items.Count > 0)
            {
                Rectangle box = new Rectangle(left + 3, cell.Top + (cell.Height - 9) / 2, 8, 8);
                g.DrawRectangle(SystemPens.ControlDark, box);
                g.DrawLine(SystemPens.ControlText, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
                if (!node.expanded)
                {
                    g.DrawLine(SystemPens.ControlText, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
                }
            }
            left += Indent;
            int image = node.ImageIndex;
            // Indexes past the end of the list show no image.
            if (StateImageList != null && image >= 0 && image < StateImageList.Images.Count)
            {
                g.DrawImage(StateImageList.Images[image], left, cell.Top + (cell.Height - ImageSize) / 2, ImageSize, ImageSize);
            }
            left += ImageSize + 3;
            format.Alignment = StringAlignment.Near;
            using (SolidBrush text = new SolidBrush(ForeColor))
            {
                g.DrawString(node.Text, Font, text, new Rectangle(left, cell.Top, Math.Max(0, cell.Right - left), cell.Height), format);
            }
        }

        /// <summary>
        /// A click only toggles a node's expander, and no node is ever selected, whereas
        /// Syncfusion's tree selects the clicked node.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int r = (e.Y - AutoScrollPosition.Y) / RowHeight - 1;
            List<KeyValuePair<TreeNodeAdv, int>> rows = Rows();
            if (r < 0 || r >= rows.Count)
            {
                return;
            }
            TreeNodeAdv node = rows[r].Key;
            int box = rows[r].Value * Indent;
            int x = e.X - AutoScrollPosition.X;
            if (node.Nodes.items.Count > 0 && x >= box && x < box + Indent)
            {
                node.expanded = !node.expanded;
                Changed();
            }
        }
    }
}
