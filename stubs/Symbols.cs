// Stand-in for the host's plot symbols: the symbol kinds, how each is drawn, and the style of one
// point in a 2D or 3D plot.
using System.Drawing;
using BaseLibS.Graph;

namespace BaseLibS.Symbol
{
    public class SymbolType
    {
        public static readonly SymbolType[] allSymbols = {
            new SymbolType("Circle", false, 0), new SymbolType("Filled circle", true, 0),
            new SymbolType("Square", false, 4), new SymbolType("Filled square", true, 4),
            new SymbolType("Triangle", false, 3), new SymbolType("Filled triangle", true, 3),
            new SymbolType("Diamond", false, -4), new SymbolType("Filled diamond", true, -4)
        };

        public static readonly string[] allNames = System.Array.ConvertAll(allSymbols, s => s.Name);

        private readonly bool filled;
        // 0 is a circle, n > 0 a regular polygon with a flat base, -4 a square on its tip.
        private readonly int corners;

        private SymbolType(string name, bool filled, int corners)
        {
            Name = name;
            this.filled = filled;
            this.corners = corners;
        }

        public string Name { get; }

        /// <summary>
        /// Draws the symbol with the given size (its width) centred on (x, y).
        /// </summary>
        public void Draw(int size, float x, float y, IGraphics g, Pen2 pen, Brush2 brush)
        {
            float r = size / 2f;
            if (corners == 0)
            {
                if (filled)
                    g.FillEllipse(brush, x - r, y - r, size, size);
                g.DrawEllipse(pen, x - r, y - r, size, size);
                return;
            }
            int n = System.Math.Abs(corners);
            double start = corners < 0 ? 0 : -System.Math.PI / 2 - System.Math.PI / n;
            if (corners == 3)
                start = -System.Math.PI / 2;
            var points = new PointF[n];
            for (int i = 0; i < n; i++)
            {
                double angle = start + 2 * System.Math.PI * i / n;
                points[i] = new PointF(x + (float)(r * System.Math.Cos(angle)), y + (float)(r * System.Math.Sin(angle)));
            }
            if (filled)
                g.FillPolygon(brush, points);
            g.DrawPolygon(pen, points);
        }
    }

    /// <summary>
    /// Style of one point in a 2D plot; Type indexes SymbolType.allSymbols.
    /// </summary>
    public class SymbolProperties
    {
        public SymbolProperties(Color2 color, int size, int type, bool showLabel)
        {
            Color = color;
            Size = size;
            Type = type;
            ShowLabel = showLabel;
        }

        public Color2 Color { get; }
        public int Size { get; }
        public int Type { get; }
        public bool ShowLabel { get; }
    }

    /// <summary>
    /// Style of one point in a 3D plot.
    /// </summary>
    public class Symbol3DProperties
    {
        public Symbol3DProperties(Color2 color, int size, int type)
        {
            Color = color;
            Size = size;
            Type = type;
        }

        public Color2 Color { get; }
        public int Size { get; }
        public int Type { get; }
    }
}
