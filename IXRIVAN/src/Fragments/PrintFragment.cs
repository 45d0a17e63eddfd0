/*
 * Shows one print template's HTML in a WebView and turns the rendered page into a bitmap for
 * printing or sharing. NewInstance puts the style into the fragment arguments as JSON, and
 * OnCreate reads it back, so Style is set before OnCreateView loads its Html. Once loaded, the
 * view is handed to the hosting activity if it implements ISharePrint. A caller sizes the view
 * with SetWebViewWidth before calling GetPrintBitmap, because the bitmap takes the view's current
 * width. When a page finishes, WebClient runs script that passes the body's scroll height to
 * WebAppInterface.resize through the AndroidFunction bridge.
 */
using Android.App;
using Android.OS;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using EntityCache.Business;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Fragments;
using IXRIVAN.ViewAux;
using PacketParser;
using PacketParser.Entities;
using System;
using Android.Graphics;
using Android.Webkit;
using Java.Interop;
using Newtonsoft.Json.Serialization;

namespace IXRIVAN.Fragments
{
    public class WebClient : WebViewClient
    {
        public override void OnPageFinished(WebView view, string url)
        {
            try
            {
                // The script name must match the name given to AddJavascriptInterface in
                // OnCreateView, and running it after the page finishes means scrollHeight reflects
                // the laid-out document.
                view.LoadUrl("javascript:AndroidFunction.resize(document.body.scrollHeight)");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            base.OnPageFinished(view, url);
        }
    }
    public class WebAppInterface
    {

        readonly Activity context;
        /// <summary>
        /// Keeps the activity so the bridge can read its display metrics.
        /// </summary>
        public WebAppInterface(Activity context)
        {
            this.context = context;
        }
        /// <summary>
        /// The attribute is what makes this method callable from page script; the height arrives in
        /// CSS pixels, as scrollHeight gives it.
        /// </summary>
        [JavascriptInterface]
        public void resize(float height)
        {
            float density = context.Resources.DisplayMetrics.Density;
        }
    }

    /// <summary>
    /// One tab of the print preview: shows a print template's HTML in a WebView and gives the
    /// printed bitmap of it. A bitmap template may be shared as a picture.
    /// </summary>
    public class PrintFragment : Fragment, Interfaces.IPrintFragment
    {
        private WebView webView;

        public AndroidPrintStyle Style { get; private set; }

        public static PrintFragment NewInstance(AndroidPrintStyle style)
        {
            var fragment = new PrintFragment();
            var bundle = new Bundle();
            // Arguments survive fragment recreation, so the style travels as a JSON string in the
            // bundle and OnCreate deserializes it.
            bundle.PutString("Style", Newtonsoft.Json.JsonConvert.SerializeObject(style));
            fragment.Arguments = bundle;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    base.OnCreate(savedInstanceState);
                    // A missing or unreadable argument is logged and leaves Style null;
                    // OnCreateView then loads null HTML and passes false to SharePrint through the
                    // ?. checks.
                    Style = Newtonsoft.Json.JsonConvert.DeserializeObject<AndroidPrintStyle>(Arguments.GetString("Style"));
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    webView = new WebView(Activity);
                    webView.Settings.JavaScriptEnabled = true;
                    webView.Settings.LoadWithOverviewMode = true;
                    webView.Settings.UseWideViewPort = true;
                    webView.AddJavascriptInterface(new WebAppInterface(Activity), "AndroidFunction");
                    webView.SetWebViewClient(new WebClient());
                    // The asset base URL lets relative links in the template, such as images or
                    // style sheets, resolve against the app's assets folder.
                    webView.LoadDataWithBaseURL("file:///android_asset/", Style?.Html, "text/html", "UTF-8", null);

                    // The flag tells the activity whether this template is a bitmap format that
                    // may be shared as a picture; a null Style gives false.
                    if (Activity is Interfaces.ISharePrint sharePrint)
                        sharePrint.SharePrint(webView, Style?.PrintFormat == PrintFormat.Bitmap);
                    return webView;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // On failure the fragment gets no view, and the error is only logged.
                    return null;
                }
            }
        }

        public void SetWebViewWidth(int width)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    // An exact width with an unspecified height lets the page take its full
                    // height, and Layout then gives the view real bounds even when it is off
                    // screen, which GetPrintBitmap needs for Width.
                    webView.LayoutParameters = new Android.Views.ViewGroup.LayoutParams(width, Android.Views.ViewGroup.LayoutParams.WrapContent);
                    webView.Measure(Android.Views.View.MeasureSpec.MakeMeasureSpec(width, Android.Views.MeasureSpecMode.Exactly),
                        Android.Views.View.MeasureSpec.MakeMeasureSpec(0, Android.Views.MeasureSpecMode.Unspecified));
                    webView.Layout(0, 0, webView.MeasuredWidth, webView.MeasuredHeight);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Draws the whole page, as wide as the view, into a bitmap.
        /// </summary>
        public Bitmap GetPrintBitmap()
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    // Math.Max keeps the height at least 1 because CreateBitmap rejects a zero
                    // size; for example width 576 with ContentHeight 0 gives a 576x1 bitmap, while
                    // a zero width still throws, is logged, and returns null. Rgb565 uses 2 bytes
                    // per pixel and has no alpha.
                    var bitmap = Bitmap.CreateBitmap(webView.Width, Math.Max(webView.ContentHeight, 1), Bitmap.Config.Rgb565);
                    webView.Draw(new Canvas(bitmap));
                    return bitmap;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
    }
}
