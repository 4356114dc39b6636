// Stand-in for the host's matrix data: the interfaces that analyses receive and one in-memory
// class implementing them (main values, annotation columns and annotation rows).
using System;
using System.Collections.Generic;
using System.Linq;

namespace BaseLibS.Num.Matrix
{
    /// <summary>
    /// The main values of a matrix; Set may change the shape.
    /// </summary>
    [Serializable]
    public class MatrixIndexer
    {
        private double[,] values;

        public MatrixIndexer(double[,] values)
        {
            this.values = values;
        }

        public int RowCount => values.GetLength(0);
        public int ColumnCount => values.GetLength(1);

        public double Get(int i, int j) => values[i, j];

        public void Set(double[,] newValues)
        {
            values = newValues;
        }

        public MatrixIndexer Copy() => new MatrixIndexer((double[,])values.Clone());
    }
}

namespace PerseusApi.Generic
{
    public interface IData : ICloneable
    {
    }

    /// <summary>
    /// Annotation columns: one value per matrix row.
    /// </summary>
    public interface IDataWithAnnotationColumns : IData
    {
        int RowCount { get; }
        List<string> StringColumnNames { get; set; }
        List<string> StringColumnDescriptions { get; set; }
        List<string[]> StringColumns { get; }
        int StringColumnCount { get; }
        void AddStringColumn(string name, string description, string[] values);
        List<string> NumericColumnNames { get; set; }
        List<string> NumericColumnDescriptions { get; set; }
        List<double[]> NumericColumns { get; }
        int NumericColumnCount { get; }
        void AddNumericColumn(string name, string description, double[] values);
        List<string> CategoryColumnNames { get; set; }
        List<string> CategoryColumnDescriptions { get; set; }
        int CategoryColumnCount { get; }
        string[][] GetCategoryColumnAt(int index);
        string[] GetCategoryColumnEntryAt(int index, int row);
        void AddCategoryColumn(string name, string description, string[][] values);
        void ClearCategoryColumns();
        void AddMultiNumericColumn(string name, string description, double[][] values);
        void ClearMultiNumericColumns();
    }

    /// <summary>
    /// Annotation rows: one value per main column.
    /// </summary>
    public interface IDataWithAnnotationRows : IData
    {
        int ColumnCount { get; }
        List<string> StringRowNames { get; }
        List<string> StringRowDescriptions { get; }
        List<string[]> StringRows { get; }
        int StringRowCount { get; }
        List<string> NumericRowNames { get; }
        List<string> NumericRowDescriptions { get; }
        List<double[]> NumericRows { get; }
        int NumericRowCount { get; }
        List<string> CategoryRowNames { get; }
        List<string> CategoryRowDescriptions { get; }
        int CategoryRowCount { get; }
        string[][] GetCategoryRowAt(int index);
        string[] GetCategoryRowEntryAt(int index, int column);
        void AddCategoryRow(string name, string description, string[][] values);
        List<string> MultiNumericRowNames { get; }
        List<string> MultiNumericRowDescriptions { get; }
        List<double[][]> MultiNumericRows { get; }
        int MultiNumericRowCount { get; }
        void ClearAnnotationRows();
    }
}

namespace PerseusApi.Matrix
{
    using BaseLibS.Num.Matrix;
    using PerseusApi.Generic;

    public interface IMatrixData : IDataWithAnnotationColumns, IDataWithAnnotationRows
    {
        List<string> ColumnNames { get; set; }
        List<string> ColumnDescriptions { get; set; }
        MatrixIndexer Values { get; }
    }
}

namespace HostLibraries
{
    using BaseLibS.Num.Matrix;
    using PerseusApi.Matrix;

    /// <summary>
    /// A matrix held in memory. Clone is a deep copy.
    /// </summary>
    [Serializable]
    public class MatrixData : IMatrixData
    {
        public MatrixData(double[,] values, List<string> columnNames)
        {
            Values = new MatrixIndexer(values);
            ColumnNames = columnNames;
            ColumnDescriptions = columnNames.Select(c => "").ToList();
        }

        public List<string> ColumnNames { get; set; }
        public List<string> ColumnDescriptions { get; set; }
        public MatrixIndexer Values { get; private set; }
        public int RowCount => Values.RowCount;
        public int ColumnCount => Values.ColumnCount;

        public List<string> StringColumnNames { get; set; } = new List<string>();
        public List<string> StringColumnDescriptions { get; set; } = new List<string>();
        public List<string[]> StringColumns { get; private set; } = new List<string[]>();
        public int StringColumnCount => StringColumns.Count;
        public List<string> NumericColumnNames { get; set; } = new List<string>();
        public List<string> NumericColumnDescriptions { get; set; } = new List<string>();
        public List<double[]> NumericColumns { get; private set; } = new List<double[]>();
        public int NumericColumnCount => NumericColumns.Count;
        public List<string> CategoryColumnNames { get; set; } = new List<string>();
        public List<string> CategoryColumnDescriptions { get; set; } = new List<string>();
        private List<string[][]> categoryColumns = new List<string[][]>();
        public int CategoryColumnCount => categoryColumns.Count;
        private List<string> multiNumericColumnNames = new List<string>();
        private List<string> multiNumericColumnDescriptions = new List<string>();
        private List<double[][]> multiNumericColumns = new List<double[][]>();

        public List<string> StringRowNames { get; private set; } = new List<string>();
        public List<string> StringRowDescriptions { get; private set; } = new List<string>();
        public List<string[]> StringRows { get; private set; } = new List<string[]>();
        public int StringRowCount => StringRows.Count;
        public List<string> NumericRowNames { get; private set; } = new List<string>();
        public List<string> NumericRowDescriptions { get; private set; } = new List<string>();
        public List<double[]> NumericRows { get; private set; } = new List<double[]>();
        public int NumericRowCount => NumericRows.Count;
        public List<string> CategoryRowNames { get; private set; } = new List<string>();
        public List<string> CategoryRowDescriptions { get; private set; } = new List<string>();
        private List<string[][]> categoryRows = new List<string[][]>();
        public int CategoryRowCount => categoryRows.Count;
        public List<string> MultiNumericRowNames { get; private set; } = new List<string>();
        public List<string> MultiNumericRowDescriptions { get; private set; } = new List<string>();
        public List<double[][]> MultiNumericRows { get; private set; } = new List<double[][]>();
        public int MultiNumericRowCount => MultiNumericRows.Count;

        public void AddStringColumn(string name, string description, string[] values)
        {
            StringColumnNames.Add(name);
            StringColumnDescriptions.Add(description);
            StringColumns.Add(values);
        }

        public void AddNumericColumn(string name, string description, double[] values)
        {
            NumericColumnNames.Add(name);
            NumericColumnDescriptions.Add(description);
            NumericColumns.Add(values);
        }

        public void AddCategoryColumn(string name, string description, string[][] values)
        {
            CategoryColumnNames.Add(name);
            CategoryColumnDescriptions.Add(description);
            categoryColumns.Add(values);
        }

        /// <summary>
        /// Multi-numeric columns sit in private lists that only Clone copies; nothing in this stub
        /// reads them back, so MatrixFile.Write leaves them out of the file.
        /// </summary>
        public void AddMultiNumericColumn(string name, string description, double[][] values)
        {
            multiNumericColumnNames.Add(name);
            multiNumericColumnDescriptions.Add(description);
            multiNumericColumns.Add(values);
        }

        public void ClearMultiNumericColumns()
        {
            multiNumericColumnNames = new List<string>();
            multiNumericColumnDescriptions = new List<string>();
            multiNumericColumns = new List<double[][]>();
        }

        public string[][] GetCategoryColumnAt(int index) => categoryColumns[index];

        public string[] GetCategoryColumnEntryAt(int index, int row) => categoryColumns[index][row];

        public void ClearCategoryColumns()
        {
            CategoryColumnNames = new List<string>();
            CategoryColumnDescriptions = new List<string>();
            categoryColumns = new List<string[][]>();
        }

        /// <summary>
        /// AddStringRow and AddNumericRow exist on MatrixData only, not on IDataWithAnnotationRows,
        /// so code holding the interface cannot add these rows. No method adds a multi-numeric row;
        /// MultiNumericRows fills only through its list.
        /// </summary>
        public void AddStringRow(string name, string description, string[] values)
        {
            StringRowNames.Add(name);
            StringRowDescriptions.Add(description);
            StringRows.Add(values);
        }

        public void AddNumericRow(string name, string description, double[] values)
        {
            NumericRowNames.Add(name);
            NumericRowDescriptions.Add(description);
            NumericRows.Add(values);
        }

        public void AddCategoryRow(string name, string description, string[][] values)
        {
            CategoryRowNames.Add(name);
            CategoryRowDescriptions.Add(description);
            categoryRows.Add(values);
        }

        public string[][] GetCategoryRowAt(int index) => categoryRows[index];

        public string[] GetCategoryRowEntryAt(int index, int column) => categoryRows[index][column];

        public void ClearAnnotationRows()
        {
            StringRowNames.Clear();
            StringRowDescriptions.Clear();
            StringRows.Clear();
            NumericRowNames.Clear();
            NumericRowDescriptions.Clear();
            NumericRows.Clear();
            CategoryRowNames.Clear();
            CategoryRowDescriptions.Clear();
            categoryRows.Clear();
            MultiNumericRowNames.Clear();
            MultiNumericRowDescriptions.Clear();
            MultiNumericRows.Clear();
        }

        public object Clone()
        {
            var c = (MatrixData)MemberwiseClone();
            c.Values = Values.Copy();
            c.ColumnNames = new List<string>(ColumnNames);
            c.ColumnDescriptions = new List<string>(ColumnDescriptions);
            c.StringColumnNames = new List<string>(StringColumnNames);
            c.StringColumnDescriptions = new List<string>(StringColumnDescriptions);
            c.StringColumns = StringColumns.Select(a => (string[])a.Clone()).ToList();
            c.NumericColumnNames = new List<string>(NumericColumnNames);
            c.NumericColumnDescriptions = new List<string>(NumericColumnDescriptions);
            c.NumericColumns = NumericColumns.Select(a => (double[])a.Clone()).ToList();
            c.CategoryColumnNames = new List<string>(CategoryColumnNames);
            c.CategoryColumnDescriptions = new List<string>(CategoryColumnDescriptions);
            c.categoryColumns = categoryColumns.Select(CopyCells).ToList();
            c.multiNumericColumnNames = new List<string>(multiNumericColumnNames);
            c.multiNumericColumnDescriptions = new List<string>(multiNumericColumnDescriptions);
            c.multiNumericColumns = multiNumericColumns.Select(CopyCells).ToList();
            c.StringRowNames = new List<string>(StringRowNames);
            c.StringRowDescriptions = new List<string>(StringRowDescriptions);
            c.StringRows = StringRows.Select(a => (string[])a.Clone()).ToList();
            c.NumericRowNames = new List<string>(NumericRowNames);
            c.NumericRowDescriptions = new List<string>(NumericRowDescriptions);
            c.NumericRows = NumericRows.Select(a => (double[])a.Clone()).ToList();
            c.CategoryRowNames = new List<string>(CategoryRowNames);
            c.CategoryRowDescriptions = new List<string>(CategoryRowDescriptions);
            c.categoryRows = categoryRows.Select(CopyCells).ToList();
            c.MultiNumericRowNames = new List<string>(MultiNumericRowNames);
            c.MultiNumericRowDescriptions = new List<string>(MultiNumericRowDescriptions);
            c.MultiNumericRows = MultiNumericRows.Select(CopyCells).ToList();
            return c;
        }

        private static T[][] CopyCells<T>(T[][] cells) => cells.Select(x => (T[])x.Clone()).ToArray();
    }
}
