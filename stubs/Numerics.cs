// Stand-in for the host's numeric and array utilities: array helpers, rounding, the complementary
// error function, collapsing rows by identifier, a thread pool for independent work items, and
// the singular value decomposition behind principal component analysis.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MathNet.Numerics.LinearAlgebra;

namespace BaseLibS.Num
{
    public static class ArrayUtils
    {
        public static T[] Concat<T>(IList<T> a, IList<T> b) => a.Concat(b).ToArray();

        /// <summary>
        /// All arrays joined into one.
        /// </summary>
        public static T[] Concat<T>(IEnumerable<T[]> arrays) => arrays.SelectMany(x => x).ToArray();

        public static T[] FillArray<T>(T value, int length) => Enumerable.Repeat(value, length).ToArray();

        /// <summary>
        /// The indices that sort the values ascending; equal values keep their order.
        /// </summary>
        public static int[] Order(IList<double> values) =>
            Enumerable.Range(0, values.Count).OrderBy(i => values[i]).ToArray();

        /// <summary>
        /// The 0-based position of each value in ascending order.
        /// </summary>
        public static double[] Rank(IList<double> values)
        {
            int[] order = Order(values);
            var rank = new double[order.Length];
            for (int i = 0; i < order.Length; i++)
                rank[order[i]] = i;
            return rank;
        }

        public static void Revert<T>(T[] array) => Array.Reverse(array);

        public static T[] SubArray<T>(this IList<T> array, IList<int> indices) => indices.Select(i => array[i]).ToArray();

        /// <summary>
        /// The first length entries.
        /// </summary>
        public static T[] SubArray<T>(this IList<T> array, int length) => array.Take(length).ToArray();

        public static List<T> SubList<T>(IList<T> list, IList<int> indices) => indices.Select(i => list[i]).ToList();

        /// <summary>
        /// The distinct values in ascending order, with how often each occurs in counts.
        /// </summary>
        public static string[] UniqueValuesAndCounts(string[] values, ref int[] counts)
        {
            var groups = values.GroupBy(v => v).OrderBy(g => g.Key, StringComparer.Ordinal).ToArray();
            counts = groups.Select(g => g.Count()).ToArray();
            return groups.Select(g => g.Key).ToArray();
        }

        public static double Mean(this IList<double> values) => values.Average();

        /// <summary>
        /// The array without any entry equal to value.
        /// </summary>
        public static T[] Remove<T>(this T[] array, T value) => array.Where(x => !Equals(x, value)).ToArray();
    }

    public static class NumUtils
    {
        public static double Erffc(double x) => MathNet.Numerics.SpecialFunctions.Erfc(x);

        public static double RoundSignificantDigits(double x, int digits)
        {
            if (x == 0 || double.IsNaN(x) || double.IsInfinity(x))
                return x;
            int magnitude = (int)Math.Floor(Math.Log10(Math.Abs(x))) + 1;
            double scale = Math.Pow(10, digits - magnitude);
            return Math.Round(x * scale) / scale;
        }

        /// <summary>
        /// Groups the indices of entries that share one identifier, in order of first appearance.
        /// </summary>
        public static int[][] CalcCollapse(IList<string> ids) =>
            Enumerable.Range(0, ids.Count).GroupBy(i => ids[i]).Select(g => g.ToArray()).ToArray();
    }
}

namespace BaseLibS.Util
{
    public static class StringUtils
    {
        public static string Concat(string separator, IEnumerable<string> values) => string.Join(separator, values);
    }

    /// <summary>
    /// Runs work(0) .. work(n - 1) on up to nthreads threads; Start returns when all are done.
    /// </summary>
    public class ThreadDistributor
    {
        private readonly int nthreads;
        private readonly int n;
        private readonly Action<int> work;

        public ThreadDistributor(int nthreads, int n, Action<int> work)
        {
            this.nthreads = Math.Max(1, Math.Min(nthreads, n));
            this.n = n;
            this.work = work;
        }

        public void Start()
        {
            int next = -1;
            var threads = new Thread[nthreads];
            for (int t = 0; t < nthreads; t++)
            {
                threads[t] = new Thread(() =>
                {
                    int i;
                    while ((i = Interlocked.Increment(ref next)) < n)
                        work(i);
                });
                threads[t].Start();
            }
            foreach (Thread thread in threads)
                thread.Join();
        }
    }
}

namespace Utils.Num
{
    public static class NumUtil
    {
        /// <summary>
        /// Principal components of the rows of a (one row per variable, one column per sample).
        /// Each row's mean is subtracted; a is left holding the loadings (rows x components, unit
        /// columns) and the projections (columns x components) are returned, so that loadings
        /// times transposed projections plus the means gives back the data. w is the percent of
        /// the total variance per component, order the components by falling w. Components past
        /// the rank are zero.
        /// </summary>
        public static (double[] w, double[,] projections, double[] means, int[] order) Svd(double[,] a)
        {
            int rows = a.GetLength(0), cols = a.GetLength(1);
            var means = new double[rows];
            var x = Matrix<double>.Build.Dense(rows, cols);
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < cols; j++)
                    means[i] += a[i, j] / cols;
                for (int j = 0; j < cols; j++)
                    x[i, j] = a[i, j] - means[i];
            }
            Matrix<double> u;
            Vector<double> s;
            Matrix<double> vt;
            if (rows >= cols)
            {
                // Thin QR first, so the decomposition is of a cols x cols matrix.
                var qr = x.QR(MathNet.Numerics.LinearAlgebra.Factorization.QRMethod.Thin);
                var svd = qr.R.Svd();
                u = qr.Q * svd.U;
                s = svd.S;
                vt = svd.VT;
            }
            else
            {
                var svd = x.Svd();
                u = svd.U;
                s = svd.S;
                vt = svd.VT;
            }
            var projections = new double[cols, cols];
            var w = new double[cols];
            double total = s.Sum(v => v * v);
            for (int k = 0; k < cols; k++)
            {
                double sk = k < s.Count ? s[k] : 0;
                w[k] = total > 0 ? 100 * sk * sk / total : 0;
                for (int i = 0; i < rows; i++)
                    a[i, k] = k < u.ColumnCount && sk > 0 ? u[i, k] : 0;
                for (int j = 0; j < cols; j++)
                    projections[j, k] = sk * vt[k, j];
            }
            int[] order = Enumerable.Range(0, cols).OrderByDescending(k => w[k]).ToArray();
            return (w, projections, means, order);
        }
    }
}
