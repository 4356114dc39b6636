/*
 * Runs the 3D scatter plot analysis on the marked matrix and shows its view. The test then checks
 * that the axis chosen in a combo box is fed from the right column and that each point gets its
 * default style. It also checks that the result's points table repeats each row's text, category,
 * numeric and main values.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BaseLibS.Graph;
using BaseLibS.Symbol;
using HostLibraries;
using PerseusApi.Generic;
using PluginBase2.Scatter3D;
using UtilsWf.Scatter3D;
using Xunit;
using static PluginBase2.Tests.TestData;

namespace PluginBase2.Tests
{
    public class Scatter3DTests
    {
        [Fact]
        public void ChosenColumnsReachThePlot()
        {
            MatrixData data = Marked();
            var result = (ScatterPlot3DResult)Run(new ScatterPlot3DAnalysis(), data, out _);
            var view = Show<ScatterPlot3DControl>(result, new List<IData>());
            var plot = Field<ScatterPlot3D>(view, "scatterPlot");
            // By default the z axis takes the third main column.
            Assert.Equal(data.Values.Get(5, 2), plot.ZValues[5]);

            // The numeric column "Score" follows the six main columns.
            ((ComboBox)view.Controls.Find("zBox", true)[0]).SelectedIndex = 6;

            // Changing only the z axis leaves x and y on the first two main columns. z takes
            // "Score", whose value for row 5 is 5.
            Assert.Equal("Score", plot.ZLabel);
            Assert.Equal(data.Values.Get(5, 0), plot.XValues[5]);
            Assert.Equal(data.Values.Get(5, 1), plot.YValues[5]);
            Assert.Equal(5.0, plot.ZValues[5]);
            Symbol3DProperties point = plot.GetPointProperties(5);
            // Unstyled points are dark gray, size 5 and type 1.
            Assert.Equal(Color2.DarkGray, point.Color);
            Assert.Equal(5, point.Size);
            Assert.Equal(1, point.Type);
            var table = result.pointsTable;
            Assert.Equal("G5", table.GetEntry(5, table.GetColumnIndex("Gene")));
            Assert.Equal("Up", table.GetEntry(5, table.GetColumnIndex("Pathway")));
            Assert.Equal(5.0, table.GetEntry(5, table.GetColumnIndex("Score")));
            Assert.Equal(data.Values.Get(5, 3), table.GetEntry(5, table.GetColumnIndex("B1")));
        }
    }
}
