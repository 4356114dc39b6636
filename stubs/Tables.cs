// Stand-in for the host's table models: a table held in memory (DataTable2) and one whose rows are
// built on demand (VirtualDataTable2), both shown by the TableView control.
using System;
using System.Collections.Generic;
using BaseLibS.Graph;

namespace BaseLibS.Table
{
    /// <summary>
    /// Both spellings stand for the same kinds of column.
    /// </summary>
    public enum ColumnType
    {
        Text, Integer, Numeric, Color, Categorical, String,
        TEXT, NUMBER, COLOR, STRING
    }

    /// <summary>
    /// Draws one cell at (x, y) of the given width.
    /// </summary>
    public delegate void RenderTableCell(IGraphics g, bool selected, object o, int width, int x, int y);

    public interface ITableModel
    {
        long RowCount { get; }
        int ColumnCount { get; }
        string GetColumnName(int column);
        int GetColumnWidth(int column);
        RenderTableCell GetColumnRenderer(int column);
        int GetColumnIndex(string name);
        object GetEntry(long row, int column);
    }

    public abstract class TableModel : ITableModel
    {
        private readonly List<string> names = new List<string>();
        private readonly List<int> widths = new List<int>();
        private readonly List<RenderTableCell> renderers = new List<RenderTableCell>();
        protected readonly List<bool> persistent = new List<bool>();

        /// <summary>
        /// The host names and describes each table; nothing here reads either.
        /// </summary>
        protected TableModel(string name, string description)
        {
        }

        public abstract long RowCount { get; }
        public int ColumnCount => names.Count;

        public void AddColumn(string name, int width, ColumnType type, string description, bool isPersistent = false)
        {
            AddColumn(name, width, type, description, null, isPersistent);
        }

        public void AddColumn(string name, int width, ColumnType type, string description, RenderTableCell renderer, bool isPersistent = false)
        {
            names.Add(name);
            widths.Add(width);
            renderers.Add(renderer);
            persistent.Add(isPersistent);
        }

        public string GetColumnName(int column) => names[column];
        public int GetColumnWidth(int column) => widths[column];
        public RenderTableCell GetColumnRenderer(int column) => renderers[column];

        /// <summary>
        /// The first column of that name, or -1.
        /// </summary>
        public int GetColumnIndex(string name) => names.IndexOf(name);

        public DataRow2 NewRow() => new DataRow2(this);

        public abstract object GetEntry(long row, int column);
    }

    public class DataRow2
    {
        private readonly TableModel table;

        internal DataRow2(TableModel table)
        {
            this.table = table;
            ItemArray = new object[table.ColumnCount];
        }

        public object[] ItemArray { get; }

        public object this[int column]
        {
            get => ItemArray[column];
            set => ItemArray[column] = value;
        }

        public object this[string column]
        {
            get => ItemArray[table.GetColumnIndex(column)];
            set => ItemArray[table.GetColumnIndex(column)] = value;
        }
    }

    public class DataTable2 : TableModel
    {
        private readonly List<object[]> rows = new List<object[]>();

        public DataTable2(string name, string description) : base(name, description)
        {
        }

        public override long RowCount => rows.Count;

        public void AddRow(DataRow2 row) => rows.Add(row.ItemArray);

        public override object GetEntry(long row, int column) => rows[(int)row][column];
    }

    /// <summary>
    /// Rows come from GetRowData when asked for. FillPersistentData keeps the values of the
    /// columns added as persistent, and SetEntry/GetEntry read and write that store.
    /// </summary>
    public class VirtualDataTable2 : TableModel
    {
        private readonly long rowCount;
        private object[][] store;

        public VirtualDataTable2(string name, string description, long rowCount) : base(name, description)
        {
            this.rowCount = rowCount;
        }

        public Func<int, object[]> GetRowData { get; set; }

        public override long RowCount => rowCount;

        public void FillPersistentData()
        {
            store = new object[rowCount][];
            for (int i = 0; i < rowCount; i++)
            {
                object[] row = GetRowData(i);
                store[i] = new object[ColumnCount];
                for (int j = 0; j < ColumnCount; j++)
                {
                    if (persistent[j])
                        store[i][j] = row[j];
                }
            }
        }

        public override object GetEntry(long row, int column) =>
            store != null && persistent[column] ? store[row][column] : GetRowData((int)row)[column];

        public void SetEntry(long row, int column, object value)
        {
            if (store == null || !persistent[column])
                throw new InvalidOperationException("Only persistent columns can be set, after FillPersistentData.");
            store[row][column] = value;
        }
    }
}
