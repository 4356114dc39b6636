/*
 * Tests the principal component analysis both end to end and through its static helpers. Most
 * tests run the analysis on the 24-row matrix from TestData.Marked with name=value settings. They
 * then read the PcaResult: explained variances w, component order, row means, loadings,
 * projections and the categories table correlationTable. Other tests call CalcCorrelations and
 * Test directly to check the Benjamini-Hochberg cutoff and the small-group rule. The last test
 * feeds bad input and reads the error string the run leaves in its process info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLibS.Table;
using HostLibraries;
using PluginBase2.Pca;
using Xunit;

namespace PluginBase2.Tests
{
    public class PcaAnalysisTests
    {
        /// <summary>
        /// The row of the categories table for that term on the first component.
        /// </summary>
        private static int Find(ITableModel table, string term) =>
            Enumerable.Range(0, (int)table.RowCount).Single(r => (string)Entry(table, r, "Name") == term && (int)Entry(table, r, "Component") == 1);

        /// <summary>
        /// The column is looked up by its header on every call, so the tests do not depend on
        /// column order. The caller's cast must match the boxed type stored in the entry.
        /// </summary>
        private static object Entry(ITableModel table, int row, string column) => table.GetEntry(row, table.GetColumnIndex(column));

        [Fact]
        public void AnalysisRebuildsTheDataAndFindsTheMarkedTerm()
        {
            MatrixData data = TestData.Marked();
            PcaResult result = TestData.Pca(data, ("Category enrichment in components", true));

            // The explained variances are percentages, so over all components they add up to 100
            // to six decimals.
            Assert.Equal(100, result.w.Sum(), 6);
            // order holds component indices by falling variance, so sorting it again by w must
            // give back the same array.
            Assert.Equal(result.order.OrderByDescending(k => result.w[k]).ToArray(), result.order);
            for (int i = 0; i < data.RowCount; i++)
            {
                for (int j = 0; j < data.ColumnCount; j++)
                {
                    // Each value is rebuilt as its row mean plus the sum over every component of
                    // loading times projection. Agreement to nine decimals shows that no component
                    // was dropped.
                    double x = result.means[i];
                    for (int k = 0; k < result.order.Length; k++)
                        x += result.loadings[i, k] * result.projections[j, k];
                    Assert.Equal(data.Values.Get(i, j), x, 9);
                }
            }
            int up = Find(result.correlationTable, "Up");
            Assert.Equal(1, Entry(result.correlationTable, up, "Component"));
            // Rows 0-7 of the marked matrix carry "Up", so the term has eight members.
            Assert.Equal(8, Entry(result.correlationTable, up, "Size"));
            // The "Up" rows are shifted by +3 in A and -3 in B, which separates them strongly on
            // the first component.
            Assert.True((double)Entry(result.correlationTable, up, "P value") < 0.001);
        }

        [Fact]
        public void WithoutEnrichmentTheCategoriesTableIsEmpty()
        {
            PcaResult result = TestData.Pca(TestData.Marked());

            // With enrichment not switched on, the table still exists but has no rows.
            Assert.Equal(0, result.correlationTable.RowCount);
        }

        [Fact]
        public void BenjaminiHochbergKeepsFewerTermsThanTheSamePValueCutoff()
        {
            // Term "Mid" sits a little high: its p (about 0.03) passes 0.05, but not after the
            // adjustment for the six terms tested. Terms N0-N3 are spread evenly.
            var values = Enumerable.Range(0, 40).Select(i => (double)i).ToArray();
            // The scores equal the row index, so these seven rows lie above the middle of 0-39 but
            // below the "High" rows 34-39.
            var midRows = new[] { 24, 25, 26, 27, 30, 32, 33 };
            // Each row gets "High", "Mid" or neither, plus one of N0-N3 by i % 4. For example, row
            // 24 gets {"Mid", "N0"} and row 35 gets {"High", "N3"}.
            var cells = values.Select((v, i) => (i >= 34 ? new[] { "High" } : midRows.Contains(i) ? new[] { "Mid" } : new string[0])
                .Concat(new[] { "N" + i % 4 }).ToArray()).ToArray();
            // The main matrix is one column of zeros, because only the category column and the
            // score array feed CalcCorrelations.
            var data = new MatrixData(new double[40, 1], new List<string> { "A" });
            data.AddCategoryColumn("Kind", "", cells);

            var byP = new CorrelationResult();
            // The two calls differ only in the flag after the 0.05 threshold, which switches the
            // cutoff from raw p to the Benjamini-Hochberg value.
            PrincipalComponentAnalysis.CalcCorrelations(byP, 0, values, 0.05, false, data, null, 1);
            var byBh = new CorrelationResult();
            PrincipalComponentAnalysis.CalcCorrelations(byBh, 0, values, 0.05, true, data, null, 1);

            var pNames = Enumerable.Range(0, byP.Count).Select(byP.GetNameAt).ToArray();
            var bhNames = Enumerable.Range(0, byBh.Count).Select(byBh.GetNameAt).ToArray();
            Assert.Contains("Mid", pNames);
            Assert.DoesNotContain("Mid", bhNames);
            Assert.Contains("High", bhNames);
            int mid = Array.IndexOf(pNames, "Mid");
            // The same term has a raw p of at most 0.05 but an adjusted value above it.
            Assert.True(byP.GetPvalueAt(mid) <= 0.05 && byP.GetBhAt(mid) > 0.05);
        }

        [Fact]
        public void RelativeEnrichmentCountsRowsWithOneIdentifierOnce()
        {
            MatrixData data = TestData.Marked();
            // Consecutive rows share an identifier: rows 0 and 1 get P0, rows 2 and 3 get P1, and
            // so on.
            data.AddStringColumn("Protein", "", Enumerable.Range(0, data.RowCount).Select(i => "P" + i / 2).ToArray());

            // A p-value threshold of 1.0 lets every term through, so the test looks only at the
            // reported size.
            PcaResult result = TestData.Pca(data, ("Category enrichment in components", true), ("Cutoff method", 0),
                ("p-value threshold", 1.0), ("Relative enrichment", 2));

            int up = Find(result.correlationTable, "Up");
            // The eight "Up" rows carry only four identifiers (P0-P3), so the size counts
            // identifiers, not rows.
            Assert.Equal(4, Entry(result.correlationTable, up, "Size"));
        }

        [Fact]
        public void TooFewValuesInAGroupGivePOne()
        {
            // A group of two values against a group of four is too small to test. Test then
            // reports p = 1 and a difference of 0 instead of a statistic.
            PrincipalComponentAnalysis.Test(new[] { 5.0, 6.0 }, new[] { 1.0, 2.0, 3.0, 4.0 }, out double p, out double diff);

            Assert.Equal(1, p);
            Assert.Equal(0, diff);
        }

        [Fact]
        public void NoMainColumnsOrInvalidValuesAreReported()
        {
            // A matrix with rows but no main columns makes the run return null and set the error
            // string.
            var empty = new MatrixData(new double[3, 0], new List<string>());
            Assert.Null(TestData.Run(new PrincipalComponentAnalysis(), empty, out string error));
            Assert.Equal("Data contains no expression columns.", error);

            MatrixData data = TestData.Marked();
            var values = new double[data.RowCount, data.ColumnCount];
            // A single infinite cell in an otherwise finite matrix is enough to reject the whole
            // input.
            values[2, 3] = double.PositiveInfinity;
            data.Values.Set(values);
            Assert.Null(TestData.Run(new PrincipalComponentAnalysis(), data, out error));
            Assert.Equal("The expression data contains invalid values.", error);
        }
    }
}
