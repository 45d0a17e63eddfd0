/*
 * Watches for cellular or Wi-Fi networks and, each time one becomes available, restarts the app's
 * connection through the cached buffer. The constructor registers the instance as a network
 * callback with the system ConnectivityManager. OnAvailable then cancels the previous login
 * attempt, creates a new cancellation source and starts the buffer's connection with the stored
 * database guid. Dispose unregisters the callback once.
 */
using System;
using Android.Content;
using Android.Net;
using EntityCache.Business;

namespace IXRIVAN.Services
{
    /// <summary>
    /// مانیتور وضعیت اتصال
    /// </summary>
    public class ConnectionStateMonitor : ConnectivityManager.NetworkCallback, IDisposable
    {
        NetworkRequest networkRequest;
        ConnectivityManager connectivityManager;
        Context context;
        /// <summary>
        /// بودن حافظه Dispose شده یا خیر
        /// </summary>
        public bool IsDesposed { get; set; }
        /// <summary>
        /// پاکسازی منابع
        /// </summary>
        public new void Dispose()
        {
            try
            {
                // The flag is set before anything is released, so a second Dispose, or one after a
                // failed release, does nothing.
                if (IsDesposed)
                    return;
                IsDesposed = true;
                networkRequest?.Dispose();
                networkRequest = null;
                connectivityManager?.UnregisterNetworkCallback(this);
                connectivityManager?.Dispose();
                connectivityManager = null;
                base.Dispose(true);
            }
            catch
            {

            }
        }
        #region Constructor

        /// <summary>
        /// سازنده کلاس
        /// </summary>
        /// <param name="context">کانتکست</param>
        public ConnectionStateMonitor(Context context)
        {
            try
            {
                // With two transport types added, a network with either of them matches the
                // request.
                networkRequest = new NetworkRequest.Builder().AddTransportType(TransportType.Cellular).AddTransportType(TransportType.Wifi).Build();
                connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
                connectivityManager.RegisterNetworkCallback(networkRequest, this);
                // If any step above throws, the error is logged and context stays null.
                this.context = context;
            }
            catch (Exception ex1)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex1);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Being async void, it cannot pass exceptions to the system caller, so each one is caught
        /// and logged with the value of line, which marks the last step reached.
        /// </summary>
        public async override void OnAvailable(Network network)
        {
            int line = 0;
            base.OnAvailable(network);
            line = 1;
            using (PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor())
            {
                try
                {
                    // Cancelling the shared token stops a connection attempt started by an earlier
                    // OnAvailable before a new one begins.
                    DAL.Cache._loginToken?.Cancel();
                    line = 2;
                    DAL.Cache._loginToken = new System.Threading.CancellationTokenSource();
                    line = 3;
                    var cache = await DAL.Cache.GetInstance(context);
                    if (cache == null)
                        return;
                    line = 4;
                    var dbGuid = await LocalSettingBusiness.GetDbGuidAsync();
                    line = 5;
                    // Not awaited, so OnAvailable finishes while the connection attempt may still
                    // run; the next OnAvailable cancels it through _loginToken.
                    cache?.Buffer?.ConnectAsync(null, DAL.Cache._loginToken.Token, dbGuid);
                    
                    line = 6;
                }
                catch (Exception ex1)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex1, string.Format("line:{0}", line));
                }
            }
        }
      

    }
    #endregion
}
