// Part of the host stand-in: reads and writes the tab-separated matrix file. Line 1 holds the
// column names, line 2 a kind per column (E main, N numeric, C category, T text), then optional
// annotation rows (#C:, #N:, #T: and a cell per column), then one line per data row.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using PerseusApi.Matrix;

namespace HostLibraries
{
    public static class MatrixFile
    {
        public static MatrixData Read(string path)
        {
            string[][] lines = File.ReadAllLines(path, Encoding.UTF8).Where(l => l.Length > 0).Select(l => l.Split('\t')).ToArray();
            string[] names = lines[0];
            string[] kinds = lines[1];
            int[] main = Enumerable.Range(0, names.Length).Where(j => kinds[j] == "E").ToArray();
            var annotationRows = lines.Skip(2).TakeWhile(l => l[0].StartsWith("#")).ToArray();
            var rows = lines.Skip(2 + annotationRows.Length).ToArray();
            var values = new double[rows.Length, main.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                for (int j = 0; j < main.Length; j++)
                    values[i, j] = ParseNumber(Cell(rows[i], main[j]));
            }
            var data = new MatrixData(values, main.Select(j => names[j]).ToList());
            for (int j = 0; j < names.Length; j++)
            {
                string[] cells = rows.Select(r => Cell(r, j)).ToArray();
                switch (kinds[j])
                {
                    case "N":
                        data.AddNumericColumn(names[j], "", cells.Select(ParseNumber).ToArray());
                        break;
                    case "C":
                        data.AddCategoryColumn(names[j], "", cells.Select(ParseTerms).ToArray());
                        break;
                    case "T":
                        data.AddStringColumn(names[j], "", cells);
                        break;
                }
            }
            foreach (string[] row in annotationRows)
            {
                // The first cell is "#K:name"; the cells after it stand one per column.
                string name = row[0].Substring(3);
                string[] cells = main.Select(j => Cell(row, j + 1)).ToArray();
                switch (row[0].Substring(0, 3))
                {
                    case "#C:":
                        data.AddCategoryRow(name, "", cells.Select(ParseTerms).ToArray());
                        break;
                    case "#N:":
                        data.AddNumericRow(name, "", cells.Select(ParseNumber).ToArray());
                        break;
                    case "#T:":
                        data.AddStringRow(name, "", cells);
                        break;
                    default:
                        throw new FormatException("Unknown annotation row " + row[0]);
                }
            }
            return data;
        }

        /// <summary>
        /// Only the main values and the numeric, category and text columns and rows are written.
        /// Multi-numeric rows and columns, and every description, are left out, and Read sets each
        /// description to "".
        /// </summary>
        public static void Write(IMatrixData data, string path)
        {
            var names = new List<string>(data.ColumnNames);
            var kinds = new List<string>(data.ColumnNames.Select(n => "E"));
            var columns = new List<Func<int, string>>();
            for (int j = 0; j < data.ColumnCount; j++)
            {
                int col = j;
                columns.Add(i => FormatNumber(data.Values.Get(i, col)));
            }
            for (int c = 0; c < data.NumericColumnCount; c++)
            {
                double[] v = data.NumericColumns[c];
                names.Add(data.NumericColumnNames[c]);
                kinds.Add("N");
                columns.Add(i => FormatNumber(v[i]));
            }
            for (int c = 0; c < data.CategoryColumnCount; c++)
            {
                string[][] v = data.GetCategoryColumnAt(c);
                names.Add(data.CategoryColumnNames[c]);
                kinds.Add("C");
                columns.Add(i => string.Join(";", v[i]));
            }
            for (int c = 0; c < data.StringColumnCount; c++)
            {
                string[] v = data.StringColumns[c];
                names.Add(data.StringColumnNames[c]);
                kinds.Add("T");
                columns.Add(i => v[i]);
            }
            var lines = new List<string> { string.Join("\t", names), string.Join("\t", kinds) };
            string Padding() => string.Concat(Enumerable.Repeat("\t", names.Count - data.ColumnCount));
            for (int r = 0; r < data.CategoryRowCount; r++)
                lines.Add("#C:" + data.CategoryRowNames[r] + "\t" + string.Join("\t", data.GetCategoryRowAt(r).Select(t => string.Join(";", t))) + Padding());
            for (int r = 0; r < data.NumericRowCount; r++)
                lines.Add("#N:" + data.NumericRowNames[r] + "\t" + string.Join("\t", data.NumericRows[r].Select(FormatNumber)) + Padding());
            for (int r = 0; r < data.StringRowCount; r++)
                lines.Add("#T:" + data.StringRowNames[r] + "\t" + string.Join("\t", data.StringRows[r]) + Padding());
            for (int i = 0; i < data.RowCount; i++)
                lines.Add(string.Join("\t", columns.Select(f => f(i))));
            File.WriteAllLines(path, lines, new UTF8Encoding(false));
        }

        private static string Cell(string[] row, int j) => j < row.Length ? row[j] : "";

        private static double ParseNumber(string s) =>
            s.Length == 0 ? double.NaN : double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);

        private static string FormatNumber(double x) => x.ToString("R", CultureInfo.InvariantCulture);

        private static string[] ParseTerms(string s) =>
            s.Split(';').Where(t => t.Length > 0).OrderBy(t => t, StringComparer.Ordinal).ToArray();
    }
}
