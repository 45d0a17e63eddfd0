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
    /// Customers and products from the home screen's third tab, as the phone drives them after a hub login.
    /// </summary>
    [Collection("phone")]
    public class CustomerProductTests
    {
        static async Task<HubStore> LoginAsync(Microsoft.AspNetCore.Builder.WebApplication hub)
        {
            var store = await AppStartTests.LoginAsync(hub);
            AndroidHost.Tap("searchTabs#3");
            // The counts are written once the tab has taken its clicks; the hub's two customers have synced in by then.
            Assert.True(await WaitFor(() => Text("customer_bubble") == "2", 30), "basic info tab");
            return store;
        }

        static string Screen() => AndroidHost.CurrentActivity?.GetType().Name;
        static void Type(string id, string text) => ((TextView)AndroidHost.FindByIdName(id)).Text = text;
        static string Text(string id) => (AndroidHost.FindByIdName(id) as TextView)?.Text;
        static int Rows(string id) => (AndroidHost.FindByIdName(id) as Android.Views.ViewGroup)?.ChildCount ?? -1;

        [Fact]
        public async Task A_customer_is_listed_opened_and_added_locally_and_on_the_hub()
        {
            var hub = HubServer.Create(0, Path.Combine(AppContext.BaseDirectory, "hubdata.json"));
            try
            {
                var store = await LoginAsync(hub);
                AndroidHost.Tap("customers_container");
                Assert.True(await WaitFor(() => Screen() == "CustomerListActivity" && Rows("customerRecycler") == 2, 20), "list");
                var name = ((TextView)AndroidHost.FindByIdName("CustomerListviewItem_CustomerName1")).Text;
                AndroidHost.Tap("CustomerListviewItem_Parent");
                Assert.True(await WaitFor(() => Screen() == "CustomerDetailActivity" && Text("title") == name, 10), "detail");
                AndroidHost.Back();
                AndroidHost.Tap("action_add");
                Assert.True(await WaitFor(() => Screen() == "CustomerAddActivity", 10), "add");
                Type("code", "1003");
                Type("firstName", "Reza");
                Type("LastName", "Karimi");
                Type("mobile", "09121234567");
                AndroidHost.Tap("ok");
                Assert.True(await WaitFor(() => store.Items(PacketType.Customer).Any(c => (string)c["Code"] == "1003"), 30), "hub");
                var guid = (Guid)store.Items(PacketType.Customer).First(c => (string)c["Code"] == "1003")["Guid"];
                Assert.True(await WaitFor(() => EntityCache.Business.CusBusiness.Get(guid)?.DeliveryMessage == "Saved", 20), "save response");
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_customer_detail_shows_the_stored_description()
        {
            var data = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "hubdata.json")));
            foreach (var customer in data["Data"]["Customer"])
                customer["Description"] = "Pays monthly";
            var file = Path.GetTempFileName();
            File.WriteAllText(file, data.ToString());
            var hub = HubServer.Create(0, file);
            try
            {
                await LoginAsync(hub);
                AndroidHost.Tap("customers_container");
                Assert.True(await WaitFor(() => Screen() == "CustomerListActivity" && Rows("customerRecycler") == 2, 20), "list");
                AndroidHost.Tap("CustomerListviewItem_Parent");
                Assert.True(await WaitFor(() => Screen() == "CustomerDetailActivity", 10), "detail");
                Assert.True(await WaitFor(() => Text("description") == "Pays monthly", 10), AndroidHost.DumpScreen());
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_product_added_in_a_group_reaches_the_hub_and_shows_in_the_list_and_detail()
        {
            var hub = HubServer.Create(0, Path.Combine(AppContext.BaseDirectory, "hubdata.json"));
            try
            {
                var store = await LoginAsync(hub);
                // The add screen reads groups and units once; the hub's come with the sync.
                Assert.True(await WaitFor(() => EntityCache.Business.PrdGroupBusiness.GetAll(false).Count == 2 && EntityCache.Business.PrdVahedBusiness.GetAll().Count == 1, 30), "groups synced");
                AndroidHost.Tap("product_add");
                Assert.True(await WaitFor(() => Screen() == "ProductAddActivity" && Rows("sp_groups") == 2 && Rows("sp_units") == 1, 20), "add");
                Type("pet_name", "Tea");
                Type("pet_code", "2001");
                Type("pet_level1", "150000");
                AndroidHost.Tap("sp_groups#2");
                AndroidHost.Tap("imgv_done");
                Assert.True(await WaitFor(() => store.Items(PacketType.Product).Any(p => (string)p["IdProduct"] == "2001" && (bool)p["Status"]), 30), "hub");
                Assert.True(await WaitFor(() => Screen() == "MainActivity", 10), "back home");
                AndroidHost.Tap("products_container");
                Assert.True(await WaitFor(() => Screen() == "ProductListActivity" && Rows("product_recyclerView") == 1 && Rows("recycler") == 2, 20), "list");
                AndroidHost.Tap("almightyParent#2");
                Assert.True(await WaitFor(() => Text("Item_Name_TextView") == "Tea", 10), "group");
                AndroidHost.Tap("ItemImage_View");
                Assert.True(await WaitFor(() => Text("name") == "Tea" && Text("sell1") == "150,000", 10), "detail");
            }
            finally
            {
                await hub.StopAsync();
            }
        }
    }
}
