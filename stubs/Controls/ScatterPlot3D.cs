// Stand-in for the host's 3D scatter plot control: not a 3D renderer, only one fixed oblique projection.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Graphic;
using BaseLibS.Graph;
using BaseLibS.Symbol;

namespace UtilsWf.Scatter3D
{
    public class ScatterPlot3D : UserControl
    {
        private const int margin = 30;
        private static readonly double depthX = 0.5 * Math.Cos(Math.PI / 6);
        private static readonly double depthY = 0.5 * Math.Sin(Math.PI / 6);
        private readonly LabelChoiceBox labelBox = new LabelChoiceBox();
        private readonly double[] ranges = { double.NaN, 0, 0, 0, 0, 0 };
        private string[] labels;

        public ScatterPlot3D()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
            Controls.Add(labelBox);
        }

        public ScatterPlotValues XValues { get; set; }
        public ScatterPlotValues YValues { get; set; }
        public ScatterPlotValues ZValues { get; set; }
        public string XLabel { get; set; }
        public string YLabel { get; set; }
        public string ZLabel { get; set; }
        public Func<int, Symbol3DProperties> GetPointProperties { get; set; }

        public string ColorLabel { get; set; }
        public double ColorMax { get; set; }
        public double ColorMin { get; set; }
        public ScatterPlotValues ColorValues { get; set; }
        public string[] Labels { get; set; }
        public int[] Selection { get; set; }
        public Color SelectionColor { get; set; }
        public double XMax { get; set; }
        public double XMin { get; set; }
        public double YMax { get; set; }
        public double YMin { get; set; }
        public double ZMax { get; set; }
        public double ZMin { get; set; }
        public double[] XRange { get; set; }
        public double[] YRange { get; set; }
        public double[] ZRange { get; set; }

        public void SetLabels(string[] labels)
        {
            this.labels = labels;
            Invalidate();
        }

        public void SetLabelOptions(string[] options, Action<int> callback) => labelBox.SetOptions(options, 0, callback);

        public void InitScatterPlotData()
        {
            ComputeRanges();
            Invalidate();
        }

        public void InvalidateData() => Invalidate();

        public void RefreshView() => Invalidate();

        private int PointCount => XValues == null || YValues == null || ZValues == null ? 0 : Math.Min(XValues.Count, Math.Min(YValues.Count, ZValues.Count));

        private void ComputeRanges()
        {
            ScatterPlotValues[] all = { XValues, YValues, ZValues };
            for (int a = 0; a < 3; a++)
                ScatterPlotValues.Range(all[a], out ranges[2 * a], out ranges[2 * a + 1]);
        }

        // Scales a value of the given axis to [-1, 1].
        private double Scale(int axis, double v) => 2 * (v - ranges[2 * axis]) / (ranges[2 * axis + 1] - ranges[2 * axis]) - 1;

        private PointF Project(double x, double y, double z, Rectangle area)
        {
            double sx = x + depthX * z;
            double sy = y + depthY * z;
            double spanX = 2 * (1 + depthX);
            double spanY = 2 * (1 + depthY);
            return new PointF((float)(area.Left + (sx + 1 + depthX) / spanX * area.Width), (float)(area.Bottom - (sy + 1 + depthY) / spanY * area.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (double.IsNaN(ranges[0]))
                ComputeRanges();
            int top = labelBox.Visible ? labelBox.Bottom : 0;
            var area = new Rectangle(margin, top + margin, Math.Max(1, ClientSize.Width - 2 * margin), Math.Max(1, ClientSize.Height - top - 2 * margin));
            PointF origin = Project(-1, -1, -1, area);
            PointF[] ends = { Project(1, -1, -1, area), Project(-1, 1, -1, area), Project(-1, -1, 1, area) };
            string[] names = { XLabel, YLabel, ZLabel };
            for (int a = 0; a < 3; a++)
            {
                g.DrawLine(Pens.Black, origin, ends[a]);
                g.DrawString(names[a] ?? "", Font, Brushes.Black, ends[a].X + 3, ends[a].Y - Font.Height);
            }
            var order = Enumerable.Range(0, PointCount)
                .Where(i => !double.IsNaN(XValues[i]) && !double.IsNaN(YValues[i]) && !double.IsNaN(ZValues[i]))
                .OrderByDescending(i => ZValues[i]);
            var wg = new WfGraphics(g);
            foreach (int i in order)
            {
                PointF p = Project(Scale(0, XValues[i]), Scale(1, YValues[i]), Scale(2, ZValues[i]), area);
                Symbol3DProperties props = GetPointProperties?.Invoke(i) ?? new Symbol3DProperties(Color2.DarkGray, 6, 1);
                float r = props.Size / 2f;
                SymbolType.allSymbols[props.Type].Draw(props.Size, p.X, p.Y, wg, new Pen2(props.Color), new Brush2(props.Color));
                if (labels != null && i < labels.Length && !string.IsNullOrEmpty(labels[i]))
                    g.DrawString(labels[i], Font, Brushes.Black, p.X + r + 2, p.Y - Font.Height / 2f);
            }
        }
    }
}
