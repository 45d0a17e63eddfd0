using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Tabs;
using Hub;
using IXRIVAN.Activities;
using Microsoft.Extensions.DependencyInjection;
using PacketParser.Entities;
using Xunit;
using static App.Tests.AppStartTests;

namespace App.Tests
{
    /// <summary>
    /// Orders/invoices and printing, driven as the phone does after a hub login.
    /// </summary>
    [Collection("phone")]
    public class OrderPrintTests
    {
        static View Find(string id) => AndroidHost.FindByIdName(id);

        /// <summary>Logs in as demo and waits for the hub's customers; returns the hub's store.</summary>
        static async Task<HubStore> LoginAsync(Microsoft.AspNetCore.Builder.WebApplication hub)
        {
            var store = await AppStartTests.LoginAsync(hub);
            Assert.True(await WaitFor(() => EntityCache.Business.CusBusiness.Get(Guid.Parse("0d9e7c1a-5b3f-4e2a-8c6d-1f2e3a4b5c61"))?.ServerStatus == ServerStatusForClient.Saved, 30), "hub sync");
            return store;
        }

        /// <summary>
        /// Opens the orders tab and a new sell invoice for customer 1001 with one Tea (25,000),
        /// runs beforeSave on it, then saves it.
        /// </summary>
        static async Task SaveInvoiceAsync(Func<Task> beforeSave = null)
        {
            await OpenInvoiceWithTeaAsync();
            if (beforeSave != null)
                await beforeSave();
            Find("CP_Factor_fragment_Done").PerformClick();
            Assert.True(await WaitFor(() => Find("btnOk") != null, 10), AndroidHost.DumpScreen());
            Find("btnOk").PerformClick();
        }

        /// <summary>Opens the orders tab and a new sell invoice for customer 1001 with one Tea (25,000).</summary>
        static async Task OpenInvoiceWithTeaAsync()
        {
            ((TabLayout)Find("searchTabs")).GetTabAt(1).Select();
            Assert.True(await WaitFor(() => Find("sell_add") != null, 10));
            Find("sell_add").PerformClick();
            Assert.True(await WaitFor(() => Find("edit_text_fragment_name") != null, 20), AndroidHost.DumpScreen());
            ((TextView)Find("edit_text_fragment_name")).Text = "1001 Ali Rezaei";
            Find("text_view_fragment_name_ok").PerformClick();
            Assert.True(await WaitFor(() => AndroidHost.Roots().SelectMany(r => r.Flatten()).Any(v => (v as TextView)?.Text == "Tea"), 20), AndroidHost.DumpScreen());
            var rows = (AndroidX.RecyclerView.Widget.RecyclerView)Find("recycleView_group");
            var tea = Enumerable.Range(0, rows.ChildCount).Select(rows.GetChildAt).First(r => r.Flatten().Any(v => (v as TextView)?.Text == "Tea"));
            tea.Flatten().First(v => v.Id == IXRIVAN.Resource.Id.btn_increase1).PerformClick();
            Assert.True(await WaitFor(() => ((TextView)Find("CP_Factor_fragment_Txt_TotalAmount")).Text == "25,000", 10), AndroidHost.DumpScreen());
        }

        /// <summary>The hub with its data file plus two products to sell.</summary>
        static Microsoft.AspNetCore.Builder.WebApplication NewHub()
        {
            var data = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "hubdata.json")));
            data["Data"]["Product"] = Newtonsoft.Json.Linq.JArray.Parse(@"[
                { Guid: '5a1f0c2e-7b3d-4e8a-9c1b-000000000101', IdProduct: 'P1', Code: 101, Name: 'Tea', Sell1: 25000, Amount: 100, Status: true },
                { Guid: '5a1f0c2e-7b3d-4e8a-9c1b-000000000102', IdProduct: 'P2', Code: 102, Name: 'Sugar', Sell1: 12000, Amount: 50, Status: true } ]");
            var file = Path.GetTempFileName();
            File.WriteAllText(file, data.ToString());
            return HubServer.Create(0, file);
        }

        [Fact]
        public async Task A_sell_invoice_is_saved_and_sent_to_the_hub()
        {
            var hub = NewHub();
            try
            {
                var store = await LoginAsync(hub);
                await SaveInvoiceAsync();
                Assert.True(await WaitFor(() => store.Items(PacketType.WebOrder).Any(o => (decimal)o["TotalSum"] == 25000m), 30), AndroidHost.DumpScreen());
                // The hub's save response is kept on the local invoice.
                Assert.True(await WaitFor(() => EntityCache.Business.OrderBusiness.GetAll(Document.Sell).Any(o => o.ServerStatus == ServerStatusForClient.InProcess), 10));
            }
            finally
            {
                await hub.StopAsync();
            }
        }
    
        [Fact]
        public async Task A_sell_invoice_is_saved_with_a_cash_receipt_from_its_receipt_tab()
        {
            var hub = NewHub();
            try
            {
                var store = await LoginAsync(hub);
                await SaveInvoiceAsync(async () =>
                {
                    ((TabLayout)Find("CP_FactorReceptionFragment_Tabs")).GetTabAt(0).Select();
                    Assert.True(await WaitFor(() => Find("reception_naghd_price_val") != null, 10), AndroidHost.DumpScreen());
                    ((TextView)Find("reception_naghd_price_val")).Text = "10000";
                    Find("btn_naghd_save").PerformClick();
                    Assert.True(await WaitFor(() => ((TextView)Find("reception_sum")).Text == "10,000", 10), AndroidHost.DumpScreen());
                });
                Assert.True(await WaitFor(() => EntityCache.Business.OrderBusiness.GetAll(Document.Sell).Any(o => o.ReceptionSum == 10000m
                    && EntityCache.Business.ReceptionBusiness.Get(o.ReceptionGuid)?.Sum == 10000m), 10), AndroidHost.DumpScreen());
                Assert.True(await WaitFor(() => store.Items(PacketType.WebOrder).Any(o => (decimal?)o["Reception"]?["ListNaghd"]?[0]?["Price"] == 10000m), 30), AndroidHost.DumpScreen());
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_saved_invoice_prints_on_the_terminal_printer()
        {
            var hub = NewHub();
            try
            {
                await LoginAsync(hub);
                Find("leftDrawerIcon").PerformClick();
                Find("btnSettings").PerformClick();
                Assert.True(await WaitFor(() => Find("tabs") is TabLayout, 10), AndroidHost.DumpScreen());
                ((TabLayout)Find("tabs")).GetTabAt(5).Select();
                Assert.True(await WaitFor(() => Find("settings_print_enable_behpardakht") != null, 10), AndroidHost.DumpScreen());
                ((CheckBox)Find("settings_print_enable_behpardakht")).Checked = true;
                AndroidHost.Back();
                await SaveInvoiceAsync();
                Assert.True(await WaitFor(() => AndroidHost.CurrentActivity?.GetType().Name == "PrintPreviewActivity" && (Find("simpleTabs") as TabLayout)?.TabCount == 1, 20), AndroidHost.DumpScreen());
                Find("print").PerformClick();
                var pages = Path.Combine(AndroidHost.DataDir, "files", "NeptuneLite");
                Assert.True(await WaitFor(() => Directory.Exists(pages) && Directory.GetFiles(pages, "*.png").Length == 1, 20), EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Print.IsBehpardakhtPrintEnable + AndroidHost.DataDir);
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task The_warnings_dialog_of_a_clean_invoice_shows_that_it_may_be_saved()
        {
            var hub = NewHub();
            try
            {
                await LoginAsync(hub);
                await OpenInvoiceWithTeaAsync();
                Find("CP_Factor_fragment_Done").PerformClick();
                Assert.True(await WaitFor(() => Find("btnOk") != null, 10), AndroidHost.DumpScreen());
                // The customer has no credit limits and the invoice no errors or warnings.
                TextView Message() => AndroidHost.Roots().SelectMany(r => r.Flatten()).OfType<TextView>().FirstOrDefault(v => v.Id == IXRIVAN.Resource.Id.message);
                Assert.True(await WaitFor(() => Message()?.Text == "شما مجاز به ثبت این فاکتور می باشید", 10), AndroidHost.DumpScreen());
                Assert.Equal(ViewStates.Visible, Message().Visibility);
                Find("btnCancel").PerformClick();
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task The_goods_page_keeps_its_invoice_when_a_page_for_another_invoice_is_made()
        {
            var hub = NewHub();
            try
            {
                await LoginAsync(hub);
                await OpenInvoiceWithTeaAsync();
                var page = typeof(DatabaseManagerActivity).Assembly.GetType("IXRIVAN.Fragments.Factor.FactorMainFragment");
                // A page for a saved invoice, whose rows take no quantity changes.
                page.GetMethod("NewInstance").Invoke(null, new object[] { new EntityCache.Business.OrderBusiness { IsTemp = false } });
                // The list mode rebuilds the open page's rows, which still take the draft's quantities.
                Find("CP_Factor_fragment_List").PerformClick();
                var rows = (AndroidX.RecyclerView.Widget.RecyclerView)Find("recycleView_group");
                var tea = Enumerable.Range(0, rows.ChildCount).Select(rows.GetChildAt).First(r => r.Flatten().Any(v => (v as TextView)?.Text == "Tea"));
                tea.Flatten().First(v => v.Id == IXRIVAN.Resource.Id.btn_increase1).PerformClick();
                Assert.True(await WaitFor(() => ((TextView)Find("CP_Factor_fragment_Txt_TotalAmount")).Text == "50,000", 10), AndroidHost.DumpScreen());
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_sale_turnover_row_of_a_fractional_quantity_describes_the_quantity_with_its_decimals()
        {
            var hub = NewHub();
            try
            {
                await LoginAsync(hub);
                var row = new EntityCache.Business.GardeshTafsilBusiness { AsType = (short)DocumentDet.Sell, PrdGuid = Guid.Parse("5a1f0c2e-7b3d-4e8a-9c1b-000000000101"), QT = 1.5f, Price = 25000 };
                var describe = typeof(DatabaseManagerActivity).Assembly.GetType("IXRIVAN.DAL.SanadDetTemp").GetMethod("AutoDescription", new[] { row.GetType() });
                Assert.True(await WaitFor(() => ((string)describe.Invoke(null, new object[] { row }))?.EndsWith("Tea 1/5*25,000") == true, 20), (string)describe.Invoke(null, new object[] { row }));
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_line_description_shows_in_the_invoice_items_list()
        {
            var hub = NewHub();
            try
            {
                await LoginAsync(hub);
                await OpenInvoiceWithTeaAsync();
                var act = AndroidHost.CurrentActivity;
                ((EntityCache.Business.OrderBusiness)act.GetType().GetProperty("Factor").GetValue(act)).ListKala[0].Description = "Green tea";
                var tabs = (TabLayout)Find("CP_FactorReceptionFragment_Tabs");
                tabs.GetTabAt(tabs.TabCount - 2).Select();
                Assert.True(await WaitFor(() => Find("btnEdit") != null, 10), AndroidHost.DumpScreen());
                var row = ((AndroidX.RecyclerView.Widget.RecyclerView)Find("productItems")).GetChildAt(0);
                Assert.Equal("Green tea", ((TextView)row.Flatten().First(v => v.Id == IXRIVAN.Resource.Id.description)).Text);
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_price_typed_in_the_item_dialog_is_written_to_the_line()
        {
            var hub = NewHub();
            try
            {
                await LoginAsync(hub);
                await OpenInvoiceWithTeaAsync();
                var act = AndroidHost.CurrentActivity;
                var line = ((EntityCache.Business.OrderBusiness)act.GetType().GetProperty("Factor").GetValue(act)).ListKala[0];
                var tabs = (TabLayout)Find("CP_FactorReceptionFragment_Tabs");
                tabs.GetTabAt(tabs.TabCount - 2).Select();
                Assert.True(await WaitFor(() => Find("btnEdit") != null, 10), AndroidHost.DumpScreen());
                Find("btnEdit").PerformClick();
                Assert.True(await WaitFor(() => Find("price_value") != null, 10), AndroidHost.DumpScreen());
                Find("price_value").RequestFocus();
                ((TextView)Find("price_value")).Text = "30000";
                Assert.Equal(30000m, line.Price);
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_print_verification_recreated_after_rotation_tells_the_user_it_cannot_print()
        {
            var hub = NewHub();
            try
            {
                await LoginAsync(hub);
                // As Android recreates it after a rotation: the plain constructor and the saved arguments only.
                var type = typeof(DatabaseManagerActivity).Assembly.GetType("IXRIVAN.Fragments.PrintVerificationDialogFragment");
                var dialog = (AndroidX.Fragment.App.DialogFragment)Activator.CreateInstance(type, true);
                var args = new Android.OS.Bundle();
                args.PutString("SelectedGuid", "0d9e7c1a-5b3f-4e2a-8c6d-1f2e3a4b5c61");
                dialog.Arguments = args;
                dialog.Show(((AndroidX.AppCompat.App.AppCompatActivity)AndroidHost.CurrentActivity).SupportFragmentManager, "printVerification");
                Assert.True(await WaitFor(() => Find("printVerification_done") != null, 10), AndroidHost.DumpScreen());
                AndroidHost.TakeMessages();
                Find("printVerification_done").PerformClick();
                Assert.True(await WaitFor(() => AndroidHost.Messages.Any(m => m.Contains("اطلاعات گردش یا حساب برای چاپ یافت نشد")), 10), string.Join("\n", AndroidHost.Messages));
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_second_turnover_print_fills_the_template_with_its_own_account()
        {
            var hub = NewHub();
            try
            {
                await LoginAsync(hub);
                EntityCache.Business.UserInformationBusiness.Get().AndroidPrintStyles.Add(new AndroidPrintStyle { PrintType = PrintType.TafsilList, Html = "<CusName/>" });
                var fill = typeof(DatabaseManagerActivity).Assembly.GetType("IXRIVAN.DAL.SanadDetTemp").GetMethod("GetTafsilPrintStyle");
                string Print(string account) => ((System.Collections.Generic.List<AndroidPrintStyle>)fill.Invoke(null, new object[] { new[] { new EntityCache.Business.GardeshHesabBusiness() }, 0, 0, account })).Single().Html;
                Print("Ali");
                Assert.Contains("Reza", Print("Reza"));
            }
            finally
            {
                await hub.StopAsync();
            }
        }

        [Fact]
        public async Task A_template_with_CRLF_line_ends_prints_no_blank_row_between_its_lines()
        {
            AndroidHost.DataDir = Path.Combine(Path.GetTempPath(), "ixrivan-" + Guid.NewGuid());
            var device = new Android.Bluetooth.BluetoothDevice("printer", "00:11:22:33:44:55");
            Android.Bluetooth.BluetoothAdapter.DefaultAdapter.BondedDevices.Add(device);
            try
            {
                // Two lines ended by CRLF, as a template written on Windows has them, print as two rows.
                var printerType = typeof(DatabaseManagerActivity).Assembly.GetType("IXRIVAN.Classes.Printer");
                var printer = Activator.CreateInstance(printerType, "HELLO\r\nWORLD", null);
                await (Task)printerType.GetMethod("Print").Invoke(printer, new object[] { 0 });
                var sent = File.ReadAllBytes(Path.Combine(AndroidHost.DataDir, "bluetooth", "00_11_22_33_44_55.bin"));
                // The job is sent bottom row first, each row padded to the line width.
                var text = System.Text.Encoding.ASCII.GetString(sent);
                var between = text.Substring(text.IndexOf("WORLD") + 5, text.IndexOf("HELLO") - text.IndexOf("WORLD") - 5);
                Assert.Equal(1, between.Count(c => c == '\n'));
            }
            finally
            {
                Android.Bluetooth.BluetoothAdapter.DefaultAdapter.BondedDevices.Remove(device);
            }
        }
    }
}
