// Stand-in for the host's 2D scatter plot control: axes, styled points, labels and a rubber-band selection.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BaseLib.Graphic;
using BaseLibS.Graph;
using BaseLibS.Symbol;
using UtilsWf;

namespace PluginBase.Scatter
{
    public class ScatterPlotView2 : UserControl
    {
        public readonly ScatterPlotMainView mainView;
        private readonly LabelChoiceBox labelBox = new LabelChoiceBox();
        private int[] selection = new int[0];

        public ScatterPlotView2()
        {
            mainView = new ScatterPlotMainView(this) { Dock = DockStyle.Fill };
            Controls.Add(mainView);
            Controls.Add(labelBox);
            SelectionColor = new Color2(255, 255, 0, 0);
        }

        public Func<int, SymbolProperties> GetPointProperties
        {
            get => mainView.GetPointProperties;
            set => mainView.GetPointProperties = value;
        }

        public int[] Selection
        {
            get => selection;
            set
            {
                selection = value ?? new int[0];
                mainView.Invalidate();
            }
        }

        public Color2 SelectionColor { get; set; }
        public string XLabel { get; set; }
        public string YLabel { get; set; }
        public ScatterPlotValues XValues { get; set; }
        public ScatterPlotValues YValues { get; set; }

        public bool IsSelected(int index) => Array.IndexOf(selection, index) >= 0;

        public void SetLabels(string[] labels) => mainView.SetLabels(labels);

        public void SetLabelOptions(string[] options, int selected, Action<int> callback) => labelBox.SetOptions(options, selected, callback);

        public void InitScatterPlotData()
        {
            mainView.ComputeRanges();
            mainView.Invalidate();
        }

        public void InvalidateData() => mainView.Invalidate();
    }

    public class ScatterPlotMainView : Control
    {
        private const int margin = 45;
        private readonly ScatterPlotView2 owner;
        private string[] labels;
        private double xMin = double.NaN, xMax, yMin, yMax;
        private Point dragStart;
        private Rectangle dragRect;
        private bool dragging;

        internal ScatterPlotMainView(ScatterPlotView2 owner)
        {
            this.owner = owner;
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        public event EventHandler SelectionChanged;

        public Func<int, SymbolProperties> GetPointProperties { get; set; }

        public void SetLabels(string[] labels)
        {
            this.labels = labels;
            Invalidate();
        }

        internal void ComputeRanges()
        {
            ScatterPlotValues.Range(owner.XValues, out xMin, out xMax);
            ScatterPlotValues.Range(owner.YValues, out yMin, out yMax);
        }

        private int PointCount => owner.XValues == null || owner.YValues == null ? 0 : Math.Min(owner.XValues.Count, owner.YValues.Count);

        private Rectangle PlotArea => new Rectangle(margin, 10, Math.Max(1, ClientSize.Width - margin - 10), Math.Max(1, ClientSize.Height - margin - 10));

        private bool ToScreen(int i, out PointF p)
        {
            double x = owner.XValues[i];
            double y = owner.YValues[i];
            p = PointF.Empty;
            if (double.IsNaN(x) || double.IsNaN(y))
                return false;
            Rectangle area = PlotArea;
            p = new PointF((float)(area.Left + (x - xMin) / (xMax - xMin) * area.Width), (float)(area.Bottom - (y - yMin) / (yMax - yMin) * area.Height));
            return true;
        }

        private SymbolProperties PropertiesOf(int i) =>
            GetPointProperties?.Invoke(i) ?? new SymbolProperties(Color2.DarkGray, 6, 1, false);

        private static SymbolType SymbolOf(SymbolProperties props) =>
            SymbolType.allSymbols[Math.Max(0, Math.Min(props.Type, SymbolType.allSymbols.Length - 1))];

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (double.IsNaN(xMin))
                ComputeRanges();
            Rectangle area = PlotArea;
            g.DrawRectangle(Pens.Black, area);
            using (var format = new StringFormat { Alignment = StringAlignment.Center })
            {
                g.DrawString(xMin.ToString("G3", CultureInfo.InvariantCulture), Font, Brushes.Black, area.Left, area.Bottom + 2, format);
                g.DrawString(xMax.ToString("G3", CultureInfo.InvariantCulture), Font, Brushes.Black, area.Right, area.Bottom + 2, format);
                g.DrawString(owner.XLabel ?? "", Font, Brushes.Black, area.Left + area.Width / 2f, area.Bottom + 18, format);
                g.DrawString(yMin.ToString("G3", CultureInfo.InvariantCulture), Font, Brushes.Black, 2, area.Bottom - Font.Height);
                g.DrawString(yMax.ToString("G3", CultureInfo.InvariantCulture), Font, Brushes.Black, 2, area.Top);
                var state = g.Save();
                g.TranslateTransform(4, area.Top + area.Height / 2f);
                g.RotateTransform(-90);
                g.DrawString(owner.YLabel ?? "", Font, Brushes.Black, 0, 0, format);
                g.Restore(state);
            }
            var wg = new WfGraphics(g);
            g.SetClip(area);
            for (int i = 0; i < PointCount; i++)
            {
                if (!ToScreen(i, out PointF p))
                    continue;
                SymbolProperties props = PropertiesOf(i);
                SymbolOf(props).Draw(props.Size, p.X, p.Y, wg, new Pen2(props.Color), new Brush2(props.Color));
            }
            g.ResetClip();
            for (int i = 0; i < PointCount; i++)
            {
                SymbolProperties props = PropertiesOf(i);
                if (props.ShowLabel && labels != null && i < labels.Length && ToScreen(i, out PointF p))
                    g.DrawString(labels[i] ?? "", Font, Brushes.Black, p.X + props.Size / 2f + 2, p.Y - Font.Height / 2f);
            }
            var pen = new Pen2(owner.SelectionColor);
            var brush = new Brush2(owner.SelectionColor);
            foreach (int i in owner.Selection)
            {
                if (i >= 0 && i < PointCount && ToScreen(i, out PointF p))
                {
                    SymbolProperties props = PropertiesOf(i);
                    SymbolOf(props).Draw(props.Size, p.X, p.Y, wg, pen, brush);
                }
            }
            if (dragging)
            {
                using (var dash = new Pen(Color.Black) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                    g.DrawRectangle(dash, dragRect);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            dragging = true;
            dragStart = e.Location;
            dragRect = new Rectangle(e.Location, Size.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!dragging)
                return;
            dragRect = Rectangle.FromLTRB(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y), Math.Max(dragStart.X, e.X), Math.Max(dragStart.Y, e.Y));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!dragging || e.Button != MouseButtons.Left)
                return;
            dragging = false;
            dragRect = Rectangle.FromLTRB(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y), Math.Max(dragStart.X, e.X), Math.Max(dragStart.Y, e.Y));
            var selected = new List<int>();
            if (dragRect.Width > 0 && dragRect.Height > 0)
            {
                if (double.IsNaN(xMin))
                    ComputeRanges();
                for (int i = 0; i < PointCount; i++)
                {
                    if (ToScreen(i, out PointF p) && dragRect.Contains(Point.Round(p)))
                        selected.Add(i);
                }
            }
            owner.Selection = selected.ToArray();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
