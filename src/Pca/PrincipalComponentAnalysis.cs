/*
 * Implements principal component analysis as a matrix-analysis plugin. AnalyzeData validates the
 * matrix, reads the optional enrichment settings, copies the values into a dense array and runs
 * the SVD. For the selected components it tests every term of every categorical column for a
 * difference in values between rows carrying the term and the rest. Each test uses a U statistic
 * with a normal approximation, the terms are tested in parallel, and results are filtered by raw
 * p-value or a Benjamini-Hochberg style adjustment. The hits are collected into a
 * CorrelationResult that PcaResult turns into a table.
 */
namespace PluginBase2.Pca {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using BaseLib.Graphic;
	using BaseLibS.Graph;
	using BaseLibS.Num;
	using BaseLibS.Param;
	using BaseLibS.Util;
	using PerseusApi.Matrix;
	using PerseusApi.Generic;
	using PerseusPluginLib.Utils;
	using PluginBase.Annot;
	using Utils.Num;

	public class PrincipalComponentAnalysis : IMatrixAnalysis {
		public bool HasButton {
			get { return true;}
		}

		public Bitmap2 DisplayImage {
			get { return Properties.Resources.pca.ToBitmap2(); }
		}

		public string Description {
			get { return "Visualize the projection of the data set defined by PCA in 1, 2 and 3 dimensional viewers.";}
		}

		public string Heading {
			get { return "Clustering/PCA"; }
		}

		public string Name {
			get { return "Principal component analysis"; }
		}

		public bool IsActive {
			get { return true;}
		}

		public float DisplayRank {
			get { return 5;}
		}

		public string Url {
			get { return "http://docs.example/doku.php?id=perseus:user:activities:MatrixAnalysis:ClusteringPCA:PrincipalComponentAnalysis";}
		}

		/// <summary>
		/// Sets no upper limit; AnalyzeData passes processInfo.NumThreads on to the per-term thread
		/// distributor.
		/// </summary>
		public int GetMaxThreads(Parameters parameters) {
			return Int32.MaxValue;
		}

		/// <summary>
		/// AnalyzeData reads these sub-parameters back by name, so the labels must match there. The
		/// relative-enrichment choice puts "&lt;None&gt;" before the string column names, so choice
		/// 0 means no collapsing and choice k picks string column k-1. Cutoff method defaults to
		/// index 1, Benjamini-Hochberg.
		/// </summary>
		public Parameters GetParameters(IMatrixData mdata, ref string errorString) {
			return new Parameters(
				new BoolWithSubParams("Category enrichment in components") {
					Help= "Each term in all categorical columns will be tested for enrichment at high or low values in the loadings for the first few components.",
					SubParamsTrue = new Parameters(
						new IntParam("Number of components", 5),
						new SingleChoiceWithSubParams("Cutoff method", 1) {
							Values = new [] {"p-value", "Benjamini-Hochberg"},
							SubParams = new []{
								new Parameters(
									new DoubleParam("p-value threshold", 0.05)
								),
								new Parameters(
									new DoubleParam("Benjamini-Hochberg FDR", 0.05)
								)
							}
						},
						new SingleChoiceParam("Relative enrichment") {
							Values = ArrayUtils.Concat(new []{"<None>"}, mdata.StringColumnNames),
							Help = "All rows having the same identifier will be counted as one entity in the enrichment test. The main application is for post-translational modification sites. Then one should select here protein or gene identifiers. This will make sure that multiple sites from the same protein (or gene) are counted only once for the enrichment analysis."
						}
					)
				}
	        );
		}

		/// <summary>
		/// Returns p = 1 and difference 0 when either group has fewer than three values, so such
		/// terms never pass a cutoff below 1. Otherwise diff is the mean of the first group minus
		/// the mean of the second, so a positive value means higher values in rows carrying the
		/// term.
		/// </summary>
		internal static void Test(double[] data1, double[] data2, out double bothTails, out double diff) {
			double u = 0, mu = 0, sigma = 0;
			if (data1.Length < 3 || data2.Length < 3) {
				bothTails = 1;
				diff = 0;
				return;
			}
			diff = data1.Mean() - data2.Mean();
			OneDimAnnotationEnrichment.CalcU(data1, data2, ref u, ref mu, ref sigma);
			NormalApprox(u, mu, sigma, out bothTails);
		}

		/// <summary>
		/// Standardises u to z, evaluates the tail helper at -z and at z, and doubles the smaller
		/// of the two to give a two-sided p-value.
		/// </summary>
		internal static void NormalApprox(double u, double mu, double sigma, out double pe) {
			double z = (u - mu)/sigma;
			double pl = Errfunc(-z);
			double pr = Errfunc(z);
			pe = Math.Min(pr, pl)*2;
		}

		private static double Errfunc(double z) {
			return NumUtils.Erffc(z/Math.Sqrt(2))/2;
		}

		/// <summary>
		/// Copies the matrix row by row. On the first NaN or infinite value it sets hasNan and
		/// returns the partly filled array at once; AnalyzeData treats that flag as an error and
		/// discards the array.
		/// </summary>
		public static double[,] GetExpressionDataDouble(IMatrixData data, out bool hasNan) {
			var a = new double[data.RowCount, data.ColumnCount];
			hasNan = false;
			for (int i = 0; i < a.GetLength(0); i++) {
				for (int j = 0; j < a.GetLength(1); j++) {
					double x = data.Values.Get(i, j);
					if (double.IsNaN(x) || double.IsInfinity(x)) {
						hasNan = true;
						return a;
					}
					a[i, j] = x;
				}
			}
			return a;
		}

		public IAnalysisResult AnalyzeData(
			IMatrixData mdata,
			Parameters param,
			ProcessInfo processInfo)
		{
			if (mdata.ColumnCount == 0) {
				processInfo.ErrString = "Data contains no expression columns.";
				return null;
			}
			// These defaults hold when enrichment is off: numberOfComponents stays 0, so m is cut
			// to that length and no components are tested, and annotIndex -1 means no collapsing.
			int numberOfComponents = 0;
			int annotIndex = -1;
			bool benjaminiHochberg = false;
			double threshold = double.NaN;
			var p = param.GetParamWithSubParams<bool>("Category enrichment in components");
			if (p.Value) {
				numberOfComponents = p.GetSubParameters().GetParam<int>("Number of components").Value;
				// Subtracting 1 undoes the "<None>" entry at choice 0, turning the choice into a
				// StringColumns index or -1.
				annotIndex= p.GetSubParameters().GetParam<int>("Relative enrichment").Value - 1;
				var q = p.GetSubParameters().GetParamWithSubParams<int>("Cutoff method");
				// Index 1 of Cutoff method is Benjamini-Hochberg. The threshold is read from the
				// sub-parameter set of the chosen method.
				benjaminiHochberg = q.Value == 1;
				threshold = benjaminiHochberg ? q.GetSubParameters().GetParam<double>("Benjamini-Hochberg FDR").Value : q.GetSubParameters().GetParam<double>("p-value threshold").Value;
			}
			double[,] a = GetExpressionDataDouble(mdata, out var hasNan);
			if (hasNan) {
				processInfo.ErrString = "The expression data contains invalid values.";
				return null;
			}
			var (w, projections, means, order) = NumUtil.Svd(a);
			// Keeps all of order when more components are requested than exist and truncates it
			// otherwise. For example, an order of length 10 with 5 requested leaves 5 entries.
			int[] m = numberOfComponents >= order.Length ? order : order.SubArray(numberOfComponents);
			int[][] collapse = null;
			if (annotIndex >= 0) {
				// collapse groups rows that share an identifier in the chosen string column, so
				// each identifier counts once in the tests.
				collapse = NumUtils.CalcCollapse(mdata.StringColumns[annotIndex]);
			}
			var results = CalcCorrelations(a, m, mdata, threshold, benjaminiHochberg, collapse, processInfo.NumThreads);
			return new PcaResult(a, w, projections, order, mdata, results, means);
		}

		/// <summary>
		/// For each selected index, takes that column of a (one value per matrix row) and tests it
		/// against every category column. The component label passed on is the position i in
		/// loadingInds, not the index value. Sorting happens once, after all components are added.
		/// </summary>
		private static CorrelationResult CalcCorrelations(
			double[,] a, IList<int> loadingInds, IMatrixData matrixData, double threshold, bool benjaminiHochberg, int[][] collapse, int nthreads)
		{
			var result = new CorrelationResult();
			for (int i = 0; i < loadingInds.Count; i++) {
				double[] values = new double[a.GetLength(0)];
				for (int j = 0; j < values.Length; j++) {
					values[j] = a[j, loadingInds[i]];
				}
				CalcCorrelations(result, i, values, threshold, benjaminiHochberg, matrixData, collapse, nthreads);
			}
			result.Sort();
			return result;
		}

		public static void CalcCorrelations(
			CorrelationResult result, int component, double[] values, double threshold,
			bool benjaminiHochberg, IMatrixData mdata, int[][] collapse, int nthreads)
		{
			for (int i = 0; i < mdata.CategoryColumnCount; i++) {
				CalcCorrelations(component, mdata.CategoryColumnNames[i], values,
					mdata.GetCategoryColumnAt(i), threshold, benjaminiHochberg, result, collapse, nthreads);
			}
		}

		/// <summary>
		/// Splits values into rows annotated with term i and the rest, then writes the p-value,
		/// difference and group size into slot i of the shared arrays. Each call writes only its
		/// own slot, so parallel calls do not overlap. Array.BinarySearch requires each row's term
		/// array to be sorted.
		/// </summary>
		private static void TestTerm(int i, IList<double> values, IList<string[]> annot, IList<string> allTerms, double[] allPvals, double[] allDiffs, IList<int> allSize) {
			var l1 = new List<double>();
			var l2 = new List<double>();
			for (int j = 0; j < values.Count; j++) {
				if (Array.BinarySearch(annot[j], allTerms[i]) >= 0) { l1.Add(values[j]); } else { l2.Add(values[j]); }
			}
			Test(l1.ToArray(), l2.ToArray(), out allPvals[i], out allDiffs[i]);
			allSize[i] = l1.Count;
		}

		private static void CalcCorrelations(int component, string categoryName, double[] values, string[][] annot, double threshold, bool benjaminiHochberg, CorrelationResult result, int[][] collapse, int nthreads) {
			// Annotations and values are merged per group first, so every later count is per
			// identifier rather than per row.
			if (collapse != null) {
				annot = PerseusPluginUtils.CollapseCatCol(annot, collapse);
				values = PerseusPluginUtils.CollapseNumCol(values, collapse);
			}
			string[] allTerms = GetAllTerms(annot);
			int n = allTerms.Length;
			double[] allPvals = new double[n], allDiffs = new double[n];
			int[] allSize = new int[n];
			new ThreadDistributor(nthreads, n, x => TestTerm(x, values, annot, allTerms, allPvals, allDiffs, allSize)).Start();
			var allBh = new double[n];
			// Ranks p-values in ascending order and scales each by n over its 1-based rank. For
			// example, n = 2 with p = 0.01 and 0.04 gives 0.02 and 0.04.
			var order = ArrayUtils.Order(allPvals);
			for (int i = 0; i < n; i++) {
				allBh[order[i]] = allPvals[order[i]] * n / (1 + i);
			}
			// The cutoff is inclusive, and terms are kept in sorted-term order rather than p-value
			// order.
			var indices = new List<int>();
			for (int i = 0; i < n; i++) {
				if (benjaminiHochberg) {
					if (allBh[i]<=threshold) {
						indices.Add(i);
					}
				} else {
					if (allPvals[i]<=threshold) {
						indices.Add(i);
					}
				}
			}
			// All five parallel arrays are cut with the same kept indices, so entry k still
			// describes one term. A category with no hits still calls result.Add, with empty
			// arrays.
			var kept = indices.ToArray();
			allPvals = ArrayUtils.SubArray(allPvals, kept);
			allDiffs = ArrayUtils.SubArray(allDiffs, kept);
			allBh = ArrayUtils.SubArray(allBh, kept);
			allTerms = ArrayUtils.SubArray(allTerms, kept);
			allSize = ArrayUtils.SubArray(allSize, kept);
			result.Add(component, categoryName, allTerms, allPvals, allDiffs, allBh, allSize);
		}
		
		/// <summary>
		/// Collects the distinct terms across all rows, sorts them and drops the empty term.
		/// </summary>
		private static string[] GetAllTerms(IEnumerable<string[]> annot) {
			var terms = new HashSet<string>();
			foreach (string[] values in annot) {
				terms.UnionWith(values);
			}
			var allTerms = terms.ToArray();
			Array.Sort(allTerms);
			allTerms = allTerms.Remove("");
			return allTerms;
		}
	}
}
