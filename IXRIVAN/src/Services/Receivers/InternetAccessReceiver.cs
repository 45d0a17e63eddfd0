/*
 * Reacts to connectivity changes. When an active network is connected, it cancels any earlier
 * connection attempt and puts a new cancellation token in the shared cache. It then obtains the
 * cache instance and starts Buffer.ConnectAsync with the stored database GUID without awaiting it.
 */
using Android.App;
using Android.Content;
using PacketParser.Entities;
using System;
using Android.Net;
using System.Threading;
using IXRIVAN.DAL;
using ClientHub;
using EntityCache.Business;

namespace IXRIVAN.Services.Receivers
{
    [BroadcastReceiver(Name = "novinp.hesabyar.internetAccessReceiver", Enabled = true, Exported = true, Label = "internetAccessReceiver")]
    [IntentFilter(new[] { "android.net.conn.CONNECTIVITY_CHANGE" }, AutoVerify = true, Categories = new[] { Intent.CategoryDefault })]
    public class InternetAccessReceiver : BroadcastReceiver
    {
        public async override void OnReceive(Context context, Intent intent)
        {
            try
            {
                if (context == null)
                    return;
                var connMgr = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
                var info = connMgr.ActiveNetworkInfo;

                if (info != null && info.IsConnected)
                {
                    // Cancelling the previous source first means a quick run of connectivity
                    // broadcasts leaves only the newest attempt running.
                    DAL.Cache._loginToken?.Cancel();
                    DAL.Cache._loginToken = new CancellationTokenSource();

                    var token = DAL.Cache._loginToken.Token;
                    var cache = await DAL.Cache.GetInstance(context,20000);
                    // The discard starts the connection without waiting; faults stored in the
                    // returned task are not observed by the catch below.
                    _ = cache?.Buffer?.ConnectAsync(null, cancellationToken: token, dbGuid: await LocalSettingBusiness.GetDbGuidAsync(), timeout: 30000);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
