/*
 * Exposes a matrix as a virtual table with one row per matrix row, for a 3D scatter plot control.
 * InitPointsTable adds three symbol columns, then the string, category, numeric and main columns,
 * and records each column's table index. GetRowData uses those cached indices to fill a row on
 * demand. The constructor builds the table before it wires GetRowData in, and CreateUiElement
 * passes this result to ScatterPlot3DControl.
 */
using BaseLibS.Graph;
using BaseLibS.Symbol;
using BaseLibS.Table;
using BaseLibS.Util;
using PerseusApi.Generic;
using PerseusApi.Matrix;
using System;

namespace PluginBase2.Scatter3D
{
    [Serializable]
    public class ScatterPlot3DResult : IAnalysisResult
    {
        internal readonly IMatrixData matrixData;
        /// <summary>
        /// Its row count equals matrixData.RowCount, and its rows come from GetRowData.
        /// </summary>
        internal readonly VirtualDataTable2 pointsTable;

        /// <summary>
        /// Table positions of the three symbol columns, found by name in InitPointsTable.
        /// </summary>
        internal int colorIndex;
        internal int typeIndex;
        internal int sizeIndex;

        /// <summary>
        /// Each entry i is the table column for the i-th column of the matching matrix group, so
        /// GetRowData can place values without looking up names.
        /// </summary>
        private int[] stringColIndices;
        private int[] catColIndices;
        private int[] numColIndices;
        private int[] exColIndices;

        public ScatterPlot3DResult(IMatrixData matrixData) {
            Heading = "3D plot";

            this.matrixData = matrixData;

            // GetRowData reads pointsTable and the index arrays, so it can only serve rows once
            // this assignment has run. It is set as the provider before FillPersistentData is
            // called.
            pointsTable = InitPointsTable();
            pointsTable.GetRowData = GetRowData;
            pointsTable.FillPersistentData();
        }

        private VirtualDataTable2 InitPointsTable() {
            VirtualDataTable2 table = new VirtualDataTable2("Table", "", matrixData.RowCount);

            // Foreground
            table.AddColumn("Symbol color", 60, ColumnType.COLOR, "", true);
            // The symbol type is rendered with a RenderTableCell.
            table.AddColumn("Symbol type", 60, ColumnType.TEXT, "", (IGraphics g, bool selected, object o, int width, int x1, int y1) => {
                // The cell value is cast to int and used as an index into SymbolType.allSymbols.
                // GetRowData stores 1 there by default.
                SymbolType symbol = SymbolType.allSymbols[(int)o];
                // Selected rows draw the symbol in white and the others in black.
                if (selected)
                    symbol.Draw(13, x1 + 9f, y1 + 11, g, Pens2.White, Brushes2.White);
                else
                    symbol.Draw(13, x1 + 9f, y1 + 11, g, Pens2.Black, Brushes2.Black);
            }, true);
            table.AddColumn("Symbol size", 60, ColumnType.TEXT, "", true);

            foreach (string columnName in matrixData.StringColumnNames)
                table.AddColumn(columnName, 70, ColumnType.STRING, "");
            foreach (string columnName in matrixData.CategoryColumnNames)
                table.AddColumn(columnName, 70, ColumnType.STRING, "");
            foreach (string columnName in matrixData.NumericColumnNames)
                table.AddColumn(columnName, 70, ColumnType.NUMBER, "");
            // The main matrix values also go in as NUMBER columns, after the numeric columns.
            foreach (string columnName in matrixData.ColumnNames)
                table.AddColumn(columnName, 70, ColumnType.NUMBER, "");

            colorIndex = table.GetColumnIndex("Symbol color");
            typeIndex = table.GetColumnIndex("Symbol type");
            sizeIndex = table.GetColumnIndex("Symbol size");

            stringColIndices = new int[matrixData.StringColumnNames.Count];
            for (int i = 0; i < stringColIndices.Length; i++)
                stringColIndices[i] = table.GetColumnIndex(matrixData.StringColumnNames[i]);
            catColIndices = new int[matrixData.CategoryColumnNames.Count];
            for (int i = 0; i < catColIndices.Length; i++)
                catColIndices[i] = table.GetColumnIndex(matrixData.CategoryColumnNames[i]);
            numColIndices = new int[matrixData.NumericColumnNames.Count];

            for (int i = 0; i < numColIndices.Length; i++)
                numColIndices[i] = table.GetColumnIndex(matrixData.NumericColumnNames[i]);
            exColIndices = new int[matrixData.ColumnNames.Count];
            for (int i = 0; i < exColIndices.Length; i++)
                exColIndices[i] = table.GetColumnIndex(matrixData.ColumnNames[i]);

            return table;
        }

        public object[] GetRowData(int rowInd) {
            // Rows are built fresh on each call, and every row starts with a dark gray colour,
            // symbol index 1 and size 5.
            DataRow2 row = pointsTable.NewRow();
            for (int i = 0; i < matrixData.StringColumnNames.Count; i++)
                row[stringColIndices[i]] = matrixData.StringColumns[i][rowInd];
            row[colorIndex] = Color2.DarkGray;
            row[typeIndex] = 1;
            row[sizeIndex] = 5;
            for (int i = 0; i < matrixData.CategoryColumnNames.Count; i++)
                row[catColIndices[i]] = StringUtils.Concat(";", matrixData.GetCategoryColumnAt(i)[rowInd]);
            for (int i = 0; i < matrixData.NumericColumnNames.Count; i++)
                row[numColIndices[i]] = matrixData.NumericColumns[i][rowInd];
            for (int i = 0; i < matrixData.ColumnNames.Count; i++)
                row[exColIndices[i]] = matrixData.Values.Get(rowInd, i);

            return row.ItemArray;
        }

        public object CreateUiElement(Action<string> updateStatusLabel, Action<IData> newMatrix) {
            // The control gets this result, and with it the table and the matrix, plus the
            // newMatrix callback.
            return new ScatterPlot3DControl(this, newMatrix);
        }

        public string Heading {
            get;
        }
    }
}
