/*
 * Builds the application's data access layer over a local SQLite file. InitializeAsync opens the
 * connection and, under a shared semaphore, creates the entity tables plus a set of Acc_ views. It
 * then hands the connection to Initialize, which fills an AggregateSqlRepository slot by slot.
 * Each slot wraps a persistence repository in a cache repository with a lifetime in seconds; that
 * repository is either taken from the caller's aggregate or built new on the connection. Some
 * slots are built from others filled earlier, so statement order matters. Both methods log
 * exceptions instead of throwing and return whatever was built, so callers must expect unset
 * slots.
 */
using System;
using System.Threading.Tasks;
using EntityCache.Cache.Repository;
using EntityCache.Cache.Repository.Accounting;
using EntityCache.Cache.Repository.Accounting.Aghsat;
using EntityCache.Cache.Repository.Accounting.Cheque;
using EntityCache.Cache.Repository.Accounting.Cheque.Pardakhtcheque;
using Cache.Repository.Accounting.Cheque.Receptioncheque;
using EntityCache.Cache.Repository.Accounting.Details;
using EntityCache.Cache.Repository.Accounting.Note;
using EntityCache.Cache.Repository.Advertise;
using EntityCache.Cache.Repository.Crm;
using EntityCache.Cache.Repository.Indexes;
using EntityCache.Cache.Repository.Tickets;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using EntityCache.Entities.Accounting;
using EntityCache.Entities.Accounting.Aghsat;
using EntityCache.Entities.Accounting.Cheque;
using EntityCache.Entities.Accounting.Cheque.Pardakhtcheque;
using EntityCache.Entities.Accounting.Cheque.Receptioncheque;
using EntityCache.Entities.Accounting.Note;
using EntityCache.Entities.Anbar;
using EntityCache.Entities.Crm;
using EntityCache.Entities.Details;
using EntityCache.Entities.Indexes;
using EntityCache.Entities.Tickets;
using EntityCache.Persistence.Repository;
using EntityCache.Persistence.Repository.Accounting;
using EntityCache.Persistence.Repository.Accounting.Aghsat;
using EntityCache.Persistence.Repository.Accounting.Cheque;
using EntityCache.Persistence.Repository.Accounting.Cheque.Pardakhtcheque;
using EntityCache.Persistence.Repository.Accounting.Cheque.Receptioncheque;
using EntityCache.Persistence.Repository.Accounting.Details;
using EntityCache.Persistence.Repository.Accounting.Note;
using EntityCache.Persistence.Repository.Crm;
using EntityCache.Persistence.Repository.Indexes;
using EntityCache.Persistence.Repository.Tickets;
using PacketParser.Entities;
using SQLite;
using System.Diagnostics;
using System.IO;
using static PacketParser.Entities.WebErrorLog;
using Kol = EntityCache.Entities.Accounting.Kol;
using Moein = EntityCache.Entities.Accounting.Moein;
using Tafsil = EntityCache.Entities.Accounting.Tafsil;
using Order = EntityCache.Entities.Order;
using News = EntityCache.Entities.News;
using Customer = EntityCache.Entities.Customer;
using CustomerTitle = EntityCache.Entities.CustomerTitle;
using CustomerAddress = EntityCache.Entities.CustomerAddress;
using Product = EntityCache.Entities.Product;
using ProductGroup = EntityCache.Entities.ProductGroup;
using ProductVahed = EntityCache.Entities.ProductVahed;
using UserInformation = EntityCache.Entities.UserInformation;
using Reception = EntityCache.Entities.Reception;
using Pardakht = EntityCache.Entities.Pardakht;
using Depot = EntityCache.Entities.Depot;
using FileInfo = EntityCache.Entities.FileInfo;
using Gps = EntityCache.Entities.Gps;
using LocalSetting = EntityCache.Entities.LocalSetting;
using Error = EntityCache.Entities.Error;
using IxProductAllFields = EntityCache.Entities.Indexes.IxProductAllFields;
using IxProductCodeField = EntityCache.Entities.Indexes.IxProductCodeField;
using IxProductDescField = EntityCache.Entities.Indexes.IxProductDescField;
using IxProductNameField = EntityCache.Entities.Indexes.IxProductNameField;
using IxProductNameAndCodeField = EntityCache.Entities.Indexes.IxProductNameAndCodeField;
using IxProductT1Field = EntityCache.Entities.Indexes.IxProductT1Field;
using IxProductT2Field = EntityCache.Entities.Indexes.IxProductT2Field;
using IxProductT3Field = EntityCache.Entities.Indexes.IxProductT3Field;
using IxProductT4Field = EntityCache.Entities.Indexes.IxProductT4Field;
using IxProductT5Field = EntityCache.Entities.Indexes.IxProductT5Field;
using IxProductT6Field = EntityCache.Entities.Indexes.IxProductT6Field;
using IxProductT7Field = EntityCache.Entities.Indexes.IxProductT7Field;
using IxProductT8Field = EntityCache.Entities.Indexes.IxProductT8Field;
using OrderDetail = EntityCache.Entities.Details.OrderDetail;
using OrderService = EntityCache.Entities.Details.OrderService;
using PardakhtBank = EntityCache.Entities.Details.PardakhtBank;
using PardakhtNaghd = EntityCache.Entities.Details.PardakhtNaghd;
using ReceptionCheck = EntityCache.Entities.Details.ReceptionCheck;
using ReceptionHavale = EntityCache.Entities.Details.ReceptionHavale;
using ReceptionNaghd = EntityCache.Entities.Details.ReceptionNaghd;
using BackupTime = EntityCache.Entities.BackupTime;
using BackupSchedule = EntityCache.Entities.BackupSchedule;
using BackupSettings = EntityCache.Entities.BackupSettings;
using BackupLog = EntityCache.Entities.BackupLog;
using UploadFile = EntityCache.Entities.UploadFile;
using UploadFilePart = EntityCache.Entities.UploadFilePart;
using FileInfoReTryDownload = EntityCache.Entities.FileInfoReTryDownload;

namespace EntityCache
{
    /// <summary>
    /// Has only static members and keeps no state between calls. The two methods share data only
    /// through their arguments and the AggregateSqlRepository each returns. InitializeAsync owns
    /// the connection and calls Initialize with a freshly constructed aggregate. Because Initialize
    /// is internal, it can also be called with an aggregate whose persistence repositories are
    /// already set.
    /// </summary>
    public class AggregatorManager
    {
        /// <summary>
        /// Builds the cached repository set over the persistence repositories. Each slot uses the
        /// repository already on aggregatePersistenceRepository when there is one, and otherwise
        /// builds a new one over asyncConnection. Any exception stops the wiring at that point and
        /// is logged, and the partly filled result is still returned. Slots not reached by then
        /// stay unset.
        /// </summary>
        internal static AggregateSqlRepository Initialize(AggregateSqlRepository aggregatePersistenceRepository
        , IDatabaseManager databasemanager, int cachingTimeSeconds, SQLiteAsyncConnection asyncConnection, WebContextHolder context)
        {

            // ret starts with only the context. Every slot is filled by the statements below, so a
            // slot this method does not reach keeps whatever the AggregateSqlRepository
            // constructor gave it.
            var ret = new AggregateSqlRepository(context);
            // A single try covers all the wiring, so there is no recovery per slot. The first
            // statement that throws abandons every later slot, including unrelated ones such as
            // tickets, notes or calling lines further down.
            try
            {

                // Set before any slot so that the manager survives an early failure. The index
                // write-backs below assign to aggregatePersistenceRepository without a
                // null-conditional operator. A null argument therefore throws
                // NullReferenceException at the first of them, the catch logs it, and ret comes
                // back holding only this manager.
                ret.DatabaseManager = databasemanager;

                    // The index repositories are cached for a fixed 60, not cachingTimeSeconds, so
                    // changing the caller's caching time does not affect them.
                    aggregatePersistenceRepository.IIxProductAllFiels = aggregatePersistenceRepository?.IIxProductAllFiels ?? new IxProductAllFielsPersistenceRepository(asyncConnection, context);
                    // The cache receives the instance now stored on the caller's aggregate. After
                    // this call, the caller's object and ret's cache reference the same
                    // persistence repository. The caller's aggregate is changed as a side effect,
                    // which matters if that object is reused for another call.
                    ret.IIxProductAllFiels = new IxProductAllFielsCacheRepository(aggregatePersistenceRepository.IIxProductAllFiels, 60);
                    // This pair follows the same two-step pattern: store the chosen persistence
                    // repository on the caller's aggregate first, then wrap what was stored.
                    // Swapping the two lines would wrap the previous value of the property, which
                    // is null when nothing was supplied.
                    aggregatePersistenceRepository.IIxProductNameAndCodeFieldRepository = aggregatePersistenceRepository?.IIxProductNameAndCodeFieldRepository ?? new IxProductNameAndCodeFieldPersistenceRepository(asyncConnection, context);
                    ret.IIxProductNameAndCodeFieldRepository = new IxProductNameAndCodeFieldCacheRepository(aggregatePersistenceRepository.IIxProductNameAndCodeFieldRepository, 60);

                    // Like the rest of the index block, the fallback is built on asyncConnection
                    // with no guard. With a null connection and no supplied repository, the slot
                    // still gets a repository over a null connection rather than staying unset.
                    aggregatePersistenceRepository.IIxProductNameFieldRepository = aggregatePersistenceRepository?.IIxProductNameFieldRepository ?? new IxProductNameFieldPersistenceRepository(asyncConnection, context);
                    ret.IIxProductNameFieldRepository = new IxProductNameFieldCacheRepository(aggregatePersistenceRepository.IIxProductNameFieldRepository, 60);
                    aggregatePersistenceRepository.IIxProductCodeFieldRepository = aggregatePersistenceRepository?.IIxProductCodeFieldRepository ?? new IxProductCodeFieldPersistenceRepository(asyncConnection, context);
                    ret.IIxProductCodeFieldRepository = new IxProductCodeFieldCacheRepository(aggregatePersistenceRepository.IIxProductCodeFieldRepository, 60);
                    aggregatePersistenceRepository.IIxProductDescFieldRepository = aggregatePersistenceRepository?.IIxProductDescFieldRepository ?? new IxProductDescFieldPersistenceRepository(asyncConnection, context);
                    ret.IIxProductDescFieldRepository = new IxProductDescFieldCacheRepository(aggregatePersistenceRepository.IIxProductDescFieldRepository, 60);
                    aggregatePersistenceRepository.IIxProductT1FieldRepository = aggregatePersistenceRepository?.IIxProductT1FieldRepository ?? new IxProductT1FieldPersistenceRepository(asyncConnection, context);
                    // The T1 cache assignment and the T2 write-back share this source line. The T2
                    // cache on the next line reads the value stored by that write-back, which has
                    // already run because the statements execute left to right.
                    ret.IIxProductT1FieldRepository = new IxProductT1FieldCacheRepository(aggregatePersistenceRepository.IIxProductT1FieldRepository, 60); aggregatePersistenceRepository.IIxProductT2FieldRepository = aggregatePersistenceRepository?.IIxProductT2FieldRepository ?? new IxProductT2FieldPersistenceRepository(asyncConnection, context);
                    ret.IIxProductT2FieldRepository = new IxProductT2FieldCacheRepository(aggregatePersistenceRepository.IIxProductT2FieldRepository, 60);
                    aggregatePersistenceRepository.IIxProductT3FieldRepository = aggregatePersistenceRepository?.IIxProductT3FieldRepository ?? new IxProductT3FieldPersistenceRepository(asyncConnection, context);
                    ret.IIxProductT3FieldRepository = new IxProductT3FieldCacheRepository(aggregatePersistenceRepository.IIxProductT3FieldRepository, 60);
                    aggregatePersistenceRepository.IIxProductT4FieldRepository = aggregatePersistenceRepository?.IIxProductT4FieldRepository ?? new IxProductT4FieldPersistenceRepository(asyncConnection, context);
                    ret.IIxProductT4FieldRepository = new IxProductT4FieldCacheRepository(aggregatePersistenceRepository.IIxProductT4FieldRepository, 60);
                    aggregatePersistenceRepository.IIxProductT5FieldRepository = aggregatePersistenceRepository?.IIxProductT5FieldRepository ?? new IxProductT5FieldPersistenceRepository(asyncConnection, context);
                    ret.IIxProductT5FieldRepository = new IxProductT5FieldCacheRepository(aggregatePersistenceRepository.IIxProductT5FieldRepository, 60);
                    aggregatePersistenceRepository.IIxProductT6FieldRepository = aggregatePersistenceRepository?.IIxProductT6FieldRepository ?? new IxProductT6FieldPersistenceRepository(asyncConnection, context);
                    ret.IIxProductT6FieldRepository = new IxProductT6FieldCacheRepository(aggregatePersistenceRepository.IIxProductT6FieldRepository, 60);
                    aggregatePersistenceRepository.IIxProductT7FieldRepository = aggregatePersistenceRepository?.IIxProductT7FieldRepository ?? new IxProductT7FieldPersistenceRepository(asyncConnection, context);
                    ret.IIxProductT7FieldRepository = new IxProductT7FieldCacheRepository(aggregatePersistenceRepository.IIxProductT7FieldRepository, 60);
                    aggregatePersistenceRepository.IIxProductT8FieldRepository = aggregatePersistenceRepository?.IIxProductT8FieldRepository ?? new IxProductT8FieldPersistenceRepository(asyncConnection, context);
                    // T8 is the last index slot. From the next line on, the caller's
                    // cachingTimeSeconds is used. For example, with cachingTimeSeconds = 300 the
                    // Kol cache below gets 300, while every index cache above keeps 60.
                    ret.IIxProductT8FieldRepository = new IxProductT8FieldCacheRepository(aggregatePersistenceRepository.IIxProductT8FieldRepository, 60);

                    // From here on, slots without a guard are always wrapped. They fall back to a
                    // repository over asyncConnection, even when that connection is null.
                    ret.IKol = new EntityCache.Cache.Repository.Accounting.KolCacheRepository((aggregatePersistenceRepository?.IKol ?? new KolPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    // cachingTimeSeconds is passed to each wrapper exactly as received. Nothing
                    // here checks it, so zero or a negative value reaches every cache repository
                    // unchanged.
                    ret.IMoein = new MoeinCacheRepository((aggregatePersistenceRepository?.IMoein ?? new MoeinPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.ITafsil = new TafsilCacheRepository((aggregatePersistenceRepository?.ITafsil ?? new TafsilPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.IGardeshTafil = new GardeshTafsilCacheRepository((aggregatePersistenceRepository?.IGardeshTafil ?? new GardeshTafsilPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    // News, HyperLink and ContactUs are wrapped straight from the ?? expression.
                    // Unlike the write-back slots, the caller's aggregate is left untouched for
                    // them, so a repository built here is held only inside ret's cache.
                    ret.INews = new NewsCacheRepository((aggregatePersistenceRepository?.INews ?? new NewsPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.IHyperLink = new HyperLinkCacheRepository((aggregatePersistenceRepository?.IHyperLink ?? new HyperLinkPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.IContact = new ContactUsCacheRepository((aggregatePersistenceRepository?.IContact ?? new ContactUsPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    // One compact-customer cache instance is kept and shared. The customer cache
                    // receives the same object that is published as ICustomerCompact, so both see
                    // one cached state.
                    var customercompactCacheRepository = new CustomerCompactCacheRepository((aggregatePersistenceRepository?.ICustomerCompact ?? new CustomerCompactPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.ICustomerCompact = customercompactCacheRepository;
                    // ICustomer is given the compact cache wrapper itself, not the compact
                    // persistence repository. This differs from the order cache below, which is
                    // given raw persistence repositories. The customer cache takes the compact
                    // cache first and the full customer persistence repository second.
                    ret.ICustomer = new CustomerCacheRepository(customercompactCacheRepository, (aggregatePersistenceRepository?.ICustomer ?? new CustomerPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.ICustomerAddress = new CustomerAddressCacheRepository((aggregatePersistenceRepository?.ICustomerAddress ?? new CustomerAddressPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.ICustomerTitle = new CustomerTitleCacheRepository((aggregatePersistenceRepository?.ICustomerTitle ?? new CustomerTitlePersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.ICustomerGroup = new CustomerGroupCacheRepository((aggregatePersistenceRepository?.ICustomerGroup ?? new CustomerGroupPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    // Unlike most slots, this one, the service and Sanad_Det slots, the order slot
                    // and the index slots write the chosen repository back onto
                    // aggregatePersistenceRepository. Later lines read them from there, as the
                    // order repositories do.
                    aggregatePersistenceRepository.IOrderDetail = aggregatePersistenceRepository?.IOrderDetail ?? new OrderDetailPersistenceRepository(asyncConnection, context);
                    // The cache wraps the instance stored on the aggregate. The OrderDetail cache
                    // here and the order persistence repository built below therefore work on the
                    // same OrderDetail persistence object.
                    ret.IOrderDetail = new OrderDetailCacheRepository(aggregatePersistenceRepository.IOrderDetail, cachingTimeSeconds);
                    aggregatePersistenceRepository.IOrderService = aggregatePersistenceRepository?.IOrderService ?? new OrderServicePersistenceRepository(asyncConnection, context);
                    ret.IOrderService = new OrderServiceCacheRepository(aggregatePersistenceRepository.IOrderService, cachingTimeSeconds);
                  // Sanad_Det is the third input of the order persistence repository. If this
                  // statement throws, the casts on the order line are never reached and IOrder
                  // stays unset along with everything after it.
                  aggregatePersistenceRepository.ISanadDet = aggregatePersistenceRepository?.ISanadDet ?? new Sanad_DetPersistanceRepository(asyncConnection, context);
                    ret.ISanadDet = new Sanad_DetCacheRepository(aggregatePersistenceRepository.ISanadDet, cachingTimeSeconds);
                    // The order persistence repository is built from the detail, service and
                    // Sanad_Det repositories stored on the aggregate just above, so those three
                    // lines must run first. The casts need those repositories to be the concrete
                    // persistence types. Any other implementation throws InvalidCastException
                    // here, which ends the wiring at the catch below.
                    aggregatePersistenceRepository.IOrder = aggregatePersistenceRepository?.IOrder ?? new OrderPersistenceRepository(asyncConnection, (OrderDetailPersistenceRepository)aggregatePersistenceRepository.IOrderDetail, (OrderServicePersistenceRepository)aggregatePersistenceRepository.IOrderService, (Sanad_DetPersistanceRepository)aggregatePersistenceRepository.ISanadDet, context);
                    // This guard, and every one like it below, builds the slot when there is a
                    // connection to build a new repository on or when a repository was supplied.
                    // With neither, the slot is left unset rather than wrapping a repository that
                    // has no connection.
                    if (asyncConnection != null || aggregatePersistenceRepository?.IOrder != null)
                    {
                        // The order cache gets the raw detail, service and Sanad_Det persistence
                        // repositories, not the cache wrappers made above. Writes through it
                        // therefore go to storage directly rather than through those caches.
                        ret.IOrder = new OrderCacheRepository(aggregatePersistenceRepository.IOrder, aggregatePersistenceRepository.IOrderDetail, aggregatePersistenceRepository.IOrderService, aggregatePersistenceRepository.ISanadDet, cachingTimeSeconds);
                    }
                    // PrdAnbarRelation also stores its chosen repository back on the caller's
                    // aggregate. Nothing later in this method reads it from there; the product
                    // cache takes ret.IPrdAnbarRelation, the cache wrapper made on the next line.
                    aggregatePersistenceRepository.IPrdAnbarRelation = aggregatePersistenceRepository?.IPrdAnbarRelation ?? new PrdAnbarRelationPersistenceRepository(asyncConnection, context);
                    ret.IPrdAnbarRelation = new PrdAnbarRelationCacheRepository(aggregatePersistenceRepository.IPrdAnbarRelation, cachingTimeSeconds);
                    // The same sharing applies here: the product cache and IProductCompact use one
                    // compact cache instance.
                    var Prd_comactCache = new ProductCompactCacheRepository(aggregatePersistenceRepository?.IProductCompact ?? new ProductCompactPersistenceRepository(asyncConnection, context), cachingTimeSeconds);
                    ret.IProductCompact = Prd_comactCache;
                    // The product cache takes ret.IPrdAnbarRelation, so the PrdAnbarRelation slot
                    // must be assigned before this line or the product cache receives null.
                    ret.IProduct = new ProductCacheRepository(Prd_comactCache, aggregatePersistenceRepository?.IProduct ?? new ProductPersistenceRepository(asyncConnection, context), ret.IPrdAnbarRelation, cachingTimeSeconds);
                    // Nothing in this method reads the ProductGroup or ProductVahed slots. Their
                    // position among the unguarded slots therefore has no effect on any other
                    // wiring, unlike the PrdAnbarRelation slot before the product cache.
                    ret.IProductGroup = new PrdGroupCacheRepository((aggregatePersistenceRepository?.IProductGroup ?? new ProductGroupPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.IProductVahed = new ProductVahedCacheRepository((aggregatePersistenceRepository?.IProductVahed ?? new ProductVahedPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    // First of the guarded slots. As an example, with asyncConnection null and
                    // IUserInformation not supplied, the condition is false or false, so
                    // ret.IUserInformation stays unset and readers of it must check for null. With
                    // a supplied repository and no connection, the supplied one is wrapped.
                    if (asyncConnection != null || aggregatePersistenceRepository?.IUserInformation != null)
                    {
                        ret.IUserInformation = new UserInfoCacheRepository((aggregatePersistenceRepository?.IUserInformation ?? new UserInfoPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }
                    if (asyncConnection != null || aggregatePersistenceRepository?.IReception != null)
                    {
                        ret.IReception = new ReceptionCacheRepository((aggregatePersistenceRepository?.IReception ?? new ReceptionPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }
                    if (asyncConnection != null || aggregatePersistenceRepository?.IPardakht != null)
                    {
                        ret.IPardakht = new PardakhtCacheRepository((aggregatePersistenceRepository?.IPardakht ?? new PardakhtPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }
                    if (asyncConnection != null || aggregatePersistenceRepository?.IDepot != null)
                    {
                        ret.IDepot = new DepotCacheRepository((aggregatePersistenceRepository?.IDepot ?? new DepotPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }
                    if (asyncConnection != null || aggregatePersistenceRepository?.IFileInfo != null)
                    {
                        // IFileInfo here refers to the FileInfo entity alias declared at the top
                        // of the file. The retry-download slot below is wired separately and is
                        // not given this cache.
                        ret.IFileInfo = new FileInfoCacheRepository((aggregatePersistenceRepository?.IFileInfo ?? new FileInfoPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }
                    if (asyncConnection != null || aggregatePersistenceRepository?.IFileInfoReTryDownload != null)
                    {
                        ret.IFileInfoReTryDownload = new FileInfoReTryDownloadCacheRepository((aggregatePersistenceRepository?.IFileInfoReTryDownload ?? new FileInfoReTryDownloadPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }
                    if (asyncConnection != null || aggregatePersistenceRepository?.IGps != null)
                    {
                        ret.IGps = new GpsCacheRepository((aggregatePersistenceRepository?.IGps ?? new GpsPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }
                    if (asyncConnection != null || aggregatePersistenceRepository?.ILocalSetting != null)
                    {
                        ret.ILocalSetting = new LocalSettingCacheRepository((aggregatePersistenceRepository?.ILocalSetting ?? new LocalSettingPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }
                    if (asyncConnection != null || aggregatePersistenceRepository?.IFullTextWordRepository != null)
                    {
                        // The slot briefly holds the bare persistence repository. The next line
                        // replaces it with the cache wrapper, which is the value that remains.
                        var m = aggregatePersistenceRepository?.IFullTextWordRepository ?? new FullTextWordPersistenceRepository(asyncConnection, context); ret.IFullTextWordRepository = m;
                        // The wrapper is built from the local m, which holds the persistence
                        // repository. The interim value of the slot is never read, so the final
                        // content is the same as if the cache had been assigned once.
                        ret.IFullTextWordRepository = new FullTextWordCacheRepository(m, cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.ISuggestedBank != null)
                    {
                        ret.ISuggestedBank = new SuggestedBankCacheRepository((aggregatePersistenceRepository?.ISuggestedBank ?? new SuggestedBankPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    // IVisit is wired independently of the IVisitor slot in the advertising block.
                    // This one falls back to a repository over the connection; IVisitor is only
                    // ever set from a supplied repository.
                    if (asyncConnection != null || aggregatePersistenceRepository?.IVisit != null)
                    {
                        ret.IVisit = new VisitCacheRepository((aggregatePersistenceRepository?.IVisit ?? new VisitPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.ILog != null)
                    {
                        ret.ILog = new LogCacheRepository((aggregatePersistenceRepository?.ILog ?? new LogPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IBarcode != null)
                    {
                        ret.IBarcode = new BarcodeCacheRepository((aggregatePersistenceRepository?.IBarcode ?? new BarcodePersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    // The four backup slots each have their own guard and never receive one
                    // another. With a null connection, only supplied ones are set. For example,
                    // supplying IBackupLog alone gives a set IBackupLog, while IBackupSchedule,
                    // IBackupTime and IBackupSetting stay unset.
                    if (asyncConnection != null || aggregatePersistenceRepository?.IBackupSchedule != null)
                    {
                        ret.IBackupSchedule = new BackupScheduleCacheRepository((aggregatePersistenceRepository?.IBackupSchedule ?? new BackupSchedulePersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IBackupTime != null)
                    {
                        ret.IBackupTime = new BackupTimeCacheRepository((aggregatePersistenceRepository?.IBackupTime ?? new BackupTimePersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IBackupLog != null)
                    {
                        ret.IBackupLog = new BackupLogCacheRepository((aggregatePersistenceRepository?.IBackupLog ?? new BackupLogPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IBackupSetting != null)
                    {
                        ret.IBackupSetting = new BackupSettingCacheRepository((aggregatePersistenceRepository?.IBackupSetting ?? new BackupSettingPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    // IUploadFile and IUploadFilePart get separate caches over separate
                    // repositories. Nothing in this wiring links the two, so either can be set
                    // without the other when the connection is null.
                    if (asyncConnection != null || aggregatePersistenceRepository?.IUploadFile != null)
                    {
                        ret.IUploadFile = new UploadFileCacheRepository((aggregatePersistenceRepository?.IUploadFile ?? new UploadFilePersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IUploadFilePart != null)
                    {
                        ret.IUploadFilePart = new UploadFilePartCacheRepository((aggregatePersistenceRepository?.IUploadFilePart ?? new UploadFilePartPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }


                    if (asyncConnection != null || aggregatePersistenceRepository?.IUserAcc != null)
                    {
                        ret.IUserAcc = new UserAccCacheRepository((aggregatePersistenceRepository?.IUserAcc ?? new UserAccPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    // ITafsilLevel is wired well after ITafsil, and neither cache is given the
                    // other. The relative order of these two slots therefore does not matter here.
                    if (asyncConnection != null || aggregatePersistenceRepository?.ITafsilLevel != null)
                    {
                        ret.ITafsilLevel = new TafsilLevelCacheRepository((aggregatePersistenceRepository?.ITafsilLevel ?? new TafsilLevelPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    // ISanad is wired independently of ISanadDet above. The order cache was given
                    // the Sanad_Det persistence repository, not this Sanad cache.
                    if (asyncConnection != null || aggregatePersistenceRepository?.ISanad != null)
                    {
                        ret.ISanad = new SanadCacheRepository((aggregatePersistenceRepository?.ISanad ?? new SanadPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IBank != null)
                    {
                        ret.IBank = new BanksCacheRepository((aggregatePersistenceRepository?.IBank ?? new BanksPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.ISandogh != null)
                    {
                        ret.ISandogh = new SandoghCacheRepository((aggregatePersistenceRepository?.ISandogh ?? new SandoghPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IPrdTechnical != null)
                    {
                        ret.IPrdTechnical = new PrdTechnicalCacheRepository((aggregatePersistenceRepository?.IPrdTechnical ?? new PrdTechnicalPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.Ikardex != null)
                    {
                        ret.Ikardex = new KardexCacheRepository((aggregatePersistenceRepository?.Ikardex ?? new KardexPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IMoeinTafsilLevelRelations != null)
                    {
                        ret.IMoeinTafsilLevelRelations = new MoeinTafsilLevelRelationsCacheRepository((aggregatePersistenceRepository?.IMoeinTafsilLevelRelations ?? new MoeinTafsilLevelRelationsPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IReceptionCheckRepository != null)
                    {
                        ret.IReceptionCheckRepository = new ReceptionCheckCacheRepository((aggregatePersistenceRepository?.IReceptionCheckRepository ?? new ReceptionCheckPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IReceptionHavale != null)
                    {
                        ret.IReceptionHavale = new ReceptionHavaleCacheRepository((aggregatePersistenceRepository?.IReceptionHavale ?? new ReceptionHavalePersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    // The cashier slot here and CashiersLogRepository further down are separate.
                    // This one is guarded, while the log slot has no guard and is assigned
                    // whenever execution reaches it.
                    if (asyncConnection != null || aggregatePersistenceRepository?.ICASHIER != null)
                    {
                        ret.ICASHIER = new CashierCacheRepository((aggregatePersistenceRepository?.ICASHIER ?? new CashierPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IFareOrderCredit != null)
                    {
                        ret.IFareOrderCredit = new FareOrderCreditCacheRepository((aggregatePersistenceRepository?.IFareOrderCredit ?? new FareOrderCreditPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.ISanaDPrint != null)
                    {
                        ret.ISanaDPrint = new SanadPrintCacheRepository((aggregatePersistenceRepository?.ISanaDPrint ?? new SanadPrintPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IPrdSerial != null)
                    {
                        ret.IPrdSerial = new PrdSerialCacheRepository((aggregatePersistenceRepository?.IPrdSerial ?? new PrdSerialPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.ITafsilNumberRepository != null)
                    {
                        ret.ITafsilNumberRepository = new TafsilNumberCacheRepository((aggregatePersistenceRepository?.ITafsilNumberRepository ?? new TafsilNumbersPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IHesabGroup != null)
                    {
                        ret.IHesabGroup = new HesabGroupCacheRepository((aggregatePersistenceRepository?.IHesabGroup ?? new HesabGroupPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IABAD != null)
                    {
                        ret.IABAD = new AbadDetCacheRepository((aggregatePersistenceRepository?.IABAD ?? new AbadDetPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IOrderAbad != null)
                    {
                        // IOrderAbad is not passed to the order cache, which only receives the
                        // detail, service and Sanad_Det repositories. It caches on its own like
                        // any other guarded slot.
                        ret.IOrderAbad = new OrderAbadCacheRepository((aggregatePersistenceRepository?.IOrderAbad ?? new OrderAbadPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IServiceGroup != null)
                    {
                        ret.IServiceGroup = new ServiceGroupCacheRepository((aggregatePersistenceRepository?.IServiceGroup ?? new ServiceGroupPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IService != null)
                    {
                        // IService is wired independently of IOrderService above. The order cache
                        // was given the OrderService persistence repository, not this service
                        // cache.
                        ret.IService = new ServiceCacheRepository((aggregatePersistenceRepository?.IService ?? new ServicePersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IServiceVahed != null)
                    {
                        ret.IServiceVahed = new ServicevahedCacheRepository((aggregatePersistenceRepository?.IServiceVahed ?? new ServiceVahedPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IPrdAnbarGardani != null)
                    {
                        ret.IPrdAnbarGardani = new PrdAnbarGardaniCacheRepository((aggregatePersistenceRepository?.IPrdAnbarGardani ?? new PrdAnbarGardaniPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IDepEnteghal != null)
                    {
                        ret.IDepEnteghal = new DepEnteghalCacheRepository((aggregatePersistenceRepository?.IDepEnteghal ?? new DepEnteghalPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IChequeShBargasht != null)
                    {
                        ret.IChequeShBargasht = new ChequeSHBargashtCacheRepository((aggregatePersistenceRepository?.IChequeShBargasht ?? new ChequeSHBargashtPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IChequeShEbtal != null)
                    {
                        ret.IChequeShEbtal = new ChequeSHEbtalCacheRepository((aggregatePersistenceRepository?.IChequeShEbtal ?? new ChequeSHEbtalPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IChequeShBargasht != null)
                    {
                        ret.IChequeShBargasht = new ChequeSHBargashtCacheRepository((aggregatePersistenceRepository?.IChequeShBargasht ?? new ChequeSHBargashtPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IPardakhtChequeShA2Re != null)
                    {
                        ret.IPardakhtChequeShA2Re = new PardakhtChequeSHA2reCacheRepository((aggregatePersistenceRepository?.IPardakhtChequeShA2Re ?? new PardakhtChequeSHA2rePersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IBankCheque != null)
                    {
                        // The global:: prefix is needed because, inside namespace EntityCache, a
                        // bare Cache.Repository name would resolve to EntityCache.Cache first.
                        // global:: forces the top-level Cache namespace, which is where these
                        // receipt cheque cache types live.
                        ret.IBankCheque = new global::Cache.Repository.Accounting.Cheque.Receptioncheque.BankChequeCacheRepository((aggregatePersistenceRepository?.IBankCheque ?? new EntityCache.Persistence.Repository.Accounting.Cheque.Receptioncheque.BankChequePersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IChequeMBargasht != null)
                    {
                        ret.IChequeMBargasht = new global::Cache.Repository.Accounting.Cheque.Receptioncheque.ChequeMBargashtCacheRepository((aggregatePersistenceRepository?.IChequeMBargasht ?? new EntityCache.Persistence.Repository.Accounting.Cheque.Receptioncheque.ChequeMBargashtPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IChequeVosol != null)
                    {
                        // The unqualified Persistence prefix on the fallback resolves relative to
                        // the enclosing namespace, so it names EntityCache.Persistence, the same
                        // namespace the neighbouring slots spell out in full.
                        ret.IChequeVosol = new global::Cache.Repository.Accounting.Cheque.Receptioncheque.ChequeVosolCacheRepository((aggregatePersistenceRepository?.IChequeVosol ?? new Persistence.Repository.Accounting.Cheque.Receptioncheque.ChequeVosolPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IReceptionChequeMa2Re != null)
                    {
                        ret.IReceptionChequeMa2Re = new global::Cache.Repository.Accounting.Cheque.Receptioncheque.ReceptionChequeMA2reCacheRepository((aggregatePersistenceRepository?.IReceptionChequeMa2Re ?? new EntityCache.Persistence.Repository.Accounting.Cheque.Receptioncheque.ReceptionChequeMA2rePersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.ISandoghCheque != null)
                    {
                        ret.ISandoghCheque = new global::Cache.Repository.Accounting.Cheque.Receptioncheque.SandoghChequeCacheRepository((aggregatePersistenceRepository?.ISandoghCheque ?? new EntityCache.Persistence.Repository.Accounting.Cheque.Receptioncheque.SandoghChequePersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.ICusCard != null)
                    {
                        ret.ICusCard = new CusCardCacheRepository((aggregatePersistenceRepository?.ICusCard ?? new CusCardPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IPardakhtCheckM != null)
                    {
                        ret.IPardakhtCheckM = new PardakhtCheckMCacheRepository((aggregatePersistenceRepository?.IPardakhtCheckM ?? new PardakhtCheckMPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IPardakhtCheckSh != null)
                    {
                        ret.IPardakhtCheckSh = new PardakhtCheckShCacheRepository((aggregatePersistenceRepository?.IPardakhtCheckSh ?? new PardakhtCheckShPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IChequeBook != null)
                    {
                        ret.IChequeBook = new ChequeBookCacheRepository((aggregatePersistenceRepository?.IChequeBook ?? new ChequeBookPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    // RasGiri and RasGiriDet each have their own guard and are not linked. With a
                    // null connection, one can be set without the other, depending only on what
                    // the caller supplied.
                    if (asyncConnection != null || aggregatePersistenceRepository?.IRasGiri != null)
                    {
                        ret.IRasGiri = new RasGiriCacheRepository((aggregatePersistenceRepository?.IRasGiri ?? new RasGiriPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IRasGiriDet != null)
                    {
                        ret.IRasGiriDet = new RasGiriDetCacheRepository((aggregatePersistenceRepository?.IRasGiriDet ?? new RasGiriDetPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.IProductType != null)
                    {
                        ret.IProductType = new ProductTypeCacheRepository((aggregatePersistenceRepository?.IProductType ?? new ProductTypePersistnceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.ICusSelectedList != null)
                    {
                        ret.ICusSelectedList = new CusSelectedListCacheRepository((aggregatePersistenceRepository?.ICusSelectedList ?? new CusSelectedListPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    }

                    if (asyncConnection != null || aggregatePersistenceRepository?.LastPriceRepository != null)
                    {
                        // Persistence.LastPricePersistanceRepository resolves inside namespace
                        // EntityCache, as EntityCache.Persistence.LastPricePersistanceRepository,
                        // which sits outside the Repository sub-namespace used by the other
                        // fallbacks.
                        ret.LastPriceRepository = new LastPricecacheRepository((aggregatePersistenceRepository?.LastPriceRepository ?? new Persistence.LastPricePersistanceRepository(asyncConnection, context)), cachingTimeSeconds);

                    }
                    // This slot has no fallback. It is filled only when a repository was supplied,
                    // and otherwise stays unset.
                    if (aggregatePersistenceRepository?.IPrdSelectedList != null)
                    {
                        // The guard ensures a non-null repository reaches this cache. The slot is
                        // therefore either a wrapper over the supplied repository or unset, never
                        // a wrapper over null, and the connection is never used for it.
                        ret.IPrdSelectedList = new PrdSelectedListCacheRepository(aggregatePersistenceRepository?.IPrdSelectedList, cachingTimeSeconds);

                    }

                    // With a null connection and nothing supplied, this still builds a repository
                    // over a null connection, unlike the guarded slots around it. A non-null
                    // ret.CashiersLogRepository therefore does not show that a connection exists.
                    ret.CashiersLogRepository = new CashiersLogCacheRepository((aggregatePersistenceRepository?.CashiersLogRepository ?? new CashiersLogPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);

                    // This slot also has no fallback. Without a supplied repository it stays
                    // unset.
                    if (aggregatePersistenceRepository?.IResidStatusRepository != null)
                    {
                        // As with the selected-products slot, a supplied repository is the only
                        // way this slot gets set. An open connection alone leaves it unset.
                        ret.IResidStatusRepository = new ResidStatusCacheRepository((aggregatePersistenceRepository?.IResidStatusRepository), cachingTimeSeconds);

                    }

                    // Naghz is unguarded, so it is assigned whenever execution gets this far, with
                    // either the supplied repository or one over asyncConnection.
                    ret.INaghzRepository = new NaghzCacheRepository((aggregatePersistenceRepository?.INaghzRepository ?? new NaghzPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);

                    // All six slots in this block depend only on LotteryRepository being supplied.
                    // The other five are wrapped whatever was supplied for them, which may be
                    // null.
                    if (aggregatePersistenceRepository?.LotteryRepository != null)
                    {
                        ret.LotteryRepository = new LotteryCacheRepository(aggregatePersistenceRepository?.LotteryRepository, cachingTimeSeconds);
                        ret.LotteryScoreRepository = new LotteryScoreCacheRepository(aggregatePersistenceRepository?.LotteryScoreRepository, cachingTimeSeconds);
                        ret.CheckedSave = new CheckedSaveCacheRepository(aggregatePersistenceRepository?.CheckedSave, cachingTimeSeconds);
                        ret.ShortCut = new ShortCutCacheRepository(aggregatePersistenceRepository?.ShortCut, cachingTimeSeconds);
                        // As a worked case, supplying LotteryRepository and ShortCut but not
                        // ReportGenerator gives ret.ShortCut a normal wrapper and
                        // ret.ReportGenerator a cache built over null, rather than leaving the
                        // report generator slot unset.
                        ret.ReportGenerator = new ReportGeneratorCacheRepository(aggregatePersistenceRepository?.ReportGenerator, cachingTimeSeconds);
                        ret.ReportGeneratorDet = new ReportGeneratorDetCacheRepository(aggregatePersistenceRepository?.ReportGeneratorDet, cachingTimeSeconds);
                    }

                    // The three Aghsat slots, the two decimal slots, Resid and Vam all fall back
                    // to repositories over asyncConnection without a guard, so each of them is set
                    // whenever execution reaches it.
                    ret.AghsatShRepository = new AghsatShCacheRepository((aggregatePersistenceRepository?.AghsatShRepository ?? new AghsatShPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.AghsatMRepository = new AghsatMCacheRepository((aggregatePersistenceRepository?.AghsatMRepository ?? new AghsatMPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.AghsatMGroupRepository = new AghsatM_GroupCacheRepository((aggregatePersistenceRepository?.AghsatMGroupRepository ?? new AghsatM_GroupPersistanceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.DecimalRepository = new DecimalCacheRepository((aggregatePersistenceRepository?.DecimalRepository ?? new DecimalPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.DecimalUpdatesRepository = new DecimalUpdatesCacheRepository((aggregatePersistenceRepository?.DecimalUpdatesRepository ?? new DecimalUpdatesPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    // ResidRepository always gets a wrapper, while IResidStatusRepository above
                    // only does when supplied. A call with a null connection and nothing supplied
                    // therefore still yields a Resid cache but no status cache.
                    ret.ResidRepository = new ResidCacheRepository((aggregatePersistenceRepository?.ResidRepository ?? new ResidPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    ret.IVamRepository = new VamCacheRepository((aggregatePersistenceRepository?.IVamRepository ?? new VamPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);




                    // ViewCheckM here and ViewCheckSh on the next source line are both unguarded.
                    // The ViewCheckSh assignment shares its source line with the opening of the
                    // advertising condition, so editing that line affects both.
                    ret.IViewCheckMRepository = new ViewCheckMCacheRepository((aggregatePersistenceRepository?.IViewCheckMRepository ?? new ViewCheckMPersistenceRepository(asyncConnection, context)), cachingTimeSeconds);
                    // The advertising block is gated only on IAdvertiseLog. Every repository
                    // inside it is wrapped as supplied, with no fallback to a connection.
                    ret.IViewCheckShRepository = new ViewCheckShCacheRepository((aggregatePersistenceRepository?.IViewCheckShRepository ?? new ViewCheckShPersistenceRepository(asyncConnection, context)), cachingTimeSeconds); if (aggregatePersistenceRepository?.IAdvertiseLog != null)
                    {
                        // A caller that passes an open connection but no IAdvertiseLog gets none
                        // of these slots set, because the connection is not used for any of them.
                        // The same holds for the lottery block and the selected-products slot
                        // above.
                        ret.IAdvertiseLog = new AdvertiseLogCacheRepository(aggregatePersistenceRepository?.IAdvertiseLog, cachingTimeSeconds);
                        ret.IVisitor = new VisitorCacheRepository(aggregatePersistenceRepository?.IVisitor, cachingTimeSeconds);
                        ret.ISimCard = new SimCardCacheRepository(aggregatePersistenceRepository?.ISimCard, cachingTimeSeconds);
                        ret.IAdvTokensRepository = new AdvTokensCacheRepository(aggregatePersistenceRepository?.IAdvTokensRepository, cachingTimeSeconds);
                        ret.IAdvCategoryRepository = new AdvCategoryCacheRepository(aggregatePersistenceRepository?.IAdvCategoryRepository, cachingTimeSeconds);
                        ret.IOwner = new OwnerCacheRepository(aggregatePersistenceRepository?.IOwner, cachingTimeSeconds);
                        ret.ICity = new CityCacheRepository(aggregatePersistenceRepository?.ICity, cachingTimeSeconds);
                        ret.IState = new StateCacheRepository(aggregatePersistenceRepository?.IState, cachingTimeSeconds);
                        ret.IVisitorCity = new VisitorCityCacheRepository(aggregatePersistenceRepository?.IVisitorCity, cachingTimeSeconds);
                        ret.IVisitorAdv = new VisitorAdvCacheRepository(aggregatePersistenceRepository?.IVisitorAdv, cachingTimeSeconds);
                        ret.ITitleBlackList = new TitleBlackListCacheRepository(aggregatePersistenceRepository?.ITitleBlackList, cachingTimeSeconds);
                        ret.IContentBlackList = new ContentBlackListCacheRepository(aggregatePersistenceRepository?.IContentBlackList, cachingTimeSeconds);
                        ret.IRegion = new RegionCacheRepository(aggregatePersistenceRepository?.IRegion, cachingTimeSeconds);
                        ret.IAdvDepartment = new AdvDepartmentCacheRepository(aggregatePersistenceRepository?.IAdvDepartment, cachingTimeSeconds);
                        ret.IDepartmentCategory = new DepartmentCategoryCacheRepository(aggregatePersistenceRepository?.IDepartmentCategory, cachingTimeSeconds);
                        // ChatNumberRepository and the Divar and Sheypoor city repositories below
                        // are likewise only taken from the caller. They are never built on
                        // asyncConnection, even when the advertising condition passes.
                        ret.ChatNumberRepository = new ChatNumberCacheRepository(aggregatePersistenceRepository?.ChatNumberRepository, cachingTimeSeconds);
                        ret.IDivarCityRepository = new DivarCityCacheRepository(aggregatePersistenceRepository?.IDivarCityRepository, cachingTimeSeconds);
                        ret.ISheypoorCityRepository = new SheypoorCityCacheRepository(aggregatePersistenceRepository?.ISheypoorCityRepository, cachingTimeSeconds);
                        ret.IAdvGroupRepository = new AdvGroupCacheRepository(aggregatePersistenceRepository?.IAdvGroupRepository, cachingTimeSeconds);
                        ret.AdvertiseRepository = new AdvertiseCacheRepository(aggregatePersistenceRepository?.AdvertiseRepository, cachingTimeSeconds);
                        ret.CategoryGroupRepository = new CategoryGroupCacheRepository(aggregatePersistenceRepository?.CategoryGroupRepository, cachingTimeSeconds);
                    }

                    // From here to the end, every cache slot is unguarded again. The tail of the
                    // set is always wired when the method gets this far, whether or not a
                    // connection was given.
                    ret.NoteRepository = new NoteCacheRepository(aggregatePersistenceRepository?.NoteRepository ?? new NotePersistenceRepository(asyncConnection, context), cachingTimeSeconds);
                    ret.NoteGroupRepository = new NoteGroupCacheRepository(aggregatePersistenceRepository?.NoteGroupRepository ?? new NoteGroupPerstenceRepository(asyncConnection, context), cachingTimeSeconds);

                    // The three ticket slots are independent. TicketDet and TicketPart are not
                    // given the ticket cache, so each gets its own cache over its own repository.
                    ret.ITicket = new TicketCacheRepository(aggregatePersistenceRepository?.ITicket ?? new TicketPersistenceRepository(asyncConnection, context), cachingTimeSeconds);
                    ret.ITicketDet = new TicketDetCacheRepository(aggregatePersistenceRepository?.ITicketDet ?? new TicketDetPersistenceRepository(asyncConnection, context), cachingTimeSeconds);
                    ret.ITicketPart = new TicketPartCacheRepository(aggregatePersistenceRepository?.ITicketPart ?? new TicketPartPersistenceRepository(asyncConnection, context), cachingTimeSeconds);
                    ret.IDesc = new DescCacheRepository(aggregatePersistenceRepository?.IDesc ?? new DescPersistenceRepository(asyncConnection, context), cachingTimeSeconds);

                    ret.IEn2FaRepositpry = new En2FaCacheRepository(aggregatePersistenceRepository?.IEn2FaRepositpry ?? new En2FaPersistenceRepository(asyncConnection, context), cachingTimeSeconds);

                    // If execution reaches the calling slots, every unconditional slot before them
                    // has been assigned. A null IExecuteQuery then means only that none was
                    // supplied, not that wiring stopped early.
                    ret.ICallingLine = new CallingLineCacheRepository(aggregatePersistenceRepository?.ICallingLine ?? new CallingLinePersistenceRepository(asyncConnection, context), cachingTimeSeconds);
                    ret.ICallingLog = new CallingLogCacheRepository(aggregatePersistenceRepository?.ICallingLog ?? new CallingLogPersistenceRepository(asyncConnection, context), cachingTimeSeconds);
                    // Query execution is passed through without a cache wrapper. It is null when
                    // nothing was supplied.
                    ret.IExecuteQuery = aggregatePersistenceRepository?.IExecuteQuery;
                }
                catch (Exception exp)
                {

                    // Failures are logged and not rethrown, so callers must allow for slots that
                    // were never assigned.
                    ErrorLogInstance.StartLog(exp);
                }

            // Slots are filled in source order, so on failure the slots before the failing
            // statement hold wrappers and the ones after it are unset. For example, an
            // InvalidCastException on the order line leaves IOrderDetail, IOrderService and
            // ISanadDet set, while IOrder, IPrdAnbarRelation, IProduct and every later slot stay
            // unset.
            return (ret);
        }
        /// <summary>
        /// Opens or creates the database file at dbPath, ensures every table exists, and then wires
        /// a fresh repository set over that connection. Errors are logged and not thrown. A failure
        /// before the wiring step returns a set holding only the DatabaseManager.
        /// </summary>
        internal static async Task<AggregateSqlRepository> InitializeAsync(string dbPath,
            int cachingTimeSeconds, WebContextHolder context, ENSource source)
        {
            // line records how far the method got, and it is written into each error log entry.
            // The values are 1 before opening, 10000 during table creation and 3000 after it.
            AggregateSqlRepository ret = new AggregateSqlRepository(context); int line = 0;
            // The outer try covers everything from creating the connection to the wiring call, so
            // this method does not throw to its caller. The caller only ever sees a returned set,
            // possibly holding just the context.
            try
            {
                Stopwatch sw = new Stopwatch(); sw.Start();
                // If the connection constructor below throws, the outer catch logs Line:1 and ret
                // is returned before any DatabaseManager was assigned.
                line = 1;
                // ReadWrite with Create makes a missing file on first run. FullMutex serializes
                // use of the connection across threads. The final true is SQLite-net's option to
                // store DateTime values as ticks, so it must match how existing files were
                // written.
                var asyncConnection = new SQLiteAsyncConnection(dbPath, SQLiteOpenFlags.FullMutex | SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create, true);




                // Assigned ahead of the semaphore wait. If WaitAsync throws, the outer catch
                // returns ret with this manager and no repositories. On the normal path this
                // manager is later discarded along with this ret.
                ret.DatabaseManager = new DatabaseManager(asyncConnection);
            // The shared database semaphore is held for the whole of schema creation. Other
            // holders of Locks.DbSemaphore therefore wait until the tables exist.
            await Locks.DbSemaphore.WaitAsync();
                // The wait sits before this try, so the Release in finally runs only after the
                // semaphore was actually acquired. Moving WaitAsync inside the try would let a
                // failed wait release a count that was never taken.
                try
                {
                    // FileInfo in the list below is the entity alias from the top of the file, not
                    // System.IO.FileInfo, which the System.IO import would otherwise bring in
                    // under the same name. A log entry tagged 10000 points at a table or view
                    // creation failure.
                    line = 10000;
                    // Each CreateTableAsync creates the table when it is missing, and otherwise
                    // adds columns new to the entity type. The calls run concurrently, so a
                    // failure in one surfaces here as a single exception with tables possibly half
                    // done.
                    await Task.WhenAll(
                        asyncConnection.CreateTableAsync<Kol>(),
                        asyncConnection.CreateTableAsync<Moein>(),
                        asyncConnection.CreateTableAsync<Tafsil>(),
                        asyncConnection.CreateTableAsync<News>(),
                        asyncConnection.CreateTableAsync<HyperLink>(),
                        asyncConnection.CreateTableAsync<ContactUs>(),
                        asyncConnection.CreateTableAsync<Customer>(),
                        asyncConnection.CreateTableAsync<CustomerTitle>(),
                        asyncConnection.CreateTableAsync<CustomerGroup>(),
                        asyncConnection.CreateTableAsync<CustomerAddress>(),
                        asyncConnection.CreateTableAsync<Product>(),
                        asyncConnection.CreateTableAsync<ProductGroup>(),
                        asyncConnection.CreateTableAsync<ProductVahed>(),
                        asyncConnection.CreateTableAsync<UserInformation>(),
                        asyncConnection.CreateTableAsync<Reception>(),
                        asyncConnection.CreateTableAsync<Pardakht>(),
                        asyncConnection.CreateTableAsync<Order>(),
                        asyncConnection.CreateTableAsync<Depot>(),
                        asyncConnection.CreateTableAsync<FileInfo>(),
                        asyncConnection.CreateTableAsync<Gps>(),
                        asyncConnection.CreateTableAsync<LocalSetting>(),
                        asyncConnection.CreateTableAsync<Error>(),
                        asyncConnection.CreateTableAsync<FullTextWords>(),
                        asyncConnection.CreateTableAsync<IxProductAllFields>(),
                        asyncConnection.CreateTableAsync<IxProductCodeField>(),
                        asyncConnection.CreateTableAsync<IxProductDescField>(),
                        asyncConnection.CreateTableAsync<IxProductNameField>(),
                        asyncConnection.CreateTableAsync<IxProductNameAndCodeField>(),
                        asyncConnection.CreateTableAsync<IxProductT1Field>(),
                        asyncConnection.CreateTableAsync<IxProductT2Field>(),
                        asyncConnection.CreateTableAsync<IxProductT3Field>(),
                        asyncConnection.CreateTableAsync<IxProductT4Field>(),
                        asyncConnection.CreateTableAsync<IxProductT5Field>(),
                        asyncConnection.CreateTableAsync<IxProductT6Field>(),
                        asyncConnection.CreateTableAsync<IxProductT7Field>(),
                        asyncConnection.CreateTableAsync<IxProductT8Field>(),
                        asyncConnection.CreateTableAsync<TafsilNumbers>(),
                        asyncConnection.CreateTableAsync<SuggestedBank>(),
                        asyncConnection.CreateTableAsync<Visit>(),
                        asyncConnection.CreateTableAsync<Log>(),
                        asyncConnection.CreateTableAsync<Barcode>(),
                        asyncConnection.CreateTableAsync<OrderDetail>(),
                        asyncConnection.CreateTableAsync<OrderService>(),
                        asyncConnection.CreateTableAsync<PardakhtBank>(),
                        asyncConnection.CreateTableAsync<PardakhtCheckM>(),
                        asyncConnection.CreateTableAsync<PardakhtCheckSh>(),
                        asyncConnection.CreateTableAsync<PardakhtNaghd>(),
                        asyncConnection.CreateTableAsync<ReceptionCheck>(),
                        asyncConnection.CreateTableAsync<Sanad_Det>(),
                        asyncConnection.CreateTableAsync<ReceptionHavale>(),
                        asyncConnection.CreateTableAsync<ReceptionNaghd>(),
                        asyncConnection.CreateTableAsync<BackupTime>(),
                        asyncConnection.CreateTableAsync<BackupSchedule>(),
                        asyncConnection.CreateTableAsync<BackupSettings>(),
                        asyncConnection.CreateTableAsync<BackupLog>(),
                        asyncConnection.CreateTableAsync<UploadFile>(),
                        asyncConnection.CreateTableAsync<UploadFilePart>(),
                        asyncConnection.CreateTableAsync<FileInfoReTryDownload>(),
                        asyncConnection.CreateTableAsync<PrdAnbarRelation>(),
                        asyncConnection.CreateTableAsync<UserAcc>(),
                        asyncConnection.CreateTableAsync<GardeshTafsil>(),
                        asyncConnection.CreateTableAsync<TafsilLevel>(),
                        asyncConnection.CreateTableAsync<Cashier>(),
                        asyncConnection.CreateTableAsync<FareOrderCredit>(),
                        asyncConnection.CreateTableAsync<SanadPrint>(),
                        asyncConnection.CreateTableAsync<MoeinTafsilLevelRelations>(),
                        asyncConnection.CreateTableAsync<HesabGroup>(),
                        asyncConnection.CreateTableAsync<AbadDet>(),
                        asyncConnection.CreateTableAsync<OrderAbad>(),
                        asyncConnection.CreateTableAsync<ServiceGroup>(),
                        asyncConnection.CreateTableAsync<Service>(),
                        asyncConnection.CreateTableAsync<ServiceVahed>(),
                        asyncConnection.CreateTableAsync<Vam>(),
                        asyncConnection.CreateTableAsync<LastPrice>(),
                        asyncConnection.CreateTableAsync<ChequeSHBargasht>(),
                        asyncConnection.CreateTableAsync<ChequeSHEbtal>(),
                        asyncConnection.CreateTableAsync<ChequeSHPardakht>(),
                        asyncConnection.CreateTableAsync<PardakhtChequeSHA2re>(),
                        asyncConnection.CreateTableAsync<CusSelected>(),
                        asyncConnection.CreateTableAsync<CusSelectedDet>(),
                        asyncConnection.CreateTableAsync<BankCheque>(),
                        asyncConnection.CreateTableAsync<ChequeMBargasht>(),
                        asyncConnection.CreateTableAsync<ChequeVosol>(),
                        asyncConnection.CreateTableAsync<ReceptionChequeMA2re>(),
                        asyncConnection.CreateTableAsync<SandoghCheque>(),
                        asyncConnection.CreateTableAsync<CusCard>(),
                        asyncConnection.CreateTableAsync<EntityCache.Entities.Details.PardakhtCheckM>(),
                        asyncConnection.CreateTableAsync<EntityCache.Entities.Details.PardakhtCheckSh>(),
                        asyncConnection.CreateTableAsync<ChequeBook>(),
                        asyncConnection.CreateTableAsync<RasGiri>(),
                        asyncConnection.CreateTableAsync<RasGiriDet>(),
                        asyncConnection.CreateTableAsync<ProductType>(),
                        asyncConnection.CreateTableAsync<AghsatM>(),
                        asyncConnection.CreateTableAsync<AghsatSh>(),
                        asyncConnection.CreateTableAsync<ViewCheckM>(),
                        asyncConnection.CreateTableAsync<ViewCheckSh>(),
                        asyncConnection.CreateTableAsync<AghsatM_Group>(),
                        asyncConnection.CreateTableAsync<Kardex>(),
                        asyncConnection.CreateTableAsync<EntityCache.Entities.Accounting.Note.Note>(),
                        asyncConnection.CreateTableAsync<EntityCache.Entities.Accounting.Note.NoteGroup>(),
                        asyncConnection.CreateTableAsync<TicketPart>(),
                        asyncConnection.CreateTableAsync<Ticket>(),
                        asyncConnection.CreateTableAsync<TicketDet>(),
                        asyncConnection.CreateTableAsync<Desc>(),
                        asyncConnection.CreateTableAsync<Banks>(),
                        asyncConnection.CreateTableAsync<Sandogh>(),
                        asyncConnection.CreateTableAsync<Sanad>(),
                        asyncConnection.CreateTableAsync<Naghz>(),
                        asyncConnection.CreateTableAsync<EntityCache.Entities.Crm.CallingLog>(),
                        asyncConnection.CreateTableAsync<EntityCache.Entities.Crm.CallingLine>(),
                        asyncConnection.CreateTableAsync<CashierLogs>(),
                        asyncConnection.CreateTableAsync<DecimalEntity>(),
                        asyncConnection.CreateTableAsync<DecimalUpdates>(),
                        asyncConnection.CreateTableAsync<DepEnteghal>(),
                        asyncConnection.CreateTableAsync<DepEnteghalDet>(),
                        asyncConnection.CreateTableAsync<En2Fa>(),
                        asyncConnection.CreateTableAsync<PrdAnbarGardani>(),
                        asyncConnection.CreateTableAsync<PrdAnbarGardaniDet>(),
                        asyncConnection.CreateTableAsync<PrdSerial>(),
                        asyncConnection.CreateTableAsync<PrdTechnical>(),
                        asyncConnection.CreateTableAsync<Resid>());
                    // Some of the repositories' queries read these tables under an "Acc_" name
                    // (select * from Acc_Kol ...). Each such name is a view of the table the entity
                    // is stored in, so those queries and the ones using the entity's own name
                    // (Moein) read the same rows.
                    foreach (var (view, mapping) in new[]
                    {
                        ("Acc_Kol", await asyncConnection.GetMappingAsync<Kol>()),
                        ("Acc_Moein", await asyncConnection.GetMappingAsync<Moein>()),
                        ("Acc_Tafsil", await asyncConnection.GetMappingAsync<Tafsil>()),
                        ("Acc_TafsilLevel", await asyncConnection.GetMappingAsync<TafsilLevel>()),
                        ("Acc_Service", await asyncConnection.GetMappingAsync<Service>()),
                        ("Acc_ReceptionCheck", await asyncConnection.GetMappingAsync<ReceptionCheck>()),
                        ("Acc_ProductType", await asyncConnection.GetMappingAsync<ProductType>()),
                        ("Acc_Order", await asyncConnection.GetMappingAsync<Order>()),
                        ("Acc_CusCard", await asyncConnection.GetMappingAsync<CusCard>()),
                        ("Acc_Desc", await asyncConnection.GetMappingAsync<Desc>()),
                    })
                    {
                        // All ten mappings are awaited while the array is built, before the first
                        // view is created. For Kol, the statement becomes CREATE VIEW IF NOT
                        // EXISTS "Acc_Kol" AS SELECT * FROM followed by Kol's mapped table name.
                        // IF NOT EXISTS keeps any existing view of that name unchanged. SQLite
                        // views are read-only without INSTEAD OF triggers, so writes must target
                        // the entity tables.
                        await asyncConnection.ExecuteAsync($"CREATE VIEW IF NOT EXISTS \"{view}\" AS SELECT * FROM \"{mapping.TableName}\"");
                    }
                    // Set only after every table and view was created. An outer catch entry tagged
                    // 3000 therefore points past schema creation, at building the new aggregate or
                    // manager, or at the Initialize call.
                    line = 3000;

                    sw.Stop();

                }
                catch (Exception exp)
                {
                    // A schema failure is only logged. Wiring below still runs, and repositories
                    // may then meet missing tables at use time.
                    ErrorLogInstance.StartLog(exp, $"Line:{line}");
                }
                finally
                {
                    // Released in finally so that a failed table creation never leaves the
                    // semaphore held and blocks later database work.
                    Locks.DbSemaphore.Release();
                }

                // A new, empty aggregate is passed in, so every persistence slot falls back to a
                // repository over asyncConnection. This replaces ret, including the
                // DatabaseManager assigned earlier, with one holding a new DatabaseManager on the
                // same connection.
                ret = Initialize(new AggregateSqlRepository(context), new DatabaseManager(asyncConnection), cachingTimeSeconds, asyncConnection, context);
            }
            catch (Exception exp)
            {
                // Reached when opening the connection or the wiring throws outside the inner
                // handler. The value of line shows which stage failed.
                ErrorLogInstance.StartLog(exp, $"Line:{line}");
            }
            // On success this is the set returned by Initialize. After an early failure it is the
            // first ret, which holds a DatabaseManager or not depending on whether the exception
            // came before or after the assignment that creates it.
            return (ret);
        }
    }
}
