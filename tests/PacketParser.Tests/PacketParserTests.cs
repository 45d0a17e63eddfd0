using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using Xunit;

namespace PacketParser.Tests
{
    public class PacketParserTests
    {
        [Fact]
        public async Task SaveRequestIsSplitSentParsedAndDispatchedWithTheSameItems()
        {
            var products = Enumerable.Range(1, Utilities.MaxItemsPerPacket + 5)
                .Select(i => new WebProduct { Guid = Guid.NewGuid(), Name = "کالا " + i }).ToList();
            var packets = WebProduct.GenerateSaveRequest(products, 7);

            var context = new WebContextHolder();
            var received = new List<WebProduct>();
            var partitions = new List<int>();
            context.WebProduct.OnSaveRequest += (sender, e) =>
            {
                received.AddRange(e.ConnectionData);
                partitions.Add(e.PartitionId);
                return Task.CompletedTask;
            };
            foreach (var packet in packets)
            {
                var ret = await Packet.ParsePacket(context, packet.ToBytes(), "conn-1", new ConnectionData(CancellationToken.None));
                Assert.False(ret.HasError, ret.ErrorMessage);
            }

            Assert.Equal(2, packets.Count);
            Assert.Single(packets.Select(p => p.PacketReferenceId).Distinct());
            Assert.Equal(products.Select(p => (p.Guid, p.Name)), received.Select(p => (p.Guid, p.Name)));
            Assert.All(partitions, p => Assert.Equal(7, p));
        }

        [Fact]
        public async Task ReadRequestHandsTheRequestedModifiedTimeToTheHandler()
        {
            var context = new WebContextHolder();
            DateTime? modified = null;
            context.WebAghsatAshkhas.OnReadRequest += (sender, e) => { modified = e.Modified; return Task.CompletedTask; };

            DateTime? shakhsiModified = null;
            context.WebAghsatShakhsi.OnReadRequest += (sender, e) => { shakhsiModified = e.Modified; return Task.CompletedTask; };

            DateTime? groupModified = null;
            context.WebPrdGroup.OnReadRequest += (sender, e) => { groupModified = e.Modified; return Task.CompletedTask; };

            DateTime? vahedModified = null;
            context.WebPrdVahed.OnReadRequest += (sender, e) => { vahedModified = e.Modified; return Task.CompletedTask; };

            DateTime? levelModified = null;
            context.WebTafsilLevel.OnReadRequest += (sender, e) => { levelModified = e.Modified; return Task.CompletedTask; };

            var barcode = new WebBarcode();
            DateTime? barcodeModified = null;
            barcode.OnReadRequest += (sender, e) => { barcodeModified = e.Modified; return Task.CompletedTask; };

            var packet = WebAghsatAshkhas.GenerateReadRequest(0, new DateTime(2024, 3, 20));
            await Packet.ParsePacket(context, packet.ToBytes(), "conn-1", new ConnectionData(CancellationToken.None));
            await Packet.ParsePacket(context, WebAghsatShakhsi.GenerateReadRequest(0, new DateTime(2024, 3, 21)).ToBytes(), "conn-1", new ConnectionData(CancellationToken.None));
            await Packet.ParsePacket(context, WebPrdGroup.GenerateReadRequest(new DateTime(2024, 3, 23)).ToBytes(), "conn-1", new ConnectionData(CancellationToken.None));
            await Packet.ParsePacket(context, WebPrdVahed.GenerateReadRequest(0, new DateTime(2024, 3, 24)).ToBytes(), "conn-1", new ConnectionData(CancellationToken.None));
            await Packet.ParsePacket(context, WebTafsilLevel.GenerateReadRequest(0, new DateTime(2024, 3, 25)).ToBytes(), "conn-1", new ConnectionData(CancellationToken.None));
            await barcode.DataReceived(WebBarcode.GenerateReadRequest(new DateTime(2024, 3, 22)), "conn-1", new ConnectionData(CancellationToken.None));

            Assert.Equal(new DateTime(2024, 3, 20), modified);
            Assert.Equal(new DateTime(2024, 3, 21), shakhsiModified);
            Assert.Equal(new DateTime(2024, 3, 22), barcodeModified);
            Assert.Equal(new DateTime(2024, 3, 23), groupModified);
            Assert.Equal(new DateTime(2024, 3, 24), vahedModified);
            Assert.Equal(new DateTime(2024, 3, 25), levelModified);
        }

        [Fact]
        public async Task TelegramMessageSaveRequestReachesItsHandler()
        {
            var context = new WebContextHolder();
            string received = null;
            context.WebTelegramMessage.OnSaveRequest += (sender, e) => { received = e.ConnectionData.Single().Message; return Task.CompletedTask; };

            foreach (var packet in WebTelegramMessage.GenerateSaveRequest(new[] { new WebTelegramMessage { Message = "printer is out of paper" } }))
                await Packet.ParsePacket(context, packet.ToBytes(), "conn-1", new ConnectionData(CancellationToken.None));

            Assert.Equal("printer is out of paper", received);
        }

        [Fact]
        public void ReturnedSaveFuncInfoCollectsErrorsAndWarningsOfEveryStep()
        {
            var step = new ReturnedSaveFuncInfo(ReturnedState.Warning, "کم است");
            step.AddReturnedValue(ReturnedState.Value, "عنوان را پر کنید");
            var ret = new ReturnedSaveFuncInfoWithValue<int> { value = 1 };
            ret.AddReturnedValue(step);
            ret.AddReturnedValue(new ReturnedSaveFuncInfo { HasError = true, ErrorMessage = "مبلغ مشخص نشده" });
            ret.AddReturnedValue(new OperationCanceledException());

            Assert.True(ret.HasError);
            Assert.Equal(new[] { "عنوان را پر کنید", "مبلغ مشخص نشده", "token is Cancelled!" }, ret.ErrorList);
            Assert.True(ret.HasWarning);
            Assert.Equal("کم است", ret.WarningMessage);
            Assert.Equal(1, ret.value);
            Assert.False(new ReturnedSaveFuncInfo(ReturnedState.Warning, "w").HasError);
        }

        [Fact]
        public void PersianCalendarConvertsBothWays()
        {
            Assert.Equal("1403/01/01", Calendar.MiladiToShamsi(new DateTime(2024, 3, 20)));
            Assert.Equal(new DateTime(2024, 3, 20), Calendar.ShamsiToMiladi("۱۴۰۳/۱/۱"));
            Assert.Equal(30, Calendar.EndDayOfMonth(1403, 12));
            Assert.Equal(29, Calendar.EndDayOfMonth(1402, 12));
            Assert.Equal("", Calendar.MiladiToCalture((DateTime?)null));
        }

        [Fact]
        public void MappedNumberKeepsItsLeadingZero()
        {
            var source = new WebTafsilNumbers("012345678");

            Assert.Equal(source.IsValid, new WebTafsilNumbers().Map(source).IsValid);
        }

        [Fact]
        public void NegativeBalanceIsPrintedAsDebitWithoutSign()
        {
            var text = Print.ParameterReplacement.SetParameter_StringText("Mande", "-150", "<MANDE,0,R,DEC/>");

            Assert.Equal("150 بدهکار", text);
            Assert.Equal("150 بد", Print.ParameterReplacement.SetParameter_StringText("Mande", "-150", "<MANDE,0,R,DECSHORT/>"));
        }

        [Fact]
        public void CustomerExcelAndReportSwitchesCarryTheirOwnLabels()
        {
            string Label(string name) => typeof(Access.CustomerAccess).GetProperty(name).GetCustomAttribute<PersianNameAttribute.PersianName>().Text;

            Assert.Equal("ارسال و دریافت داده ها از طریق فایل اکسل", Label(nameof(Access.CustomerAccess.Customer_Excel)));
            Assert.Equal("گزارش آخرین فروش مشتریان", Label(nameof(Access.CustomerAccess.Customer_Last_Report)));
            Assert.Equal("گزارش سن بدهی (پته بدهکاران", Label(nameof(Access.CustomerAccess.Customer_Bedehi_Generation)));
        }

        [Fact]
        public async Task ResentPacketWaitsForItsOwnDeliveryAck()
        {
            var context = new WebContextHolder();
            var sender = new AckingSender { Context = context, Ack = true };
            var packet = WebProduct.GenerateSaveRequest(new List<WebProduct> { new WebProduct { Guid = Guid.NewGuid(), Name = "کالا" } }, 1)[0];

            Assert.True(await PacketDeliveryManager.Send(sender, packet, context, 5, 1, 0, "conn-1"));
            sender.Ack = false;
            Assert.False(await PacketDeliveryManager.Send(sender, packet, context, 1, 1, 0, "conn-1"));
        }

        private class AckingSender : PacketParser.TransferLayer.Interfaces.ISender
        {
            public WebContextHolder Context;
            public bool Ack;

            public async Task SendData(Packet Data, string guid)
            {
                if (Ack)
                    await Packet.ParsePacket(Context, Data.GenerateDeliveryResponse().ToBytes(), guid, new ConnectionData(CancellationToken.None));
            }
        }

        [Fact]
        public async Task TempSaveWaiterIgnoresTheReplyForAnotherOrder()
        {
            var context = new WebContextHolder();
            var mine = Guid.NewGuid();
            var waiter = new PacketParser.TransferLayer.OrderSaveTempWaiter(5000, CancellationToken.None);
            var wait = waiter.WaitForSaveResponse(mine, context);

            foreach (var guid in new[] { Guid.NewGuid(), mine })
                foreach (var packet in WebOrder.GenerateSaveTempResponse(new[] { new SaveResponse { Guid = guid, SaveResultStatus = true } }))
                    await Packet.ParsePacket(context, packet.ToBytes(), "conn-1", new ConnectionData(CancellationToken.None));

            var ret = await wait;
            Assert.False(ret.HasError, ret.ErrorMessage);
        }

        [Fact]
        public async Task SaveWaiterTimesOutAfterTheGivenMilliseconds()
        {
            var context = new WebContextHolder();
            var callingLog = new PacketParser.TransferLayer.CallingLogWaiter(200, CancellationToken.None).WaitForSaveResponse(Guid.NewGuid(), context);
            var gps = new PacketParser.TransferLayer.GpsWaiter(200, CancellationToken.None).WaitForSaveResponse(Guid.NewGuid(), context);

            Assert.Same(callingLog, await Task.WhenAny(callingLog, Task.Delay(5000)));
            Assert.True((await callingLog).HasError);
            Assert.Same(gps, await Task.WhenAny(gps, Task.Delay(1000)));
            Assert.True((await gps).HasError);
        }
    }
}
