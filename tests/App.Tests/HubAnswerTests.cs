using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using Hub;
using PacketParser.Entities;
using Xunit;
using static App.Tests.AppStartTests;

namespace App.Tests
{
    /// <summary>
    /// What the hub answers as the server does, as the app takes it after a hub login.
    /// </summary>
    [Collection("phone")]
    public class HubAnswerTests
    {
        [Fact]
        public async Task A_full_sync_is_kept_as_the_users_customer_sync_time()
        {
            var hub = HubServer.Create(0, Path.Combine(AppContext.BaseDirectory, "hubdata.json"));
            try
            {
                var before = DateTime.Now;
                await LoginAsync(hub);
                Assert.True(await WaitFor(() => EntityCache.Business.UserInformationBusiness.Get()?.SyncInfo?.SyncInfo?.Customer >= before, 30),
                    EntityCache.Business.UserInformationBusiness.Get()?.SyncInfo?.SyncInfo?.Customer.ToString("o"));
                Assert.True(EntityCache.Business.UserInformationBusiness.Get().SyncInfo.SyncInfo.Customer <= DateTime.Now);
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_newer_app_version_on_the_file_service_is_offered_at_the_start()
        {
            var data = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "hubdata.json")));
            data["AppVersions"]["Android"][0]["Version"] = 11;
            data["AppVersions"]["Android"][0]["VersionTXT"] = "1.1";
            var file = Path.GetTempFileName();
            File.WriteAllText(file, data.ToString());
            var hub = HubServer.Create(0, file);
            try
            {
                await LoginAsync(hub);
                Assert.True(await WaitFor(() => { lock (AndroidHost.Sync) return AndroidHost.Messages.Any(m => m.Contains("ورژن جدید حسابیار")); }, 30),
                    string.Join("\n", AndroidHost.Messages));
            }
            finally
            {
                await hub.StopAsync();
            }
        }
    }
}
