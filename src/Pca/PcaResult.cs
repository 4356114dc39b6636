/*
 * Packages the output of a PCA run into three tables for display. The constructor keeps the arrays
 * and the source matrix, then builds one virtual points table sized by the matrix row count and
 * another sized by the matrix column count. Each virtual table gets a row callback that fills
 * default symbol styling plus that matrix row's or column's annotation values on demand. A third
 * table is filled at once with the enrichment hits from a CorrelationResult. CreateUiElement hands
 * the whole object to PcaControl.
 */
namespace PluginBase2.Pca {
	using System;
	using BaseLibS.Graph;
	using BaseLibS.Num;
	using BaseLibS.Symbol;
	using BaseLibS.Table;
	using BaseLibS.Util;
	using PerseusApi.Generic;
	using PerseusApi.Matrix;

	[Serializable]
	public class PcaResult : IAnalysisResult {
		public PcaResult(
			double[,] loadings, double[] w, double[,] projections,
			int[] order, IMatrixData mdata, CorrelationResult correlationResult, double[] means)
		{
			this.loadings = loadings;
			this.w = w;
			this.projections = projections;
			this.order = order;
			this.mdata = mdata;
			this.means = means;
			// Order matters here: InitLoadingsPointsTable sets the loadings*Index fields that
			// GetRowDataLoadings writes through, so the callback is wired only after it returns
			// and before FillPersistentData runs; the projections table below follows the same
			// order.
			loadingsTable = InitLoadingsPointsTable();
			loadingsTable.GetRowData = GetRowDataLoadings;
			loadingsTable.FillPersistentData();
			projectionsTable = InitProjectionsPointsTable();
			projectionsTable.GetRowData = GetRowDataProjections;
			projectionsTable.FillPersistentData();
			correlationTable = InitEnrichmentTable(correlationResult);
		}

		/// <summary>
		/// Adds one row per CorrelationResult entry, in the order the result holds them. Component
		/// is shifted to 1-based for display, so internal component 0 shows as 1. P value,
		/// Difference and the FDR value are rounded to 5 significant digits, so 0.000123456 is
		/// shown as 0.00012346.
		/// </summary>
		private static DataTable2 InitEnrichmentTable(CorrelationResult r) {
			var t = new DataTable2("FileTable", "");
			t.AddColumn("Component", 70, ColumnType.Integer, "");
			t.AddColumn("Type", 70, ColumnType.Text, "");
			t.AddColumn("Name", 250, ColumnType.Text, "");
			t.AddColumn("P value", 70, ColumnType.Numeric, "");
			t.AddColumn("Difference", 70, ColumnType.Numeric, "");
			t.AddColumn("Size", 40, ColumnType.Integer, "");
			t.AddColumn("Benj. Hoch. FDR", 70, ColumnType.Numeric, "");
			for (int i = 0; i < r.Count; i++) {
				DataRow2 row = t.NewRow();
				row["Component"] = r.GetComponentAt(i) + 1;
				row["Type"] = r.GetTypeAt(i);
				row["Name"] = r.GetNameAt(i);
				row["P value"] = NumUtils.RoundSignificantDigits(r.GetPvalueAt(i), 5);
				row["Difference"] = NumUtils.RoundSignificantDigits(r.GetDifferenceAt(i), 5);
				row["Size"] = r.GetSizeAt(i);
				row["Benj. Hoch. FDR"] = NumUtils.RoundSignificantDigits(r.GetBhAt(i), 5);
				t.AddRow(row);
			}
			return t;
		}

		/// <summary>
		/// Columns run in this order: matrix string columns, the six editable styling columns, then
		/// category and numeric columns. Their positions are then looked up by name and cached, so
		/// GetRowDataLoadings can write by index. Each cache array is parallel to the matching
		/// mdata name list, so entry i holds the column of the i-th name.
		/// </summary>
		private VirtualDataTable2 InitLoadingsPointsTable() {
			var t = new VirtualDataTable2("Table", "", mdata.RowCount);
			foreach (string name in mdata.StringColumnNames) {
				t.AddColumn(name, 70, ColumnType.Text, "");
			}
			t.AddColumn("Symbol color", 60, ColumnType.Color, "", true);
			// The cell value is an index into SymbolType.allSymbols. The renderer draws that
			// symbol at size 13, offset (9, 11) inside the cell, in white on a selected row and in
			// black otherwise.
			t.AddColumn("Symbol type", 60, ColumnType.Integer, "",
				(g, selected, o, width, x1, y1) => {
					var st = SymbolType.allSymbols[(int) o];
					if (selected) {
						st.Draw(13, x1 + 9, y1 + 11, g, Pens2.White, Brushes2.White);
					} else {
						st.Draw(13, x1 + 9, y1 + 11, g, Pens2.Black, Brushes2.Black);
					}
				}, true);
			t.AddColumn("Symbol size", 60, ColumnType.Integer, "", true);
			t.AddColumn("Show label", 50, ColumnType.Text, "", true);
			t.AddColumn("3D symbol type", 60, ColumnType.Integer, "", true);
			t.AddColumn("3D symbol size", 60, ColumnType.Integer, "", true);
			foreach (string name in mdata.CategoryColumnNames) {
				t.AddColumn(name, 70, ColumnType.Text, "");
			}
			foreach (string name in mdata.NumericColumnNames) {
				t.AddColumn(name, 70, ColumnType.Numeric, "");
			}
			loadingsColorIndex = t.GetColumnIndex("Symbol color");
			loadingsTypeIndex = t.GetColumnIndex("Symbol type");
			loadingsSizeIndex = t.GetColumnIndex("Symbol size");
			loadingsShowLabelIndex = t.GetColumnIndex("Show label");
			loadingsType3DIndex = t.GetColumnIndex("3D symbol type");
			loadingsSize3DIndex = t.GetColumnIndex("3D symbol size");
			loadingsStringColIndices = new int[mdata.StringColumnNames.Count];
			for (int i = 0; i < loadingsStringColIndices.Length; i++) {
				loadingsStringColIndices[i] = t.GetColumnIndex(mdata.StringColumnNames[i]);
			}
			loadingsCatColIndices = new int[mdata.CategoryColumnNames.Count];
			for (int i = 0; i < loadingsCatColIndices.Length; i++) {
				loadingsCatColIndices[i] = t.GetColumnIndex(mdata.CategoryColumnNames[i]);
			}
			loadingsNumColIndices = new int[mdata.NumericColumnNames.Count];
			for (int i = 0; i < loadingsNumColIndices.Length; i++) {
				loadingsNumColIndices[i] = t.GetColumnIndex(mdata.NumericColumnNames[i]);
			}
			return t;
		}

		/// <summary>
		/// Called by the virtual table for matrix row rowInd. Every row starts with the same
		/// styling: dark grey, symbol type 1, size 6, no label, 3D type 0 and 3D size 10.
		/// Multi-valued category cells are joined with semicolons, so the terms {"a", "b"} become
		/// "a;b".
		/// </summary>
		public object[] GetRowDataLoadings(int rowInd) {
			DataRow2 r = loadingsTable.NewRow();
			r[loadingsColorIndex] = Color2.DarkGray;
			r[loadingsTypeIndex] = 1;
			r[loadingsSizeIndex] = 6;
			r[loadingsShowLabelIndex] = "";
			r[loadingsType3DIndex] = 0;
			r[loadingsSize3DIndex] = 10;
			for (int i = 0; i < mdata.CategoryColumnCount; i++) {
				r[loadingsCatColIndices[i]] = StringUtils.Concat(";", mdata.GetCategoryColumnEntryAt(i, rowInd));
			}
			for (int i = 0; i < mdata.StringColumnCount; i++) {
				r[loadingsStringColIndices[i]] = mdata.StringColumns[i][rowInd];
			}
			for (int i = 0; i < mdata.NumericColumnCount; i++) {
				r[loadingsNumColIndices[i]] = mdata.NumericColumns[i][rowInd];
			}
			return r.ItemArray;
		}

		/// <summary>
		/// Mirrors the loadings table, but its rows are the matrix columns. A Name column comes
		/// first, then styling, then the matrix's category, numeric and string row annotations,
		/// whose values describe each column. Category annotations are typed Categorical here,
		/// while the loadings table types category columns as Text.
		/// </summary>
		private VirtualDataTable2 InitProjectionsPointsTable() {
			var t = new VirtualDataTable2("Table", "", mdata.ColumnCount);
			t.AddColumn("Name", 70, ColumnType.Text, "", true);
			t.AddColumn("Symbol color", 60, ColumnType.Color, "", true);
			t.AddColumn("Symbol type", 60, ColumnType.Integer, "",
				(g, selected, o, width, x1, y1) => {
					var st = SymbolType.allSymbols[(int) o];
					if (selected) {
						st.Draw(13, x1 + 9, y1 + 11, g, Pens2.White, Brushes2.White);
					} else {
						st.Draw(13, x1 + 9, y1 + 11, g, Pens2.Black, Brushes2.Black);
					}
				}, true);
			t.AddColumn("Symbol size", 60, ColumnType.Integer, "", true);
			t.AddColumn("Show label", 50, ColumnType.Text, "", true);
			t.AddColumn("3D symbol type", 60, ColumnType.Integer, "", true);
			t.AddColumn("3D symbol size", 60, ColumnType.Integer, "", true);
			foreach (string name in mdata.CategoryRowNames) {
				t.AddColumn(name, 70, ColumnType.Categorical, "");
			}
			foreach (string name in mdata.NumericRowNames) {
				t.AddColumn(name, 70, ColumnType.Numeric, "");
			}
			foreach (string name in mdata.StringRowNames) {
				t.AddColumn(name, 70, ColumnType.Text, "");
			}
			projectionsNameIndex = t.GetColumnIndex("Name");
			projectionsColorIndex = t.GetColumnIndex("Symbol color");
			projectionsTypeIndex = t.GetColumnIndex("Symbol type");
			projectionsSizeIndex = t.GetColumnIndex("Symbol size");
			projectionsShowLabelIndex = t.GetColumnIndex("Show label");
			projectionsType3DIndex = t.GetColumnIndex("3D symbol type");
			projectionsSize3DIndex = t.GetColumnIndex("3D symbol size");
			projectionsStringColIndices = new int[mdata.StringRowNames.Count];
			for (int i = 0; i < projectionsStringColIndices.Length; i++) {
				projectionsStringColIndices[i] = t.GetColumnIndex(mdata.StringRowNames[i]);
			}
			projectionsCatColIndices = new int[mdata.CategoryRowNames.Count];
			for (int i = 0; i < projectionsCatColIndices.Length; i++) {
				projectionsCatColIndices[i] = t.GetColumnIndex(mdata.CategoryRowNames[i]);
			}
			projectionsNumColIndices = new int[mdata.NumericRowNames.Count];
			for (int i = 0; i < projectionsNumColIndices.Length; i++) {
				projectionsNumColIndices[i] = t.GetColumnIndex(mdata.NumericRowNames[i]);
			}
			return t;
		}

		/// <summary>
		/// rowInd is a matrix column index. Its name comes from ColumnNames, and each annotation
		/// value is read at that column position in the row annotations. The styling defaults match
		/// GetRowDataLoadings.
		/// </summary>
		public object[] GetRowDataProjections(int rowInd) {
			DataRow2 r = projectionsTable.NewRow();
			r[projectionsNameIndex] = mdata.ColumnNames[rowInd];
			r[projectionsColorIndex] = Color2.DarkGray;
			r[projectionsTypeIndex] = 1;
			r[projectionsSizeIndex] = 6;
			r[projectionsShowLabelIndex] = "";
			r[projectionsType3DIndex] = 0;
			r[projectionsSize3DIndex] = 10;
			for (int i = 0; i < mdata.CategoryRowCount; i++) {
				r[projectionsCatColIndices[i]] = StringUtils.Concat(";", mdata.GetCategoryRowEntryAt(i, rowInd));
			}
			for (int i = 0; i < mdata.StringRowCount; i++) {
				r[projectionsStringColIndices[i]] = mdata.StringRows[i][rowInd];
			}
			for (int i = 0; i < mdata.NumericRowCount; i++) {
				r[projectionsNumColIndices[i]] = mdata.NumericRows[i][rowInd];
			}
			return r.ItemArray;
		}

		/// <summary>
		/// updateStatusLabel is not passed on; only newMatrix reaches the control.
		/// </summary>
		public object CreateUiElement(
			Action<string> updateStatusLabel, Action<IData> newMatrix)
		{
		    return new PcaControl(this, newMatrix);
		}

		public string Heading { get; } = "PCA";

		/// <summary>
		/// loadings receives whichever matrix the caller passes in, and order holds the component
		/// ordering returned with the SVD.
		/// </summary>
		internal readonly double[,] loadings;
		internal readonly double[] w;
		internal readonly double[,] projections;
		internal readonly int[] order;
		internal readonly IMatrixData mdata;
		internal readonly double[] means;
		internal readonly VirtualDataTable2 loadingsTable;
		internal readonly VirtualDataTable2 projectionsTable;
		internal DataTable2 correlationTable;
		/// <summary>
		/// These are column positions in loadingsTable, cached by InitLoadingsPointsTable. They are
		/// valid only after that method has run.
		/// </summary>
		internal int loadingsColorIndex;
		internal int loadingsTypeIndex;
		internal int loadingsSizeIndex;
		internal int loadingsShowLabelIndex;
		internal int loadingsType3DIndex;
		internal int loadingsSize3DIndex;
		internal int[] loadingsCatColIndices;
		internal int[] loadingsNumColIndices;
		internal int[] loadingsStringColIndices;
		/// <summary>
		/// These are column positions in projectionsTable, cached by InitProjectionsPointsTable.
		/// They are valid only after that method has run.
		/// </summary>
		internal int projectionsNameIndex;
		internal int projectionsColorIndex;
		internal int projectionsTypeIndex;
		internal int projectionsSizeIndex;
		internal int projectionsShowLabelIndex;
		internal int projectionsType3DIndex;
		internal int projectionsSize3DIndex;
		internal int[] projectionsCatColIndices;
		internal int[] projectionsNumColIndices;
		internal int[] projectionsStringColIndices;
	}
}
