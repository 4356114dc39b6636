// Stand-in for the host's platform-neutral graphics types (colours, pens, brushes, bitmaps, the
// drawing surface) and their conversions to and from System.Drawing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace BaseLibS.Graph
{
    /// <summary>
    /// An ARGB colour. The type converter reads "R, G, B" or "A, R, G, B", so a .resx can hold one
    /// as plain text.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Color2Converter))]
    public struct Color2
    {
        public Color2(int a, int r, int g, int b)
        {
            // Each argument is cast to byte, so a value outside 0 to 255 wraps (256 gives 0, -1
            // gives 255) here. System.Drawing.Color.FromArgb throws for such values instead.
            A = (byte)a;
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
        }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public static Color2 DarkGray => new Color2(255, 169, 169, 169);
        public static Color2 Black => new Color2(255, 0, 0, 0);
        public static Color2 White => new Color2(255, 255, 255, 255);

        public override string ToString() => $"{A}, {R}, {G}, {B}";
    }

    public class Color2Converter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (!(value is string s))
                return base.ConvertFrom(context, culture, value);
            string[] parts = s.Split(',');
            int[] v = Array.ConvertAll(parts, p => int.Parse(p.Trim(), CultureInfo.InvariantCulture));
            // Only numbers are read here. A colour name makes int.Parse throw, where
            // System.Drawing's ColorConverter accepts names. Two parts throw on v[2], and parts
            // past the fourth are dropped.
            return v.Length == 3 ? new Color2(255, v[0], v[1], v[2]) : new Color2(v[0], v[1], v[2], v[3]);
        }
    }

    public class Pen2
    {
        public Pen2(Color2 color, float width = 1)
        {
            Color = color;
            Width = width;
        }

        public Color2 Color { get; }
        public float Width { get; }
    }

    public class Brush2
    {
        public Brush2(Color2 color)
        {
            Color = color;
        }

        public Color2 Color { get; }
    }

    public static class Pens2
    {
        public static Pen2 Black => new Pen2(Color2.Black);
        public static Pen2 White => new Pen2(Color2.White);
    }

    public static class Brushes2
    {
        public static Brush2 Black => new Brush2(Color2.Black);
        public static Brush2 White => new Brush2(Color2.White);
    }

    /// <summary>
    /// An image as ARGB pixels, row by row.
    /// </summary>
    public class Bitmap2
    {
        public Bitmap2(int width, int height)
        {
            Width = width;
            Height = height;
            Pixels = new int[width * height];
        }

        public int Width { get; }
        public int Height { get; }
        public int[] Pixels { get; }
    }

    /// <summary>
    /// The drawing surface that symbols and table cells draw on.
    /// </summary>
    public interface IGraphics
    {
        void DrawLine(Pen2 pen, float x1, float y1, float x2, float y2);
        void DrawRectangle(Pen2 pen, float x, float y, float width, float height);
        void FillRectangle(Brush2 brush, float x, float y, float width, float height);
        void DrawEllipse(Pen2 pen, float x, float y, float width, float height);
        void FillEllipse(Brush2 brush, float x, float y, float width, float height);
        void DrawPolygon(Pen2 pen, PointF[] points);
        void FillPolygon(Brush2 brush, PointF[] points);
    }

    public static class GraphUtil
    {
        private static readonly Color2[] palette = {
            new Color2(255, 31, 119, 180), new Color2(255, 255, 127, 14), new Color2(255, 44, 160, 44),
            new Color2(255, 214, 39, 40), new Color2(255, 148, 103, 189), new Color2(255, 140, 86, 75),
            new Color2(255, 227, 119, 194), new Color2(255, 127, 127, 127), new Color2(255, 188, 189, 34),
            new Color2(255, 23, 190, 207)
        };

        /// <summary>
        /// A fixed palette; indices past its end start again at the first colour.
        /// </summary>
        public static Color2 GetPredefinedColor(int index) => palette[index % palette.Length];
    }
}

namespace BaseLib.Graphic
{
    using BaseLibS.Graph;

    public static class GraphUtils
    {
        public static Bitmap2 ToBitmap2(this Bitmap bitmap)
        {
            var result = new Bitmap2(bitmap.Width, bitmap.Height);
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    result.Pixels[y * bitmap.Width + x] = bitmap.GetPixel(x, y).ToArgb();
                }
            }
            return result;
        }

        public static Color2 ToColor2(this Color color) => new Color2(color.A, color.R, color.G, color.B);

        public static Color ToColor(this Color2 color) => Color.FromArgb(color.A, color.R, color.G, color.B);
    }

    /// <summary>
    /// IGraphics on a System.Drawing surface, for the Windows Forms controls.
    /// </summary>
    public class WfGraphics : IGraphics
    {
        private readonly Graphics g;

        public WfGraphics(Graphics g)
        {
            this.g = g;
        }

        private static Pen ToPen(Pen2 pen) => new Pen(pen.Color.ToColor(), pen.Width);

        private static Brush ToBrush(Brush2 brush) => new SolidBrush(brush.Color.ToColor());

        public void DrawLine(Pen2 pen, float x1, float y1, float x2, float y2)
        {
            using (var p = ToPen(pen)) g.DrawLine(p, x1, y1, x2, y2);
        }

        public void DrawRectangle(Pen2 pen, float x, float y, float width, float height)
        {
            using (var p = ToPen(pen)) g.DrawRectangle(p, x, y, width, height);
        }

        public void FillRectangle(Brush2 brush, float x, float y, float width, float height)
        {
            using (var b = ToBrush(brush)) g.FillRectangle(b, x, y, width, height);
        }

        public void DrawEllipse(Pen2 pen, float x, float y, float width, float height)
        {
            using (var p = ToPen(pen)) g.DrawEllipse(p, x, y, width, height);
        }

        public void FillEllipse(Brush2 brush, float x, float y, float width, float height)
        {
            using (var b = ToBrush(brush)) g.FillEllipse(b, x, y, width, height);
        }

        public void DrawPolygon(Pen2 pen, PointF[] points)
        {
            using (var p = ToPen(pen)) g.DrawPolygon(p, points);
        }

        public void FillPolygon(Brush2 brush, PointF[] points)
        {
            using (var b = ToBrush(brush)) g.FillPolygon(b, points);
        }
    }
}
