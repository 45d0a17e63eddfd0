using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using Hub;
using Microsoft.Extensions.DependencyInjection;
using PacketParser.Entities;
using Xunit;
using static App.Tests.AppStartTests;

namespace App.Tests
{
    /// <summary>
    /// GPS tracking, map, support tickets and settings, driven as the phone does after a hub login.
    /// </summary>
    [Collection("phone")]
    public class GpsTicketTests
    {
        static Microsoft.AspNetCore.Builder.WebApplication NewHub() => HubServer.Create(0, Path.Combine(AppContext.BaseDirectory, "hubdata.json"));

        [Fact]
        public async Task A_gps_fix_is_saved_and_sent_to_the_hub()
        {
            var hub = NewHub();
            try
            {
                var store = await LoginAsync(hub);
                Android.Locations.LocationManager.SetFix(35.7, 51.4);
                Assert.True(await WaitFor(() => store.Items(PacketType.Gps).Any(g => (double)g["Latitude"] == 35.7), 30), string.Join("\n", AndroidHost.Messages));
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        /// <summary>Keeps the binder that the bound service hands over.</summary>
        class Connection : Java.Lang.Object, Android.Content.IServiceConnection
        {
            public Android.OS.IBinder Binder;
            public void OnServiceConnected(Android.Content.ComponentName name, Android.OS.IBinder service) => Binder = service;
            public void OnServiceDisconnected(Android.Content.ComponentName name) { }
        }

        [Fact]
        public async Task A_client_bound_to_the_location_service_while_gps_is_on_gets_its_binder()
        {
            var hub = NewHub();
            try
            {
                await LoginAsync(hub);
                var screen = AndroidHost.CurrentActivity;
                var connection = new Connection();
                screen.BindService(new Android.Content.Intent(screen, typeof(IXRIVAN.Services.LocationService)), connection, Android.Content.Bind.AutoCreate);
                screen.UnbindService(connection);
                Assert.NotNull(connection.Binder);
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_gps_log_row_shows_the_time_of_its_entry_and_a_deleted_log_does_not_come_back()
        {
            var hub = NewHub();
            try
            {
                await LoginAsync(hub);
                var entry = new IXRIVAN.Classes.Misc.Logger { Message = "Gps Point Saved", Color = Android.Graphics.Color.BlueViolet };
                await EntityCache.ClsCache.StaticCache.CacheRepository.ILog.SaveAsync(new EntityCache.Business.LogBusiness
                    { DateM = new DateTime(2020, 1, 2, 15, 4, 5), LogPart = LogPartEnum.RoadMap, Message = Newtonsoft.Json.JsonConvert.SerializeObject(entry) }, 0, "");
                AndroidHost.Launch(typeof(IXRIVAN.Activities.GpsLogActivity));
                Assert.True(await WaitFor(() => (AndroidHost.FindByIdName("txt_gpslog_Time") as TextView)?.Text == "2020/01/02 15:04:05", 10), AndroidHost.DumpScreen());
                AndroidHost.Tap("deletelog");
                Assert.True(await WaitFor(() => AndroidHost.FindByIdName("txt_gpslog_Time") == null, 10), AndroidHost.DumpScreen());
                AndroidHost.Back();
                AndroidHost.Launch(typeof(IXRIVAN.Activities.GpsLogActivity));
                Assert.True(await WaitFor(() => (AndroidHost.FindByIdName("log_rview") as AndroidX.RecyclerView.Widget.RecyclerView)?.GetAdapter() != null, 10), AndroidHost.DumpScreen());
                Assert.Null(AndroidHost.FindByIdName("txt_gpslog_Time"));
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_settings_change_is_saved_and_sent_to_the_hub()
        {
            var hub = NewHub();
            try
            {
                var store = await LoginAsync(hub);
                AndroidHost.Tap("leftDrawerIcon");
                AndroidHost.Tap("btnSettings");
                Assert.True(await WaitFor(() => AndroidHost.FindByIdName("settings_factor_incdec1") != null, 10), AndroidHost.DumpScreen());
                ((TextView)AndroidHost.FindByIdName("settings_factor_incdec1")).Text = "5";
                Assert.True(await WaitFor(() => store.Items(PacketType.UserAcc).Any(u => (short?)u["Settings"]?["Order"]?["First"] == 5), 30), string.Join("\n", AndroidHost.Messages));
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_map_click_gives_the_new_customer_its_location()
        {
            var hub = NewHub();
            try
            {
                var store = await LoginAsync(hub);
                AndroidHost.Tap("searchTabs#3");
                AndroidHost.Tap("customer_add");
                AndroidHost.Tap("map");
                ((Org.Welvoza.UI.MapView)AndroidHost.FindByIdName("map")).PerformMapClick(Org.Welvoza.UI.ClickType.ClickTypeSingle, 51.4, 35.7);
                AndroidHost.Tap("done");
                ((TextView)AndroidHost.FindByIdName("code")).Text = "2001";
                ((TextView)AndroidHost.FindByIdName("firstName")).Text = "Reza";
                AndroidHost.Tap("ok");
                Assert.True(await WaitFor(() => store.Items(PacketType.Customer).Any(c => (string)c["Location"] == "51.4,35.7"), 30), string.Join("\n", AndroidHost.Messages));
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_ticket_reply_is_saved_and_sent_to_the_hub()
        {
            var hub = NewHub();
            try
            {
                var store = await LoginAsync(hub);
                AndroidHost.Tap("leftDrawerIcon");
                AndroidHost.Tap("btnTicket");
                Assert.True(await WaitFor(() => AndroidHost.FindByIdName("rcTicketListConstraint") != null, 10), AndroidHost.DumpScreen());
                // A sync that reaches the list rebinds its rows; a tap on a row being rebound opens nothing, so it is tapped again.
                Assert.True(await WaitFor(() =>
                {
                    if (AndroidHost.CurrentActivity?.GetType().Name != "TicketDetActivity") AndroidHost.Tap("rcTicketListConstraint");
                    return AndroidHost.FindByIdName("messageEditTxt") != null;
                }, 10), AndroidHost.DumpScreen());
                ((TextView)AndroidHost.FindByIdName("messageEditTxt")).Text = "Still broken";
                AndroidHost.Tap("send");
                Assert.True(await WaitFor(() => store.Items(PacketType.TicketDet).Any(d => (string)d["Desc"] == "Still broken"), 30), string.Join("\n", AndroidHost.Messages));
            }
            finally
            {
                await hub.StopAsync();
            }
        }
    }
}
