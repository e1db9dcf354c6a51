// Stand-in for Mapsui's Mapsui.Styles: how features are drawn (colours, fills, outlines, symbols,
// and the registry of the symbols' bitmaps).
using System.Collections.Generic;
using System.IO;

namespace Mapsui.Styles
{
    public interface IStyle
    {
    }

    public class Color
    {
        public Color(int r, int g, int b, int a = 255)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
        public int A { get; set; }

        public static Color Black => new Color(0, 0, 0);

        public static Color FromArgb(int a, int r, int g, int b) => new Color(r, g, b, a);
    }

    public class Brush
    {
        public Brush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public class Pen
    {
        public Pen(Color color, double width = 1)
        {
            Color = color;
            Width = width;
        }

        public Color Color { get; set; }
        public double Width { get; set; }
    }

    public class Offset
    {
        public Offset(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public class SymbolStyle : IStyle
    {
        /// <summary>
        /// Fill and Outline start null in this stub. In Mapsui a SymbolStyle is a VectorStyle, so
        /// it starts with a white fill and a grey outline.
        /// </summary>
        public Brush Fill { get; set; }
        public Pen Outline { get; set; }
        public double Opacity { get; set; } = 1;
        public double SymbolScale { get; set; } = 1;
        public int BitmapId { get; set; } = -1;
        public Offset SymbolOffset { get; set; } = new Offset(0, 0);
    }

    /// <summary>The bitmaps symbols refer to by id.</summary>
    public class BitmapRegistry
    {
        readonly List<Stream> bitmaps = new List<Stream>();

        public static BitmapRegistry Instance { get; } = new BitmapRegistry();

        public int Register(Stream bitmap)
        {
            lock (bitmaps)
            {
                bitmaps.Add(bitmap);
                return bitmaps.Count - 1;
            }
        }

        public Stream Get(int id)
        {
            lock (bitmaps) return bitmaps[id];
        }
    }
}
