// Stand-in for the host's table view control: a simple custom-painted grid over an ITableModel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Graphic;
using BaseLibS.Graph;
using BaseLibS.Table;

namespace BaseLib.Forms.Table
{
    public class TableView : UserControl
    {
        private const int rowHeight = 20;
        private readonly VScrollBar vScroll = new VScrollBar();
        private readonly HScrollBar hScroll = new HScrollBar();
        private readonly SortedSet<int> selection = new SortedSet<int>();
        private ITableModel tableModel;
        private int anchorRow = -1;

        public TableView()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
            ColumnHeaderHeight = 26;
            RowHeaderWidth = 70;
            vScroll.Dock = DockStyle.Right;
            hScroll.Dock = DockStyle.Bottom;
            vScroll.Visible = false;
            hScroll.Visible = false;
            vScroll.ValueChanged += (sender, e) => Invalidate();
            hScroll.ValueChanged += (sender, e) => Invalidate();
            Controls.Add(vScroll);
            Controls.Add(hScroll);
        }

        public event EventHandler SelectionChanged;

        public int ColumnHeaderHeight { get; set; }
        public bool HasSelectionAgent { get; set; }
        public bool MultiSelect { get; set; }
        public int RowHeaderWidth { get; set; }
        public bool Sortable { get; set; }
        public int VisibleX { get; set; }
        public int VisibleY { get; set; }

        public ITableModel TableModel
        {
            get => tableModel;
            set
            {
                tableModel = value;
                selection.Clear();
                anchorRow = -1;
                vScroll.Value = 0;
                hScroll.Value = 0;
                UpdateScrollBars();
                Invalidate();
            }
        }

        public int[] GetSelectedRows() => selection.ToArray();

        public void SetSelectedRows(IList<int> rows)
        {
            var newSelection = new SortedSet<int>();
            if (rows != null)
            {
                long count = tableModel?.RowCount ?? long.MaxValue;
                foreach (int row in rows)
                {
                    if (row >= 0 && row < count)
                        newSelection.Add(row);
                }
            }
            ReplaceSelection(newSelection);
        }

        public void SetSelectedRowsAndMove(IList<int> rows)
        {
            SetSelectedRows(rows);
            if (selection.Count == 0)
                return;
            int first = selection.Min;
            int top = vScroll.Value;
            int visible = Math.Max(1, VisibleRowCount());
            if (first < top || first >= top + visible)
                vScroll.Value = Math.Max(0, Math.Min(first, MaxTopRow()));
            Invalidate();
        }

        private void ReplaceSelection(SortedSet<int> newSelection)
        {
            if (newSelection.SetEquals(selection))
                return;
            selection.Clear();
            selection.UnionWith(newSelection);
            Invalidate();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private int RowCount => tableModel == null ? 0 : (int)Math.Min(tableModel.RowCount, int.MaxValue);

        private int TotalColumnWidth()
        {
            int total = 0;
            for (int j = 0; j < (tableModel?.ColumnCount ?? 0); j++)
                total += tableModel.GetColumnWidth(j);
            return total;
        }

        private int DataHeight() => ClientSize.Height - ColumnHeaderHeight - (hScroll.Visible ? hScroll.Height : 0);

        private int DataWidth() => ClientSize.Width - RowHeaderWidth - (vScroll.Visible ? vScroll.Width : 0);

        private int VisibleRowCount() => Math.Max(0, DataHeight() / rowHeight);

        private int MaxTopRow() => Math.Max(0, RowCount - VisibleRowCount());

        private void UpdateScrollBars()
        {
            int width = TotalColumnWidth();
            int rows = RowCount;
            bool needV = false;
            bool needH = false;
            // The two bars take space from each other, so decide twice.
            for (int pass = 0; pass < 2; pass++)
            {
                int dataWidth = ClientSize.Width - RowHeaderWidth - (needV ? vScroll.Width : 0);
                int dataHeight = ClientSize.Height - ColumnHeaderHeight - (needH ? hScroll.Height : 0);
                needV = rows * rowHeight > dataHeight;
                needH = width > dataWidth;
            }
            vScroll.Visible = needV;
            hScroll.Visible = needH;
            int visibleRows = Math.Max(1, VisibleRowCount());
            vScroll.Minimum = 0;
            vScroll.LargeChange = visibleRows;
            vScroll.SmallChange = 1;
            vScroll.Maximum = Math.Max(0, rows - 1);
            if (vScroll.Value > MaxTopRow())
                vScroll.Value = MaxTopRow();
            int dataW = Math.Max(1, DataWidth());
            hScroll.Minimum = 0;
            hScroll.LargeChange = dataW;
            hScroll.SmallChange = 20;
            hScroll.Maximum = Math.Max(0, width - 1);
            int maxX = Math.Max(0, width - dataW);
            if (hScroll.Value > maxX)
                hScroll.Value = maxX;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            UpdateScrollBars();
            base.OnLayout(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int value = vScroll.Value - Math.Sign(e.Delta) * 3;
            vScroll.Value = Math.Max(0, Math.Min(value, MaxTopRow()));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left || tableModel == null || e.Y < ColumnHeaderHeight)
                return;
            int row = vScroll.Value + (e.Y - ColumnHeaderHeight) / rowHeight;
            if (row >= RowCount)
                return;
            var newSelection = new SortedSet<int>();
            Keys keys = ModifierKeys;
            if ((keys & Keys.Shift) != 0 && anchorRow >= 0)
            {
                for (int i = Math.Min(anchorRow, row); i <= Math.Max(anchorRow, row); i++)
                    newSelection.Add(i);
            }
            else if ((keys & Keys.Control) != 0)
            {
                newSelection.UnionWith(selection);
                if (!newSelection.Remove(row))
                    newSelection.Add(row);
                anchorRow = row;
            }
            else
            {
                newSelection.Add(row);
                anchorRow = row;
            }
            ReplaceSelection(newSelection);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (tableModel == null)
                return;
            Graphics g = e.Graphics;
            int right = ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0);
            int bottom = ClientSize.Height - (hScroll.Visible ? hScroll.Height : 0);
            var dataArea = new Rectangle(RowHeaderWidth, ColumnHeaderHeight, right - RowHeaderWidth, bottom - ColumnHeaderHeight);
            using (var headerBrush = new SolidBrush(Color.FromArgb(235, 235, 235)))
            using (var selectedBrush = new SolidBrush(Color.FromArgb(190, 215, 245)))
            using (var gridPen = new Pen(Color.FromArgb(210, 210, 210)))
            using (var format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            {
                int top = vScroll.Value;
                for (int row = top; row < RowCount && row <= top + VisibleRowCount(); row++)
                {
                    int y = ColumnHeaderHeight + (row - top) * rowHeight;
                    bool selected = selection.Contains(row);
                    var rowHeader = new Rectangle(0, y, RowHeaderWidth, rowHeight);
                    g.SetClip(Rectangle.Intersect(rowHeader, new Rectangle(0, ColumnHeaderHeight, RowHeaderWidth, bottom - ColumnHeaderHeight)));
                    g.FillRectangle(selected ? selectedBrush : headerBrush, rowHeader);
                    g.DrawLine(gridPen, 0, y + rowHeight - 1, RowHeaderWidth, y + rowHeight - 1);
                    g.DrawString((row + 1).ToString(CultureInfo.InvariantCulture), Font, Brushes.Black, new RectangleF(4, y, RowHeaderWidth - 8, rowHeight), format);
                    g.SetClip(Rectangle.Intersect(new Rectangle(RowHeaderWidth, y, dataArea.Width, rowHeight), dataArea));
                    if (selected)
                        g.FillRectangle(selectedBrush, RowHeaderWidth, y, dataArea.Width, rowHeight);
                    g.DrawLine(gridPen, RowHeaderWidth, y + rowHeight - 1, right, y + rowHeight - 1);
                    int x = RowHeaderWidth - hScroll.Value;
                    for (int j = 0; j < tableModel.ColumnCount && x < right; j++)
                    {
                        var cell = new Rectangle(x, y, tableModel.GetColumnWidth(j), rowHeight);
                        x += cell.Width;
                        if (cell.Right <= RowHeaderWidth)
                            continue;
                        g.SetClip(Rectangle.Intersect(cell, dataArea));
                        DrawCell(g, tableModel.GetEntry(row, j), tableModel.GetColumnRenderer(j), selected, cell, format);
                        g.DrawLine(gridPen, cell.Right - 1, y, cell.Right - 1, y + rowHeight);
                    }
                }
                g.SetClip(new Rectangle(0, 0, right, ColumnHeaderHeight));
                g.FillRectangle(headerBrush, 0, 0, right, ColumnHeaderHeight);
                int hx = RowHeaderWidth - hScroll.Value;
                for (int j = 0; j < tableModel.ColumnCount && hx < right; j++)
                {
                    var cell = new Rectangle(hx, 0, tableModel.GetColumnWidth(j), ColumnHeaderHeight);
                    hx += cell.Width;
                    if (cell.Right <= RowHeaderWidth)
                        continue;
                    g.SetClip(Rectangle.Intersect(cell, new Rectangle(RowHeaderWidth, 0, right - RowHeaderWidth, ColumnHeaderHeight)));
                    g.DrawString(tableModel.GetColumnName(j), Font, Brushes.Black, new RectangleF(cell.X + 4, 0, cell.Width - 8, ColumnHeaderHeight), format);
                    g.DrawLine(Pens.Gray, cell.Right - 1, 0, cell.Right - 1, ColumnHeaderHeight);
                }
                g.ResetClip();
                g.DrawLine(Pens.Gray, 0, ColumnHeaderHeight - 1, right, ColumnHeaderHeight - 1);
                g.DrawLine(Pens.Gray, RowHeaderWidth - 1, 0, RowHeaderWidth - 1, bottom);
            }
        }

        private void DrawCell(Graphics g, object value, RenderTableCell renderer, bool selected, Rectangle cell, StringFormat format)
        {
            if (renderer != null)
            {
                renderer(new WfGraphics(g), selected, value, cell.Width, cell.X, cell.Y);
            }
            else if (value is Color2 color)
            {
                int side = Math.Min(cell.Width, rowHeight) - 8;
                using (var brush = new SolidBrush(color.ToColor()))
                    g.FillRectangle(brush, cell.X + 4, cell.Y + 4, side, side);
                g.DrawRectangle(Pens.Black, cell.X + 4, cell.Y + 4, side, side);
            }
            else if (value != null)
            {
                string text = value is double d ? d.ToString("G5", CultureInfo.InvariantCulture) : value.ToString();
                g.DrawString(text, Font, Brushes.Black, new RectangleF(cell.X + 4, cell.Y, cell.Width - 8, cell.Height), format);
            }
        }
    }
}
