// Stand-in for Android.Graphics (+ .Drawables), Android.Text and Android.Util: colours as ARGB values,
// bitmaps as plain pixel buffers, typefaces read from the app's assets; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public Color(byte r, byte g, byte b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) { argb = (a << 24) | ((r & 255) << 16) | ((g & 255) << 8) | (b & 255); }
        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;
        public int ToArgb() => argb;
        public static implicit operator int(Color c) => c.argb;
        public static bool operator ==(Color a, Color b) => a.argb == b.argb;
        public static bool operator !=(Color a, Color b) => a.argb != b.argb;
        public override bool Equals(object o) => o is Color c && c.argb == argb;
        public override int GetHashCode() => argb;
        public override string ToString() => "#" + argb.ToString("X8");

        public static Color Argb(int a, int r, int g, int b) => new Color(r, g, b, a);
        public static Color Rgb(int r, int g, int b) => new Color(r, g, b);
        public static int GetAlphaComponent(int c) => (c >> 24) & 255;
        public static int GetRedComponent(int c) => (c >> 16) & 255;
        public static int GetGreenComponent(int c) => (c >> 8) & 255;
        public static int GetBlueComponent(int c) => c & 255;

        /// <summary>#RGB, #RRGGBB, #AARRGGBB or a colour name, as the device parses them.</summary>
        public static Color ParseColor(string colorString)
        {
            if (string.IsNullOrEmpty(colorString)) throw new ArgumentException("Unknown color");
            if (colorString[0] == '#')
            {
                var hex = colorString.Substring(1);
                if (hex.Length == 3 || hex.Length == 4) { var s = ""; foreach (var ch in hex) s += new string(ch, 2); hex = s; }
                long v = long.Parse(hex, NumberStyles.HexNumber);
                if (hex.Length == 6) v |= 0xFF000000L;
                else if (hex.Length != 8) throw new ArgumentException("Unknown color");
                return new Color(unchecked((int)v));
            }
            switch (colorString.ToLowerInvariant())
            {
                case "black": return Black;
                case "white": return White;
                case "red": return Red;
                case "green": return Green;
                case "blue": return Blue;
                case "gray": case "grey": return Gray;
                case "transparent": return Transparent;
                case "yellow": return Yellow;
                default: throw new ArgumentException("Unknown color");
            }
        }

        static Color C(uint v) => new Color(unchecked((int)v));
        public static Color Black => C(0xFF000000);
        public static Color White => C(0xFFFFFFFF);
        public static Color Transparent => C(0x00000000);
        public static Color Red => C(0xFFFF0000);
        public static Color Green => C(0xFF008000);
        public static Color Blue => C(0xFF0000FF);
        public static Color Yellow => C(0xFFFFFF00);
        public static Color Gray => C(0xFF808080);
        public static Color DarkGray => C(0xFFA9A9A9);
        public static Color LightGray => C(0xFFD3D3D3);
        public static Color DarkRed => C(0xFF8B0000);
        public static Color DarkGreen => C(0xFF006400);
        public static Color DarkOrange => C(0xFFFF8C00);
        public static Color DarkSeaGreen => C(0xFF8FBC8B);
        public static Color IndianRed => C(0xFFCD5C5C);
        public static Color Purple => C(0xFF800080);
        public static Color BlueViolet => C(0xFF8A2BE2);
        public static Color Orange => C(0xFFFFA500);
    }

    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }
    [Flags] public enum PaintFlags { AntiAlias = 1, FilterBitmap = 2, UnderlineText = 8, StrikeThruText = 16, FakeBoldText = 32 }

    /// <summary>A font: CreateFromAsset reads the file from the app's assets folder.</summary>
    public class Typeface : Java.Lang.Object
    {
        public static readonly Typeface Default = new Typeface("default", null);
        public static readonly Typeface DefaultBold = new Typeface("default-bold", null);
        Typeface(string name, byte[] data) { Name = name; Data = data; }
        public string Name { get; }
        public byte[] Data { get; }
        public TypefaceStyle Style { get; private set; }
        static readonly Dictionary<string, Typeface> loaded = new Dictionary<string, Typeface>();
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            var file = AssetManager.PathOf(path);
            lock (loaded)
            {
                if (loaded.TryGetValue(file, out var t)) return t;
                if (!System.IO.File.Exists(file)) throw new Java.Lang.RuntimeException("Font asset not found " + path);
                return loaded[file] = new Typeface(path, System.IO.File.ReadAllBytes(file));
            }
        }
        public static Typeface CreateFromFile(string path) => new Typeface(path, System.IO.File.ReadAllBytes(path));
        public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface(family?.Name, family?.Data) { Style = style };
    }

    public class Rect : Java.Lang.Object
    {
        public Rect() { }
        public Rect(int left, int top, int right, int bottom) { Set(left, top, right, bottom); }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
        public void Set(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
    }

    public class RectF : Java.Lang.Object
    {
        public RectF(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public float Left, Top, Right, Bottom;
    }

    public class Paint : Java.Lang.Object
    {
        public Paint() { }
        public Paint(PaintFlags flags) { Flags = flags; }
        public Color Color { get; set; }
        public PaintFlags Flags { get; set; }
        public float TextSize { get; set; }
        public Typeface Typeface { get; set; }
        public float StrokeWidth { get; set; }
        public bool AntiAlias { get; set; }
        public Style Style { get; set; }
        public Typeface SetTypeface(Typeface tf) => Typeface = tf;
    }
    public enum Style { Fill = 0, Stroke = 1, FillAndStroke = 2 }

    /// <summary>A bitmap: width, height and ARGB pixels; Compress writes a PNG-named file of raw pixels.</summary>
    public sealed class Bitmap : Java.Lang.Object
    {
        readonly int[] pixels;
        Bitmap(int width, int height, Config config) { Width = width; Height = height; GetConfig = config; pixels = new int[Math.Max(0, width * height)]; }
        public int Width { get; }
        public int Height { get; }
        public Config GetConfig { get; }
        public bool IsRecycled { get; private set; }
        public int ByteCount => pixels.Length * 4;
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config);
        public static Bitmap CreateBitmap(Android.Util.DisplayMetrics display, int width, int height, Config config) => new Bitmap(width, height, config);
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height)
        {
            var b = new Bitmap(width, height, source.GetConfig);
            for (int j = 0; j < height; j++) for (int i = 0; i < width; i++) b.pixels[j * width + i] = source.GetPixel(x + i, y + j);
            return b;
        }
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter) => CreateBitmap(source, x, y, width, height);
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            var b = new Bitmap(dstWidth, dstHeight, src.GetConfig);
            for (int j = 0; j < dstHeight; j++) for (int i = 0; i < dstWidth; i++)
                    b.pixels[j * dstWidth + i] = src.GetPixel(src.Width * i / Math.Max(1, dstWidth), src.Height * j / Math.Max(1, dstHeight));
            return b;
        }
        public int GetPixel(int x, int y) => x >= 0 && y >= 0 && x < Width && y < Height ? pixels[y * Width + x] : 0;
        public void SetPixel(int x, int y, int color) { if (x >= 0 && y >= 0 && x < Width && y < Height) pixels[y * Width + x] = color; }
        public void GetPixels(int[] dest, int offset, int stride, int x, int y, int width, int height)
        {
            for (int j = 0; j < height; j++) for (int i = 0; i < width; i++) dest[offset + j * stride + i] = GetPixel(x + i, y + j);
        }
        public void EraseColor(int color) { for (int i = 0; i < pixels.Length; i++) pixels[i] = color; }
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            var w = new BinaryWriter(stream);
            w.Write(Width); w.Write(Height);
            foreach (var p in pixels) w.Write(p);
            w.Flush();
            return true;
        }
        internal static Bitmap Read(Stream s)
        {
            var r = new BinaryReader(s);
            var b = new Bitmap(r.ReadInt32(), r.ReadInt32(), Config.Argb8888);
            for (int i = 0; i < b.pixels.Length; i++) b.pixels[i] = r.ReadInt32();
            return b;
        }
        public void Recycle() => IsRecycled = true;

        public sealed class Config : Java.Lang.Object
        {
            Config(string n) { name = n; }
            readonly string name;
            public static readonly Config Argb8888 = new Config("ARGB_8888");
            public static readonly Config Rgb565 = new Config("RGB_565");
            public static readonly Config Alpha8 = new Config("ALPHA_8");
            public override string ToString() => name;
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            CompressFormat(string n) { name = n; }
            readonly string name;
            public static readonly CompressFormat Png = new CompressFormat("PNG");
            public static readonly CompressFormat Jpeg = new CompressFormat("JPEG");
            public static readonly CompressFormat Webp = new CompressFormat("WEBP");
            public override string ToString() => name;
        }
    }

    public class Matrix : Java.Lang.Object
    {
        public bool PostRotate(float degrees) => true;
        public bool PostScale(float sx, float sy) => true;
    }

    /// <summary>Decodes bitmaps written by Bitmap.Compress; resource images are blank 48x48 bitmaps.</summary>
    public static class BitmapFactory
    {
        public static Bitmap DecodeResource(Resources res, int id) => Bitmap.CreateBitmap(48, 48, Bitmap.Config.Argb8888);
        public static Bitmap DecodeResource(Resources res, int id, Options opts) => DecodeResource(res, id);
        public static Bitmap DecodeFile(string pathName) { try { using (var s = System.IO.File.OpenRead(pathName)) return Bitmap.Read(s); } catch (Exception) { return null; } }
        public static Bitmap DecodeFile(string pathName, Options opts) => DecodeFile(pathName);
        public static Bitmap DecodeStream(Stream s) { try { return Bitmap.Read(s); } catch (Exception) { return null; } }
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) { try { return Bitmap.Read(new MemoryStream(data, offset, length)); } catch (Exception) { return null; } }
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
            public Bitmap.Config InPreferredConfig { get; set; }
        }
    }

    /// <summary>A canvas over a bitmap: rectangles and bitmaps are copied in; text and paths are not drawn.</summary>
    public class Canvas : Java.Lang.Object
    {
        readonly Bitmap bitmap;
        public Canvas() { }
        public Canvas(Bitmap bitmap) { this.bitmap = bitmap; }
        public int Width => bitmap?.Width ?? 0;
        public int Height => bitmap?.Height ?? 0;
        public void DrawColor(Color color) => bitmap?.EraseColor(color);
        public void DrawRect(float left, float top, float right, float bottom, Paint paint)
        {
            if (bitmap == null) return;
            for (int y = (int)Math.Max(0, top); y < Math.Min(bitmap.Height, bottom); y++)
                for (int x = (int)Math.Max(0, left); x < Math.Min(bitmap.Width, right); x++) bitmap.SetPixel(x, y, paint.Color);
        }
        public void DrawRect(Rect r, Paint paint) => DrawRect(r.Left, r.Top, r.Right, r.Bottom, paint);
        public void DrawBitmap(Bitmap b, float left, float top, Paint paint)
        {
            if (bitmap == null || b == null) return;
            for (int y = 0; y < b.Height; y++) for (int x = 0; x < b.Width; x++) bitmap.SetPixel((int)left + x, (int)top + y, b.GetPixel(x, y));
        }
        public void DrawBitmap(Bitmap b, Rect src, Rect dst, Paint paint) => DrawBitmap(b, dst?.Left ?? 0, dst?.Top ?? 0, paint);
        public void DrawText(string text, float x, float y, Paint paint) { }
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { }
        public void DrawPicture(Picture picture) { }
        public int Save() => 1;
        public void Restore() { }
        public void Translate(float dx, float dy) { }
        public void Scale(float sx, float sy) { }
    }

    public class Picture : Java.Lang.Object
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public void Draw(Canvas canvas) { }
    }

    public class ColorFilter : Java.Lang.Object { }
    public class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode) { Color = color; }
        public Color Color { get; }
    }
    public static class PorterDuff
    {
        public sealed class Mode : Java.Lang.Object
        {
            Mode() { }
            public static readonly Mode SrcAtop = new Mode();
            public static readonly Mode SrcIn = new Mode();
            public static readonly Mode Multiply = new Mode();
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public Drawable() { }
        internal Drawable(int resourceId) { ResourceId = resourceId; }
        internal int ResourceId { get; }
        public int Alpha { get; private set; } = 255;
        public virtual void SetAlpha(int alpha) => Alpha = alpha;
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { }
        public void SetTint(int color) { }
        public void SetBounds(int left, int top, int right, int bottom) { }
        public Drawable Mutate() => this;
        public int IntrinsicWidth => 48;
        public int IntrinsicHeight => 48;
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable() { }
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Resources res, Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
    }

    public class GradientDrawable : Drawable
    {
        public void SetColor(int argb) { }
        public void SetCornerRadius(float r) { }
        public void SetStroke(int width, Color color) { }
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes { Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4, NumberFlagSigned = 4096, NumberFlagDecimal = 8192, TextVariationPassword = 128, TextFlagMultiLine = 131072 }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(string text) { Editable = new StringEditable(text); }
        public IEditable Editable { get; }
        sealed class StringEditable : Java.Lang.Object, IEditable { readonly string s; public StringEditable(string s) { this.s = s; } public override string ToString() => s; public int Length() => s.Length; }
    }

    public interface IEditable : Java.Lang.ICharSequence { int Length(); }

    internal sealed class Editable : Java.Lang.Object, IEditable
    {
        readonly Android.Widget.TextView view;
        public Editable(Android.Widget.TextView view) { this.view = view; }
        public override string ToString() => view.Text;
        public int Length() => view.Text.Length;
    }

    public interface ITextWatcher : IJavaObject
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }

    public static class TextUtils
    {
        public static bool IsEmpty(string s) => string.IsNullOrEmpty(s);
        public static bool IsEmpty(Java.Lang.ICharSequence s) => s == null || string.IsNullOrEmpty(s.ToString());
        public sealed class TruncateAt : Java.Lang.Object
        {
            TruncateAt() { }
            public static readonly TruncateAt End = new TruncateAt();
            public static readonly TruncateAt Start = new TruncateAt();
            public static readonly TruncateAt Middle = new TruncateAt();
            public static readonly TruncateAt Marquee = new TruncateAt();
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject { int AttributeCount { get; } string GetAttributeValue(string ns, string name); }
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 1f;
        public float ScaledDensity { get; set; } = 1f;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public int DensityDpi { get; set; } = 160;
        public float Xdpi { get; set; } = 160;
        public float Ydpi { get; set; } = 160;
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                case ComplexUnitType.Pt: return value * metrics.Xdpi / 72f;
                case ComplexUnitType.In: return value * metrics.Xdpi;
                case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
                default: return value;
            }
        }
    }

    /// <summary>Log lines go to standard error.</summary>
    public static class Log
    {
        static int W(string level, string tag, string msg) { Console.Error.WriteLine(level + "/" + tag + ": " + msg); return 0; }
        public static int Debug(string tag, string msg) => W("D", tag, msg);
        public static int Info(string tag, string msg) => W("I", tag, msg);
        public static int Warn(string tag, string msg) => W("W", tag, msg);
        public static int Error(string tag, string msg) => W("E", tag, msg);
        public static int Error(string tag, Java.Lang.Throwable tr, string msg) => W("E", tag, msg + " " + tr);
        public static int Verbose(string tag, string msg) => W("V", tag, msg);
        public static int Debug(string tag, string format, params object[] args) => W("D", tag, string.Format(format, args));
        public static int Info(string tag, string format, params object[] args) => W("I", tag, string.Format(format, args));
        public static int Warn(string tag, string format, params object[] args) => W("W", tag, string.Format(format, args));
        public static int Error(string tag, string format, params object[] args) => W("E", tag, string.Format(format, args));
    }
}
