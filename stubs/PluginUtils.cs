// Stand-in for the host's plug-in utilities: collapsing rows that share an identifier, finding
// category columns and rows by name and the points that carry a term, the category-value map of
// the histogram view, the rank test of the annotation enrichment, row and column names for plot
// labels, and the host's message strings.
using System;
using System.Collections.Generic;
using System.Linq;
using PerseusApi.Matrix;

namespace PerseusPluginLib.Utils
{
    public static class PerseusPluginUtils
    {
        /// <summary>
        /// One cell per group: the union of the group's terms, sorted.
        /// </summary>
        public static string[][] CollapseCatCol(IList<string[]> cells, int[][] collapse) =>
            collapse.Select(g => g.SelectMany(i => cells[i]).Distinct().OrderBy(t => t, StringComparer.Ordinal).ToArray()).ToArray();

        /// <summary>
        /// One value per group: the mean of the group's values.
        /// </summary>
        public static double[] CollapseNumCol(IList<double> values, int[][] collapse) =>
            collapse.Select(g => g.Average(i => values[i])).ToArray();

        /// <summary>
        /// The index of the category column of that name, or -1.
        /// </summary>
        public static int GetIndexOf(IMatrixData data, string categoryName) => data.CategoryColumnNames.IndexOf(categoryName);

        /// <summary>
        /// The rows whose cell in that category column holds the term.
        /// </summary>
        public static int[] GetIndicesOf(IMatrixData data, string categoryName, string term)
        {
            int index = GetIndexOf(data, categoryName);
            return Enumerable.Range(0, data.RowCount).Where(i => data.GetCategoryColumnEntryAt(index, i).Contains(term)).ToArray();
        }

        /// <summary>
        /// The index of the category row of that name, or -1.
        /// </summary>
        public static int GetIndexOfCol(IMatrixData data, string categoryName) => data.CategoryRowNames.IndexOf(categoryName);

        /// <summary>
        /// The columns whose cell in that category row holds the term.
        /// </summary>
        public static int[] GetIndicesOfCol(IMatrixData data, string categoryName, string term)
        {
            int index = GetIndexOfCol(data, categoryName);
            return Enumerable.Range(0, data.ColumnCount).Where(j => data.GetCategoryRowEntryAt(index, j).Contains(term)).ToArray();
        }
    }
}

namespace PluginBase.Histo
{
    public static class HistogramControl
    {
        /// <summary>
        /// Category name, then value, to the position of that pair in the arrays.
        /// </summary>
        public static Dictionary<string, Dictionary<string, int>> CreateMap(string[] categoryNames, string[] values)
        {
            var map = new Dictionary<string, Dictionary<string, int>>();
            for (int i = 0; i < categoryNames.Length; i++)
            {
                if (!map.ContainsKey(categoryNames[i]))
                    map[categoryNames[i]] = new Dictionary<string, int>();
                map[categoryNames[i]][values[i]] = i;
            }
            return map;
        }
    }
}

namespace PluginBase.Annot
{
    public static class OneDimAnnotationEnrichment
    {
        /// <summary>
        /// Mann-Whitney U of data1 against data2, ties given their mid-rank, with the mean and
        /// standard deviation of U under the null hypothesis.
        /// </summary>
        public static void CalcU(double[] data1, double[] data2, ref double u, ref double mu, ref double sigma)
        {
            int n1 = data1.Length, n2 = data2.Length;
            double[] all = data1.Concat(data2).ToArray();
            int[] order = BaseLibS.Num.ArrayUtils.Order(all);
            var ranks = new double[all.Length];
            for (int start = 0; start < order.Length;)
            {
                int end = start;
                while (end + 1 < order.Length && all[order[end + 1]] == all[order[start]])
                    end++;
                for (int k = start; k <= end; k++)
                    ranks[order[k]] = (start + end) / 2.0 + 1;
                start = end + 1;
            }
            double r1 = ranks.Take(n1).Sum();
            u = r1 - n1 * (n1 + 1) / 2.0;
            mu = n1 * (double)n2 / 2;
            sigma = Math.Sqrt(n1 * (double)n2 * (n1 + n2 + 1) / 12);
        }
    }
}

namespace PerseusApi.Document
{
    /// <summary>
    /// Names of the points of a plot, from the annotation chosen by NameColumnIndex.
    /// </summary>
    public interface INameInfo
    {
        int NameColumnIndex { get; set; }
        string[] GetRowNames();
    }

    /// <summary>
    /// Names the matrix rows by text column NameColumnIndex, or past the text columns by the
    /// category column that follows.
    /// </summary>
    public class RowNameInfo : INameInfo
    {
        private readonly IMatrixData mdata;

        public RowNameInfo(IMatrixData mdata)
        {
            this.mdata = mdata;
        }

        public int NameColumnIndex { get; set; }

        public string[] GetRowNames()
        {
            if (NameColumnIndex < mdata.StringColumnCount)
                return mdata.StringColumns[NameColumnIndex];
            int c = NameColumnIndex - mdata.StringColumnCount;
            if (c < mdata.CategoryColumnCount)
                return mdata.GetCategoryColumnAt(c).Select(t => string.Join(";", t)).ToArray();
            return new string[mdata.RowCount];
        }
    }

    /// <summary>
    /// Names the matrix columns by their names (index 0) or by category row NameColumnIndex - 1.
    /// </summary>
    public class ColumnNameInfo : INameInfo
    {
        private readonly IMatrixData mdata;

        public ColumnNameInfo(IMatrixData mdata)
        {
            this.mdata = mdata;
        }

        public int NameColumnIndex { get; set; }

        public string[] GetRowNames() => NameColumnIndex == 0
            ? mdata.ColumnNames.ToArray()
            : mdata.GetCategoryRowAt(NameColumnIndex - 1).Select(t => string.Join(";", t)).ToArray();
    }
}

namespace Utils.Properties
{
    public static class Resources
    {
        public static string Please_select_some_rows => "Please select some rows";
    }
}
