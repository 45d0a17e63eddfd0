using System;
using System.Collections.Generic;
using Android.Graphics;
using PacketParser.Entities;

namespace IXRIVAN.Classes
{
    /// <summary>
    /// A bitmap prepared for a thermal printer's raster command (GS v 0): one bit per pixel, rows
    /// of WidthByte bytes, the leftmost pixel in the highest bit, a set bit printing black.
    /// </summary>
    public class PrintableImage
    {
        /// <summary>
        /// Pixels darker than this (0..255 luminance) print black.
        /// </summary>
        const int Threshold = 128;

        public Bitmap Image { get; }
        public int Width => Image.Width;
        public int Height => Image.Height;

        public int WidthByte => (Width + 7) / 8;
        public int WidthByteLsb => WidthByte & 0xFF;
        public int WidthByteMsb => (WidthByte >> 8) & 0xFF;
        public int HeightLsb => Height & 0xFF;
        public int HeightMsb => (Height >> 8) & 0xFF;

        public PrintableImage(Bitmap image)
        {
            Image = image ?? throw new ArgumentNullException(nameof(image));
        }

        /// <summary>
        /// Cuts the image into horizontal strips of at most maxHeight rows, top to bottom.
        /// </summary>
        public IEnumerable<PrintableImage> Split(int maxHeight)
        {
            for (int top = 0; top < Height; top += maxHeight)
                yield return new PrintableImage(Bitmap.CreateBitmap(Image, 0, top, Width, Math.Min(maxHeight, Height - top)));
        }

        public byte[] GetFlatImage()
        {
            using (var perfMonitor = new PerfMonitor())
            {
                byte[] flat = new byte[WidthByte * Height];
                try
                {
                    int[] pixels = new int[Width * Height];
                    Image.GetPixels(pixels, 0, Width, 0, 0, Width, Height);
                    for (int y = 0; y < Height; y++)
                        for (int x = 0; x < Width; x++)
                        {
                            int p = pixels[y * Width + x];
                            int alpha = (p >> 24) & 0xFF;
                            int luminance = (((p >> 16) & 0xFF) * 299 + ((p >> 8) & 0xFF) * 587 + (p & 0xFF) * 114) / 1000;
                            // A transparent pixel is paper, not ink.
                            if (alpha != 0 && luminance < Threshold)
                                flat[y * WidthByte + x / 8] |= (byte)(0x80 >> (x % 8));
                        }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return flat;
            }
        }
    }
}
