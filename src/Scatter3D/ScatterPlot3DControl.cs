/*
 * Fills one list with the matrix's main column names followed by its numeric column names, and
 * three drop-downs over that list choose the x, y and z columns. A change in any drop-down goes to
 * UpdateAxes, which waits until all three have a choice, then hands labels and value arrays to the
 * plot and asks it to rebuild. The plot asks GetPointProperties for each point's color, symbol
 * type and size, which are read from the points table at the column positions the result names.
 * The same table is shown in the grid beside the plot.
 */
using BaseLib.Forms.Table;
using BaseLibS.Graph;
using BaseLibS.Symbol;
using PerseusApi.Generic;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UtilsWf;
using UtilsWf.Scatter3D;

namespace PluginBase2.Scatter3D
{
    /// <summary>
    /// Shows the rows of the matrix as points of a 3D plot over three columns that the user picks
    /// among the main and numeric columns, and the points table beside it.
    /// </summary>
    public class ScatterPlot3DControl : UserControl
    {
        private readonly ScatterPlot3DResult result;
        private readonly ScatterPlot3D scatterPlot = new ScatterPlot3D { Dock = DockStyle.Fill };
        private readonly TableView tableView = new TableView { Dock = DockStyle.Fill, MultiSelect = true };
        private readonly ComboBox[] axisBoxes = new ComboBox[3];
        /// <summary>
        /// These are the names in box order; GetColumn maps a box position back to a column by
        /// comparing it with the main column count.
        /// </summary>
        private readonly List<string> columnNames = new List<string>();

        public ScatterPlot3DControl(ScatterPlot3DResult result, Action<IData> newMatrix) {
            this.result = result;
            columnNames.AddRange(result.matrixData.ColumnNames);
            columnNames.AddRange(result.matrixData.NumericColumnNames);

            FlowLayoutPanel boxPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            string[] axisNames = { "x", "y", "z" };
            for (int i = 0; i < axisBoxes.Length; i++) {
                axisBoxes[i] = new ComboBox { Name = axisNames[i] + "Box", DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
                axisBoxes[i].Items.AddRange(columnNames.ToArray());
                boxPanel.Controls.Add(new Label { Text = axisNames[i], AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
                boxPanel.Controls.Add(axisBoxes[i]);
            }

            scatterPlot.GetPointProperties = GetPointProperties;
            tableView.TableModel = result.pointsTable;
            Size = new System.Drawing.Size(900, 550);
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(scatterPlot);
            split.Panel2.Controls.Add(tableView);
            Controls.Add(split);
            Controls.Add(boxPanel);
            // The plot gets the left 550 pixels of the 900-wide control and the table gets the
            // rest.
            split.SplitterDistance = 550;

            // The first three columns start on the axes; with fewer columns the last one repeats.
            for (int i = 0; i < axisBoxes.Length; i++) {
                // Handlers are attached before the first selections, so each of the three
                // assignments fires UpdateAxes. The first two return early because a later box is
                // still unset, and the third draws the initial plot.
                axisBoxes[i].SelectedIndexChanged += (sender, args) => UpdateAxes();
                // With no columns, no box gets a choice and UpdateAxes never passes its check;
                // with two columns, the picks are positions 0, 1, 1.
                if (columnNames.Count > 0)
                    axisBoxes[i].SelectedIndex = Math.Min(i, columnNames.Count - 1);
            }
        }

        private void UpdateAxes() {
            // A box with no choice has index -1, which would fail as an index into columnNames.
            if (axisBoxes[0].SelectedIndex < 0 || axisBoxes[1].SelectedIndex < 0 || axisBoxes[2].SelectedIndex < 0)
                return;
            scatterPlot.XLabel = columnNames[axisBoxes[0].SelectedIndex];
            scatterPlot.YLabel = columnNames[axisBoxes[1].SelectedIndex];
            scatterPlot.ZLabel = columnNames[axisBoxes[2].SelectedIndex];
            scatterPlot.XValues = new ScatterPlotValues(GetColumn(axisBoxes[0].SelectedIndex));
            scatterPlot.YValues = new ScatterPlotValues(GetColumn(axisBoxes[1].SelectedIndex));
            scatterPlot.ZValues = new ScatterPlotValues(GetColumn(axisBoxes[2].SelectedIndex));
            scatterPlot.InitScatterPlotData();
        }

        /// <summary>
        /// Main columns come first, then numeric columns, as in the boxes.
        /// </summary>
        private double[] GetColumn(int index) {
            // With 3 main columns, position 1 gathers main column 1 row by row through Values.Get
            // into a new array of RowCount entries, and position 4 gives numeric column 1.
            int nMain = result.matrixData.ColumnCount;
            if (index >= nMain)
                return result.matrixData.NumericColumns[index - nMain];
            double[] values = new double[result.matrixData.RowCount];
            for (int i = 0; i < values.Length; i++)
                values[i] = result.matrixData.Values.Get(i, index);
            return values;
        }

        private Symbol3DProperties GetPointProperties(int index) {
            // The plot passes its point number, which is used directly as the table row. The casts
            // expect a Color2 and two ints in the named columns. The constructor takes size before
            // type, the reverse of the order they are read in.
            Color2 color = (Color2)result.pointsTable.GetEntry(index, result.colorIndex);
            int type = (int)result.pointsTable.GetEntry(index, result.typeIndex);
            int size = (int)result.pointsTable.GetEntry(index, result.sizeIndex);
            return new Symbol3DProperties(color, size, type);
        }
    }
}
