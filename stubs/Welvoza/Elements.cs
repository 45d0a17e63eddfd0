// Stand-in for the map SDK's vector elements (markers, lines), their geometry and styles, and the
// graphics helpers that go with them: plain values, nothing is drawn.
using System;
using Android.Runtime;
using Org.Welvoza.Core;
using Org.Welvoza.Geometry;
using Org.Welvoza.Styles;

namespace Org.Welvoza.Graphics
{
    public class ARGB
    {
        public readonly int A, R, G, B;

        public ARGB(int a, int r, int g, int b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }
    }

    class AndroidBitmap : Bitmap
    {
        public readonly Android.Graphics.Bitmap Source;

        public AndroidBitmap(Android.Graphics.Bitmap source) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            Source = source;
        }
    }
}

namespace Org.Welvoza.Utils
{
    public static class BitmapUtils
    {
        public static Org.Welvoza.Graphics.Bitmap CreateBitmapFromAndroidBitmap(Android.Graphics.Bitmap bmp) => new Org.Welvoza.Graphics.AndroidBitmap(bmp);
    }
}

namespace Org.Welvoza.Styles
{
    public class MarkerStyle : BaseMarkerStyle
    {
        public readonly float Size;
        public readonly Org.Welvoza.Graphics.Bitmap Bitmap;

        internal MarkerStyle(float size, Org.Welvoza.Graphics.Bitmap bitmap) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            Size = size;
            Bitmap = bitmap;
        }
    }

    public class MarkerStyleCreator : BaseMarkerStyleCreator
    {
        public MarkerStyleCreator() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
        }

        public float Size { get; set; }

        public Org.Welvoza.Graphics.Bitmap Bitmap { get; set; }

        public MarkerStyle BuildStyle() => new MarkerStyle(Size, Bitmap);
    }

    public class LineStyleCreator : StyleCreator
    {
        public LineStyleCreator() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
        }

        public Org.Welvoza.Graphics.ARGB Color { get; set; }

        public float Width { get; set; }

        public float StretchFactor { get; set; }

        public LineStyle BuildStyle() => new PlainLineStyle(Color, Width, StretchFactor);
    }

    class PlainLineStyle : LineStyle
    {
        public readonly Org.Welvoza.Graphics.ARGB Color;
        public readonly float Width, StretchFactor;

        public PlainLineStyle(Org.Welvoza.Graphics.ARGB color, float width, float stretchFactor) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            Color = color;
            Width = width;
            StretchFactor = stretchFactor;
        }
    }
}

namespace Org.Welvoza.Geometry
{
    public class LineGeom : Geometry
    {
        public readonly LngLatVector Poses;

        public LineGeom(LngLatVector poses) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            Poses = poses;
        }
    }
}

namespace Org.Welvoza.Vectorelements
{
    public class Marker : Element
    {
        public Marker(LngLat pos, MarkerStyle style) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            Pos = pos;
            Style = style;
        }

        public LngLat Pos { get; private set; }

        public MarkerStyle Style { get; }

        public void SetPos(LngLat pos) => Pos = pos;
    }

    public class Line : Element
    {
        public readonly LineGeom Geometry;
        public readonly LineStyle Style;

        public Line(LineGeom geometry, LineStyle style) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            Geometry = geometry;
            Style = style;
        }
    }
}
