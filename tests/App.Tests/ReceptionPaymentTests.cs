using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using Hub;
using IXRIVAN.Classes.PosToPc;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using PacketParser.Entities;
using Xunit;
using static App.Tests.AppStartTests;

namespace App.Tests
{
    /// <summary>
    /// Receipts, payments and account reports, driven as the phone does from the treasury tab after a hub login.
    /// </summary>
    [Collection("phone")]
    public class ReceptionPaymentTests
    {
        static void Type(string id, string text) => ((TextView)AndroidHost.FindByIdName(id)).Text = text;
        static string Text(string id) => (AndroidHost.FindByIdName(id) as TextView)?.Text;

        static async Task RunWithHub(Func<HubStore, Task> job)
        {
            var hub = HubServer.Create(0, Path.Combine(AppContext.BaseDirectory, "hubdata.json"));
            try
            {
                var store = await LoginAsync(hub);
                // The hub's cash box comes with the account sync.
                Assert.True(await WaitFor(() => TafsilBusiness.GetAll(HesabType.Sandogh).Any(), 30), "accounts synced");
                await job(store);
            }
            finally
            {
                // Back to the home screen, so the next test's start finds no voucher screen left open.
                for (int i = 0; i < 5 && AndroidHost.CurrentActivity?.GetType().Name != "MainActivity"; i++)
                    AndroidHost.Back();
                await hub.StopAsync();
            }
        }

        /// <summary>Picks the counterparty in the voucher screen's picker and adds a cash line.</summary>
        static async Task PickAndAddCash(string customer, string price)
        {
            Assert.True(await WaitFor(() => AndroidHost.FindByIdName("edit_text_fragment_name") != null, 10), "picker");
            Type("edit_text_fragment_name", customer);
            AndroidHost.Tap("text_view_fragment_name_ok");
            Assert.True(await WaitFor(() => AndroidHost.FindByIdName("gardesh")?.Enabled == true, 10), "counterparty");
            Type("reception_naghd_price_val", price);
            AndroidHost.Tap("btn_naghd_save");
        }

        [Fact]
        public Task A_receipt_with_cash_and_transfer_lines_is_saved_and_sent_to_the_hub() => RunWithHub(async store =>
        {
            AndroidHost.Tap("reception_add");
            await PickAndAddCash("1001 Ali Rezaei", "150000");
            AndroidHost.Tap("tabView#2");
            Type("txt_Havale_Darshenase2", "200000");
            AndroidHost.Tap("btn_Havale_save");
            Assert.True(await WaitFor(() => Text("reception_sum_val") == "350,000", 10), Text("reception_sum_val"));
            AndroidHost.Tap("btn_reception_save");

            Assert.True(await WaitFor(() => ReceptionBusiness.GetAll()?.Count == 1, 10), "saved");
            var saved = ReceptionBusiness.GetAll().Single();
            Assert.Equal(("Ali Rezaei", 350000m), (saved.FullName, saved.Sum));
            Assert.True(await WaitFor(() => store.Items(PacketType.Reception).Any(r => (Guid)r["Guid"] == saved.Guid), 30), "sent");
        });

        [Fact]
        public Task A_payment_to_a_person_is_saved_and_sent_to_the_hub() => RunWithHub(async store =>
        {
            AndroidHost.Tap("payment_add");
            AndroidHost.Tap("personsButton");
            await PickAndAddCash("1002 Sara Ahmadi", "70000");
            Assert.True(await WaitFor(() => Text("reception_sum_val") == "70,000", 10), Text("reception_sum_val"));
            AndroidHost.Tap("btn_reception_save");

            Assert.True(await WaitFor(() => PardakhtBusiness.GetAll()?.Count == 1, 10), "saved");
            var saved = PardakhtBusiness.GetAll().Single();
            Assert.True(await WaitFor(() => store.Items(PacketType.Pardakht).Any(r => (Guid)r["Guid"] == saved.Guid), 30), "sent");
        });

        [Fact]
        public Task The_turnover_button_shows_the_customers_account_report() => RunWithHub(async store =>
        {
            AndroidHost.Tap("reception_add");
            await PickAndAddCash("1001 Ali Rezaei", "1000");
            AndroidHost.Tap("gardesh");
            // The hub's two turnovers of the account: a debit of 500,000 and a credit of 200,000.
            Assert.True(await WaitFor(() => Text("txt_total_rows") == "2"
                && (AndroidHost.FindByIdName("gardeshRecyclerView") as AndroidX.RecyclerView.Widget.RecyclerView)?.ChildCount == 2
                && Text("txtRemaining#2") == "300,000", 20), Text("txt_total_rows") + " " + Text("txtRemaining#2"));
        });

        [Fact]
        public Task A_banks_pos_icon_opens_the_terminal_dialog_and_keeps_the_chosen_terminal() => RunWithHub(async store =>
        {
            AndroidHost.Tap("searchTabs#3");
            AndroidHost.Tap("banks_container");
            Assert.True(await WaitFor(() => AndroidHost.FindByIdName("pos_icon") != null, 20), AndroidHost.DumpScreen());
            AndroidHost.Tap("pos_icon");
            // The dialog lists the terminals and deleting the link.
            RecyclerView Terminals() => AndroidHost.FindByIdName("recyclerView") as RecyclerView;
            Assert.True(await WaitFor(() => Terminals()?.ChildCount == 2, 10), AndroidHost.DumpScreen());
            Terminals().GetChildAt(0).PerformClick();

            var bank = TafsilBusiness.GetAll(HesabType.Bank).Single();
            Assert.True(await WaitFor(() => BankToPos.Get(bank.Guid)?.Getway == PaymentGetway.BehPardakht && Terminals() == null, 10), AndroidHost.DumpScreen());
        });
    }
}
