/*
 * Takes a WebView and a flag that tells whether its output is shareable.
 */
using Android.Content;
using Android.Webkit;

namespace IXRIVAN.Interfaces
{
    public interface ISharePrint
    {
        void SharePrint(WebView webView, bool isShareable);
    }
}
