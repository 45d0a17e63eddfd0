/*
 * Loads and saves product rows in a local SQLite database through an async sqlite-net connection,
 * converting between the stored Product rows and ProductBusiness objects with a nested two-way
 * mapper. Read methods query the Product table by stock amount, numeric code or lowercased product
 * id, then pass each row through MapFromDatabase. Write methods change stock with a raw UPDATE,
 * delete rows by Guid, or split a save batch into removals and upserts, with the rest handled by
 * the base repository. Direct writes here hold the shared Locks.DbSemaphore, failed writes are
 * retried after a one-second pause while tryCount lasts, and a final failure is logged and
 * returned inside a ReturnedSaveFuncInfo rather than thrown. Once Dispose has run, the public
 * methods that check IsDisposed throw ObjectDisposedException.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Linq.Expressions;
using SQLite;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using EntityCache.Core;
using PacketParser;
using PacketParser.Mapping;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System.Threading;
using EntityCache.Persistence.Repository.Accounting;
using EntityCache.Entities.Accounting;
using EntityCache.Business;

namespace EntityCache.Persistence.Repository
{
    /// <summary>
    /// Product-specific repository that adds stock, code and id lookups to the generic detail
    /// repository and replaces its mappers with the nested mapper class below. The base class
    /// receives the same connection and context, so reads here and inherited saves use one SQLite
    /// connection.
    /// </summary>
    internal class ProductPersistenceRepository : PersistenceDetailRepository<ProductBusiness, Product>, IProductRepository
    {


        /// <summary>
        /// Owned by this repository: created in the constructor, handed to both mapper instances,
        /// and disposed and set to null in Dispose.
        /// </summary>
        private PrdTechnicalPersistanceRepository prdTechnicalRepo;

        /// <summary>
        /// Every query in this class goes through this connection. Dispose sets it to null once the
        /// background close has run.
        /// </summary>
        protected SQLiteAsyncConnection AsyncConnection { get; set; }
        public WebContextHolder Context { get; private set; }

        /// <summary>
        /// The connection must not be null, because every query uses it. The context is stored
        /// without a null check and passed on to the base class and the technical repository.
        /// </summary>
        public ProductPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            AsyncConnection = asyncConnection ?? throw new ArgumentNullException(nameof(asyncConnection));
            Context = context;
            prdTechnicalRepo = new PrdTechnicalPersistanceRepository(asyncConnection, context);
            // Each direction gets its own mapper instance, but both hold the same
            // prdTechnicalRepo, so disposing that repository affects both.
            MapFromDatabase = new mapper(prdTechnicalRepo);
            MapToDatabase = new mapper(prdTechnicalRepo);
        }
        /// <summary>
        /// Returns null instead of throwing when the query or the mapping fails, so callers must
        /// tell null (failure) apart from an empty list (no rows).
        /// </summary>
        public async Task<List<ProductBusiness>> GetAllAsync(bool respectJustStocked = true)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            var monitor = new PerfMonitor(funcName: nameof(GetAllAsync));

            try
            {
                List<Product> res;
                // With the default true, only rows whose Amount is above zero are loaded: amounts
                // 3 and 0.5 are kept, while 0 and -2 are left out. Passing false loads every row.
                if (respectJustStocked)
                    res = await AsyncConnection.Table<Product>().Where(x => x.Amount > 0).ToListAsync();
                else
                    res = await AsyncConnection.Table<Product>().ToListAsync();
                // The mapper turns each Product row into a new ProductBusiness. A row that fails
                // to map is logged inside the mapper, and the result may then hold a partly filled
                // object.
                return MapFromDatabase.MapList(res);
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                // The exception is logged here and not rethrown. The PerfMonitor is still disposed
                // by the finally block.
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Null is the result both when no row has this code and when the query fails, because the
        /// failure is logged and swallowed.
        /// </summary>
        public async Task<ProductBusiness> GetByCodeAsync(long code)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            var monitor = new PerfMonitor(funcName: nameof(GetByCodeAsync));

            try
            {
                // FirstOrDefaultAsync yields null when nothing matches, and Map returns null for a
                // null source, so a missing code passes through without an exception.
                Product res = await AsyncConnection.Table<Product>().FirstOrDefaultAsync(x => x.Code == code); ;
                return MapFromDatabase.Map(res);
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// The argument is compared as given against IdProductLower, which the mapper fills with
        /// the lowercased id. A caller therefore has to pass a lowercase value: "AB12" never
        /// matches a stored "ab12".
        /// </summary>
        public async Task<ProductBusiness> GetByIdProductAsync(string idProduct)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            var monitor = new PerfMonitor(funcName: nameof(GetByIdProductAsync));

            try
            {
                // Only the first match is returned. If several rows share the same lowercased id,
                // which of them comes back depends on the order the query returns.
                Product res = await AsyncConnection.Table<Product>().FirstOrDefaultAsync(x => x.IdProductLower == idProduct);
                return MapFromDatabase.Map(res);
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// This method takes no semaphore and has no try block, so a database error reaches the
        /// caller. Two callers running at the same time can read the same maximum and get the same
        /// code.
        /// </summary>
        public async Task<long> GetNextCodeAsync(Guid defGroupGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            // Guid.Empty turns the filter off, so the next code is computed over all products. Any
            // other group Guid limits it to that group's products.
            List<Product> res = await AsyncConnection.Table<Product>()?
                .Where(m2 => m2.GuidGroup == defGroupGuid || defGroupGuid == Guid.Empty)?
                .ToListAsync();
            // This returns the code after the highest existing one. For codes 1001 and 1005 it
            // returns 1006, and with no matching products it returns 1000.
            if (res?.Count > 0)
                return res.Max(m => m.Code) + 1;
            else
                return 1000;
        }

        /// <summary>
        /// Adds the change's quantity to the stored Amount of the product with the matching Guid.
        /// With rollback set, the same quantity is subtracted instead. Only the Amount column is
        /// written; no mapping takes place.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> UpdateAccountAsync(ProductsChanges prd, bool rollback, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            var monitor = new PerfMonitor(funcName: nameof(UpdateAccountAsync));

            try
            {
                // For prd.qt = 5, a normal call raises Amount by 5 and a rollback call lowers it
                // by 5, so one rollback call undoes one earlier normal call.
                var qt = rollback ? -prd.qt : prd.qt;

                try
                {
                    // The shared semaphore serialises this write with DeleteRangeAsync and any
                    // other holder of Locks.DbSemaphore. The inner finally releases it before any
                    // retry, so the recursive call can take it again.
                    await Locks.DbSemaphore.WaitAsync();
                    await AsyncConnection.QueryAsync<Product>("Update Product set Amount=Amount+? where Guid=?", qt, prd.PrdGuid.ToString());
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }
                return new ReturnedSaveFuncInfo();
            }
            catch (Exception exp)
            {
                // Each failure waits one second and calls again with tryCount lowered by one.
                // Starting at 2 allows up to three attempts in all before the error is logged and
                // returned.
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    return await UpdateAccountAsync(prd, rollback, --tryCount, tranName);
                }
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                return new ReturnedSaveFuncInfo(exp);
            }
            finally
            {
                monitor.Dispose();
            }

        }

        /// <summary>
        /// Deletes each item's row by Guid, in list order, while holding the shared semaphore for
        /// the whole loop. The result reports success or carries the final exception. The locked
        /// flag records whether this call owns the semaphore, so it is released exactly once on
        /// each path.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<ProductBusiness> items, short tryCount, string tranName)
        {
            var locked = false;
            try
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(this.GetType().Name);

                // A failure before this point, such as the disposed check, leaves locked false, so
                // neither the catch nor the finally releases a semaphore this call never took.
                await Locks.DbSemaphore.WaitAsync();
                locked = true;
                foreach (var prdBusiness in items)
                {
                    // Items whose Guid matches no row are skipped without error. An empty sequence
                    // deletes nothing and returns success.
                    await AsyncConnection.Table<Product>().DeleteAsync(x => x.Guid == prdBusiness.Guid);
                }
            }
            catch (Exception exp)
            {
                // A retry starts again from the first item in the list. Rows already deleted
                // simply match nothing the second time. The semaphore is released first, since
                // the retry waits on it again.
                if (locked)
                {
                    Locks.DbSemaphore.Release();
                    locked = false;
                }
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    return await DeleteRangeAsync(items, --tryCount, tranName);
                }

                WebErrorLog.ErrorLogInstance.StartLog(exp);
                return new ReturnedSaveFuncInfo(exp);
            }
            finally
            {
                if (locked)
                    Locks.DbSemaphore.Release();
            }

            return new ReturnedSaveFuncInfo();
        }

        /// <summary>
        /// Splits the batch by Status: items with Status false are removed one at a time, and only
        /// items with Status true go to the base save. The items sequence is filtered twice, once
        /// per Where, so it should give the same items each time it is read.
        /// </summary>
        public override async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<ProductBusiness> items, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            var monitor = new PerfMonitor(funcName: nameof(SaveRangeAsync));

            try
            {
                // Removing deleted items
                foreach (var p in items.Where(p => p.Status == false))
                {
                    // tryCount is also passed to RemoveAsync, so a removal can retry on its own
                    // before it reports an error. The first removal that still fails stops the
                    // batch, and later removals and the save are skipped.
                    var serviceRes = await RemoveAsync(p.Guid, tryCount, tranName);
                    if (serviceRes.HasError)
                        return serviceRes;
                }
                // The save only starts after every removal has succeeded. Its result, error or
                // not, is returned as this method's result.
                return await base.SaveRangeAsync(items.Where(p => p.Status == true), tryCount, tranName);
            }
            catch (Exception exp)
            {
                // A retry repeats the whole batch, removals included, so removals that already
                // succeeded run again for the same Guids.
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    return await SaveRangeAsync(items, --tryCount, tranName);
                }
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                return new ReturnedSaveFuncInfo(exp);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Passes the server's save response to the base implementation and adds cancellation
        /// handling and retries around it.
        /// </summary>
        public override async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse res, CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            var monitor = new PerfMonitor(funcName: nameof(SetSaveResultAsync));

            try
            {
                return await base.SetSaveResultAsync(res, token, tryCount, tranName);
            }
            catch (OperationCanceledException exp)
            {
                // Cancellation is returned as an error result without a retry or a log entry. This
                // differs from SetDelivery, which rethrows it.
                return new ReturnedSaveFuncInfo(exp);
            }
            catch (Exception exp)
            {
                // The test is >= 0, so a call that fails with tryCount 0 still retries once, with
                // -1, and only a failure at -1 is logged. Starting at 2 allows up to four
                // attempts.
                if (tryCount >= 0)
                {
                    await Task.Delay(1000);
                    return await SetSaveResultAsync(res, token, --tryCount, tranName);
                }
                else
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    return new ReturnedSaveFuncInfo(exp);
                }
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Set in the constructor to a mapper over the technical repository. Both properties are
        /// settable, so another mapper can be put in their place later.
        /// </summary>
        public override IItemMapper<Product, ProductBusiness> MapFromDatabase { get; set; }
        public override IItemMapper<ProductBusiness, Product> MapToDatabase { get; set; }

        /// <summary>
        /// Implements both mapping directions in one class. Each Map copies the same list of fields
        /// one by one and differs only in the two derived fields at the end: IdProductLower and the
        /// image list.
        /// </summary>
        private class mapper : IItemMapper<ProductBusiness, Product>, IItemMapper<Product, ProductBusiness>
        {

            /// <summary>
            /// Handed in by the owning repository. The two Map methods shown below do not read it.
            /// </summary>
            PrdTechnicalPersistanceRepository _prdTechRepo;

            /// <summary>
            /// Private, so outside code has to supply the technical repository when it creates a
            /// mapper.
            /// </summary>
            private mapper() { }
            public mapper(PrdTechnicalPersistanceRepository prdTechRepo)
            {
                _prdTechRepo = prdTechRepo;
            }

            /// <summary>
            /// Fills destination when one is given, or else a new Product, and returns it. A null
            /// source gives null whatever destination was passed in.
            /// </summary>
            public Product Map(ProductBusiness source, Product destination = null)
            {
                // Set to a rising marker as the copy goes on and written into the log message, so
                // a logged failure shows how far the copy got. The marker values are labels only
                // and do not match line positions.
                var iLineNo = 0;
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    };
                    iLineNo = 5;
                    // Passing an existing Product overwrites its fields in place. Fields not
                    // assigned below keep their old values.
                    destination = destination ?? new Product();


                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Amount = source.Amount;
                    destination.AutoSellSt = source.AutoSellSt;
                    iLineNo = 10;
                    destination.BPercent1 = source.BPercent1;
                    destination.BPercent2 = source.BPercent2;
                    destination.BPercent3 = source.BPercent3;
                    destination.BPercent4 = source.BPercent4;
                    destination.Buy1 = source.Buy1;
                    destination.Buy2 = source.Buy2;
                    iLineNo = 15;
                    destination.Buy3 = source.Buy3;
                    destination.BuyLast = source.BuyLast;
                    destination.Code = source.Code;
                    destination.CreateDate = source.CreateDate;
                    destination.Description = source.Description;
                    destination.DiscountPercent = source.DiscountPercent;
                    iLineNo = 20;
                    destination.FullContent = source.FullContent;
                    destination.GroupName = source.GroupName;
                    destination.Height = source.Height;
                    destination.IdProduct = source.IdProduct;
                    destination.IsTax = source.IsTax;
                    destination.TypeGuid = source.TypeGuid;
                    destination.IsSerial = source.IsSerial;
                    iLineNo = 25;
                    destination.IsShenas = source.IsShenas;
                    destination.KardexPrice = source.KardexPrice;
                    destination.Keywords = source.Keywords;
                    destination.MetaDesc = source.MetaDesc;
                    destination.Mojodi = source.Mojodi;
                    destination.Name = source.Name;
                    iLineNo = 30;
                    destination.OtherPics = source.OtherPics;
                    destination.Pic = source.Pic;
                    destination.QuickText = source.QuickText;
                    destination.ScaleSt = source.ScaleSt;
                    destination.Score = source.Score;
                    destination.Sell1 = source.Sell1;
                    iLineNo = 35;
                    destination.Sell1Qt = source.Sell1Qt;
                    destination.Sell2 = source.Sell2;
                    destination.Sell2Qt = source.Sell2Qt;
                    destination.Sell3 = source.Sell3;
                    destination.Sell3Qt = source.Sell3Qt;
                    destination.Sell4 = source.Sell4;
                    destination.Sell4Qt = source.Sell4Qt;
                    iLineNo = 40;
                    destination.Sell5 = source.Sell5;
                    destination.Sell5Qt = source.Sell5Qt;
                    destination.Sell6 = source.Sell6;
                    destination.Sell6Qt = source.Sell6Qt;
                    destination.Sell7 = source.Sell7;
                    destination.Sell7Qt = source.Sell7Qt;
                    destination.Sell8 = source.Sell8;
                    iLineNo = 45;
                    destination.Sell8Qt = source.Sell8Qt;
                    destination.SellKasr1 = source.SellKasr1;
                    destination.SellKasr2 = source.SellKasr2;
                    destination.SellKasr3 = source.SellKasr3;
                    destination.SellKasr4 = source.SellKasr4;
                    iLineNo = 50;
                    destination.SellKasr5 = source.SellKasr5;
                    destination.SellKasr6 = source.SellKasr6;
                    destination.SellKasr7 = source.SellKasr7;
                    destination.SellKasr8 = source.SellKasr8;
                    destination.SellSood1 = source.SellSood1;
                    destination.SellSood2 = source.SellSood2;
                    destination.SellSood3 = source.SellSood3;
                    iLineNo = 55;
                    destination.SellSood4 = source.SellSood4;
                    destination.SellSood5 = source.SellSood5;
                    destination.SellSood6 = source.SellSood6;
                    destination.SellSood7 = source.SellSood7;
                    destination.SellSood8 = source.SellSood8;
                    destination.Special = source.Special;
                    destination.Status = source.Status;
                    iLineNo = 60;
                    destination.T1 = source.T1;
                    destination.T2 = source.T2;
                    destination.T3 = source.T3;
                    destination.T4 = source.T4;
                    destination.T5 = source.T5;
                    destination.T6 = source.T6;
                    iLineNo = 65;
                    destination.T7 = source.T7;
                    destination.T8 = source.T8;
                    destination.V2Name = source.V2Name;
                    destination.V2Qt = source.V2Qt;
                    destination.V3Name = source.V3Name;
                    destination.V3Qt = source.V3Qt;
                    iLineNo = 70;
                    destination.V4Name = source.V4Name;
                    destination.V4Qt = source.V4Qt;
                    destination.VahedName = source.VahedName;
                    destination.Width = source.Width;
                    destination.Weight = source.Weight;
                    destination.GuidGroup = source.GuidGroup;
                    destination.GuidVahed = source.GuidVahed;
                    destination.V2Guid = source.V2Guid;
                    destination.V3Guid = source.V3Guid;
                    iLineNo = 80;
                    destination.V4Guid = source.V4Guid;

                    destination.ServerStatus = source.ServerStatus;

                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;

                    destination.HostRefrenced = source.HostRefrenced;

                    iLineNo = 900;
                    destination.OrderPoint = source.OrderPoint;


                    iLineNo = 91;
                    destination.Tags = source.Tags;

                    iLineNo = 92;
                    // Keeps a lowercase copy of the id for GetByIdProductAsync: "Ab-12" is stored
                    // as "ab-12", and a null IdProduct is stored as an empty string rather than
                    // null.
                    destination.IdProductLower = source.IdProduct?.ToLower() ?? "";
                    iLineNo = 93;
                    // Stores the image list as one comma-separated column: ["a.jpg", "b.jpg"]
                    // becomes "a.jpg,b.jpg" and null becomes "". An entry that itself contains a
                    // comma is split in two when the row is read back.
                    if (source.ImageListData != null)
                        destination.ImageList = string.Join(",", source.ImageListData);
                    else
                        destination.ImageList = "";

                }
                catch (Exception ex)
                {
                    // The exception is logged but not rethrown, so the caller gets the partly
                    // filled destination instead of an error.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{iLineNo}//sqlite//ProductBusiness source, Product destination = null");
                }
                // Every path that does not return early ends here. On a failure this is the object
                // as far as the copy got.
                return destination;

            }

            /// <summary>
            /// Reverse direction: builds a ProductBusiness from a stored row. It follows the same
            /// null, reuse and logging rules as the other Map.
            /// </summary>
            public ProductBusiness Map(Product source, ProductBusiness destination = null)
            {
                var iLineNo = 0;
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    };
                    iLineNo = 5;
                    // A ProductBusiness passed in is updated in place and returned, so callers can
                    // refresh an object they already hold.
                    destination = destination ?? new ProductBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Amount = source.Amount;
                    destination.AutoSellSt = source.AutoSellSt;
                    destination.BPercent1 = source.BPercent1;
                    destination.BPercent2 = source.BPercent2;
                    destination.BPercent3 = source.BPercent3;
                    destination.BPercent4 = source.BPercent4;
                    destination.Buy1 = source.Buy1;
                    destination.Buy2 = source.Buy2;
                    iLineNo = 20;
                    destination.Buy3 = source.Buy3;
                    destination.BuyLast = source.BuyLast;
                    destination.Code = source.Code;
                    destination.CreateDate = source.CreateDate;
                    destination.Description = source.Description;
                    destination.DiscountPercent = source.DiscountPercent;
                    destination.FullContent = source.FullContent;
                    destination.GroupName = source.GroupName;
                    destination.Height = source.Height;
                    destination.IdProduct = source.IdProduct;
                    destination.IsTax = source.IsTax;
                    destination.TypeGuid = source.TypeGuid;
                    destination.IsSerial = source.IsSerial;
                    iLineNo = 40;
                    destination.IsShenas = source.IsShenas;
                    destination.KardexPrice = source.KardexPrice;
                    destination.Keywords = source.Keywords;
                    destination.MetaDesc = source.MetaDesc;
                    destination.Mojodi = source.Mojodi;
                    destination.Name = source.Name;
                    destination.OtherPics = source.OtherPics;
                    destination.Pic = source.Pic;
                    destination.QuickText = source.QuickText;
                    destination.ScaleSt = source.ScaleSt;
                    destination.Score = source.Score;
                    destination.Sell1 = source.Sell1;
                    destination.Sell1Qt = source.Sell1Qt;
                    destination.Sell2 = source.Sell2;
                    destination.Sell2Qt = source.Sell2Qt;
                    iLineNo = 60;
                    destination.Sell3 = source.Sell3;
                    destination.Sell3Qt = source.Sell3Qt;
                    destination.Sell4 = source.Sell4;
                    destination.Sell4Qt = source.Sell4Qt;
                    destination.Sell5 = source.Sell5;
                    destination.Sell5Qt = source.Sell5Qt;
                    destination.Sell6 = source.Sell6;
                    destination.Sell6Qt = source.Sell6Qt;
                    destination.Sell7 = source.Sell7;
                    destination.Sell7Qt = source.Sell7Qt;
                    destination.Sell8 = source.Sell8;
                    destination.Sell8Qt = source.Sell8Qt;
                    destination.SellKasr1 = source.SellKasr1;
                    destination.SellKasr2 = source.SellKasr2;
                    destination.SellKasr3 = source.SellKasr3;
                    destination.SellKasr4 = source.SellKasr4;
                    destination.SellKasr5 = source.SellKasr5;
                    destination.SellKasr6 = source.SellKasr6;
                    destination.SellKasr7 = source.SellKasr7;
                    iLineNo = 80;
                    destination.SellKasr8 = source.SellKasr8;
                    destination.SellSood1 = source.SellSood1;
                    destination.SellSood2 = source.SellSood2;
                    destination.SellSood3 = source.SellSood3;
                    destination.SellSood4 = source.SellSood4;
                    destination.SellSood5 = source.SellSood5;
                    destination.SellSood6 = source.SellSood6;
                    destination.SellSood7 = source.SellSood7;
                    destination.SellSood8 = source.SellSood8;
                    destination.Special = source.Special;
                    destination.Status = source.Status;
                    destination.T1 = source.T1;
                    destination.T2 = source.T2;
                    destination.T3 = source.T3;
                    destination.T4 = source.T4;
                    destination.T5 = source.T5;
                    destination.T6 = source.T6;
                    iLineNo = 100;
                    destination.T7 = source.T7;
                    destination.T8 = source.T8;
                    destination.V2Name = source.V2Name;
                    destination.V2Qt = source.V2Qt;
                    destination.V3Name = source.V3Name;
                    destination.V3Qt = source.V3Qt;
                    destination.V4Name = source.V4Name;
                    destination.V4Qt = source.V4Qt;
                    destination.VahedName = source.VahedName;
                    destination.Width = source.Width;
                    destination.Weight = source.Weight;
                    destination.GuidGroup = source.GuidGroup;
                    destination.GuidVahed = source.GuidVahed;
                    destination.V2Guid = source.V2Guid;
                    destination.V3Guid = source.V3Guid;
                    destination.V4Guid = source.V4Guid;
                    iLineNo = 120;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                    destination.OrderPoint = source.OrderPoint;
                    iLineNo = 130;
                    destination.Tags = source.Tags;
                    // Splits the stored comma-joined column back into a list. A null column gives
                    // a null list, and the empty string written for a null list is handed to
                    // SplitString as it is.
                    destination.ImageListData = source.ImageList?.SplitString(",");

                }
                catch (Exception ex)
                {
                    // A failure here is logged and the partly filled ProductBusiness is still
                    // returned. The GetBy methods above therefore do not return null for it.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{iLineNo}//sqlite//Product source, ProductBusiness destination = null");
                }
                return destination;
            }

            /// <summary>
            /// Both list overloads hand this mapper to MapperUtilities.MapList, so each element
            /// goes through the single-item Map of the matching direction.
            /// </summary>
            public List<Product> MapList(IEnumerable<ProductBusiness> source, List<Product> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<ProductBusiness> MapList(IEnumerable<Product> source, List<ProductBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }

        
        /// <summary>
        /// Passes a delivery update to the base SetDeliveryAsync and retries other failures with a
        /// one-second pause until tryCount runs out. The result object is created up front but only
        /// filled and returned on the final failure.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetDelivery(WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            var monitor = new PerfMonitor(funcName: nameof(SetDelivery));

            var ret = new ReturnedSaveFuncInfo();

            try
            {
                // A success or an error returned by the base call is passed back unchanged. Only a
                // thrown exception leads to a retry.
                return await base.SetDeliveryAsync(del, token, tryCount, tranName);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown at once, without a retry or a log entry, so the caller
                // sees the OperationCanceledException itself.
                throw;
            }
            catch (Exception exp)
            {
                if (tryCount > 0)
                {
                    // The pause observes the token, so a cancellation during the wait throws
                    // OperationCanceledException out of this catch block to the caller.
                    await Task.Delay(1000, token);
                    return await SetDelivery(del, token, --tryCount, tranName);
                }

                WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);

                return ret;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        #region IDisposable Support

        /// <summary>
        /// Checked at the start of the public methods, which throw ObjectDisposedException once it
        /// is set. The parameterless GetAllAsync does not check it.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Can be called more than once: only the first call does any work. Exceptions are logged
        /// and not thrown to the caller.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // Set before anything is released, so a second call returns early and a call that
                // fails partway is not repeated.
                IsDisposed = true;
                // The close runs on a background task that is not awaited, so Dispose can return
                // before the connection is closed and before AsyncConnection becomes null.
                if (AsyncConnection != null)
                    Task.Run(() =>
                    {
                        AsyncConnection.CloseAsync();
                        AsyncConnection = null;
                    });
                // Disposes the owned technical repository synchronously. Both mappers still hold a
                // reference to it.
                prdTechnicalRepo.Dispose();
                prdTechnicalRepo = null;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion

        /// <summary>
        /// Loads every row, with no Amount filter, no disposed check, no performance monitor and no
        /// error logging, so a database exception reaches the caller. It returns the same result as
        /// GetAllAsync(false) when the query succeeds.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<ProductBusiness>> GetAllAsync()
        {
            return MapFromDatabase.MapList(await AsyncConnection.Table<Product>().ToListAsync());
        }
    }
}
