using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLibS.Param;
using HostLibraries;
using PerseusApi.Generic;
using PerseusApi.Matrix;
using PluginBase2.Pca;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PluginBase2.Tests
{
    /// <summary>
    /// Matrices made for the tests, runs of the analyses as the host stand-in runs them, and a
    /// user's answers to modal dialogs.
    /// </summary>
    internal static class TestData
    {
        /// <summary>
        /// 24 rows, 6 columns (A1-A3, B1-B3). Rows 0-7 carry the term "Up" in category column
        /// "Pathway" and sit high in A and low in B; the other rows carry "Other" or "Noise" and
        /// vary little. Text column "Gene" names the rows; category row "Group" marks A and B.
        /// </summary>
        public static MatrixData Marked()
        {
            var random = new Random(3);
            int n = 24;
            var values = new double[n, 6];
            for (int i = 0; i < n; i++)
            {
                double shift = i < 8 ? 3 : (i % 2 == 0 ? -0.5 : 0.5);
                for (int j = 0; j < 6; j++)
                {
                    values[i, j] = 20 + i * 0.1 + (j < 3 ? shift : -shift) + random.NextDouble() - 0.5;
                }
            }
            var data = new MatrixData(values, new List<string> { "A1", "A2", "A3", "B1", "B2", "B3" });
            data.AddStringColumn("Gene", "", Enumerable.Range(0, n).Select(i => "G" + i).ToArray());
            data.AddCategoryColumn("Pathway", "", Enumerable.Range(0, n).Select(i => new[] { i < 8 ? "Up" : (i % 3 == 0 ? "Noise" : "Other") }).ToArray());
            data.AddNumericColumn("Score", "", Enumerable.Range(0, n).Select(i => (double)i).ToArray());
            data.AddCategoryRow("Group", "", new[] { new[] { "A" }, new[] { "A" }, new[] { "A" }, new[] { "B" }, new[] { "B" }, new[] { "B" } });
            return data;
        }

        /// <summary>
        /// Runs an analysis as the host stand-in does: its parameters, with name=value settings.
        /// </summary>
        public static IAnalysisResult Run(IMatrixAnalysis analysis, IMatrixData data, out string error, params (string name, object value)[] settings)
        {
            string err = null;
            Parameters param = analysis.GetParameters(data, ref err);
            foreach (var (name, value) in settings)
            {
                switch (param.FindAtAnyDepth(name))
                {
                    case Parameter<bool> b: b.Value = (bool)value; break;
                    case Parameter<int> i: i.Value = (int)value; break;
                    case Parameter<double> d: d.Value = (double)value; break;
                }
            }
            var info = new ProcessInfo { NumThreads = 2 };
            IAnalysisResult result = analysis.AnalyzeData(data, param, info);
            error = info.ErrString;
            return result;
        }

        public static PcaResult Pca(IMatrixData data, params (string name, object value)[] settings) =>
            (PcaResult)Run(new PrincipalComponentAnalysis(), data, out _, settings);

        /// <summary>
        /// The view of a result, shown in a form as the host shows it; every new matrix is added
        /// to matrices.
        /// </summary>
        public static T Show<T>(IAnalysisResult result, List<IData> matrices) where T : Control
        {
            var view = (T)result.CreateUiElement(s => { }, matrices.Add);
            var form = new Form { Width = 1000, Height = 700 };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            Application.DoEvents();
            return view;
        }

        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        public static void Click(object view, string button) => Field<ToolStripButton>(view, button).PerformClick();

        /// <summary>
        /// Answers the next modal dialog of type T, once it shows, as a user would.
        /// </summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form != null)
                {
                    timer.Stop();
                    answer(form);
                }
            };
            timer.Start();
        }

        public static void PressOk(Form form) => ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
    }
}
