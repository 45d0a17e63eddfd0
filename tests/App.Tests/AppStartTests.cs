using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using Android.Widget;
using Google.Android.Material.Tabs;
using Hub;
using IXRIVAN.Activities;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The app's start as the phone does it: GlobalApplication, then the launcher activity.
    /// </summary>
    [Collection("phone")]
    public class AppStartTests
    {
        internal static Activity StartApp()
        {
            AndroidHost.DataDir = Path.Combine(Path.GetTempPath(), "ixrivan-" + Guid.NewGuid());
            var appType = typeof(DatabaseManagerActivity).Assembly.GetTypes().First(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            AndroidHost.Start((Application)Activator.CreateInstance(appType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null));
            return AndroidHost.Launch(typeof(DatabaseManagerActivity));
        }

        internal static async Task<bool> WaitFor(Func<bool> condition, int seconds)
        {
            // Three times the time asked for: a loaded machine (CI with two cores) is slower.
            for (int i = 0; i < seconds * 30 && !condition(); i++)
                await Task.Delay(100);
            return condition();
        }

        /// <summary>MainActivity on top and resumed: the host puts an activity on top before its OnCreate has run.</summary>
        internal static Task<bool> WaitForMain(int seconds) =>
            WaitFor(() => AndroidHost.CurrentActivity is { } a && a.GetType().Name == "MainActivity" && a.OptionsMenu != null, seconds);

        /// <summary>
        /// Starts the hub, points the app at it, logs in as demo from a fresh start (no earlier run's current user)
        /// and waits for the hub login; returns the hub's store.
        /// </summary>
        internal static async Task<HubStore> LoginAsync(Microsoft.AspNetCore.Builder.WebApplication hub)
        {
            await hub.StartAsync();
            Environment.SetEnvironmentVariable("IXRIVAN_HUB_URL", hub.Urls.First() + "/hubCore");
            Environment.SetEnvironmentVariable("IXRIVAN_WEBSERVICE_URL", hub.Urls.First());
            Environment.SetEnvironmentVariable("IXRIVAN_FILES_URL", hub.Urls.First());
            EntityCache.Business.Accounting.UserAccBusiness.SetCurrentUser(null);
            StartApp();
            ((TextView)AndroidHost.FindByIdName("username")).Text = "demo";
            ((TextView)AndroidHost.FindByIdName("password")).Text = "demo";
            AndroidHost.FindByIdName("login").PerformClick();
            Assert.True(await WaitForMain(60), AndroidHost.DumpScreen() + string.Join("\n", AndroidHost.Messages));
            Assert.True(await WaitFor(() => EntityCache.ClsCache.StaticCache?.Buffer?.LoginState?.Status == PacketParser.Entities.EnLoginResult.Success, 30), "hub login");
            return hub.Services.GetRequiredService<HubStore>();
        }

        [Fact]
        public void Launcher_opens_with_the_saved_and_add_tabs()
        {
            var launcher = StartApp();
            Assert.IsType<DatabaseManagerActivity>(launcher);
            Assert.Equal(2, launcher.FindViewById<TabLayout>(IXRIVAN.Resource.Id.tabLayout).TabCount);
        }

        [Fact]
        public void Logging_in_with_an_empty_user_name_shows_the_error_snackbar()
        {
            StartApp();
            ((TextView)AndroidHost.FindByIdName("username")).Text = "";
            AndroidHost.FindByIdName("login").PerformClick();
            Assert.Contains(AndroidHost.Messages, m => m.Contains("لطفا نام کاربری را وارد کنید"));
        }

        [Fact]
        public async Task Adding_a_database_for_a_hub_user_reaches_the_home_screen()
        {
            var hub = HubServer.Create(0, Path.Combine(AppContext.BaseDirectory, "hubdata.json"));
            await hub.StartAsync();
            try
            {
                Environment.SetEnvironmentVariable("IXRIVAN_HUB_URL", hub.Urls.First() + "/hubCore");
                Environment.SetEnvironmentVariable("IXRIVAN_WEBSERVICE_URL", hub.Urls.First());
                StartApp();
                ((TextView)AndroidHost.FindByIdName("username")).Text = "demo";
                ((TextView)AndroidHost.FindByIdName("password")).Text = "demo";
                AndroidHost.FindByIdName("login").PerformClick();

                Assert.True(await WaitFor(() => AndroidHost.Activities.Any(a => a is SplashActivity), 30), "splash");
                Assert.True(await WaitForMain(60), string.Join("\n", AndroidHost.Messages));
                Assert.True(await WaitFor(() => EntityCache.ClsCache.StaticCache?.Buffer?.LoginState?.Status == PacketParser.Entities.EnLoginResult.Success, 30), "hub login");
            }
            finally
            {
                await hub.StopAsync();
            }
        }
    }
}
