// The host stand-in program: finds the plug-in's analyses, reads a matrix file, sets parameters
// from name=value arguments, runs the analysis and shows its view in a window. Every matrix that
// the view hands back is written to matrix-N.txt in the current folder.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLibS.Param;
using PerseusApi.Generic;
using PerseusApi.Matrix;

namespace HostLibraries
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Assembly plugin = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PluginBase2.dll"));
            IMatrixAnalysis[] analyses = plugin.GetTypes()
                .Where(t => typeof(IMatrixAnalysis).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => (IMatrixAnalysis)Activator.CreateInstance(t)).ToArray();
            IMatrixAnalysis analysis = analyses.FirstOrDefault(a => args.Length > 0 && a.Name == args[0]);
            if (analysis == null || args.Length < 2)
            {
                Console.WriteLine("Usage: Host.exe \"<analysis name>\" <matrix file> [\"<parameter name>=<value>\" ...]");
                foreach (IMatrixAnalysis a in analyses)
                    Console.WriteLine($"{a.Heading}\t{a.Name}\t{a.Description}");
                return 1;
            }
            MatrixData mdata = MatrixFile.Read(args[1]);
            string err = null;
            Parameters param = analysis.GetParameters(mdata, ref err);
            if (err != null)
                return Fail(err);
            foreach (string arg in args.Skip(2))
            {
                int eq = arg.IndexOf('=');
                Parameter p = eq < 0 ? null : param.FindAtAnyDepth(arg.Substring(0, eq));
                if (p == null)
                    return Fail("Unknown parameter: " + arg);
                string value = arg.Substring(eq + 1);
                // Only bool, int and double parameters take a value from the command line. A
                // parameter of any other type is found, but the switch has no case for it, so it
                // keeps its default.
                switch (p)
                {
                    case Parameter<bool> b:
                        b.Value = bool.Parse(value);
                        break;
                    case Parameter<int> i:
                        i.Value = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case Parameter<double> d:
                        d.Value = double.Parse(value, CultureInfo.InvariantCulture);
                        break;
                }
            }
            var processInfo = new ProcessInfo { NumThreads = Math.Min(analysis.GetMaxThreads(param), Environment.ProcessorCount) };
            IAnalysisResult result = analysis.AnalyzeData(mdata, param, processInfo);
            if (processInfo.ErrString != null)
                return Fail(processInfo.ErrString);

            var form = new Form { Text = result.Heading, Width = 1200, Height = 800 };
            var status = new StatusStrip();
            var statusLabel = new ToolStripStatusLabel();
            status.Items.Add(statusLabel);
            int count = 0;
            var view = (Control)result.CreateUiElement(text => statusLabel.Text = text, data =>
            {
                string path = Path.GetFullPath($"matrix-{++count}.txt");
                MatrixFile.Write((IMatrixData)data, path);
                Console.WriteLine(path);
            });
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Controls.Add(status);
            Application.Run(form);
            return 0;
        }

        private static int Fail(string message)
        {
            Console.Error.WriteLine(message);
            return 1;
        }
    }
}
