// Stand-in for the outside Utilities.TreeListViewCtrl library, which cannot be had: a tree list with
// columns, items with sub-items (text or an embedded control) and child items, expand and collapse,
// selection and its change event, with the members that the program calls. It shows its rows for real,
// built once for each batch of changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utilities.TreeListViewCtrl
{
    public enum GridLines { None, Both }

    public class ContainerListViewColumnHeader : Component
    {
        public string Text { get; set; }
        public int Width { get; set; } = 90;
        public int DisplayIndex { get; set; }
        public object Tag { get; set; }
        public object CustomSortTag { get; set; }
    }

    public class ContainerListViewSubItem
    {
        public ContainerListViewSubItem(int column) { }
        public string Text { get; set; } = string.Empty;
        /// <summary>A control shown in the cell in place of the text.</summary>
        public Control ItemControl { get; set; }
    }

    public class ContainerListViewItem
    {
        public ContainerListViewItem()
        {
            SubItems = new List<ContainerListViewSubItem>();
            Items = new ContainerListViewItemCollection(this);
        }
        public object Tag { get; set; }
        public int Height { get; set; }
        private Color _backColor = Color.Empty;
        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; if (ListView != null) ListView.ShowColours(this); }
        }
        public string Text
        {
            get { return SubItems.Count > 0 ? SubItems[0].Text : string.Empty; }
            set { if (SubItems.Count == 0) SubItems.Add(new ContainerListViewSubItem(0)); SubItems[0].Text = value; }
        }
        public List<ContainerListViewSubItem> SubItems { get; private set; }
        public ContainerListViewItemCollection Items { get; private set; }
        public ContainerListViewItem ParentItem { get; internal set; }
        internal ContainerListView ListView;
        public bool IsExpanded { get; private set; }

        public void Expand() { IsExpanded = true; if (ListView != null) ListView.Refill(); }
        public void Collapse() { IsExpanded = false; if (ListView != null) ListView.Refill(); }

        internal void Attach(ContainerListView view)
        {
            ListView = view;
            foreach (ContainerListViewItem child in Items) child.Attach(view);
        }
    }

    public class ContainerListViewItemCollection : List<ContainerListViewItem>
    {
        private readonly ContainerListViewItem _owner;
        internal ContainerListView ListView;

        internal ContainerListViewItemCollection(ContainerListViewItem owner) { _owner = owner; }

        public new void Add(ContainerListViewItem item)
        {
            base.Add(item);
            item.ParentItem = _owner;
            ContainerListView view = _owner != null ? _owner.ListView : ListView;
            if (view != null) { item.Attach(view); view.Refill(); }
        }

        public new void Clear()
        {
            base.Clear();
            ContainerListView view = _owner != null ? _owner.ListView : ListView;
            if (view != null) { view.SelectedItems.Clear(); view.Refill(); }
        }
    }

    public class ContainerListViewColumnHeaderCollection : List<ContainerListViewColumnHeader>
    {
        internal ContainerListView ListView;
        public new void AddRange(IEnumerable<ContainerListViewColumnHeader> columns)
        {
            base.AddRange(columns);
            ListView.Refill();
        }
    }

    /// <summary>
    /// The rows are panels under a header: one per item shown (the roots, and the children of
    /// expanded items), each with a cell per column.
    /// </summary>
    public class ContainerListView : Panel
    {
        private const int Indent = 14;
        private readonly Panel _header = new Panel();
        private readonly Panel _body = new Panel();
        private readonly List<ContainerListViewItem> _selected = new List<ContainerListViewItem>();
        private readonly Dictionary<ContainerListViewItem, Panel> _rows = new Dictionary<ContainerListViewItem, Panel>();
        private bool _refillPending;

        public ContainerListView()
        {
            Items = new ContainerListViewItemCollection(null);
            Items.ListView = this;
            Columns = new ContainerListViewColumnHeaderCollection();
            Columns.ListView = this;
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Window;
            _header.Dock = DockStyle.Top;
            _header.Height = 20;
            _header.BackColor = SystemColors.Control;
            _body.Dock = DockStyle.Fill;
            _body.AutoScroll = true;
            Controls.Add(_body);
            Controls.Add(_header);
        }

        public event EventHandler SelectedItemsChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContainerListViewColumnHeaderCollection Columns { get; private set; }
        public ContainerListViewItemCollection Items { get; private set; }
        public List<ContainerListViewItem> SelectedItems { get { return _selected; } }
        public GridLines GridLines { get; set; }
        public int DefaultItemHeight { get; set; } = 18;
        public bool ShowTreeLines { get; set; }
        public bool ShowRootTreeLines { get; set; }
        public bool ShowPlusMinus { get; set; } = true;

        /// <summary>The items as shown, top to bottom.</summary>
        private List<ContainerListViewItem> VisibleItems()
        {
            List<ContainerListViewItem> result = new List<ContainerListViewItem>();
            AddVisible(Items, result);
            return result;
        }

        private static void AddVisible(IEnumerable<ContainerListViewItem> items, List<ContainerListViewItem> result)
        {
            foreach (ContainerListViewItem item in items)
            {
                result.Add(item);
                if (item.IsExpanded) AddVisible(item.Items, result);
            }
        }

        private void Select(ContainerListViewItem item)
        {
            List<ContainerListViewItem> before = new List<ContainerListViewItem>(_selected);
            _selected.Clear();
            if (item != null) _selected.Add(item);
            foreach (ContainerListViewItem changed in before) ShowColours(changed);
            if (item != null) ShowColours(item);
            if (SelectedItemsChanged != null) SelectedItemsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The rows are built again once for all the changes made before the message loop runs
        /// (adding a whole tree, expanding), not once for each change.
        /// </summary>
        internal void Refill()
        {
            if (_refillPending) return;
            _refillPending = true;
            if (IsHandleCreated) BeginInvoke((MethodInvoker)Rebuild);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_refillPending) BeginInvoke((MethodInvoker)Rebuild);
        }

        /// <summary>Shows the item's colours, or the selection's, on its row.</summary>
        internal void ShowColours(ContainerListViewItem item)
        {
            Panel row;
            if (!_rows.TryGetValue(item, out row)) return;
            bool selected = _selected.Contains(item);
            row.BackColor = selected ? SystemColors.Highlight : item.BackColor.IsEmpty ? SystemColors.Window : item.BackColor;
            row.ForeColor = selected ? SystemColors.HighlightText : SystemColors.WindowText;
        }

        private void Rebuild()
        {
            if (!_refillPending || IsDisposed) return;
            _refillPending = false;
            _header.Controls.Clear();
            int x = 0;
            foreach (ContainerListViewColumnHeader column in Columns)
            {
                _header.Controls.Add(new Label { Text = column.Text, Left = x, Top = 2, Width = column.Width, Height = 16, BorderStyle = GridLines == GridLines.None ? BorderStyle.None : BorderStyle.FixedSingle });
                x += column.Width;
            }
            _body.SuspendLayout();
            foreach (Control row in _body.Controls) foreach (Control cell in row.Controls) cell.Parent = null;
            _body.Controls.Clear();
            _rows.Clear();
            int y = 0;
            foreach (ContainerListViewItem item in VisibleItems())
            {
                Panel row = BuildRow(item);
                row.Top = y - _body.VerticalScroll.Value;
                y += row.Height;
                _body.Controls.Add(row);
            }
            _body.ResumeLayout();
        }

        private Panel BuildRow(ContainerListViewItem item)
        {
            int depth = 0;
            for (ContainerListViewItem p = item.ParentItem; p != null; p = p.ParentItem) depth++;
            Panel row = new Panel { Left = 0, Height = item.Height > 0 ? item.Height : DefaultItemHeight, Tag = item };
            _rows[item] = row;
            ShowColours(item);
            row.BorderStyle = GridLines == GridLines.Both ? BorderStyle.FixedSingle : BorderStyle.None;
            int x = 0;
            for (int c = 0; c < Columns.Count; c++)
            {
                int width = Columns[c].Width;
                ContainerListViewSubItem sub = c < item.SubItems.Count ? item.SubItems[c] : null;
                Control cell;
                if (sub != null && sub.ItemControl != null)
                    cell = sub.ItemControl;
                else
                {
                    string text = sub != null ? sub.Text : string.Empty;
                    if (c == 0)
                        text = new string(' ', depth * 2) + (ShowPlusMinus && item.Items.Count > 0 ? (item.IsExpanded ? "- " : "+ ") : "") + text;
                    Label label = new Label { Text = text, AutoEllipsis = true };
                    label.Click += delegate { OnRowClick(item); };
                    cell = label;
                }
                cell.Left = x + (c == 0 ? depth * Indent : 0);
                cell.Top = 0;
                cell.Width = Math.Max(10, width - (c == 0 ? depth * Indent : 0));
                cell.Height = row.Height - 2;
                row.Controls.Add(cell);
                x += width;
            }
            row.Width = Math.Max(x, 10);
            row.Click += delegate { OnRowClick(item); };
            return row;
        }

        private void OnRowClick(ContainerListViewItem item)
        {
            if (_selected.Contains(item) && item.Items.Count > 0)
            {
                if (item.IsExpanded) item.Collapse(); else item.Expand();
                return;
            }
            Select(item);
        }
    }
}
