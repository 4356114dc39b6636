/*
 * Shows a finished PCA result as linked plots and tables, and turns user actions into new
 * matrices. The constructor fills the component boxes, binds the four tables and six plots to the
 * PcaResult and wires every handler; choosing components in the boxes then loads the matching
 * projection and loading columns into the 1D, 2D and 3D plots. Projections describe the matrix
 * columns and loadings describe the matrix rows, while result.order maps each displayed component
 * number to a raw column of the result arrays. Symbol buttons write color, type, size and label
 * flags into the projections and loadings tables of result, and the plots read them back per point
 * through callbacks. Export and subtract buttons build new IMatrixData objects from clones of
 * result.mdata and hand them to createNewMatrix.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Forms;
using BaseLib.Graphic;
using BaseLib.Query;
using BaseLibS.Graph;
using BaseLibS.Num;
using BaseLibS.Param;
using BaseLibS.Symbol;
using BaseLibS.Table;
using PerseusApi.Document;
using PerseusApi.Generic;
using PerseusApi.Matrix;
using PerseusPluginLib.Utils;
using UtilsWf;

namespace PluginBase2.Pca
{
    public partial class PcaControl : UserControl
    {
        /// <summary>
        /// Names for loading points, built as a RowNameInfo because each loading belongs to one row
        /// of result.mdata. The three loadings label callbacks all change its NameColumnIndex, so
        /// the three loadings plots share one naming source.
        /// </summary>
        private readonly INameInfo loadingsNameInfo;
        /// <summary>
        /// Names for projection points, one per column of result.mdata. The three projections label
        /// callbacks all change its NameColumnIndex.
        /// </summary>
        private readonly INameInfo projectionsNameInfo;
        /// <summary>
        /// Receives every matrix this control creates: both component exports, both selection
        /// exports and the rebuilt matrix from SubtractComponents.
        /// </summary>
        private readonly Action<IData> createNewMatrix;
        /// <summary>
        /// Shared source of all plotted values and symbol settings. The symbol handlers write into
        /// its projections and loadings tables, so every view that reads those tables sees the
        /// change after a repaint.
        /// </summary>
        private readonly PcaResult result;

        /// <summary>
        /// True while the right-hand pane with the tables is shown; only hidePanel_OnClick reads
        /// and flips it.
        /// </summary>
        public bool panelShown = true;

        /// <summary>
        /// Wiring order matters here: all handlers are attached before the component boxes get
        /// their first selection at the end, because setting SelectedIndex there is what fires the
        /// component handlers that load data into the plots.
        /// </summary>
        public PcaControl(PcaResult result, Action<IData> createNewMatrix)
        {
            InitializeComponent();
            // Assigns the button images again from Properties.Resources, the same resources the
            // designer code uses for each button.
            exportLoadingsButton.Image = Properties.Resources.exportLoadingsButton;
            exportProjectionsButton.Image = Properties.Resources.exportProjectionsButton;
            subtractComponentsButton.Image = Properties.Resources.combine;
            exportLoadingsSelectionButton.Image = Properties.Resources.exportSelection;
            exportProjectionsSelectionButton.Image = Properties.Resources.exportSelection;
            pointsSymbolColorButtonProj.Image = Properties.Resources.color;
            pointsSymbolTypeButtonProj.Image = Properties.Resources.type;
            pointsSymbolSizeButtonProj.Image = Properties.Resources.size;
            pointsShowLabelsButtonProj.Image = Properties.Resources.label;
            points3DSymbolTypeButtonProj.Image = Properties.Resources.type;
            points3DSymbolSizeButtonProj.Image = Properties.Resources.size;
            categoriesSymbolColorButtonProj.Image = Properties.Resources.color;
            categoriesSymbolTypeButtonProj.Image = Properties.Resources.type;
            categoriesSymbolSizeButtonProj.Image = Properties.Resources.size;
            categoriesShowLabelsButtonProj.Image = Properties.Resources.label;
            categories3DSymbolTypeButtonProj.Image = Properties.Resources.type;
            categories3DSymbolSizeButtonProj.Image = Properties.Resources.size;
            multipleColorsButtonProj.Image = Properties.Resources.multipleColors;
            multipleSymbolsButtonProj.Image = Properties.Resources.type;
            pointsSymbolColorButtonLoading.Image = Properties.Resources.color;
            pointsSymbolTypeButtonLoading.Image = Properties.Resources.type;
            pointsSymbolSizeButtonLoading.Image = Properties.Resources.size;
            pointsShowLabelsButtonLoading.Image = Properties.Resources.label;
            points3DSymbolTypeButtonLoading.Image = Properties.Resources.type;
            points3DSymbolSizeButtonLoading.Image = Properties.Resources.size;
            categoriesSymbolColorButtonLoading.Image = Properties.Resources.color;
            categoriesSymbolTypeButtonLoading.Image = Properties.Resources.type;
            categoriesSymbolSizeButtonLoading.Image = Properties.Resources.size;
            categoriesShowLabelsButtonLoading.Image = Properties.Resources.label;
            categories3DSymbolTypeButtonLoading.Image = Properties.Resources.type;
            categories3DSymbolSizeButtonLoading.Image = Properties.Resources.size;
            multipleColorsButtonLoading.Image = Properties.Resources.multipleColors;
            multipleSymbolsButtonLoading.Image = Properties.Resources.type;

            // Uses the result parameter, because the field is only assigned on the next line.
            // LoadingsGetPointIndices and LoadingsGetValueIndices later read the Type and Name
            // columns of this model, so the correlation table must have both columns.
            loadingsCategoriesTableView.TableModel = result.correlationTable;
            this.result = result;
            
            this.createNewMatrix = createNewMatrix;
            loadingsNameInfo = new RowNameInfo(result.mdata);
            projectionsNameInfo = new ColumnNameInfo(result.mdata);

            // At most 20 components are offered. With 7 components each box lists Component 1 to
            // Component 7; with 50 it lists only Component 1 to Component 20. Item i stands for
            // display index i, which GetProjectionsColumn and GetLoadingsColumn map through
            // result.order.
            var max = Math.Min(20, result.order.Length);
            for (int i = 0; i < max; i++)
            {
                component1Box.Items.Add("Component " + (i + 1));
                component2Box.Items.Add("Component " + (i + 1));
                component3Box.Items.Add("Component " + (i + 1));
            }
            // Only the 3D tab needs the third box. The 2D tab is selected below, before the tab
            // handler is attached, so this line sets the box visibility for that starting state.
            component3Box.Visible = false;
            
            // Each side hands the same name list to its 1D, 2D and 3D plots, so projections and
            // loadings are each labelled from one source.
            projectionsScatterPlot1D.SetLabels(projectionsNameInfo.GetRowNames());
            loadingsScatterPlot1D.SetLabels(loadingsNameInfo.GetRowNames());
            projectionsScatterPlot2D.SetLabels(projectionsNameInfo.GetRowNames());
            loadingsScatterPlot2D.SetLabels(loadingsNameInfo.GetRowNames());
            projectionsScatterPlot3D.SetLabels(projectionsNameInfo.GetRowNames());
            loadingsScatterPlot3D.SetLabels(loadingsNameInfo.GetRowNames());
            // Starts on the 2D tab. Tab indices 0, 1 and 2 are the 1D, 2D and 3D pages.
            dimensionsTabControl.SelectedIndex = 1;
            dimensionsTabControl.SelectedIndexChanged += (sender, args) =>
            {
                // Index 0 needs only the first box, index 1 needs two boxes and index 2 needs all
                // three. The first box stays visible on every tab.
                switch (dimensionsTabControl.SelectedIndex)
                {
                    case 0:
                        component2Box.Visible = false;
                        component3Box.Visible = false;
                        break;
                    case 1:
                        component2Box.Visible = true;
                        component3Box.Visible = false;
                        break;
                    case 2:
                        component2Box.Visible = true;
                        component3Box.Visible = true;
                        break;
                }
            };

            // Links the loadings table and plots in both directions: a table selection goes to the
            // 1D and 2D plots, and a plot selection goes back to the table. Each plot asks
            // GetLoadingsSymbolProperties, or its 3D form, how to draw a point. The 3D plot gets
            // symbol properties but no selection link.
            loadingsTableView.TableModel = result.loadingsTable;
            loadingsTableView.SelectionChanged += LoadingsTableViewOnSelectionChanged;
            loadingsScatterPlot1D.mainView.SelectionChanged += Loadings1DPlotDataSelectionChanged;
            loadingsScatterPlot2D.mainView.SelectionChanged += Loadings2DPlotDataSelectionChanged;
            loadingsScatterPlot1D.GetPointProperties = GetLoadingsSymbolProperties;
            loadingsScatterPlot2D.mainView.GetPointProperties = GetLoadingsSymbolProperties;
            loadingsScatterPlot3D.GetPointProperties = GetLoadingsSymbolProperties3D;

            // Same wiring for projections, whose points are the matrix columns.
            projectionsTableView.TableModel = result.projectionsTable;
            projectionsTableView.SelectionChanged += ProjectionsTableViewOnSelectionChanged;
            projectionsScatterPlot1D.mainView.SelectionChanged += Projections1DPlotDataSelectionChanged;
            projectionsScatterPlot2D.mainView.SelectionChanged += Projections2DPlotDataSelectionChanged;
            projectionsScatterPlot1D.GetPointProperties = GetProjectionsSymbolProperties;
            projectionsScatterPlot2D.mainView.GetPointProperties = GetProjectionsSymbolProperties;
            projectionsScatterPlot3D.GetPointProperties = GetProjectionsSymbolProperties3D;

            // Selecting rows in either categories table selects the matching points in the points
            // table of the same side.
            loadingsCategoriesTableView.SelectionChanged += LoadingsCategoriesTableViewOnSelectionChanged;
            // The projections categories table is built here from result.mdata, whereas the
            // loadings categories table came ready-made from result.correlationTable.
            projectionsCategoriesTableView.TableModel = InitSampleCategoriesTable();
            projectionsCategoriesTableView.SelectionChanged += ProjectionsCategoriesTableViewOnSelectionChanged;
            
            // Loadings label choices are the string column names followed by the category column
            // names. Index 0, the first string column, is the initial choice for 1D and 2D, and
            // picking an entry calls the matching UpdateLabelsLoadings method with that position.
            loadingsScatterPlot1D.SetLabelOptions(ArrayUtils.Concat(result.mdata.StringColumnNames, result.mdata.CategoryColumnNames), 0, UpdateLabelsLoadings1D);
            loadingsScatterPlot2D.SetLabelOptions(ArrayUtils.Concat(result.mdata.StringColumnNames, result.mdata.CategoryColumnNames), 0, UpdateLabelsLoadings2D);
            loadingsScatterPlot3D.SetLabelOptions(ArrayUtils.Concat(result.mdata.StringColumnNames, result.mdata.CategoryColumnNames), UpdateLabelsLoadings3D);
            // Projections offer Names first, then each category row name, and start on Names.
            projectionsScatterPlot1D.SetLabelOptions(ArrayUtils.Concat(new[] {"Names"}, result.mdata.CategoryRowNames), 0, UpdateLabelsProjections1D);
            projectionsScatterPlot2D.SetLabelOptions(ArrayUtils.Concat(new[] {"Names"}, result.mdata.CategoryRowNames), 0, UpdateLabelsProjections2D);
            projectionsScatterPlot3D.SetLabelOptions(ArrayUtils.Concat(new[] {"Names"}, result.mdata.CategoryRowNames), UpdateLabelsProjections3D);

            // These three handlers must be attached before the SelectedIndex assignments below, or
            // the plots would start without any values.
            component1Box.SelectedIndexChanged += Component1Box_OnSelectionChanged;
            component2Box.SelectedIndexChanged += Component2Box_OnSelectionChanged;
            component3Box.SelectedIndexChanged += Component3Box_OnSelectionChanged;
            exportLoadingsButton.Click += ExportLoadingsButton_OnClick;
            exportProjectionsButton.Click += ExportProjectionsButton_OnClick;
            exportLoadingsSelectionButton.Click += ExportLoadingsSelectionButton_OnClick;
            exportProjectionsSelectionButton.Click += ExportProjectionsSelectionButton_OnClick;
            subtractComponentsButton.Click += SubtractComponentsButton_OnClick;
            pointsSymbolColorButtonLoading.Click += PointsSymbolColorButtonLoading_OnClick;
            pointsSymbolSizeButtonLoading.Click += PointsSymbolSizeButtonLoading_OnClick;
            pointsSymbolTypeButtonLoading.Click += PointsSymbolTypeButtonLoading_OnClick;
            pointsSymbolColorButtonProj.Click += PointsSymbolColorButtonProj_OnClick;
            pointsSymbolSizeButtonProj.Click += PointsSymbolSizeButtonProj_OnClick;
            pointsSymbolTypeButtonProj.Click += PointsSymbolTypeButtonProj_OnClick;
            categoriesSymbolColorButtonLoading.Click += CategoriesSymbolColorButtonLoading_OnClick;
            categoriesSymbolSizeButtonLoading.Click += CategoriesSymbolSizeButtonLoading_OnClick;
            categoriesSymbolTypeButtonLoading.Click += CategoriesSymbolTypeButtonLoading_OnClick;
            categoriesSymbolColorButtonProj.Click += CategoriesSymbolColorButtonProj_OnClick;
            categoriesSymbolSizeButtonProj.Click += CategoriesSymbolSizeButtonProj_OnClick;
            categoriesSymbolTypeButtonProj.Click += CategoriesSymbolTypeButtonProj_OnClick;
            points3DSymbolSizeButtonLoading.Click += Points3DSymbolSizeButtonLoading_OnClick;
            points3DSymbolTypeButtonLoading.Click += Points3DSymbolTypeButtonLoading_OnClick;
            points3DSymbolSizeButtonProj.Click += Points3DSymbolSizeButtonProj_OnClick;
            points3DSymbolTypeButtonProj.Click += Points3DSymbolTypeButtonProj_OnClick;
            categories3DSymbolSizeButtonLoading.Click += Categories3DSymbolSizeButtonLoading_OnClick;
            categories3DSymbolTypeButtonLoading.Click += Categories3DSymbolTypeButtonLoading_OnClick;
            categories3DSymbolSizeButtonProj.Click += Categories3DSymbolSizeButtonProj_OnClick;
            categories3DSymbolTypeButtonProj.Click += Categories3DSymbolTypeButtonProj_OnClick;
            multipleColorsButtonProj.Click += MultipleColorsButtonProj_OnClick;
            multipleSymbolsButtonProj.Click += MultipleSymbolsButtonProj_OnClick;
            multipleColorsButtonLoading.Click += MultipleColorsButtonLoading_OnClick;
            multipleSymbolsButtonLoading.Click += MultipleSymbolsButtonLoading_OnClick;
            pointsShowLabelsButtonLoading.Click += PointsShowLabelsButtonLoading_OnClick;
            pointsShowLabelsButtonProj.Click += PointsShowLabelsButtonProj_OnClick;
            categoriesShowLabelsButtonLoading.Click += CategoriesShowLabelsButtonLoading_OnClick;
            categoriesShowLabelsButtonProj.Click += CategoriesShowLabelsButtonProj_OnClick;

            // The hide buttons start hidden; all three share hidePanel_OnClick and so share the
            // panelShown state.
            hidePanelButton1D.Visible = false;
            hidePanelButton2D.Visible = false;
            hidePanelButton3D.Visible = false;

            hidePanelButton1D.Click += hidePanel_OnClick;
            hidePanelButton2D.Click += hidePanel_OnClick;
            hidePanelButton3D.Click += hidePanel_OnClick;

            // With no components the boxes stay unselected and the plots stay empty. Otherwise the
            // first three components are chosen, clamped to the last item: with one component all
            // three boxes select index 0, and with two they select 0, 1 and 1. Each assignment
            // runs the matching ComponentNBox handler.
            if (component1Box.Items.Count > 0)
            {
                component1Box.SelectedIndex = 0;
                component2Box.SelectedIndex = Math.Min(1, component2Box.Items.Count - 1);
                component3Box.SelectedIndex = Math.Min(2, component3Box.Items.Count - 1);
            }
            // The 3D plots are redrawn once, after all three of their axes have been given values.
            projectionsScatterPlot3D.RefreshView();
            loadingsScatterPlot3D.RefreshView();
        }

        /// <summary>
        /// Toggles the right-hand table pane. panelShown records the current state, so true means
        /// the pane is shown and the next click hides it. All three hide buttons share this
        /// handler, so the state is shared across the 1D, 2D and 3D tabs.
        /// </summary>
        public void hidePanel_OnClick(object sender, EventArgs e)
        {
            if (panelShown)
            {
                // Collapsing Panel2 of splitContainer1 gives the whole width to the plot tabs. The
                // flag is flipped last, so the next click takes the other branch.
                tabControl1.Visible = false;
                splitContainer1.Panel2Collapsed = true;
                splitContainer1.Panel2.Hide();
                panelShown = false;
            }
            else
            {
                // Showing makes tabControl1 visible again and uncollapses Panel2.
                tabControl1.Visible = true;
                splitContainer1.Panel2Collapsed = false;
                panelShown = true;
            }
        }

        /// <summary>
        /// Called by the 1D projections plot when its label choice changes. The index is a position
        /// in the option list built in the constructor: Names first, then the category row names.
        /// Because projectionsNameInfo is shared, the 2D and 3D plots keep their current labels
        /// until their own callbacks run, but any later read of the name info sees the new column.
        /// </summary>
        private void UpdateLabelsProjections1D(int index)
        {
            // Returns without any change when there is no result or no matrix to take names from.
            if (result?.mdata == null)
            {
                return;
            }
            projectionsNameInfo.NameColumnIndex = index;
            projectionsScatterPlot1D?.mainView.SetLabels(projectionsNameInfo.GetRowNames());
        }

        /// <summary>
        /// 2D twin of UpdateLabelsProjections1D; it sets the labels on the plot's mainView.
        /// </summary>
        private void UpdateLabelsProjections2D(int index)
        {
            if (result?.mdata == null)
            {
                return;
            }
            projectionsNameInfo.NameColumnIndex = index;
            projectionsScatterPlot2D?.mainView.SetLabels(projectionsNameInfo.GetRowNames());
        }

        /// <summary>
        /// 3D twin; the 3D plot takes labels directly rather than through a mainView.
        /// </summary>
        private void UpdateLabelsProjections3D(int index)
        {
            if (result?.mdata == null)
            {
                return;
            }
            projectionsNameInfo.NameColumnIndex = index;
            projectionsScatterPlot3D?.SetLabels(projectionsNameInfo.GetRowNames());
        }

        /// <summary>
        /// Loadings counterpart. The index is a position in the string column names followed by the
        /// category column names.
        /// </summary>
        private void UpdateLabelsLoadings1D(int index)
        {
            if (result?.mdata == null)
            {
                return;
            }
            loadingsNameInfo.NameColumnIndex = index;
            loadingsScatterPlot1D?.mainView.SetLabels(loadingsNameInfo.GetRowNames());
        }

        /// <summary>
        /// 2D loadings version; it changes the same shared loadingsNameInfo.
        /// </summary>
        private void UpdateLabelsLoadings2D(int index)
        {
            if (result?.mdata == null)
            {
                return;
            }
            loadingsNameInfo.NameColumnIndex = index;
            loadingsScatterPlot2D?.mainView.SetLabels(loadingsNameInfo.GetRowNames());
        }

        /// <summary>
        /// 3D loadings version, setting labels on the plot itself.
        /// </summary>
        private void UpdateLabelsLoadings3D(int index)
        {
            if (result?.mdata == null)
            {
                return;
            }
            loadingsNameInfo.NameColumnIndex = index;
            loadingsScatterPlot3D?.SetLabels(loadingsNameInfo.GetRowNames());
        }

        /// <summary>
        /// Turns the selected category rows into projection point indices and selects those rows in
        /// the points table. Choosing a category value therefore marks every matrix column that
        /// carries it.
        /// </summary>
        private void ProjectionsCategoriesTableViewOnSelectionChanged(object sender, EventArgs e)
        {
            int[] selectedRows = projectionsCategoriesTableView.GetSelectedRows();
            projectionsTableView.SetSelectedRows(ProjectionsGetPointIndices(selectedRows));
        }

        /// <summary>
        /// Builds one table row per category row and distinct value of result.mdata, with the
        /// annotation row name as Type, the value as Name and its number of occurrences as Size. An
        /// entry may hold several values; Concat flattens them, so a value is counted once for each
        /// entry that holds it. For a row Group with entries [A], [A], [B], [A, B] the table gets
        /// Group/A/3 and Group/B/2.
        /// </summary>
        private DataTable2 InitSampleCategoriesTable()
        {
            DataTable2 sampleAnnotationData = new DataTable2("FileTable", "");
            sampleAnnotationData.AddColumn("Type", 70, ColumnType.String, "");
            sampleAnnotationData.AddColumn("Name", 250, ColumnType.String, "");
            sampleAnnotationData.AddColumn("Size", 40, ColumnType.Integer, "");

            // When CategoryRowCount is zero, the table keeps its three columns and has no rows.
            for (int c = 0; c < result.mdata.CategoryRowCount; c++)
            {
                var vals = result.mdata.GetCategoryRowAt(c);
                int[] counts = null;
                var uniqueVals = ArrayUtils.UniqueValuesAndCounts(ArrayUtils.Concat(vals), ref counts);
                for (int i = 0; i < uniqueVals.Length; i++)
                {
                    // Values with no occurrences get no row.
                    if (counts[i] < 1)
                    {
                        continue;
                    }
                    // Rows are filled by column name, so these names must match the AddColumn
                    // calls above. ProjectionsGetPointIndices and ProjectionsGetValueIndices later
                    // look up Type and Name by the same names.
                    DataRow2 row = sampleAnnotationData.NewRow();
                    row["Type"] = result.mdata.CategoryRowNames[c];
                    row["Name"] = uniqueVals[i];
                    row["Size"] = counts[i];
                    sampleAnnotationData.AddRow(row);
                }
            }
            return sampleAnnotationData;
        }

        /// <summary>
        /// Same as the projections version, but values are matched against the category columns of
        /// result.mdata, so the selected points are matrix rows.
        /// </summary>
        private void LoadingsCategoriesTableViewOnSelectionChanged(object sender, EventArgs e)
        {
            var selectedRows = loadingsCategoriesTableView.GetSelectedRows();
            loadingsTableView.SetSelectedRows(LoadingsGetPointIndices(selectedRows));
        }

        /// <summary>
        /// Point callback for the 1D and 2D loadings plots. It reads row index of
        /// result.loadingsTable through the column indices kept in result. The casts expect a
        /// Color2, two ints and a string, and a label is shown only when that string is exactly +.
        /// </summary>
        private SymbolProperties GetLoadingsSymbolProperties(int index)
        {
            var color = (Color2)result.loadingsTable.GetEntry(index, result.loadingsColorIndex);
            var symbolType = (int)result.loadingsTable.GetEntry(index, result.loadingsTypeIndex);
            var symbolSize = (int)result.loadingsTable.GetEntry(index, result.loadingsSizeIndex);
            var showLabel = ((string)result.loadingsTable.GetEntry(index, result.loadingsShowLabelIndex)).Equals("+");
            return new SymbolProperties(color, symbolSize, symbolType, showLabel);
        }

        /// <summary>
        /// The 3D callback shares the color column with the 2D callback but has its own type and
        /// size columns. The 3D symbol buttons therefore leave the 2D symbols alone and the other
        /// way round. 3D symbols carry no label flag.
        /// </summary>
        private Symbol3DProperties GetLoadingsSymbolProperties3D(int index)
        {
            var color = (Color2)result.loadingsTable.GetEntry(index, result.loadingsColorIndex);
            var symbolType = (int)result.loadingsTable.GetEntry(index, result.loadingsType3DIndex);
            var symbolSize = (int)result.loadingsTable.GetEntry(index, result.loadingsSize3DIndex);
            return new Symbol3DProperties(color, symbolSize, symbolType);
        }
        /// <summary>
        /// Copies the 2D plot selection into the loadings table and scrolls the selected rows into
        /// view.
        /// </summary>
        private void Loadings2DPlotDataSelectionChanged(object sender, EventArgs e)
        {
            loadingsTableView.SetSelectedRowsAndMove(loadingsScatterPlot2D.Selection);
        }

        /// <summary>
        /// Same for the 1D loadings plot.
        /// </summary>
        private void Loadings1DPlotDataSelectionChanged(object sender, EventArgs e)
        {
            loadingsTableView.SetSelectedRowsAndMove(loadingsScatterPlot1D.Selection);
        }

        /// <summary>
        /// Projections twin of GetLoadingsSymbolProperties, reading result.projectionsTable with
        /// the same + rule for labels.
        /// </summary>
        private SymbolProperties GetProjectionsSymbolProperties(int index)
        {
            var color = (Color2)result.projectionsTable.GetEntry(index, result.projectionsColorIndex);
            var symbolType = (int)result.projectionsTable.GetEntry(index, result.projectionsTypeIndex);
            var symbolSize = (int)result.projectionsTable.GetEntry(index, result.projectionsSizeIndex);
            var showLabel = ((string)result.projectionsTable.GetEntry(index, result.projectionsShowLabelIndex)).Equals("+");
            return new SymbolProperties(color, symbolSize, symbolType, showLabel);
        }

        /// <summary>
        /// Projections twin of the 3D loadings callback, sharing the color column with the 2D
        /// callback.
        /// </summary>
        private Symbol3DProperties GetProjectionsSymbolProperties3D(int index)
        {
            var color = (Color2)result.projectionsTable.GetEntry(index, result.projectionsColorIndex);
            var symbolType = (int)result.projectionsTable.GetEntry(index, result.projectionsType3DIndex);
            var symbolSize = (int)result.projectionsTable.GetEntry(index, result.projectionsSize3DIndex);
            return new Symbol3DProperties(color, symbolSize, symbolType);
        }

        /// <summary>
        /// Copies the 2D projections plot selection into the table and scrolls to it.
        /// </summary>
        private void Projections2DPlotDataSelectionChanged(object sender, EventArgs e)
        {
            projectionsTableView.SetSelectedRowsAndMove(projectionsScatterPlot2D.Selection);
        }

        private void Projections1DPlotDataSelectionChanged(object sender, EventArgs e)
        {
            projectionsTableView.SetSelectedRowsAndMove(projectionsScatterPlot1D.Selection);
        }

        /// <summary>
        /// Pushes the table selection into the 1D and 2D loadings plots as one shared array, then
        /// repaints them together with their child controls. The 3D plot is not updated here.
        /// </summary>
        private void LoadingsTableViewOnSelectionChanged(object sender, EventArgs e)
        {
            var sel = loadingsTableView.GetSelectedRows();
            loadingsScatterPlot2D.Selection = sel;
            loadingsScatterPlot1D.Selection = sel;
            loadingsScatterPlot2D.Invalidate(true);
            loadingsScatterPlot1D.Invalidate(true);
        }

        /// <summary>
        /// Projections twin of LoadingsTableViewOnSelectionChanged.
        /// </summary>
        private void ProjectionsTableViewOnSelectionChanged(object sender, EventArgs e)
        {
            var sel = projectionsTableView.GetSelectedRows();
            projectionsScatterPlot2D.Selection = sel;
            projectionsScatterPlot1D.Selection = sel;
            projectionsScatterPlot2D.Invalidate(true);
            projectionsScatterPlot1D.Invalidate(true);
        }

        /// <summary>
        /// Returns one displayed component of the projections, one value per matrix column.
        /// result.order maps the display index to a raw column: with order {2, 0, 1}, index 0 reads
        /// raw column 2 for every row.
        /// </summary>
        private double[] GetProjectionsColumn(int index)
        {
            var values = new double[result.projections.GetLength(0)];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = result.projections[i, result.order[index]];
            }
            return values;
        }

        /// <summary>
        /// Loadings twin, returning one value per matrix row through the same order mapping.
        /// </summary>
        private double[] GetLoadingsColumn(int index)
        {
            var values = new double[result.loadings.GetLength(0)];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = result.loadings[i, result.order[index]];
            }
            return values;
        }

        /// <summary>
        /// Rebuilds the data from all components except the chosen ones and sends it as a new
        /// matrix. Entry (i, j) is the sum over kept components k of loadings[i, k] *
        /// projections[j, k], plus means[i]. Loadings rows index matrix rows and projections rows
        /// index matrix columns, so the result has the shape of the original values. With 5
        /// components and indices {0, 2} mapped to raw components {3, 1}, only raw components 0, 2
        /// and 4 contribute. The triple loop costs rows times columns times components.
        /// </summary>
        private void SubtractComponents(int[] indices)
        {
            // Turns the display indices chosen in the form into raw component columns, the same
            // mapping the plots use.
            indices = ArrayUtils.SubArray(result.order, indices);
            // Sorted so that Array.BinarySearch below can test membership; BinarySearch needs a
            // sorted array to give correct answers.
            Array.Sort(indices);
            // nrows follows the loadings and ncols the projections, which gives the shape of the
            // original value matrix.
            var nrows = result.loadings.GetLength(0);
            var ncols = result.projections.GetLength(0);
            var r = new double[nrows, ncols];
            for (int i = 0; i < nrows; i++)
            {
                for (int j = 0; j < ncols; j++)
                {
                    r[i, j] = 0;
                    // The inner loop runs k over the components, the loadings columns.
                    for (int k = 0; k < result.loadings.GetLength(1); k++)
                    {
                        if (Array.BinarySearch(indices, k) < 0)
                            r[i, j] += result.loadings[i, k] * result.projections[j, k];
                    }
                    // The mean of matrix row i is added back to every entry of that row, after the
                    // kept components have been summed.
                    r[i, j] += result.means[i];
                }
            }
            // Cloning keeps the names and annotations; only the values are replaced by the rebuilt
            // ones.
            var mdata = (IMatrixData)result.mdata.Clone();
            mdata.Values.Set(r);
            createNewMatrix(mdata);
        }

        /// <summary>
        /// Finds the projection points, which are matrix columns, whose category row entry holds
        /// each selected Type/Name pair. An empty selection gives an empty array, and a single row
        /// is answered directly. Several rows are merged into a sorted set: matches {1, 4} and {4,
        /// 7} give {1, 4, 7}.
        /// </summary>
        private int[] ProjectionsGetPointIndices(IList<int> rows)
        {
            if (rows.Count == 0)
            {
                return new int[0];
            }
            if (rows.Count == 1)
            {
                var row = rows[0];
                var model = projectionsCategoriesTableView.TableModel;
                var catName = (string)model.GetEntry(row, model.GetColumnIndex("Type"));
                var val = (string)model.GetEntry(row, model.GetColumnIndex("Name"));
                return PerseusPluginUtils.GetIndicesOfCol(result.mdata, catName, val);
            }
            // The set keeps one copy of a point that matches more than one selected value.
            var hs = new HashSet<int>();
            foreach (var row in rows)
            {
                var model = projectionsCategoriesTableView.TableModel;
                var catName = (string)model.GetEntry(row, model.GetColumnIndex("Type"));
                var val = (string)model.GetEntry(row, model.GetColumnIndex("Name"));
                var indices = PerseusPluginUtils.GetIndicesOfCol(result.mdata, catName, val);
                foreach (var i in indices)
                {
                    hs.Add(i);
                }
            }
            var a = hs.ToArray();
            Array.Sort(a);
            return a;
        }

        /// <summary>
        /// Loadings version. GetIndicesOf searches category columns, so the indices it returns are
        /// matrix rows.
        /// </summary>
        private int[] LoadingsGetPointIndices(IList<int> rows)
        {
            if (rows.Count == 0)
            {
                return new int[0];
            }
            if (rows.Count == 1)
            {
                var row = rows[0];
                var model = loadingsCategoriesTableView.TableModel;
                var catName = (string)model.GetEntry(row, model.GetColumnIndex("Type"));
                var val = (string)model.GetEntry(row, model.GetColumnIndex("Name"));
                return PerseusPluginUtils.GetIndicesOf(result.mdata, catName, val);
            }
            var hs = new HashSet<int>();
            foreach (var row in rows)
            {
                var model = loadingsCategoriesTableView.TableModel;
                var catName = (string)model.GetEntry(row, model.GetColumnIndex("Type"));
                var val = (string)model.GetEntry(row, model.GetColumnIndex("Name"));
                var indices = PerseusPluginUtils.GetIndicesOf(result.mdata, catName, val);
                foreach (var i in indices)
                {
                    hs.Add(i);
                }
            }
            var a = hs.ToArray();
            Array.Sort(a);
            return a;
        }

        /// <summary>
        /// Produces, for each projections table row, the index of the selected category value that
        /// row carries, or -1 when it carries none. With nothing selected every entry is -1, so
        /// callers change no point.
        /// </summary>
        private int[] ProjectionsGetValueIndices(IList<int> rows)
        {
            var nRows = (int)result.projectionsTable.RowCount;
            if (rows.Count == 0)
            {
                // FillArray(-1, nRows) gives nRows copies of -1.
                return ArrayUtils.FillArray(-1, nRows);
            }
            ITableModel model = projectionsCategoriesTableView.TableModel;
            int catNameColumn = model.GetColumnIndex("Type");
            int valueColumn = model.GetColumnIndex("Name");
            // Collects the Type and Name of each selected row as parallel arrays for
            // ProjectionsGetIndicesOf.
            var catNames = new string[rows.Count];
            var values = new string[rows.Count];
            for (int i = 0; i < rows.Count; i++)
            {
                int row = rows[i];
                catNames[i] = (string)model.GetEntry(row, catNameColumn);
                values[i] = (string)model.GetEntry(row, valueColumn);
            }
            return ProjectionsGetIndicesOf(nRows, result.mdata, catNames, values);
        }

        /// <summary>
        /// The loadings counterpart of ProjectionsGetValueIndices. Its result is indexed by
        /// loadings table row and holds the matched value index or -1.
        /// </summary>
        private int[] LoadingsGetValueIndices(IList<int> rows)
        {
            var nRows = (int)result.loadingsTable.RowCount;
            if (rows.Count == 0)
            {
                return ArrayUtils.FillArray(-1, nRows);
            }
            ITableModel model = loadingsCategoriesTableView.TableModel;
            int catNameColumn = model.GetColumnIndex("Type");
            int valueColumn = model.GetColumnIndex("Name");
            var catNames = new string[rows.Count];
            var values = new string[rows.Count];
            for (int i = 0; i < rows.Count; i++)
            {
                int row = rows[i];
                catNames[i] = (string)model.GetEntry(row, catNameColumn);
                values[i] = (string)model.GetEntry(row, valueColumn);
            }
            return LoadingsGetIndicesOf(nRows, result.mdata, catNames, values);
        }

        /// <summary>
        /// Uses CreateMap to build a lookup from category name to value to value index. Each matrix
        /// column i is tested against each selected category, and the first of its values found in
        /// the lookup sets ix[i]; columns that match nothing stay -1. If a column matches under two
        /// category names, the name that comes later in map.Keys wins. n must be at least
        /// data.ColumnCount, because ix is indexed by column.
        /// </summary>
        public static int[] ProjectionsGetIndicesOf(int n, IMatrixData data, string[] categoryNames, string[] values)
        {
            Dictionary<string, Dictionary<string, int>> map = PluginBase.Histo.HistogramControl.CreateMap(categoryNames, values);
            var ix = ArrayUtils.FillArray(-1, n);
            foreach (string catName in map.Keys)
            {
                int catIndex = PerseusPluginUtils.GetIndexOfCol(data, catName);
                Dictionary<string, int> val2Index = map[catName];
                for (int i = 0; i < data.ColumnCount; i++)
                {
                    var vals = data.GetCategoryRowEntryAt(catIndex, i);
                    foreach (var val in vals)
                    {
                        if (val2Index.ContainsKey(val))
                        {
                            ix[i] = val2Index[val];
                            // Stops at the first match, so an entry that holds two selected values
                            // takes the one that comes first in its own list.
                            break;
                        }
                    }
                }
            }
            return ix;
        }

        /// <summary>
        /// Same search over category columns and matrix rows, so here n must be at least
        /// data.RowCount.
        /// </summary>
        public static int[] LoadingsGetIndicesOf(int n, IMatrixData data, string[] categoryNames, string[] values)
        {
            Dictionary<string, Dictionary<string, int>> map = PluginBase.Histo.HistogramControl.CreateMap(categoryNames, values);
            var ix = ArrayUtils.FillArray(-1, n);
            foreach (string catName in map.Keys)
            {
                int catIndex = PerseusPluginUtils.GetIndexOf(data, catName);
                Dictionary<string, int> val2Index = map[catName];
                for (int i = 0; i < data.RowCount; i++)
                {
                    var vals = data.GetCategoryColumnEntryAt(catIndex, i);
                    foreach (var val in vals)
                    {
                        if (val2Index.ContainsKey(val))
                        {
                            ix[i] = val2Index[val];
                            break;
                        }
                    }
                }
            }
            return ix;
        }

        /// <summary>
        /// Sets the first axis in every plot that uses it: Y of the 1D plots, and X of the 2D and
        /// 3D plots. SelectedIndex is a display index, which GetProjectionsColumn and
        /// GetLoadingsColumn map through result.order.
        /// </summary>
        private void Component1Box_OnSelectionChanged(object sender, EventArgs e)
        {
            int column = component1Box.SelectedIndex;
            // The share from result.w is rounded to one decimal: a w of 23.46 becomes 234.6,
            // rounds to 235 and shows as 23.5%.
            double p = Math.Round(result.w[result.order[column]] * 10) / 10;
            projectionsScatterPlot1D.YLabel = component1Box.SelectedItem + " (" + p + "%)";
            projectionsScatterPlot2D.XLabel = component1Box.SelectedItem + " (" + p + "%)";
            projectionsScatterPlot3D.XLabel = component1Box.SelectedItem + " (" + p + "%)";
            projectionsScatterPlot2D.XValues = new ScatterPlotValues(GetProjectionsColumn(column));
            projectionsScatterPlot3D.XValues = new ScatterPlotValues(GetProjectionsColumn(column));
            // The 1D plot puts each point at its rank on X and its value on Y, so the points read
            // from left to right in order of this component.
            projectionsScatterPlot1D.XValues = new ScatterPlotValues(ArrayUtils.Rank(GetProjectionsColumn(column)));
            projectionsScatterPlot1D.YValues = new ScatterPlotValues(GetProjectionsColumn(column));
            // InitScatterPlotData is called only after all new values and labels are in place.
            projectionsScatterPlot1D.InitScatterPlotData();
            projectionsScatterPlot2D.InitScatterPlotData();
            projectionsScatterPlot3D.InitScatterPlotData();

            // Loadings labels carry only the component name, without the percentage.
            loadingsScatterPlot1D.YLabel = component1Box.SelectedItem.ToString();
            loadingsScatterPlot1D.XValues = new ScatterPlotValues(ArrayUtils.Rank(GetLoadingsColumn(column)));
            loadingsScatterPlot1D.YValues = new ScatterPlotValues(GetLoadingsColumn(column));
            loadingsScatterPlot2D.XLabel = component1Box.SelectedItem.ToString();
            loadingsScatterPlot2D.XValues = new ScatterPlotValues(GetLoadingsColumn(column));
            loadingsScatterPlot3D.XLabel = component1Box.SelectedItem.ToString();
            loadingsScatterPlot3D.XValues = new ScatterPlotValues(GetLoadingsColumn(column));
            loadingsScatterPlot1D.InitScatterPlotData();
            loadingsScatterPlot2D.InitScatterPlotData();
            loadingsScatterPlot3D.InitScatterPlotData();
        }

        /// <summary>
        /// Second axis: Y of the 2D and 3D plots. The 1D plots do not use this box.
        /// </summary>
        private void Component2Box_OnSelectionChanged(object sender, EventArgs e)
        {
            int column = component2Box.SelectedIndex;
            // Same rounding as for the first box.
            double p = Math.Round(result.w[result.order[column]] * 10) / 10;
            projectionsScatterPlot2D.YLabel = component2Box.SelectedItem + " (" + p + "%)";
            projectionsScatterPlot3D.YLabel = component2Box.SelectedItem + " (" + p + "%)";
            projectionsScatterPlot2D.YValues = new ScatterPlotValues(GetProjectionsColumn(column));
            projectionsScatterPlot3D.YValues = new ScatterPlotValues(GetProjectionsColumn(column));
            projectionsScatterPlot2D.InitScatterPlotData();
            projectionsScatterPlot3D.InitScatterPlotData();

            loadingsScatterPlot2D.YLabel = component2Box.SelectedItem.ToString();
            loadingsScatterPlot2D.YValues = new ScatterPlotValues(GetLoadingsColumn(column));
            loadingsScatterPlot3D.YLabel = component2Box.SelectedItem.ToString();
            loadingsScatterPlot3D.YValues = new ScatterPlotValues(GetLoadingsColumn(column));
            loadingsScatterPlot2D.InitScatterPlotData();
            loadingsScatterPlot3D.InitScatterPlotData();
        }

        /// <summary>
        /// Third axis: Z of the two 3D plots only.
        /// </summary>
        private void Component3Box_OnSelectionChanged(object sender, EventArgs e)
        {
            int column = component3Box.SelectedIndex;
            // Same rounding as for the first box.
            double p = Math.Round(result.w[result.order[column]] * 10) / 10;
            projectionsScatterPlot3D.ZLabel = component3Box.SelectedItem + " (" + p + "%)";
            projectionsScatterPlot3D.ZValues = new ScatterPlotValues(GetProjectionsColumn(column));
            loadingsScatterPlot3D.ZLabel = component3Box.SelectedItem.ToString();
            loadingsScatterPlot3D.ZValues = new ScatterPlotValues(GetLoadingsColumn(column));
            projectionsScatterPlot3D.InitScatterPlotData();
            loadingsScatterPlot3D.InitScatterPlotData();
        }

        /// <summary>
        /// Exports every component, not just the 20 in the boxes. Columns are in display order and
        /// named Component 1 to Component kMax. The clone keeps the row annotations, which still
        /// line up because loadings rows correspond to matrix rows. Annotation rows described the
        /// source columns and are cleared.
        /// </summary>
        private void ExportLoadingsButton_OnClick(object sender, EventArgs e)
        {
            var nRows = result.loadings.GetLength(0);
            var kMax = result.order.Length;
            var m = new double[nRows, kMax];
            for (int i = 0; i < nRows; i++)
            {
                for (int k = 0; k < kMax; k++)
                {
                    m[i, k] = result.loadings[i, result.order[k]];
                }
            }
            var newMatrix = (IMatrixData)result.mdata.Clone();
            newMatrix.Values.Set(m);
            var cn = new List<string>();
            for (int k = 0; k < kMax; k++)
            {
                cn.Add("Component " + (k + 1));
            }
            newMatrix.ColumnNames = cn;
            newMatrix.ColumnDescriptions = cn;
            newMatrix.ClearAnnotationRows();
            createNewMatrix(newMatrix);
        }

        /// <summary>
        /// Exports the projections with one row per original matrix column and one column per
        /// component, in display order. Because the row count changes, the clone's row-side string,
        /// numeric, category and multi-numeric columns are emptied. They are then rebuilt from the
        /// original annotation rows, which hold one value per original column.
        /// </summary>
        private void ExportProjectionsButton_OnClick(object sender, EventArgs e)
        {
            var mColumns = result.projections.GetLength(0);
            var kMax = result.order.Length;
            var m = new double[mColumns, kMax];
            for (int j = 0; j < mColumns; j++)
            {
                for (int k = 0; k < kMax; k++)
                {
                    m[j, k] = result.projections[j, result.order[k]];
                }
            }
            var newMatrix = (IMatrixData)result.mdata.Clone();
            newMatrix.Values.Set(m);
            var cn = new List<string>();
            for (int k = 0; k < kMax; k++)
            {
                cn.Add("Component " + (k + 1));
            }
            // Empties every row-side column of the clone, since those columns held one value per
            // original row.
            newMatrix.StringColumnNames = new List<string>();
            newMatrix.StringColumnDescriptions = new List<string>();
            newMatrix.StringColumns.Clear();
            newMatrix.NumericColumnNames = new List<string>();
            newMatrix.NumericColumnDescriptions = new List<string>();
            newMatrix.NumericColumns.Clear();
            newMatrix.CategoryColumnNames = new List<string>();
            newMatrix.CategoryColumnDescriptions = new List<string>();
            newMatrix.ClearCategoryColumns();
            newMatrix.ClearMultiNumericColumns();
            newMatrix.StringColumnNames = new List<string>(new[] { "Item" });
            newMatrix.StringColumnDescriptions = new List<string>(new[] { "" });
            // Reads the original column names before the next line replaces them, so this step
            // must come first. These names become the Item string column that names each new row.
            newMatrix.StringColumns.Add(newMatrix.ColumnNames.ToArray());
            newMatrix.ColumnNames = cn;
            newMatrix.ColumnDescriptions = cn;
            // Each category, string, numeric and multi-numeric annotation row of the source
            // becomes a column of the same kind, keeping its name and description.
            for (int i = 0; i < result.mdata.CategoryRowCount; i++)
            {
                newMatrix.AddCategoryColumn(result.mdata.CategoryRowNames[i], result.mdata.CategoryRowDescriptions[i], result.mdata.GetCategoryRowAt(i));
            }
            for (int i = 0; i < result.mdata.StringRowCount; i++)
            {
                newMatrix.AddStringColumn(result.mdata.StringRowNames[i], result.mdata.StringRowDescriptions[i], result.mdata.StringRows[i]);
            }
            for (int i = 0; i < result.mdata.NumericRowCount; i++)
            {
                newMatrix.AddNumericColumn(result.mdata.NumericRowNames[i], result.mdata.NumericRowDescriptions[i], result.mdata.NumericRows[i]);
            }
            for (int i = 0; i < result.mdata.MultiNumericRowCount; i++)
            {
                newMatrix.AddMultiNumericColumn(result.mdata.MultiNumericRowNames[i], result.mdata.MultiNumericRowDescriptions[i], result.mdata.MultiNumericRows[i]);
            }
            // The annotation rows described the old columns, which are now components, so they are
            // dropped.
            newMatrix.ClearAnnotationRows();            
            createNewMatrix(newMatrix);
        }

        /// <summary>
        /// Offers the same first 20 components as the boxes. The form's SelectedIndices are display
        /// indices, which SubtractComponents maps through result.order. Nothing happens unless the
        /// form reports Ok.
        /// </summary>
        private void SubtractComponentsButton_OnClick(object sender, EventArgs e)
        {
            var max = Math.Min(20, result.order.Length);
            using (var form = new SubtractComponentsForm(max))
            {
                form.ShowDialog();
                if (form.Ok)
                {
                    SubtractComponents(form.SelectedIndices);
                }
            }
        }

        /// <summary>
        /// Adds a Selection category row to a clone of the matrix, with + for each column selected
        /// in the 2D projections plot and no value elsewhere. Only the 2D plot's selection is read.
        /// </summary>
        private void ExportProjectionsSelectionButton_OnClick(object sender, EventArgs e)
        {
            var newMatrix = (IMatrixData)result.mdata.Clone();
            // One entry per matrix column; an empty array means the column gets no value in the
            // new category row.
            var data = new string[newMatrix.ColumnCount][];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = new string[0];
            }
            for (int j = 0; j < data.Length; j++)
            {
                if (projectionsScatterPlot2D.IsSelected(j))
                {
                    data[j] = new[] { "+" };
                }
            }
            newMatrix.AddCategoryRow("Selection", "This column indicates which data points were selcted in the PCA plot.", data);
            createNewMatrix(newMatrix);
        }

        /// <summary>
        /// Loadings version: adds a Selection category column with + for each matrix row selected
        /// in the 2D loadings plot.
        /// </summary>
        private void ExportLoadingsSelectionButton_OnClick(object sender, EventArgs e)
        {
            var newMatrix = (IMatrixData)result.mdata.Clone();
            var data = new string[newMatrix.RowCount][];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = new string[0];
            }
            for (int i = 0; i < data.Length; i++)
            {
                if (loadingsScatterPlot2D.IsSelected(i))
                {
                    data[i] = new[] { "+" };
                }
            }
            newMatrix.AddCategoryColumn("Selection", "This column indicates which data points were selcted in the PCA plot.", data);
            createNewMatrix(newMatrix);
        }

        /// <summary>
        /// Colors the selected points. The 3D callback reads the same color column, so this handler
        /// refreshes the 3D plot along with the table and the 1D and 2D plots. The repaints also
        /// run when the dialog is cancelled.
        /// </summary>
        private void PointsSymbolColorButtonProj_OnClick(object sender, EventArgs e)
        {
            int[] rows = projectionsTableView.GetSelectedRows();
            // Without a selection the user gets a message and nothing else happens.
            if (rows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            ColorDialog cd = new ColorDialog();
            cd.AllowFullOpen = true;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                // Converted to Color2, the type the table stores and the symbol callbacks cast to.
                Color2 color2 = cd.Color.ToColor2();
                foreach (int row in rows)
                {
                    result.projectionsTable.SetEntry(row, result.projectionsColorIndex, color2);
                }
            }
            // The dialog is disposed whatever the user chose.
            cd.Dispose();
            projectionsTableView.Invalidate(true);
            projectionsScatterPlot1D.InvalidateData();
            projectionsScatterPlot1D.Invalidate(true);
            projectionsScatterPlot2D.InvalidateData();
            projectionsScatterPlot2D.Invalidate(true);
            projectionsScatterPlot3D.InvalidateData();
            projectionsScatterPlot3D.RefreshView();
        }

        /// <summary>
        /// Sets the 2D symbol type of the selected points. Only the table and the 1D and 2D plots
        /// read this column, so the 3D plot is not refreshed.
        /// </summary>
        private void PointsSymbolTypeButtonProj_OnClick(object sender, EventArgs e)
        {
            int[] rows = projectionsTableView.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            var dialog = new SymbolTypeQueryForm();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var symbolTypeIndex = dialog.SymbolTypeIndex;
                foreach (int row in rows)
                {
                    result.projectionsTable.SetEntry(row, result.projectionsTypeIndex, symbolTypeIndex);
                }
            }
            dialog.Dispose();
            projectionsTableView.Invalidate(true);
            projectionsScatterPlot1D.InvalidateData();
            projectionsScatterPlot1D.Invalidate(true);
            projectionsScatterPlot2D.InvalidateData();
            projectionsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Sets the 2D symbol size from an IntQueryForm built with 4, 0 and 100. The 3D plot has
        /// its own size column and is left alone.
        /// </summary>
        private void PointsSymbolSizeButtonProj_OnClick(object sender, EventArgs e)
        {
            int[] rows = projectionsTableView.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            var dialog = new IntQueryForm(4, 0, 100);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var symbolSize = dialog.Value;
                foreach (int row in rows)
                {
                    result.projectionsTable.SetEntry(row, result.projectionsSizeIndex, symbolSize);
                }
            }
            dialog.Dispose();
            projectionsTableView.Invalidate(true);
            projectionsScatterPlot1D.InvalidateData();
            projectionsScatterPlot1D.Invalidate(true);
            projectionsScatterPlot2D.InvalidateData();
            projectionsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Points version for 3D: rows =&gt; rows passes the selected table rows through unchanged
        /// as point indices. The dialog is created here and disposed inside Set3DEntries.
        /// </summary>
        private void Points3DSymbolTypeButtonProj_OnClick(object sender, EventArgs e)
        {
            var dialog = new SymbolTypeQueryForm();
            // The closure reads dialog.SymbolTypeIndex only after the dialog has returned OK.
            Set3DEntries(projectionsTableView, rows => rows, dialog, () => dialog.SymbolTypeIndex, result.projectionsTable, result.projectionsType3DIndex, projectionsScatterPlot3D);
        }

        private void Points3DSymbolSizeButtonProj_OnClick(object sender, EventArgs e)
        {
            var dialog = new IntQueryForm(4, 0, 100);
            Set3DEntries(projectionsTableView, rows => rows, dialog, () => dialog.Value, result.projectionsTable, result.projectionsSize3DIndex, projectionsScatterPlot3D);
        }

        /// <summary>
        /// Colors every point that carries any selected category value; ProjectionsGetPointIndices
        /// turns the category rows into point rows. This handler repaints the table and the 2D
        /// plot.
        /// </summary>
        private void CategoriesSymbolColorButtonProj_OnClick(object sender, EventArgs e)
        {
            int[] selectedRows = projectionsCategoriesTableView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            ColorDialog cd = new ColorDialog();
            cd.AllowFullOpen = true;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                Color2 color2 = cd.Color.ToColor2();
                // Category rows are expanded into point rows only after the dialog has been
                // confirmed.
                int[] rows = ProjectionsGetPointIndices(selectedRows);
                foreach (int row in rows)
                {
                    result.projectionsTable.SetEntry(row, result.projectionsColorIndex, color2);
                }
            }
            cd.Dispose();
            projectionsTableView.Invalidate(true);
            projectionsScatterPlot2D.InvalidateData();
            projectionsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Category version of the 2D symbol type setting, with the same expansion to points.
        /// </summary>
        private void CategoriesSymbolTypeButtonProj_OnClick(object sender, EventArgs e)
        {
            int[] selectedRows = projectionsCategoriesTableView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            var dialog = new SymbolTypeQueryForm();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var symbolTypeIndex = dialog.SymbolTypeIndex;
                int[] rows = ProjectionsGetPointIndices(selectedRows);
                foreach (int row in rows)
                {
                    result.projectionsTable.SetEntry(row, result.projectionsTypeIndex, symbolTypeIndex);
                }
            }
            dialog.Dispose();
            projectionsTableView.Invalidate(true);
            projectionsScatterPlot2D.InvalidateData();
            projectionsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// The category size buttons build IntQueryForm with 4, 1 and 100, whereas the point size
        /// buttons pass 0 as the second argument.
        /// </summary>
        private void CategoriesSymbolSizeButtonProj_OnClick(object sender, EventArgs e)
        {
            int[] selectedRows = projectionsCategoriesTableView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            var dialog = new IntQueryForm(4, 1, 100);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var symbolSize = dialog.Value;
                int[] rows = ProjectionsGetPointIndices(selectedRows);
                foreach (int row in rows)
                {
                    result.projectionsTable.SetEntry(row, result.projectionsSizeIndex, symbolSize);
                }
            }
            dialog.Dispose();
            projectionsTableView.Invalidate(true);
            projectionsScatterPlot2D.InvalidateData();
            projectionsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Category version for 3D: ProjectionsGetPointIndices takes the place of the identity
        /// mapping.
        /// </summary>
        private void Categories3DSymbolTypeButtonProj_OnClick(object sender, EventArgs e)
        {
            var dialog = new SymbolTypeQueryForm();
            Set3DEntries(projectionsCategoriesTableView, ProjectionsGetPointIndices, dialog, () => dialog.SymbolTypeIndex, result.projectionsTable, result.projectionsType3DIndex, projectionsScatterPlot3D);
        }

        private void Categories3DSymbolSizeButtonProj_OnClick(object sender, EventArgs e)
        {
            var dialog = new IntQueryForm(4, 1, 100);
            Set3DEntries(projectionsCategoriesTableView, ProjectionsGetPointIndices, dialog, () => dialog.Value, result.projectionsTable, result.projectionsSize3DIndex, projectionsScatterPlot3D);
        }

        /// <summary>
        /// Gives each point a predefined color chosen by the index of the selected value it
        /// carries. A table row whose value index is -1 keeps its color. Entries are written at i,
        /// the table row, because ProjectionsGetValueIndices returns an array indexed by table row.
        /// </summary>
        private void MultipleColorsButtonProj_OnClick(object sender, EventArgs e)
        {
            int[] selectedRows = projectionsCategoriesTableView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            // rows holds value indices, one per projections table row, not row numbers.
            int[] rows = ProjectionsGetValueIndices(selectedRows);
            for (int i = 0; i < rows.Length; i++)
            {
                int row = rows[i];
                if (row < 0)
                {
                    continue;
                }
                // Points with value index 2 get GraphUtil.GetPredefinedColor(2), so points that
                // share a value also share a color.
                Color2 color2 = GraphUtil.GetPredefinedColor(row);
                result.projectionsTable.SetEntry(i, result.projectionsColorIndex, color2);
            }
            projectionsTableView.Invalidate(true);
            projectionsScatterPlot2D.InvalidateData();
            projectionsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Like MultipleColorsButtonProj_OnClick, but sets the 2D symbol type instead of the color.
        /// </summary>
        private void MultipleSymbolsButtonProj_OnClick(object sender, EventArgs e)
        {
            int[] selectedRows = projectionsCategoriesTableView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            int[] rows = ProjectionsGetValueIndices(selectedRows);
            for (int i = 0; i < rows.Length; i++)
            {
                int row = rows[i];
                if (row < 0)
                {
                    continue;
                }
                // Wraps the value index around the number of symbol types: if there were 8 names,
                // index 9 would give type 1.
                int symbolType = row % SymbolType.allNames.Length;
                result.projectionsTable.SetEntry(i, result.projectionsTypeIndex, symbolType);
            }
            projectionsTableView.Invalidate(true);
            projectionsScatterPlot2D.InvalidateData();
            projectionsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Loadings twin of PointsSymbolColorButtonProj_OnClick. It also refreshes the 3D loadings
        /// plot, because the color column is shared.
        /// </summary>
        private void PointsSymbolColorButtonLoading_OnClick(object sender, EventArgs e)
        {
            int[] rows = loadingsTableView.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            ColorDialog cd = new ColorDialog();
            cd.AllowFullOpen = true;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                Color2 color2 = cd.Color.ToColor2();
                foreach (int row in rows)
                {
                    result.loadingsTable.SetEntry(row, result.loadingsColorIndex, color2);
                }
            }
            cd.Dispose();
            loadingsTableView.Invalidate(true);
            loadingsScatterPlot1D.InvalidateData();
            loadingsScatterPlot1D.Invalidate(true);
            loadingsScatterPlot2D.InvalidateData();
            loadingsScatterPlot2D.Invalidate(true);
            loadingsScatterPlot3D.InvalidateData();
            loadingsScatterPlot3D.RefreshView();
        }

        /// <summary>
        /// Sets the 2D symbol type of the selected loadings; the 3D plot keeps its own type column.
        /// </summary>
        private void PointsSymbolTypeButtonLoading_OnClick(object sender, EventArgs e)
        {
            int[] rows = loadingsTableView.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            var dialog = new SymbolTypeQueryForm();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var symbolTypeIndex = dialog.SymbolTypeIndex;
                foreach (int row in rows)
                {
                    result.loadingsTable.SetEntry(row, result.loadingsTypeIndex, symbolTypeIndex);
                }
            }
            dialog.Dispose();
            loadingsTableView.Invalidate(true);
            loadingsScatterPlot1D.InvalidateData();
            loadingsScatterPlot1D.Invalidate(true);
            loadingsScatterPlot2D.InvalidateData();
            loadingsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Loadings twin of the point size handler, using the same IntQueryForm arguments.
        /// </summary>
        private void PointsSymbolSizeButtonLoading_OnClick(object sender, EventArgs e)
        {
            int[] rows = loadingsTableView.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            var dialog = new IntQueryForm(4, 0, 100);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var symbolSize = dialog.Value;
                foreach (int row in rows)
                {
                    result.loadingsTable.SetEntry(row, result.loadingsSizeIndex, symbolSize);
                }
            }
            dialog.Dispose();
            loadingsTableView.Invalidate(true);
            loadingsScatterPlot1D.InvalidateData();
            loadingsScatterPlot1D.Invalidate(true);
            loadingsScatterPlot2D.InvalidateData();
            loadingsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Loadings points version for 3D, passing the selected rows through unchanged.
        /// </summary>
        private void Points3DSymbolTypeButtonLoading_OnClick(object sender, EventArgs e)
        {
            var dialog = new SymbolTypeQueryForm();
            Set3DEntries(loadingsTableView, rows => rows, dialog, () => dialog.SymbolTypeIndex, result.loadingsTable, result.loadingsType3DIndex, loadingsScatterPlot3D);
        }

        /// <summary>
        /// 3D size for loading points, asked with the same IntQueryForm arguments as the 2D point
        /// size.
        /// </summary>
        private void Points3DSymbolSizeButtonLoading_OnClick(object sender, EventArgs e)
        {
            var dialog = new IntQueryForm(4, 0, 100);
            Set3DEntries(loadingsTableView, rows => rows, dialog, () => dialog.Value, result.loadingsTable, result.loadingsSize3DIndex, loadingsScatterPlot3D);
        }

        /// <summary>
        /// Shared by the 3D symbol type and size buttons: asks with the dialog of the 2D twin and
        /// sets the 3D column for the points that pointIndices gives for the rows selected in view.
        /// </summary>
        private void Set3DEntries(BaseLib.Forms.Table.TableView view, Func<int[], IEnumerable<int>> pointIndices, Form dialog, Func<int> getValue, VirtualDataTable2 table, int column, UtilsWf.Scatter3D.ScatterPlot3D plot)
        {
            // view is either a points table or a categories table, and that decides whether
            // pointIndices has to expand the rows.
            int[] selectedRows = view.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            // A cancelled dialog leaves the table unchanged, but the dialog is still disposed and
            // the views repainted.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var value = getValue();
                // For a categories view, pointIndices may return more points than there are
                // selected rows: one for each matrix row or column that carries a chosen value.
                foreach (int row in pointIndices(selectedRows))
                {
                    table.SetEntry(row, column, value);
                }
            }
            // From here the dialog is disposed, so getValue must already have been read and
            // callers must not touch the dialog afterwards.
            dialog.Dispose();
            // Redraws the points table of the view that plot belongs to, then the 3D plot.
            (plot == projectionsScatterPlot3D ? projectionsTableView : loadingsTableView).Invalidate(true);
            // InvalidateData comes before RefreshView, the same order the point color handlers use
            // for the 3D plots.
            plot.InvalidateData();
            plot.RefreshView();
        }

        /// <summary>
        /// Loadings category coloring; it expands the category rows with LoadingsGetPointIndices
        /// and repaints the loadings table and the 2D plot.
        /// </summary>
        private void CategoriesSymbolColorButtonLoading_OnClick(object sender, EventArgs e)
        {
            int[] selectedRows = loadingsCategoriesTableView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            ColorDialog cd = new ColorDialog();
            cd.AllowFullOpen = true;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                Color2 color2 = cd.Color.ToColor2();
                var rows = LoadingsGetPointIndices(selectedRows);
                foreach (int row in rows)
                {
                    result.loadingsTable.SetEntry(row, result.loadingsColorIndex, color2);
                }
            }
            cd.Dispose();
            loadingsTableView.Invalidate(true);
            loadingsScatterPlot2D.InvalidateData();
            loadingsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Sets the 2D symbol type for all loadings that carry a selected category value.
        /// </summary>
        private void CategoriesSymbolTypeButtonLoading_OnClick(object sender, EventArgs e)
        {
            int[] selectedRows = loadingsCategoriesTableView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            var dialog = new SymbolTypeQueryForm();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var symbolTypeIndex = dialog.SymbolTypeIndex;
                var rows = LoadingsGetPointIndices(selectedRows);
                foreach (int row in rows)
                {
                    result.loadingsTable.SetEntry(row, result.loadingsTypeIndex, symbolTypeIndex);
                }
            }
            dialog.Dispose();
            loadingsTableView.Invalidate(true);
            loadingsScatterPlot2D.InvalidateData();
            loadingsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Category size for loadings, using the same 4, 1, 100 form as the projections side.
        /// </summary>
        private void CategoriesSymbolSizeButtonLoading_OnClick(object sender, EventArgs e)
        {
            int[] selectedRows = loadingsCategoriesTableView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            var dialog = new IntQueryForm(4, 1, 100);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var symbolSize = dialog.Value;
                var rows = LoadingsGetPointIndices(selectedRows);
                foreach (int row in rows)
                {
                    result.loadingsTable.SetEntry(row, result.loadingsSizeIndex, symbolSize);
                }
            }
            dialog.Dispose();
            loadingsTableView.Invalidate(true);
            loadingsScatterPlot2D.InvalidateData();
            loadingsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Loadings category version for 3D type, expanded through LoadingsGetPointIndices.
        /// </summary>
        private void Categories3DSymbolTypeButtonLoading_OnClick(object sender, EventArgs e)
        {
            var dialog = new SymbolTypeQueryForm();
            Set3DEntries(loadingsCategoriesTableView, LoadingsGetPointIndices, dialog, () => dialog.SymbolTypeIndex, result.loadingsTable, result.loadingsType3DIndex, loadingsScatterPlot3D);
        }

        /// <summary>
        /// Loadings category version for 3D size.
        /// </summary>
        private void Categories3DSymbolSizeButtonLoading_OnClick(object sender, EventArgs e)
        {
            var dialog = new IntQueryForm(4, 1, 100);
            Set3DEntries(loadingsCategoriesTableView, LoadingsGetPointIndices, dialog, () => dialog.Value, result.loadingsTable, result.loadingsSize3DIndex, loadingsScatterPlot3D);
        }

        /// <summary>
        /// Loadings version of multiple colors, writing by loadings table row, with -1 rows left
        /// unchanged.
        /// </summary>
        private void MultipleColorsButtonLoading_OnClick(object sender, EventArgs e)
        {
            var selectedRows = loadingsCategoriesTableView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            int[] rows = LoadingsGetValueIndices(selectedRows);
            for (int i = 0; i < rows.Length; i++)
            {
                int row = rows[i];
                if (row < 0)
                {
                    continue;
                }
                Color2 color2 = GraphUtil.GetPredefinedColor(row);
                result.loadingsTable.SetEntry(i, result.loadingsColorIndex, color2);
            }
            loadingsTableView.Invalidate(true);
            loadingsScatterPlot2D.InvalidateData();
            loadingsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Loadings version of multiple symbols, with the same wrap around SymbolType.allNames.
        /// </summary>
        private void MultipleSymbolsButtonLoading_OnClick(object sender, EventArgs e)
        {
            int[] selectedRows = loadingsCategoriesTableView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            int[] rows = LoadingsGetValueIndices(selectedRows);
            for (int i = 0; i < rows.Length; i++)
            {
                int row = rows[i];
                if (row < 0)
                {
                    continue;
                }
                int symbolType = row % SymbolType.allNames.Length;
                result.loadingsTable.SetEntry(i, result.loadingsTypeIndex, symbolType);
            }
            loadingsTableView.Invalidate(true);
            loadingsScatterPlot2D.InvalidateData();
            loadingsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Toggles labels for the selected points. If every one is already + the flag is cleared to
        /// an empty string for all; otherwise all are set to +. Flags +, empty and + therefore
        /// become + for all three.
        /// </summary>
        private void PointsShowLabelsButtonProj_OnClick(object sender, EventArgs e)
        {
            int[] rows = projectionsTableView.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            var allVisible = GetAllVisibleProjections(rows);
            // An empty string is the off state, because the symbol callbacks show a label only for
            // +.
            string val = allVisible ? "" : "+";
            foreach (int row in rows)
            {
                result.projectionsTable.SetEntry(row, result.projectionsShowLabelIndex, val);
            }
            projectionsTableView.Invalidate(true);
            projectionsScatterPlot2D.InvalidateData();
            projectionsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Loadings version of the label toggle.
        /// </summary>
        private void PointsShowLabelsButtonLoading_OnClick(object sender, EventArgs e)
        {
            int[] rows = loadingsTableView.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            var allVisible = GetAllVisibleLoadings(rows);
            string val = allVisible ? "" : "+";
            foreach (int row in rows)
            {
                result.loadingsTable.SetEntry(row, result.loadingsShowLabelIndex, val);
            }
            loadingsTableView.Invalidate(true);
            loadingsScatterPlot2D.InvalidateData();
            loadingsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Same toggle over every point that carries a selected category value. If those values
        /// match no points, the loop changes nothing.
        /// </summary>
        private void CategoriesShowLabelsButtonProj_OnClick(object sender, EventArgs e)
        {
            int[] selectedRows = projectionsCategoriesTableView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            var rows = ProjectionsGetPointIndices(selectedRows);
            var allVisible = GetAllVisibleProjections(rows);
            string val = allVisible ? "" : "+";
            foreach (int row in rows)
            {
                result.projectionsTable.SetEntry(row, result.projectionsShowLabelIndex, val);
            }
            projectionsTableView.Invalidate(true);
            projectionsScatterPlot2D.InvalidateData();
            projectionsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// Loadings version of the category label toggle.
        /// </summary>
        private void CategoriesShowLabelsButtonLoading_OnClick(object sender, EventArgs e)
        {
            int[] selectedRows = loadingsCategoriesTableView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show(Utils.Properties.Resources.Please_select_some_rows);
                return;
            }
            var rows = LoadingsGetPointIndices(selectedRows);
            var allVisible = GetAllVisibleLoadings(rows);
            string val = allVisible ? "" : "+";
            foreach (int row in rows)
            {
                result.loadingsTable.SetEntry(row, result.loadingsShowLabelIndex, val);
            }
            loadingsTableView.Invalidate(true);
            loadingsScatterPlot2D.InvalidateData();
            loadingsScatterPlot2D.Invalidate(true);
        }

        /// <summary>
        /// True when the label flag of every given row is +, stopping at the first row that is not;
        /// an empty set gives true. The flag entries must be strings.
        /// </summary>
        private bool GetAllVisibleLoadings(IEnumerable<int> rows)
        {
            foreach (int row in rows)
            {
                string isVisible = (string)result.loadingsTable.GetEntry(row, result.loadingsShowLabelIndex);
                if (!isVisible.Equals("+"))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Projections twin of GetAllVisibleLoadings.
        /// </summary>
        private bool GetAllVisibleProjections(IEnumerable<int> rows)
        {
            foreach (int row in rows)
            {
                string isVisible = (string)result.projectionsTable.GetEntry(row, result.projectionsShowLabelIndex);
                if (!isVisible.Equals("+"))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
