/*
 * Tests the export buttons of the PCA view: each fact clicks a button on a PcaControl shown over
 * the PCA of a test matrix, then inspects the matrix that the click appended to the list. xUnit
 * builds a new instance for each fact, so a fact that changes data, such as by adding a column,
 * does not affect the others.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HostLibraries;
using PerseusApi.Generic;
using PerseusApi.Matrix;
using PluginBase.Scatter;
using PluginBase2.Pca;
using Xunit;
using static PluginBase2.Tests.TestData;

namespace PluginBase2.Tests
{
    public class ExportTests
    {
        private readonly MatrixData data = Marked();
        private readonly PcaResult result;
        private readonly PcaControl view;
        private readonly List<IData> matrices = new List<IData>();

        public ExportTests()
        {
            result = TestData.Pca(data);
            view = Show<PcaControl>(result, matrices);
        }

        /// <summary>
        /// Each click is expected to append one matrix to matrices. Taking the last one lets a fact
        /// export several times and read each result in turn.
        /// </summary>
        private IMatrixData Export(string button)
        {
            Click(view, button);
            return (IMatrixData)matrices.Last();
        }

        /// <summary>
        /// Compares every cell rounded to 9 decimal places, so tiny floating-point differences from
        /// the decomposition still pass.
        /// </summary>
        private static void AssertValues(IMatrixData m, System.Func<int, int, double> expected)
        {
            for (int i = 0; i < m.RowCount; i++)
            {
                for (int j = 0; j < m.ColumnCount; j++)
                    Assert.Equal(expected(i, j), m.Values.Get(i, j), 9);
            }
        }

        [Fact]
        public void ExportLoadingsKeepsTheRowAnnotation()
        {
            IMatrixData m = Export("exportLoadingsButton");

            Assert.Equal(new[] { "Component 1", "Component 2", "Component 3", "Component 4", "Component 5", "Component 6" }, m.ColumnNames);
            Assert.Equal(24, m.RowCount);
            // Export column k holds component result.order[k], so the components come in order of
            // falling variance share.
            AssertValues(m, (i, k) => result.loadings[i, result.order[k]]);
            Assert.Equal(data.StringColumns[0], m.StringColumns[0]);
            Assert.Equal(new[] { "Pathway" }, m.CategoryColumnNames);
            Assert.Equal(0, m.CategoryRowCount);
        }

        [Fact]
        public void ExportProjectionsTurnsColumnsIntoRows()
        {
            // Gives each of the 24 rows a value of 1.0 in a new multi-numeric column before the
            // export. The projections matrix must not carry it, as the check on its
            // multiNumericColumns field shows.
            data.AddMultiNumericColumn("Peaks", "", Enumerable.Repeat(new[] { 1.0 }, 24).ToArray());
            IMatrixData m = Export("exportProjectionsButton");

            Assert.Equal(6, m.RowCount);
            AssertValues(m, (j, k) => result.projections[j, result.order[k]]);
            Assert.Equal(new[] { "Item" }, m.StringColumnNames);
            // The six sample columns become rows named in Item. The Group category row becomes a
            // category column, so row 4 (B2) holds "B".
            Assert.Equal(new[] { "A1", "A2", "A3", "B1", "B2", "B3" }, m.StringColumns[0]);
            Assert.Equal(new[] { "Group" }, m.CategoryColumnNames);
            Assert.Equal(new[] { "B" }, m.GetCategoryColumnEntryAt(0, 4));
            Assert.Empty(m.NumericColumnNames);
            Assert.Equal(0, m.CategoryRowCount);
            Assert.Empty(Field<List<double[][]>>(m, "multiNumericColumns"));
            // The source matrix is unchanged.
            Assert.Equal(6, result.mdata.ColumnCount);
            Assert.Equal(1, result.mdata.CategoryRowCount);
            Assert.Equal(new[] { "Gene" }, result.mdata.StringColumnNames);
        }

        [Fact]
        public void ExportSelectionsMarkTheSelectedPoints()
        {
            Field<ScatterPlotView2>(view, "projectionsScatterPlot2D").Selection = new[] { 1, 4 };
            IMatrixData projections = Export("exportProjectionsSelectionButton");
            Field<ScatterPlotView2>(view, "loadingsScatterPlot2D").Selection = new[] { 0, 2 };
            IMatrixData loadings = Export("exportLoadingsSelectionButton");

            Assert.Equal("Selection", projections.CategoryRowNames.Last());
            // Index 1 is the row that follows the single category row of the source. Its "+" marks
            // columns 1 and 4, the selection set above.
            Assert.Equal(new[] { "", "+", "", "", "+", "" }, projections.GetCategoryRowAt(1).Select(c => string.Join(";", c)));
            Assert.Equal("Selection", loadings.CategoryColumnNames.Last());
            Assert.Equal(new[] { "+", "", "+", "" }, loadings.GetCategoryColumnAt(1).Take(4).Select(c => string.Join(";", c)));
            Assert.Equal(1, result.mdata.CategoryRowCount);
        }

        [Fact]
        public void SubtractingNoComponentGivesTheDataAndAllGivesTheRowMeans()
        {
            // Pressing OK with no component checked subtracts nothing.
            Answer<SubtractComponentsForm>(PressOk);
            IMatrixData none = Export("subtractComponentsButton");
            AssertValues(none, data.Values.Get);

            Answer<SubtractComponentsForm>(f =>
            {
                var box = (CheckedListBox)f.Controls.Find("componentsBox", true)[0];
                for (int i = 0; i < box.Items.Count; i++)
                    box.SetItemChecked(i, true);
                PressOk(f);
            });
            IMatrixData all = Export("subtractComponentsButton");
            // Loadings times transposed projections, plus the row means, rebuild the data, so
            // removing every component leaves each row's mean. A row of 1 to 6 gives 3.5 in every
            // cell.
            AssertValues(all, (i, j) => Enumerable.Range(0, 6).Average(k => data.Values.Get(i, k)));
            AssertValues(result.mdata, data.Values.Get);
        }
    }
}
