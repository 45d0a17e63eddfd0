/*
 * Print view contract: reports its print style, returns a Bitmap to print and accepts a WebView
 * width.
 */
using Android.Graphics;
using PacketParser.Entities;

namespace IXRIVAN.Interfaces
{
    interface IPrintFragment
    {
        AndroidPrintStyle Style { get; }

        Bitmap GetPrintBitmap();
        void SetWebViewWidth(int width);
    }
}
