using Android.App;
using Android.OS;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using EntityCache.Business;
using Kotlin;
using IXRIVAN.Classes.Constants;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Fragments;
using IXRIVAN.ViewAux;
using PacketParser;
using PacketParser.Constants;
using PacketParser.DataPacket;
using PacketParser.DataPacket.ObjectPacket;
using PacketParser.Entities;
using PacketParser.Processes;
using System;
using Android.Graphics;
using Android.Media;
using Android.Webkit;
using Java.Interop;
using Newtonsoft.Json.Serialization;
using IXRIVAN.Classes.Adapters;
using PacketParser.Classes;

namespace IXRIVAN.Fragments
{
    public class WebClient : WebViewClient
    {
        public override void OnPageFinished(WebView view, string url)
        {
            try
            {
                // The script calls resize on a JavaScript object named AndroidFunction, so a
                // WebAppInterface must be registered on the view under that exact name or the call
                // does nothing.
                view.LoadUrl("javascript:AndroidFunction.resize(document.body.scrollHeight)");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc: ex);
            }

            base.OnPageFinished(view, url);
        }
    }
    /// <summary>
    /// Exposed to page script; only members marked JavascriptInterface can be called from
    /// JavaScript.
    /// </summary>
    public class WebAppInterface
    {

        readonly Activity context;
        public WebAppInterface(Activity context)
        {
            this.context = context;
        }
        [JavascriptInterface]
        public void resize(float height)
        {
            // The reported height is in CSS pixels; multiplying by density would convert it to
            // device pixels, but the result is not used yet.
            float density = context.Resources.DisplayMetrics.Density;
        }
    }
}
