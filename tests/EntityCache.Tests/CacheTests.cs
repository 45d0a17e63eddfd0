using EntityCache;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using PacketParser;
using PacketParser.Entities;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace EntityCache.Tests
{
    /// <summary>
    /// The cache opened on a temporary SQLite file, as the app opens it.
    /// </summary>
    public class CacheFixture : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "ec-tests-" + Guid.NewGuid().ToString("N"));

        public ClsCache Cache { get; }

        public CacheFixture()
        {
            Directory.CreateDirectory(Folder);
            // wsISysMobile is the phone client's source, the one WebServiceHandlers wires the sync
            // handlers for.
            Cache = new ClsCache(Path.Combine(Folder, "cache.db"), Folder, 60, ENSource.wsISysMobile);
            UserAccBusiness.SetCurrentUser(new UserAccBusiness { DepotGuid = Guid.NewGuid() });
        }

        public void Dispose()
        {
            Cache.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("cache")]
    public class CacheCollection : ICollectionFixture<CacheFixture> { }

    [Collection("cache")]
    public class CacheTests
    {
        private readonly CacheFixture _fixture;

        public CacheTests(CacheFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public async Task CustomerIsSavedAndReadBack()
        {
            Assert.True(_fixture.Cache.Initialized);
            var cus = new CusBusiness { Name = "Ali", Family = "Rezaei", Code = "1001", Status = true };
            var ret = await cus.SaveAsync(false);
            Assert.False(ret.HasError, ret.ErrorMessage);

            var back = await CusBusiness.GetAsync(cus.Guid);
            Assert.Equal("Ali Rezaei", back.FullName);
            Assert.Equal(ServerStatusForClient.NotSent, back.ServerStatus);
            // The customer's account row, which invoices are checked against, is kept with it.
            Assert.Equal("Ali Rezaei", (await TafsilBusiness.GetAsync(cus.Guid))?.Name);
            // A second customer under the same code is refused.
            var twin = new CusBusiness { Name = "Reza", Code = "1001", Status = true };
            Assert.True((await twin.SaveAsync(false)).HasError);
        }

        [Fact]
        public async Task ACustomerLeftOutOfASyncResetIsNoLongerServed()
        {
            var dropped = new CusBusiness { Name = "Old", Family = "Buyer", Code = "1901", Status = true };
            Assert.False((await dropped.SaveAsync(false)).HasError);
            Assert.NotNull(await CusBusiness.GetAsync(dropped.Guid));

            var kept = (await CusCompactBusiness.GetAllAsync()).ConvertAll(c => c.Guid);
            kept.Remove(dropped.Guid);
            Assert.False((await CusBusiness.KeepRangeAsync(kept)).HasError);
            Assert.Null(await CusBusiness.GetAsync(dropped.Guid));
            Assert.Null(await CusCompactBusiness.GetAsync(dropped.Guid));
        }

        [Fact]
        public async Task AccountsTheDatabaseDidNotStoreAreNotCached()
        {
            // A file without the account tables: each save reports an error.
            var connection = new SQLite.SQLiteAsyncConnection(Path.Combine(_fixture.Folder, "notables.db"));
            object Store(string name) => Activator.CreateInstance(typeof(ClsCache).Assembly.GetType("EntityCache.Persistence.Repository.Accounting." + name), connection, _fixture.Cache.Context);
            var kols = new EntityCache.Cache.Repository.Accounting.KolCacheRepository((EntityCache.Core.Repository.Accounting.IKolRepository)Store("KolPersistanceRepository"), 60);
            var moeins = new EntityCache.Cache.Repository.Accounting.MoeinCacheRepository((EntityCache.Core.Repository.Accounting.IMoeinRepository)Store("MoeinPersistanceRepository"), 60);
            var kol = new KolBusiness { Guid = Guid.NewGuid(), Name = "Cash" };
            var moein = new MoeinBusiness { Guid = Guid.NewGuid(), Name = "Cash box" };

            Assert.True((await kols.SaveRangeAsync(new System.Collections.Generic.List<KolBusiness> { kol }, 0, "")).HasError);
            Assert.True((await moeins.SaveRangeAsync(new System.Collections.Generic.List<MoeinBusiness> { moein }, 0, "")).HasError);
            Assert.Null(await kols.GetAsync(kol.Guid));
            Assert.Null(await moeins.GetAsync(moein.Guid));
        }

        [Fact]
        public async Task AnAccountSearchLeavesOutInactiveAccountsByDefault()
        {
            var active = new MoeinBusiness { Guid = Guid.NewGuid(), Name = "Petty cash", Code = 1101, St = true };
            var inactive = new MoeinBusiness { Guid = Guid.NewGuid(), Name = "Petty cash old", Code = 1102, St = false };
            Assert.False((await MoeinBusiness.SaveRangeAsync(new System.Collections.Generic.List<MoeinBusiness> { active, inactive })).HasError);

            var found = await MoeinBusiness.GetAllAsync("Petty", Guid.Empty, new CancellationTokenSource());
            Assert.Equal(active.Guid, Assert.Single(found).Guid);

            var activeKol = new KolBusiness { Guid = Guid.NewGuid(), Name = "Fixed assets", Code = 31, St = true };
            Assert.False((await KolBusiness.SaveRangeAsync(new System.Collections.Generic.List<KolBusiness> { activeKol, new KolBusiness { Guid = Guid.NewGuid(), Name = "Fixed assets old", Code = 32, St = false } })).HasError);
            Assert.Equal(activeKol.Guid, Assert.Single(await KolBusiness.GetAllAsync("Fixed", new CancellationTokenSource())).Guid);
        }

        [Fact]
        public async Task GlobalSettingsSetAgainWithinAMinuteAreSavedOnceAMinuteHasPassedSinceTheLastSave()
        {
            // Moving the last save time back stands for the time passing between the sets.
            var lastSave = typeof(LocalSettingBusiness).GetProperty("LastSettingSaveTime", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            void SetAfter(int seconds, string title)
            {
                lastSave.SetValue(null, ((DateTime)lastSave.GetValue(null)).AddSeconds(-seconds));
                LocalSettingBusiness.Settings = new PacketParser.Settings.Accounting.AccGlobalSettings { CompanyInfo = { CompanyTitle = title } };
            }
            // Read from the file itself, as the next start of the app reads it.
            using var db = new SQLite.SQLiteConnection(Path.Combine(_fixture.Folder, "cache.db"));
            async Task<string> StoredAsync(string expected)
            {
                string stored = null;
                for (var i = 0; i < 30 && stored != expected; i++)
                {
                    await Task.Delay(100);
                    stored = PacketParser.Settings.Accounting.AccGlobalSettings.FromString(db.ExecuteScalar<string>("select Value from LocalSetting where Key = ?", "AccGlobalSettings"))?.CompanyInfo.CompanyTitle;
                }
                return stored;
            }
            lastSave.SetValue(null, DateTime.MinValue.AddDays(1));
            SetAfter(0, "first");
            Assert.Equal("first", await StoredAsync("first"));
            SetAfter(50, "second");
            SetAfter(50, "third");

            Assert.Equal("third", await StoredAsync("third"));
        }

        [Fact]
        public async Task OrderWithLinesIsTotalledValidatedAndSaved()
        {
            var cus = new CusBusiness { Name = "Sara", Family = "Karimi", Code = "2001", Status = true };
            Assert.False((await cus.SaveAsync(false)).HasError);
            var prd = new ProductBusiness { Name = "Tea", IdProduct = "501", Sell1 = 1000, Status = true };
            Assert.False((await prd.SaveAsync(false)).HasError);

            var order = new OrderBusiness { FactorType = Document.Factor_Forosh, TafsilGuid = cus.Guid, MoeinGuid = PacketParser.DefaultsCoding.ParentDefaults.MoeinCoding.CLSMoein9, Date = DateTime.Now };
            Assert.True((await order.CheckValidationAsync()).HasError);

            order.AddDet(new OrderDetailBusiness { Quantity = 3, ProductGuid = prd.Guid });
            order.AddDet(new OrderDetailBusiness { Quantity = 2, ProductGuid = prd.Guid, ChangeInPrice = true, Price = 250 });
            Assert.Equal(3500m, order.SumKala);
            Assert.Equal(3500m, order.Sum);
            var ret = await order.CheckValidationAsync();
            Assert.False(ret.HasError, ret.ErrorMessage);

            ret = await order.SaveAsync(SendToServer: false);
            Assert.False(ret.HasError, ret.ErrorMessage);
            Assert.Equal(3500m, (await ClsCache.StaticCache.CacheRepository.IOrder.GetFromDbAsync(order.Guid)).Sum);
        }

        [Fact]
        public void StockChangeNetsLinesOfTheSameProductAndDepot()
        {
            var prd = Guid.NewGuid();
            var depot = Guid.NewGuid();
            var order = new OrderBusiness { FactorType = Document.به_خواست_فروش, Date = DateTime.Now };
            order.AddDet(new OrderDetailBusiness { Quantity = 3, ProductGuid = prd, DepotGuid = depot });
            order.AddDet(new OrderDetailBusiness { Quantity = 2, ProductGuid = prd, DepotGuid = depot });

            var change = Assert.Single(order.lstProductsAnbarChanges);
            Assert.Equal(-5d, change.qt);
        }

        [Fact]
        public async Task ALedgerRowWithNoSecondaryQuantityKeepsItsQuantity()
        {
            // Sold by the piece, and also by the pack, the box and the carton.
            var prd = new ProductBusiness { Name = "Salt", IdProduct = "701", Sell1 = 400, Status = true,
                V2Guid = Guid.NewGuid(), V2Qt = 6, V3Guid = Guid.NewGuid(), V3Qt = 12, V4Guid = Guid.NewGuid(), V4Qt = 48 };
            Assert.False((await prd.SaveAsync(false)).HasError);
            var order = new OrderBusiness { FactorType = Document.Factor_Forosh, Date = DateTime.Now };

            // A sale's ledger row of 3 pieces, with no secondary quantity.
            order.AddDet(new GardeshTafsilBusiness { PrdGuid = prd.Guid, AsType = 9300, QT = 3, QT2 = 0, Price = 400 });

            Assert.Equal(1200m, order.SumKala);
        }

        [Fact]
        public async Task AFailedInvoiceSaveIsRolledBack()
        {
            var cus = new CusBusiness { Name = "Mina", Code = "6001", Status = true };
            Assert.False((await cus.SaveAsync(false)).HasError);
            var prd = new ProductBusiness { Name = "Rice", IdProduct = "601", Sell1 = 700, Status = true };
            Assert.False((await prd.SaveAsync(false)).HasError);
            // No ledger account (moein) for the party: the invoice's voucher is refused.
            var order = new OrderBusiness { FactorType = Document.Factor_Forosh, TafsilGuid = cus.Guid, Date = DateTime.Now };
            order.AddDet(new OrderDetailBusiness { Quantity = 1, ProductGuid = prd.Guid });

            Assert.True((await order.SaveAsync(SendToServer: false)).HasError);
            Assert.Null(await ClsCache.StaticCache.CacheRepository.IOrder.GetFromDbAsync(order.Guid));
        }

        [Fact]
        public async Task ReceiptWithCashAndChequeLinesIsSaved()
        {
            var cus = new CusBusiness { Name = "Nima", Code = "3001", Status = true };
            Assert.False((await cus.SaveAsync(false)).HasError);
            var rec = new ReceptionBusiness { TafsilGuid = cus.Guid, Date = DateTime.Now };
            rec.AddToDetList(new ReceptionNaghdBusiness { Price = 1000 });
            rec.AddToDetList(new ReceptionCheckBusiness { Price = 500, Date = DateTime.Now.AddDays(30) });
            var ret = await rec.SaveAsync(false);
            Assert.False(ret.HasError, ret.ErrorMessage);

            var back = await StaticCacheGetFromDb(rec.Guid);
            Assert.Equal(1500m, back.Sum);
            Assert.Single(back.ListNaghd);
            Assert.Single(back.ListCheck);
        }

        [Fact]
        public async Task ReadResponseFromTheHubUpdatesTheCache()
        {
            var gone = new CusBusiness { Name = "Old", Code = "5001", Status = true };
            Assert.False((await gone.SaveAsync(false)).HasError);
            var web = new WebCus { Guid = Guid.NewGuid(), Name = "Hub", Family = "Customer", Code = "4001", Status = true };
            var removed = new WebCus { Guid = gone.Guid, Name = "Old", Code = "5001", Status = false };

            foreach (var packet in WebCus.GenerateReadResponse(new[] { web, removed }, 0))
                await Packet.ParsePacket(_fixture.Cache.Context, packet, "hub", new ConnectionData(CancellationToken.None));

            CusBusiness back = null;
            for (var i = 0; i < 50 && back == null; i++)
            {
                back = await CusBusiness.GetAsync(web.Guid);
                if (back == null)
                    await Task.Delay(100);
            }
            Assert.Equal("Hub Customer", back?.FullName);
            Assert.Null(await CusBusiness.GetAsync(gone.Guid));
        }

        [Fact]
        public void AverageBalanceCarriesTheBalanceFromBeforeTheRange()
        {
            var start = DateTime.Today;
            // The account's last entry is before the range: both days of the range hold 100.
            var list = new System.Collections.Generic.List<MoadelDetBussiness>
            {
                new MoadelDetBussiness { DateM = start.AddDays(-10), Debit = 100, Remain = 100 },
            };
            var moadel = new MoadelBusiness(list, start, start.AddDays(1), ENMoadel.MaxTrans);
            Assert.Equal(100m, moadel.Moadel);
        }

        [Fact]
        public async Task PriceHistoryIsReadForTheRequestedDecimalOnly()
        {
            var decimalGuid = Guid.NewGuid();
            var mine = new DecimalUpdatesBusiness { Guid = Guid.NewGuid(), DecimalGuid = decimalGuid, DateM = DateTime.Now, Price = 1200, Modified = DateTime.Now };
            var other = new DecimalUpdatesBusiness { Guid = Guid.NewGuid(), DecimalGuid = Guid.NewGuid(), DateM = DateTime.Now, Price = 900, Modified = DateTime.Now };
            Assert.False((await mine.SaveAsync()).HasError);
            Assert.False((await other.SaveAsync()).HasError);

            var back = await DecimalUpdatesBusiness.GetAllByDecimalGuidAsync(decimalGuid);
            Assert.Equal(mine.Guid, Assert.Single(back).Guid);
        }

        [Fact]
        public void StockCountLinePricesShortageAndSurplusByTheirOwnQuantity()
        {
            var count = new PrdAnbarGardaniBusiness { Guid = Guid.NewGuid() };
            var shortage = new PrdAnbarGardaniDetBusiness(count, Guid.NewGuid(), Guid.NewGuid()) { UnitPrice = 1000m, QtKasr = 3 };
            var surplus = new PrdAnbarGardaniDetBusiness(count, Guid.NewGuid(), Guid.NewGuid()) { UnitPrice = 1000m, QtEzafe = 2 };

            Assert.Equal(3000m, shortage.KasrSum);
            Assert.Equal(0m, shortage.EzafeSum);
            Assert.Equal(2000m, surplus.EzafeSum);
            Assert.Equal(0m, surplus.KasrSum);
        }

        [Fact]
        public void CopyingAnotherStockCountLeavesItsLinesAsTheyWere()
        {
            var source = new PrdAnbarGardaniBusiness { Guid = Guid.NewGuid() };
            var line = new PrdAnbarGardaniDetBusiness(source, Guid.NewGuid(), Guid.NewGuid()) { QtEzafe = 4 };
            source.AddToDetList(line);
            var target = new PrdAnbarGardaniBusiness { Guid = Guid.NewGuid() };

            target.AddFromAnotherTab(source, true, false);

            // The surplus arrives inverted as a shortage in the target's own line.
            var copied = Assert.Single(target.ListAnbarGardaniDet);
            Assert.Equal(4, copied.QtKasr);
            Assert.Equal(target.Guid, copied.MasterGuid);
            // The source count keeps its line unchanged.
            var kept = Assert.Single(source.ListAnbarGardaniDet);
            Assert.Equal(source.Guid, kept.MasterGuid);
            Assert.Equal(4, kept.QtEzafe);
            Assert.Equal(0, kept.QtKasr);
        }

        [Fact]
        public async Task AGpsPointThatCannotBeSentIsKeptForLater()
        {
            // Not logged in to the hub: the direct send fails and the point must stay cached.
            var gps = new GPSBusiness { Latitude = 35.7, Longitude = 51.4, Accuracy = 10, UserAccGuid = Guid.NewGuid(), DateM = DateTime.Now };
            var ret = await gps.SaveAsync(true, CancellationToken.None);
            Assert.False(ret.HasError, ret.ErrorMessage);
            Assert.NotNull(await GPSBusiness.GetAsync(gps.Guid));
        }

        [Fact]
        public void AccountTurnoversKeepTheirDetailAccount()
        {
            var tafsil = Guid.NewGuid();
            var tree = new WebHesabTree { Level = ENHesabLevel.Tafsil, TafsilGuid = tafsil, Name = "Ali", Code = "1001" };
            tree.GardeshTafsili = new System.Collections.Generic.List<WebGardeshTafsili> { new WebGardeshTafsili { Guid = Guid.NewGuid(), Credit = 100 } };

            var pair = new EntityCache.Business.Operations.HesabTreesSeparation().CreateHesab(tree);
            Assert.Equal(tafsil, Assert.Single(pair.Item1).TafsilGuid);
        }

        [Fact]
        public async Task WordIdsHandedOutAreStoredWhenTheWordCacheIsDisposed()
        {
            var path = Path.Combine(_fixture.Folder, "words.db");
            var connection = new SQLite.SQLiteAsyncConnection(path);
            await connection.CreateTableAsync<EntityCache.Entities.FullTextWords>();
            var words = new EntityCache.Cache.Repository.Indexes.FullTextWordCacheRepository(
                new EntityCache.Persistence.Repository.FullTextWordPersistenceRepository(connection, _fixture.Cache.Context), 60);

            var id = await words.GetIdAsync("teapot");
            Assert.True(id > 0);
            words.Dispose();

            // Read-only, so it is not the pooled connection that the disposed repository closes
            // in the background.
            var reopened = new SQLite.SQLiteAsyncConnection(path, SQLite.SQLiteOpenFlags.ReadOnly);
            var stored = new EntityCache.Persistence.Repository.FullTextWordPersistenceRepository(reopened, _fixture.Cache.Context);
            Assert.Equal(id, await stored.GetIdAsync("teapot"));
            await reopened.CloseAsync();
        }

        [Fact]
        public async Task DeletedCustomersLeaveTheCompactList()
        {
            var cus = new CusBusiness { Name = "Leila", Code = "7001", Status = true };
            Assert.False((await cus.SaveAsync(false)).HasError);
            var compact = ClsCache.StaticCache.CacheRepository.ICustomerCompact;
            Assert.NotNull(await compact.GetAsync(cus.Guid, ""));

            Assert.False((await CusBusiness.DeleteRangeAsync(new[] { cus.Guid })).HasError);
            Assert.Null(await compact.GetAsync(cus.Guid, ""));
        }

        [Fact]
        public async Task LastPurchasePriceIsReadFromTheStockLedger()
        {
            var prd = Guid.NewGuid();
            var row = new KardexBusiness { ProductGuid = prd, DateM = DateTime.Now.AddDays(-1), RemUnitPrice = 950 };
            Assert.False((await ClsCache.StaticCache.CacheRepository.Ikardex.SaveAsync(row, 0, "")).HasError);

            Assert.Equal(950m, await KardexBusiness.LastVorodPriceAVGAsync(prd));
        }

        [Fact]
        public async Task ATechnicalRowSavedAgainIsReplaced()
        {
            var prd = Guid.NewGuid();
            var row = new PrdTechnicalBusiness { Guid = Guid.NewGuid(), ProductGuid = prd, Code = "1", Name = "Red", TechnicalType = 1 };
            Assert.False((await row.SaveAsync()).HasError);
            row.Name = "Blue";
            Assert.False((await row.SaveAsync()).HasError);

            Assert.Equal("Blue", Assert.Single(await PrdTechnicalBusiness.GetAllAsync(prd)).Name);
        }

        [Fact]
        public async Task APaymentSaveResultIsStoredWhenTheHubAnswerIsHandled()
        {
            var cus = new CusBusiness { Name = "Sima", Code = "8002", Status = true };
            var saved = await cus.SaveAsync(false);
            Assert.False(saved.HasError, saved.ErrorMessage);
            var pay = new PardakhtBusiness { TafsilGuid = cus.Guid, Date = DateTime.Now };
            pay.AddToDetList(new PardakhtNaghdBusiness { Price = 700 });
            var ret = await pay.SaveAsync(false);
            Assert.False(ret.HasError, ret.ErrorMessage);

            var answer = new[] { new PacketParser.EventArgs.SaveResponse { Guid = pay.Guid, SaveResultStatus = true, HostRefrenced = "H-7001", Message = "Saved", Shortmessage = "Saved" } };
            foreach (var packet in answer.GeneratePackets(PacketType.Pardakht, (short)PardakhtActions.SaveResponse))
                await Packet.ParsePacket(_fixture.Cache.Context, packet, "hub", new ConnectionData(CancellationToken.None));

            Assert.Equal("H-7001", PardakhtBusiness.Get(pay.Guid, true)?.HostRefrenced);
        }

        [Fact]
        public void AnOrderLineWithALargePriceKeepsItsExactTotal()
        {
            var line = new OrderDetailBusiness { Quantity = 3, ChangeInPrice = true, Price = 20000001 };
            Assert.Equal(60000003m, line.RowSum);
        }

        [Fact]
        public void AWasteLineShowsItsCostPriceOnlyWithTheSeeLastPriceRight()
        {
            var waste = new OrderBusiness { FactorType = Document.Zayeat };
            var line = new OrderDetailBusiness { MasterOrder = waste };
            var service = new OrderServiceBusiness { MasterOrder = waste };
            UserAccBusiness.CurrentUser.UserAccess.Product.SeeLastPrice = true;
            Assert.True(line.priceVisible && service.priceVisible);
            UserAccBusiness.CurrentUser.UserAccess.Product.SeeLastPrice = false;
            Assert.False(line.priceVisible || service.priceVisible);
        }

        [Fact]
        public async Task AProductListKeepsTheOrderItWasSearchedFor()
        {
            var prd = new ProductBusiness { Name = "Sugar", IdProduct = "801", Sell1 = 900, Status = true };
            Assert.False((await prd.SaveAsync(false)).HasError);
            var first = new OrderBusiness { FactorType = Document.Factor_Forosh };
            var found = (await ProductCompactBusiness.GetAllAsync("", default, first)).Find(p => p.Guid == prd.Guid);
            await ProductCompactBusiness.GetAllAsync("", default, new OrderBusiness { FactorType = Document.Factor_Forosh });
            Assert.Same(first, found.order);
        }

        [Fact]
        public async Task ProductIndexRowsStillBufferedAreStoredWhenTheIndexIsDisposed()
        {
            var path = Path.Combine(_fixture.Folder, "index.db");
            var connection = new SQLite.SQLiteAsyncConnection(path);
            await connection.CreateTableAsync<EntityCache.Entities.Indexes.IxProductNameField>();
            var index = new EntityCache.Persistence.Repository.IxProductNameFieldPersistenceRepository(connection, _fixture.Cache.Context);
            var prd = Guid.NewGuid();

            var ret = await index.SaveListAsync(new System.Collections.Generic.List<IndexEntityBusiness> { new IndexEntityBusiness { WordId = 7, EntityGuid = prd } }, 0, "", CancellationToken.None);
            Assert.False(ret.HasError, ret.ErrorMessage);
            index.Dispose();

            // A connection of its own: the disposed index closes its pooled connection in the background.
            using (var reopened = new SQLite.SQLiteConnection(path))
                Assert.Equal(1, reopened.Table<EntityCache.Entities.Indexes.IxProductNameField>().Where(x => x.EntityGuid == prd).Count());
        }

        [Fact]
        public async Task APaymentNotYetSentIsListedAsNotSent()
        {
            var cus = new CusBusiness { Name = "Omid", Code = "8001", Status = true };
            Assert.False((await cus.SaveAsync(false)).HasError);
            var pay = new PardakhtBusiness { TafsilGuid = cus.Guid, Date = DateTime.Now };
            pay.AddToDetList(new PardakhtNaghdBusiness { Price = 700 });
            var ret = await pay.SaveAsync(false);
            Assert.False(ret.HasError, ret.ErrorMessage);

            var payments = ClsCache.StaticCache.CacheRepository.IPardakht;
            Assert.Contains(await payments.GetAllAsync(IsSent: false), p => p.Guid == pay.Guid);
            Assert.DoesNotContain(await payments.GetAllAsync(IsSent: true), p => p.Guid == pay.Guid);
        }

        [Fact]
        public async Task DeletingAVoucherByNumberRemovesAllItsLines()
        {
            var voucher = Guid.NewGuid();
            var lines = new System.Collections.Generic.List<Sanad_DetBusiness> { new Sanad_DetBusiness { SanadNo = 41, Debit = 100 }, new Sanad_DetBusiness { SanadNo = 41, Credit = 100 } };
            var details = ClsCache.StaticCache.CacheRepository.ISanadDet;
            Assert.False((await details.SaveAsync(lines, voucher, 0, "")).HasError);

            Assert.False((await details.DeleteBySanadNoAsync(41, voucher, 0, "")).HasError);
            Assert.Empty(await details.GetAllAsync(voucher));
        }

        [Fact]
        public async Task VoucherLinesAreReadBackByTheirAccounts()
        {
            var voucher = Guid.NewGuid();
            var lines = new System.Collections.Generic.List<Sanad_DetBusiness> { new Sanad_DetBusiness { SanadNo = 42, AsType = Document.Factor_Forosh, Debit = 100 } };
            var details = ClsCache.StaticCache.CacheRepository.ISanadDet;
            Assert.False((await details.SaveAsync(lines, voucher, 0, "")).HasError);

            var back = await details.GetAllAsync(voucher, Document.Factor_Forosh, Guid.Empty, Guid.Empty);
            Assert.Equal(100m, Assert.Single(back).Debit);
        }

        [Fact]
        public async Task ATicketLineSyncedAsDeletedStaysDeleted()
        {
            var line = new WebTicketDet { MasterGuid = Guid.NewGuid(), Desc = "Old answer", ServerStatus = ServerStatusForClient.Deleted };
            foreach (var packet in WebTicketDet.GenerateReadResponse(new[] { line }, 0, true))
                await Packet.ParsePacket(_fixture.Cache.Context, packet, "hub", new ConnectionData(CancellationToken.None));

            EntityCache.Business.Tickets.TicketDetBusiness back = null;
            for (var i = 0; i < 50 && back == null; i++)
            {
                back = await EntityCache.Business.Tickets.TicketDetBusiness.GetAsync(line.Guid);
                if (back == null)
                    await Task.Delay(100);
            }
            Assert.Equal(ServerStatusForClient.Deleted, back?.ServerStatus);
        }

        [Fact]
        public async Task ATicketSavedForSendingWhileLoggedOutKeepsItsFirstMessage()
        {
            var ticket = new EntityCache.Business.Tickets.TicketBusiness { Guid = Guid.NewGuid(), Source = "demo", SourceType = TicketTargetEnum.UserAccounting, DestinationType = TicketTargetEnum.User, Destination = " ", TicketStatus = TicketStatusEnum.ToDo, Title = "Printer" };
            var message = new EntityCache.Business.Tickets.TicketDetBusiness { Guid = Guid.NewGuid(), Desc = "It jams", Source = "demo", SourceType = TicketTargetEnum.UserAccounting, Destination = " ", DestinationType = TicketTargetEnum.User };

            Assert.False((await ticket.SaveAsync(message, true, _fixture.Cache.Context)).HasError);
            Assert.NotNull(await EntityCache.Business.Tickets.TicketDetBusiness.GetAsync(message.Guid));
        }

        [Fact]
        public async Task CallLogsStayInUseAfterACallLogHandlerIsDisposed()
        {
            new EntityCache.WebService.Repository.CallingLogWebServiceRepository(_fixture.Cache).Dispose();

            var call = new EntityCache.Business.Crm.CallingLogBusiness { Guid = Guid.NewGuid(), CallerIdNumber = "02188776655", DateM = DateTime.Now };
            Assert.False((await EntityCache.Business.Crm.CallingLogBusiness.SaveRangeAsync(new[] { call })).HasError);
            Assert.NotNull(await EntityCache.Business.Crm.CallingLogBusiness.GetAsync(call.Guid));
        }

        [Fact]
        public void ALinkHandlerDisposedAsItsBaseLeavesTheContext()
        {
            // The handler disposes the store it was built with, so it gets one of its own.
            var store = _fixture.Cache.CacheRepository.IHyperLink;
            _fixture.Cache.CacheRepository.IHyperLink = (EntityCache.Core.Repository.IHyperLinkRepository)Activator.CreateInstance(typeof(ClsCache).Assembly.GetType("EntityCache.Persistence.Repository.HyperLinkPersistenceRepository"), new SQLite.SQLiteAsyncConnection(Path.Combine(_fixture.Folder, "links.db")), _fixture.Cache.Context);
            EntityCache.WebService.WebServiceRepository<HyperLinkBusiness> links = new EntityCache.WebService.Repository.HyperLinkWebServiceRepository(_fixture.Cache);
            _fixture.Cache.CacheRepository.IHyperLink = store;

            links.Dispose();
            var readers = (Delegate)typeof(WebHyperLink).GetField("OnReadResponse", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(_fixture.Cache.Context.WebHyperLink);
            Assert.DoesNotContain(readers?.GetInvocationList() ?? Array.Empty<Delegate>(), d => d.Target == links);
        }

        [Fact]
        public async Task ADescriptionSearchKeepsTheMatchingDescriptionsOfTheSection()
        {
            var wanted = new DescBusiness { Guid = Guid.NewGuid(), Section = DescSection.Sell, Description = "paid in cash" };
            var otherWords = new DescBusiness { Guid = Guid.NewGuid(), Section = DescSection.Sell, Description = "paid by card" };
            var otherSection = new DescBusiness { Guid = Guid.NewGuid(), Section = DescSection.Buy, Description = "bought in cash" };
            Assert.False((await DescBusiness.SaveRangeAsync(new System.Collections.Generic.List<DescBusiness> { wanted, otherWords, otherSection })).HasError);

            var found = await ClsCache.StaticCache.CacheRepository.IDesc.GetAllAsync("cash", DescSection.Sell, new CancellationTokenSource(), false);
            Assert.Equal(wanted.Guid, Assert.Single(found).Guid);
        }

        [Fact]
        public async Task AChequeSearchKeepsTheChequesOfTheStatusHoldingTheWord()
        {
            var wanted = new ReceptionCheckBusiness { Guid = Guid.NewGuid(), Date = DateTime.Now, BankName = "Sepah", Status = ENUMCheck.Mojod };
            var cheques = new System.Collections.Generic.List<ReceptionCheckBusiness> { wanted,
                new ReceptionCheckBusiness { Guid = Guid.NewGuid(), Date = DateTime.Now, BankName = "Melli", Status = ENUMCheck.Mojod },
                new ReceptionCheckBusiness { Guid = Guid.NewGuid(), Date = DateTime.Now, BankName = "Sepah", Status = ENUMCheck.bargashti } };
            Assert.False((await ClsCache.StaticCache.CacheRepository.IReceptionCheckRepository.SaveAsync(cheques, Guid.NewGuid(), 0, "")).HasError);

            var found = await ClsCache.StaticCache.CacheRepository.IReceptionCheckRepository.GetAllAsync("sepah", new CancellationTokenSource(), ENUMCheck.Mojod);
            Assert.Equal(wanted.Guid, Assert.Single(found).Guid);
        }

        [Fact]
        public async Task AProductTypeSearchKeepsTheActiveTypesOfTheProductHoldingTheWord()
        {
            var prdGuid = Guid.NewGuid();
            var wanted = new ProductTypeBusiness { Guid = Guid.NewGuid(), PRDGuid = prdGuid, Title = "Red large", Status = true };
            var types = new System.Collections.Generic.List<ProductTypeBusiness> { wanted,
                new ProductTypeBusiness { Guid = Guid.NewGuid(), PRDGuid = prdGuid, Title = "Blue large", Status = true },
                new ProductTypeBusiness { Guid = Guid.NewGuid(), PRDGuid = prdGuid, Title = "Red small", Status = false },
                new ProductTypeBusiness { Guid = Guid.NewGuid(), PRDGuid = Guid.NewGuid(), Title = "Red", Status = true } };
            Assert.False((await ClsCache.StaticCache.CacheRepository.IProductType.SaveRangeAsync(types, 0, "")).HasError);

            var found = await ClsCache.StaticCache.CacheRepository.IProductType.GetAllAsync("red", new CancellationTokenSource(), prdGuid);
            Assert.Equal(wanted.Guid, Assert.Single(found).Guid);
        }

        [Fact]
        public async Task AKolSearchKeepsTheActiveAccountsHoldingTheWord()
        {
            var wanted = new KolBusiness { Guid = Guid.NewGuid(), Code = 91, Name = "Petty vault", St = true };
            var kols = new System.Collections.Generic.List<KolBusiness> { wanted,
                new KolBusiness { Guid = Guid.NewGuid(), Code = 92, Name = "Petty cash", St = true },
                new KolBusiness { Guid = Guid.NewGuid(), Code = 93, Name = "Old vault", St = false } };
            Assert.False((await ClsCache.StaticCache.CacheRepository.IKol.SaveRangeAsync(kols, 0, "")).HasError);

            var found = await ClsCache.StaticCache.CacheRepository.IKol.GetAllAsync("vault", new CancellationTokenSource());
            Assert.Equal(wanted.Guid, Assert.Single(found).Guid);
        }

        [Fact]
        public async Task AKolCountsItsMoeinsHoldingABalance()
        {
            var kolGuid = Guid.NewGuid();
            var moeins = new System.Collections.Generic.List<MoeinBusiness> {
                new MoeinBusiness { Guid = Guid.NewGuid(), KolGuid = kolGuid, Code = 1, Name = "Cash", Account = 500 },
                new MoeinBusiness { Guid = Guid.NewGuid(), KolGuid = kolGuid, Code = 2, Name = "Bank" } };
            Assert.False((await ClsCache.StaticCache.CacheRepository.IMoein.SaveRangeAsync(moeins, 0, "")).HasError);

            Assert.Equal(1, await KolBusiness.CountChilderenNotZero(kolGuid));
        }

        [Fact]
        public async Task TheNextMoeinCodeFollowsTheHighestCodeOfItsKol()
        {
            var kolGuid = Guid.NewGuid();
            var moeins = new System.Collections.Generic.List<MoeinBusiness> {
                new MoeinBusiness { Guid = Guid.NewGuid(), KolGuid = kolGuid, Code = 3, Name = "Cash" },
                new MoeinBusiness { Guid = Guid.NewGuid(), KolGuid = kolGuid, Code = 7, Name = "Bank" },
                new MoeinBusiness { Guid = Guid.NewGuid(), KolGuid = Guid.NewGuid(), Code = 50, Name = "Sales" } };
            Assert.False((await ClsCache.StaticCache.CacheRepository.IMoein.SaveRangeAsync(moeins, 0, "")).HasError);

            Assert.Equal("8", await MoeinBusiness.NextCodeInGroupAsync(kolGuid));
        }

        [Fact]
        public async Task AMoeinSearchKeepsTheActiveAccountsOfTheKolHoldingTheWord()
        {
            var kolGuid = Guid.NewGuid();
            var wanted = new MoeinBusiness { Guid = Guid.NewGuid(), KolGuid = kolGuid, Code = 1, Name = "Cash box", St = true };
            var moeins = new System.Collections.Generic.List<MoeinBusiness> { wanted,
                new MoeinBusiness { Guid = Guid.NewGuid(), KolGuid = kolGuid, Code = 2, Name = "Bank", St = true },
                new MoeinBusiness { Guid = Guid.NewGuid(), KolGuid = kolGuid, Code = 3, Name = "Old cash", St = false },
                new MoeinBusiness { Guid = Guid.NewGuid(), KolGuid = Guid.NewGuid(), Code = 1, Name = "Cash", St = true } };
            Assert.False((await ClsCache.StaticCache.CacheRepository.IMoein.SaveRangeAsync(moeins, 0, "")).HasError);

            var found = await ClsCache.StaticCache.CacheRepository.IMoein.GetAllAsync("cash", kolGuid, new CancellationTokenSource());
            Assert.Equal(wanted.Guid, Assert.Single(found).Guid);
        }

        private static Task<ReceptionBusiness> StaticCacheGetFromDb(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IReception.GetFromDbAsync(guid);
        }
    }
}
