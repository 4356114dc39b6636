/*
 * Tests the PcaControl view for a PCA of the marked matrix with enrichment on. xUnit creates a new
 * instance for each test, so each test gets a fresh result and a newly shown form. Tests reach
 * private controls by field name through reflection. They select table rows, click tool strip
 * buttons, and answer the modal dialogs those buttons open. The answer must be scheduled with
 * Answer before the click, because the modal dialog blocks the click until it closes. Effects are
 * read from the style columns of the result's loadings and projections tables and from the 2D and
 * 3D plots. Two static helpers that map selected category values to indices are called directly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Forms.Table;
using BaseLib.Query;
using BaseLibS.Graph;
using BaseLibS.Table;
using HostLibraries;
using PerseusApi.Generic;
using PluginBase.Scatter;
using PluginBase2.Pca;
using UtilsWf.Scatter3D;
using Xunit;
using static PluginBase2.Tests.TestData;

namespace PluginBase2.Tests
{
    public class PcaControlTests
    {
        private readonly PcaResult result = TestData.Pca(Marked(), ("Category enrichment in components", true));
        private readonly PcaControl view;

        public PcaControlTests()
        {
            view = Show<PcaControl>(result, new List<IData>());
        }

        private static int[] Entries(VirtualDataTable2 table, int column) =>
            Enumerable.Range(0, (int)table.RowCount).Select(r => (int)table.GetEntry(r, column)).ToArray();

        /// <summary>
        /// Picks the given list entry in the next symbol type dialog and confirms it. Call this
        /// before the click that opens the dialog.
        /// </summary>
        private static void ChooseSymbolType(int index) => Answer<SymbolTypeQueryForm>(f =>
        {
            ((ListControl)f.Controls.Find("symbolTypeBox", true)[0]).SelectedIndex = index;
            PressOk(f);
        });

        /// <summary>
        /// Sets the number in the next integer dialog and confirms it. Like ChooseSymbolType, it
        /// must be scheduled before the click.
        /// </summary>
        private static void ChooseValue(int value) => Answer<IntQueryForm>(f =>
        {
            ((NumericUpDown)f.Controls.Find("valueBox", true)[0]).Value = value;
            PressOk(f);
        });

        [Fact]
        public void CategorySelectionReachesThePointsAndStylesThem()
        {
            var categories = Field<TableView>(view, "loadingsCategoriesTableView");
            // Column 0 of the categories table holds the component and column 2 holds the name.
            // This finds "Up" on component 1.
            int up = Enumerable.Range(0, (int)result.correlationTable.RowCount).First(r =>
                (string)result.correlationTable.GetEntry(r, 2) == "Up" && (int)result.correlationTable.GetEntry(r, 0) == 1);
            categories.SetSelectedRows(new[] { up });

            // Selecting the category row selects every point carrying the term (rows 0-7) in both
            // the loadings table and the 2D plot.
            var upRows = Enumerable.Range(0, 8).ToArray();
            Assert.Equal(upRows, Field<TableView>(view, "loadingsTableView").GetSelectedRows());
            Assert.Equal(upRows, Field<ScatterPlotView2>(view, "loadingsScatterPlot2D").Selection);

            // Symbol type 3 applied through the category goes only to the "Up" rows; the other
            // rows keep type 1.
            ChooseSymbolType(3);
            Click(view, "categoriesSymbolTypeButtonLoading");
            int[] types = Entries(result.loadingsTable, result.loadingsTypeIndex);
            Assert.All(types.Take(8), t => Assert.Equal(3, t));
            Assert.All(types.Skip(8), t => Assert.Equal(1, t));

            // Both values of the category row "Group" selected: each gets its own colour.
            Field<TableView>(view, "projectionsCategoriesTableView").SetSelectedRows(new[] { 0, 1 });
            // Selecting values A and B of "Group" selects all six sample columns.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, Field<TableView>(view, "projectionsTableView").GetSelectedRows());
            Click(view, "multipleColorsButtonProj");
            var colors = Enumerable.Range(0, 6).Select(j => (Color2)result.projectionsTable.GetEntry(j, result.projectionsColorIndex)).ToArray();
            // Columns A1-A3 get predefined colour 0 and columns B1-B3 get colour 1, in the order
            // the values were selected.
            Assert.Equal(new[] { 0, 0, 0, 1, 1, 1 }.Select(GraphUtil.GetPredefinedColor), colors);

            var component2Box = Field<ToolStripComboBox>(view, "component2Box");
            component2Box.SelectedIndex = 2;
            // Entry 2 of the second box is component 3. Its label shows that component's variance
            // share rounded to one decimal.
            double p = System.Math.Round(result.w[result.order[2]] * 10) / 10;
            Assert.Equal("Component 3 (" + p + "%)", Field<ScatterPlotView2>(view, "projectionsScatterPlot2D").YLabel);
        }

        [Fact]
        public void SelectedValuesMapToThePointsThatCarryThem()
        {
            MatrixData data = Marked();
            // Each row gets the position of its value in the selected list: "Up" gives 1, "Noise"
            // gives 0, and neither gives -1. For example, row 9 (9 % 3 == 0) gives 0 and row 10
            // gives -1.
            int[] rows = PcaControl.LoadingsGetIndicesOf(data.RowCount, data, new[] { "Pathway", "Pathway" }, new[] { "Noise", "Up" });
            Assert.Equal(Enumerable.Range(0, data.RowCount).Select(i => i < 8 ? 1 : i % 3 == 0 ? 0 : -1), rows);

            // A cell holding two selected values gets the index of the one that stands first in it.
            data.AddCategoryRow("Mixed", "", new[] { new[] { "x", "y" }, new[] { "y" }, new string[0], new[] { "x" }, new[] { "y" }, new[] { "x", "y" } });
            int[] columns = PcaControl.ProjectionsGetIndicesOf(6, data, new[] { "Mixed", "Mixed" }, new[] { "y", "x" });
            // With "y" at position 0 and "x" at 1, column 0 {x, y} gives 1 because x stands first,
            // column 1 {y} gives 0, and the empty column 2 gives -1.
            Assert.Equal(new[] { 1, 0, -1, 1, 0, 1 }, columns);
        }

        [Fact]
        public void ShowLabelsMakesAMixedSelectionVisibleThenHidesIt()
        {
            var points = Field<TableView>(view, "loadingsTableView");
            string[] Labels() => Enumerable.Range(0, 3).Select(r => (string)result.loadingsTable.GetEntry(r, result.loadingsShowLabelIndex)).ToArray();
            // The first click shows the label of row 0. With rows 0 and 1 selected, one shown and
            // one hidden, the next click shows both, and the third click hides both again.
            points.SetSelectedRows(new[] { 0 });
            Click(view, "pointsShowLabelsButtonLoading");
            points.SetSelectedRows(new[] { 0, 1 });
            Click(view, "pointsShowLabelsButtonLoading");
            Assert.Equal(new[] { "+", "+", "" }, Labels());
            Click(view, "pointsShowLabelsButtonLoading");
            Assert.Equal(new[] { "", "", "" }, Labels());
        }

        [Fact]
        public void WithNothingSelectedAButtonOnlyAsksForASelection()
        {
            bool asked = false;
            // Any modal form matches here; closing it stands in for the user dismissing the
            // request.
            Answer<Form>(f =>
            {
                asked = true;
                f.Close();
            });
            Click(view, "pointsSymbolSizeButtonProj");

            Assert.True(asked);
            // Without a selection, no size changes: every projection keeps size 6.
            Assert.All(Entries(result.projectionsTable, result.projectionsSizeIndex), s => Assert.Equal(6, s));
        }

        [Fact]
        public void HideButtonHidesAndShowsTheTables()
        {
            // The control keeps the hide buttons hidden, so their shared handler is called here.
            var tables = Field<TabControl>(view, "tabControl1");
            // Each call toggles the tab control: the first call hides it and the second shows it
            // again.
            view.hidePanel_OnClick(null, System.EventArgs.Empty);
            Assert.False(tables.Visible);
            view.hidePanel_OnClick(null, System.EventArgs.Empty);
            Assert.True(tables.Visible);
        }

        [Fact]
        public void Points3DSymbolTypeSetsTheSelectedLoadings()
        {
            Field<TableView>(view, "loadingsTableView").SetSelectedRows(new[] { 2, 3 });
            ChooseSymbolType(4);
            // The 3D type column is separate from the 2D one: only rows 2 and 3 get type 4, the
            // rest stay 0, and the 3D plot reads the same value.
            Click(view, "points3DSymbolTypeButtonLoading");

            int[] types = Entries(result.loadingsTable, result.loadingsType3DIndex);
            Assert.Equal(new[] { 0, 0, 4, 4, 0 }, types.Take(5));
            Assert.Equal(4, Field<ScatterPlot3D>(view, "loadingsScatterPlot3D").GetPointProperties(3).Type);
        }

        [Fact]
        public void Categories3DSymbolSizeSetsThePointsOfTheSelectedValue()
        {
            Field<TableView>(view, "projectionsCategoriesTableView").SetSelectedRows(new[] { 1 });
            ChooseValue(12);
            // Category row 1 is value B, so only columns B1-B3 get 3D size 12 while A1-A3 keep 10.
            Click(view, "categories3DSymbolSizeButtonProj");

            Assert.Equal(new[] { 10, 10, 10, 12, 12, 12 }, Entries(result.projectionsTable, result.projectionsSize3DIndex));
            Assert.Equal(12, Field<ScatterPlot3D>(view, "projectionsScatterPlot3D").GetPointProperties(4).Size);
        }
    }
}
