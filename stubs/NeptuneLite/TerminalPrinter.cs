// Stand-in for the terminal's built-in printer (IPrinter): Init starts a page, PrintBitmap puts a
// bitmap on it and Start "prints" the page by writing each bitmap as a PNG file to
// <app files folder (Context.FilesDir)>/NeptuneLite/.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Graphics;
using Com.Jalrera.Dal;
using Com.Jalrera.Dal.Entity;

namespace Com.Jalrera.Neptunelite.Api
{
    class TerminalPrinter : Java.Lang.Object, IPrinter
    {
        readonly Context context;
        readonly List<Bitmap> page = new List<Bitmap>();

        public TerminalPrinter(Context context)
        {
            this.context = context;
        }

        /// <summary>0: ready.</summary>
        public int Status => 0;

        public void Init()
        {
            lock (page)
                page.Clear();
        }

        public void PrintBitmap(Bitmap p0)
        {
            lock (page)
                page.Add(p0);
        }

        /// <summary>
        /// Prints the page and returns the printer status.
        /// </summary>
        public int Start()
        {
            lock (page)
            {
                var folder = System.IO.Path.Combine(context.FilesDir.AbsolutePath, "NeptuneLite");
                Directory.CreateDirectory(folder);
                var stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
                for (int i = 0; i < page.Count; i++)
                {
                    using (var stream = new FileStream(System.IO.Path.Combine(folder, $"print-{stamp}-{i + 1}.png"), FileMode.Create))
                        page[i].Compress(Bitmap.CompressFormat.Png, 100, stream);
                }
                page.Clear();
                return Status;
            }
        }

        static NotSupportedException NotHere() => new NotSupportedException("Not part of this printer stand-in.");

        public int CutMode => throw NotHere();
        public int DotLine => throw NotHere();
        public void CutPaper(int p0) => throw NotHere();
        public void DoubleHeight(bool p0, bool p1) => throw NotHere();
        public void DoubleWidth(bool p0, bool p1) => throw NotHere();
        public void FontSet(EFontTypeAscii p0, EFontTypeExtCode p1) => throw NotHere();
        public void Invert(bool p0) => throw NotHere();
        public void LeftIndent(int p0) => throw NotHere();
        public void Print(Bitmap p0, IPrinterPinterListener p1) => throw NotHere();
        public void Print(Bitmap p0, int p1, IPrinterPinterListener p2) => throw NotHere();
        public void PrintBitmapWithMonoThreshold(Bitmap p0, int p1) => throw NotHere();
        public void PrintStr(string p0, string p1) => throw NotHere();
        public void SetGray(int p0) => throw NotHere();
        public void SpaceSet(sbyte p0, sbyte p1) => throw NotHere();
        public void Step(int p0) => throw NotHere();
    }
}
