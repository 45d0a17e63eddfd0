/*
 * Holds a web context, a database manager and a long set of repository handlers in one disposable
 * object, so callers reach all handlers from one reference and can release them with one call. The
 * constructor stores only the context, and the handlers are assigned later through their property
 * setters, starting as null until then. Initialized reports readiness by testing a fixed subset of
 * those handlers for null. Dispose marks the instance as disposed, then disposes and clears the
 * handlers in a fixed order. Any exception it meets goes to the shared error log instead of the
 * caller.
 */
using Core.Repository;
using EntityCache.Cache.Repository.Accounting;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Core.Repository.Accounting.Aghsat;
using EntityCache.Core.Repository.Accounting.Cheque;
using EntityCache.Core.Repository.Accounting.Cheque.Pardakhtcheque;
using EntityCache.Core.Repository.Accounting.Cheque.Receptioncheque;
using EntityCache.Core.Repository.Accounting.Crm;
using EntityCache.Core.Repository.Accounting.Details;
using EntityCache.Core.Repository.Accounting.Note;
using EntityCache.Core.Repository.Advertise;
using EntityCache.Core.Repository.Indexes;
using EntityCache.Core.Repository.Tickets;
using EntityCache.Persistence.Repository;
using EntityCache.Uploader;
using Newtonsoft.Json;
using PacketParser.Entities;
using System;
using System.Xml.Serialization;

namespace EntityCache
{
    /// <summary>
    /// Bundles every data-access handler behind one object so callers can reach all of them and
    /// release them together. Most handlers are assigned from outside through public setters, and
    /// any of them may still be null.
    /// </summary>
    public class AggregateSqlRepository : IDisposable
    {
        /// <summary>
        /// Context has a private setter and nothing else in this class reads it. The constructor
        /// does no null check, so a null argument leaves Context null and nothing here will notice.
        /// </summary>
        public WebContextHolder Context { get; private set; }
        /// <summary>
        /// The context is only ever set here, so it stays the same for the whole life of the
        /// instance.
        /// </summary>
        public AggregateSqlRepository(WebContextHolder context)
        {
            // Nothing else is built here. DatabaseManager, Upload and every repository property
            // keep their default null until outside code assigns them, so Initialized reads false
            // right after construction.
            Context = context;
        }
        /// <summary>
        /// Handlers left null are never required here. Dispose skips them, and only the handlers
        /// listed in Initialized affect readiness.
        /// </summary>
        public Upload Upload { get; set; }
        /// <summary>
        /// Each handler property is a plain auto-property with a public setter, so a handler can be
        /// swapped at any time, even after Dispose. A handler assigned after Dispose is never
        /// released by this class, because a later Dispose call returns at the IsDisposed check
        /// before it reaches any handler.
        /// </summary>
        public IReceptionHavaleRepository IReceptionHavale { get; set; }
        public IFareOrderCreditRepository IFareOrderCredit { get; set; }
        public ISanadPrintRepository ISanaDPrint { get; set; }
        public IAbadDetRepository IABAD { get; set; }
        public IReceptionCheckRepository IReceptionCheckRepository { get; set; }
        public IBarcodeRepository IBarcode { get; set; }
        public IContactUsRepository IContact { get; set; }
        public ICustomerAddressPersistenceRepository ICustomerAddressPersistence { get; set; }
        public ICustomerAddressRepository ICustomerAddress { get; set; }
        public ICustomerCompactRepository ICustomerCompact { get; set; }
        public ICustomerGroupRepository ICustomerGroup { get; set; }
        /// <summary>
        /// ICustomer is one of the handlers Initialized tests, along with the compact, title and
        /// group customer handlers beside it. The two address handlers above are not tested, so
        /// they may be null on an aggregate that reads ready.
        /// </summary>
        public ICustomerRepository ICustomer { get; set; }
        public ICustomerTitleRepository ICustomerTitle { get; set; }
        /// <summary>
        /// IDepot is tested by Initialized, but IDesc and IExecuteQuery just below it are not.
        /// </summary>
        public IDepotRepository IDepot { get; set; }
        public IDescRepository IDesc { get; set; }
        public IExecuteQueryRepository IExecuteQuery { get; set; }
        public IFileInfoRepository IFileInfo { get; set; }
        public IFileInfoReTryDownloadRepository IFileInfoReTryDownload { get; set; }
        /// <summary>
        /// IGps, IHyperLink, ILog and INews are tested by Initialized, while ILocalSetting among
        /// them is not. Leaving ILocalSetting null does not stop the aggregate from reading ready.
        /// </summary>
        public IGpsRepository IGps { get; set; }
        public IHyperLinkRepository IHyperLink { get; set; }
        public ILocalSettingRepository ILocalSetting { get; set; }
        public ILogRepository ILog { get; set; }
        public INewsRepository INews { get; set; }
        /// <summary>
        /// IOrder is tested by Initialized, but IOrderDetail and IOrderService are not. Code that
        /// needs order details must check those two for null even when Initialized is true.
        /// </summary>
        public IOrderRepository IOrder { get; set; }
        public IOrderDetailRepository IOrderDetail { get; set; }
        public IOrderServiceRepository IOrderService { get; set; }
        public IPardakhtRepository IPardakht { get; set; }
        public IPrdAnbarRelationRepository IPrdAnbarRelation { get; set; }
        public ITafsilNumberRepository ITafsilNumberRepository { get; set; }
        /// <summary>
        /// IProductCompact, IProductGroup, IProduct and IProductVahed are all tested by
        /// Initialized. IPrdAnbarRelation and ITafsilNumberRepository just above them are not.
        /// </summary>
        public IProductCompactRepository IProductCompact { get; set; }
        public IProductGroupRepository IProductGroup { get; set; }
        public IProductRepository IProduct { get; set; }
        public IProductVahedRepository IProductVahed { get; set; }
        /// <summary>
        /// IReception is tested by Initialized, while IReceptionHavale and
        /// IReceptionCheckRepository are not.
        /// </summary>
        public IReceptionRepository IReception { get; set; }
        public ISuggestedBankRepository ISuggestedBank { get; set; }
        public ITRepository IT { get; set; }
        public IUserInformationRepository IUserInformation { get; set; }
        public IVisitRepository IVisit { get; set; }
        /// <summary>
        /// IUploadFile and IUploadFilePart are separate from the Upload property. Dispose releases
        /// these two before the backup handlers and leaves Upload until the very end.
        /// </summary>
        public IUploadFileRepository IUploadFile { get; set; }
        public IUploadFilePartRepository IUploadFilePart { get; set; }
        /// <summary>
        /// The four backup handlers are released together in declaration order. They come just
        /// before the ticket handlers and DatabaseManager in Dispose.
        /// </summary>
        public IBackupTimeRepository IBackupTime { get; set; }
        public IBackupSettingRepository IBackupSetting { get; set; }
        public IBackupScheduleRepository IBackupSchedule { get; set; }
        public IBackupLogRepository IBackupLog { get; set; }
        public ITicketRepository ITicket { get; set; }
        public ITicketPartRepository ITicketPart { get; set; }
        public ITicketDetRepository ITicketDet { get; set; }
        /// <summary>
        /// None of the index handlers from here down to IFullTextWordRepository is tested by
        /// Initialized. Dispose releases all of them after DatabaseManager has already been
        /// cleared.
        /// </summary>
        public IIxProductAllFieldsRepository IIxProductAllFiels { get; set; }
        public IIxProductNameAndCodeFieldRepository IIxProductNameAndCodeFieldRepository { get; set; }
        public IIxProductNameFieldRepository IIxProductNameFieldRepository { get; set; }
        public IIxProductDescFieldRepository IIxProductDescFieldRepository { get; set; }
        public IIxProductCodeFieldRepository IIxProductCodeFieldRepository { get; set; }
        public IIxProductT1FieldRepository IIxProductT1FieldRepository { get; set; }
        public IIxProductT2FieldRepository IIxProductT2FieldRepository { get; set; }
        public IIxProductT3FieldRepository IIxProductT3FieldRepository { get; set; }
        public IIxProductT4FieldRepository IIxProductT4FieldRepository { get; set; }
        public IIxProductT5FieldRepository IIxProductT5FieldRepository { get; set; }
        public IIxProductT6FieldRepository IIxProductT6FieldRepository { get; set; }
        public IIxProductT7FieldRepository IIxProductT7FieldRepository { get; set; }
        public IIxProductT8FieldRepository IIxProductT8FieldRepository { get; set; }
        public IFullTextWordRepository IFullTextWordRepository { get; set; }
        public IUserAccRepository IUserAcc { get; set; }
        public ITafsilLevelRepository ITafsilLevel { get; set; }
        public IServiceVahedRepository IServiceVahed { get; set; }
        public IServiceGroupRepository IServiceGroup { get; set; }
        public IServiceRepository IService { get; set; }
        public ISandoghRepository ISandogh { get; set; }
        public IProductTypeRepository IProductType { get; set; }
        public IPrdTechnicalRepository IPrdTechnical { get; set; }
        public IPrdSerialRepository IPrdSerial { get; set; }
        public IPrdAnbarGardaniRepository IPrdAnbarGardani { get; set; }
        public IHesabGroupRepository IHesabGroup { get; set; }
        public IDepEnteghalRepository IDepEnteghal { get; set; }
        public ICallingLogRepository ICallingLog { get; set; }
        public ICallingLineRepository ICallingLine { get; set; }
        public IBankRepository IBank { get; set; }
        /// <summary>
        /// From IHesabGroup onward, IKol, IMoein and ITafsil are the only handlers Initialized
        /// tests. IGardeshTafil, ISanad and the rest may be null while it reads true.
        /// </summary>
        public IKolRepository IKol { get; set; }
        public IMoeinRepository IMoein { get; set; }
        public ITafsilRepository ITafsil { get; set; }
        public IGardeshTafsilRepository IGardeshTafil { get; set; }
        public ISanadRepository ISanad { get; set; }
        public ISanad_DetRepository ISanadDet { get; set; }
        public IKardexRepository Ikardex { get; set; }
        public ICashierRepository ICASHIER { get; set; }
        public IMoeinTafsilLevelRelationsRepository IMoeinTafsilLevelRelations { get; set; }
        public IOrderAbadRepository IOrderAbad { get; set; }
        public IChequeSHEbtalRepository IChequeShEbtal { get; set; }
        public IChequeSHPardakhtRepository IChequeShPardakht { get; set; }
        public IChequeSHBargashtRepository IChequeShBargasht { get; set; }
        public IPardakhtChequeSHA2reRepository IPardakhtChequeShA2Re { get; set; }
        public IVamRepository IVamRepository { get; set; }
        public IBankChequeRepository IBankCheque { get; set; }
        public IChequeMBargashtRepository IChequeMBargasht { get; set; }
        public IChequeVosolRepository IChequeVosol { get; set; }
        public IReceptionChequeMA2reRepository IReceptionChequeMa2Re { get; set; }
        public ISandoghChequeRepository ISandoghCheque { get; set; }
        public ICusCardRepository ICusCard { get; set; }
        public IPardakhtCheckShRepository IPardakhtCheckSh { get; set; }
        public IPardakhtCheckMRepository IPardakhtCheckM { get; set; }
        public IChequeBookRepository IChequeBook { get; set; }
        public IRasGiriRepository IRasGiri { get; set; }
        public IRasGiriDetRepository IRasGiriDet { get; set; }
        public ICusSelectedListRepository ICusSelectedList { get; set; }
        public IPrdSelectedListRepository IPrdSelectedList { get; set; }
        public ICashiersLogRepository CashiersLogRepository { get; set; }
        public IAghsatMRepository AghsatMRepository { get; set; }
        public IAghsatShRepository AghsatShRepository { get; set; }
        public IAghsatM_GroupRepository AghsatMGroupRepository { get; set; }
        public IDecimalRepository DecimalRepository { get; set; }
        public IDecimalUpdatesRepository DecimalUpdatesRepository { get; set; }
        public IResidRepository ResidRepository { get; set; }
        public INoteRepository NoteRepository { get; set; }
        public INoteGroupRepository NoteGroupRepository { get; set; }
        public ILotteryRepository LotteryRepository { get; set; }
        public ILastPriceRepository LastPriceRepository { get; set; }
        public ILotteryScoreRepository LotteryScoreRepository { get; set; }
        public ICheckedSaveRepository CheckedSave { get; set; }
        public IShortCutRepository ShortCut { get; set; }
        public IReportGeneratorRepository ReportGenerator { get; set; }
        public IReportGeneratorDetRepository ReportGeneratorDet { get; set; }
        public IViewCheckMRepository IViewCheckMRepository { get; set; }
        public IViewCheckShRepository IViewCheckShRepository { get; set; }
        public IAdvertiseLogRepository IAdvertiseLog { get; set; }
        public IVisitorRepository IVisitor { get; set; }
        public ISimCardRepository ISimCard { get; set; }
        public IOwnerRepository IOwner { get; set; }
        public ICityRepository ICity { get; set; }
        public IStateRepository IState { get; set; }
        public IVisitorCityRepository IVisitorCity { get; set; }
        public IVisitorAdvRepository IVisitorAdv { get; set; }
        public ITitleBlackListRepository ITitleBlackList { get; set; }
        public IContentBlackListRepository IContentBlackList { get; set; }
        public IRegionRepository IRegion { get; set; }
        public IDivarCityRepository IDivarCityRepository { get; set; }
        public ISheypoorCityRepository ISheypoorCityRepository { get; set; }
        public IAdvTokensRepository IAdvTokensRepository { get; set; }
        public IAdvCategoryRepository IAdvCategoryRepository { get; set; }
        public IEn2FaRepositpry IEn2FaRepositpry { get; set; }
        public IResidStatusRepository IResidStatusRepository { get; set; }
        public INaghzRepository INaghzRepository { get; set; }
        public IAdvGroupRepository IAdvGroupRepository { get; set; }
        public IAdvDepartmentRepository IAdvDepartment { get; set; }
        public IDepartmentCategoryRepository IDepartmentCategory { get; set; }
        public IChatNumberRepository ChatNumberRepository { get; set; }
        public IAdvertiseRepository AdvertiseRepository { get; set; }
        /// <summary>
        /// CategoryGroupRepository is the last repository declared. It is also the last one Dispose
        /// releases before Upload.
        /// </summary>
        public ICategoryGroupRepository CategoryGroupRepository { get; set; }


        /// <summary>
        /// Reports true when the core handlers are all present. Handlers outside this list can
        /// still be null while this returns true, so check those separately before use.
        /// </summary>
        public bool Initialized
        {
            // The && chain reads the handlers left to right and stops at the first null. With
            // IUserInformation null, for example, no other property is read and the result is
            // false. Because every tested handler has a public setter, a true result only
            // describes the state at the moment of the read.
            get
            {
                // Dispose sets every handler in this list back to null. After a full dispose this
                // always reads false, which lets callers detect a released aggregate.
                return
                IUserInformation != null &&
                IFileInfo != null &&
                IGps != null &&
                ILog != null &&
                ICustomerCompact != null &&
                ICustomer != null &&
                ICustomerTitle != null &&
                ICustomerGroup != null &&
                IMoein != null &&
                ITafsil != null &&
                IKol != null &&
                IDepot != null &&
                IProduct != null &&
                IProductCompact != null &&
                IProductGroup != null &&
                IProductVahed != null &&
                IHyperLink != null &&
                INews != null &&
                IContact != null &&
                IReception != null &&
                IPardakht != null &&
                IOrder != null;
            }
        }
        /// <summary>
        /// Only code in the same assembly can assign the database manager, while any caller can
        /// read it.
        /// </summary>
        public IDatabaseManager DatabaseManager { get; internal set; }
        /// <summary>
        /// Kept out of XML and JSON output, so a serialized copy never carries the disposed state
        /// of the original.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Releases each handler and clears its property. It runs at most once per instance, and it
        /// never throws to the caller because any failure is logged instead.
        /// </summary>
        public void Dispose()
        {
            // One try block covers the whole sequence, so whether a handler is released after a
            // failure depends only on its place in the list below. Moving a line up or down
            // changes which handlers stay live when an earlier Dispose throws.
            try
            {
                // A second call returns at once, so no handler is disposed twice through this
                // method.
                if (IsDisposed)
                    return;
                // The flag is set before any handler is released. If a handler's Dispose throws
                // partway through, later calls still return early. Handlers after the failing one
                // are left undisposed and keep their references.
                IsDisposed = true;

                // Each step disposes a handler if it is present and then nulls it. The
                // null-conditional call makes handlers that were never assigned a no-op, and the
                // null assignment stops the instance from reaching a released handler.
                ChatNumberRepository?.Dispose();
                // ChatNumberRepository goes first, so nothing but its own Dispose can stop it from
                // being released.
                ChatNumberRepository = null;

                IFareOrderCredit?.Dispose();
                IFareOrderCredit = null;

                ISanaDPrint?.Dispose();
                ISanaDPrint = null;

                IABAD?.Dispose();
                IABAD = null;

                IReceptionCheckRepository?.Dispose();
                IReceptionCheckRepository = null;

                IBarcode?.Dispose();
                IBarcode = null;

                IContact?.Dispose();
                // IContact is the first handler in this sequence that Initialized tests. Once it
                // is cleared, Initialized reads false even if a later step throws. A throw in any
                // of the six steps before it leaves IsDisposed true while Initialized can still
                // read true, if all its tested handlers were set.
                IContact = null;

                ICustomerAddressPersistence?.Dispose();
                ICustomerAddressPersistence = null;

                ICustomerAddress?.Dispose();
                ICustomerAddress = null;

                ICustomerCompact?.Dispose();
                ICustomerCompact = null;

                ICustomerGroup?.Dispose();
                ICustomerGroup = null;

                ICustomer?.Dispose();
                ICustomer = null;

                ICustomerTitle?.Dispose();
                ICustomerTitle = null;

                IDepot?.Dispose();
                IDepot = null;

                IDesc?.Dispose();
                IDesc = null;

                IExecuteQuery?.Dispose();
                IExecuteQuery = null;

                IFileInfo?.Dispose();
                IFileInfo = null;

                IFileInfoReTryDownload?.Dispose();
                IFileInfoReTryDownload = null;

                IGps?.Dispose();
                IGps = null;

                IHyperLink?.Dispose();
                IHyperLink = null;

                ILocalSetting?.Dispose();
                ILocalSetting = null;

                // ILog is cleared long before the catch block can run. The catch logs through
                // WebErrorLog.ErrorLogInstance instead, so error reporting does not depend on this
                // handler.
                ILog?.Dispose();
                ILog = null;

                INews?.Dispose();
                INews = null;

                IOrder?.Dispose();
                IOrder = null;

                IOrderDetail?.Dispose();
                IOrderDetail = null;

                IOrderService?.Dispose();
                IOrderService = null;

                IPardakht?.Dispose();
                IPardakht = null;

                IPrdAnbarRelation?.Dispose();
                IPrdAnbarRelation = null;

                ITafsilNumberRepository?.Dispose();
                ITafsilNumberRepository = null;

                IProductCompact?.Dispose();
                IProductCompact = null;

                IProductGroup?.Dispose();
                IProductGroup = null;

                IProduct?.Dispose();
                IProduct = null;

                IProductVahed?.Dispose();
                IProductVahed = null;

                IReception?.Dispose();
                IReception = null;

                ISuggestedBank?.Dispose();
                ISuggestedBank = null;

                IT?.Dispose();
                IT = null;

                // IUserInformation is the first handler Initialized reads. After this line its
                // check fails on the very first test.
                IUserInformation?.Dispose();
                IUserInformation = null;

                IVisit?.Dispose();
                IVisit = null;

                IUploadFile?.Dispose();
                IUploadFile = null;

                IUploadFilePart?.Dispose();
                IUploadFilePart = null;

                IBackupTime?.Dispose();
                IBackupTime = null;

                IBackupSetting?.Dispose();
                IBackupSetting = null;

                IBackupSchedule?.Dispose();
                IBackupSchedule = null;

                IBackupLog?.Dispose();
                IBackupLog = null;
                // The ticket handlers are the last ones handled before DatabaseManager, in
                // declaration order: ticket, part, detail.
                ITicket?.Dispose();
                ITicket = null;
                ITicketPart?.Dispose();

                ITicketDet?.Dispose();

                // The database manager is released here, partway through the sequence. The index,
                // accounting, cheque and advertising handlers below are disposed after it. Keep
                // this in mind before their Dispose starts touching the database.
                DatabaseManager?.Dispose();
                // From here on, any code that gets DatabaseManager from this aggregate receives
                // null. The setter is internal, so only this assembly could assign a new manager.
                // One assigned now would not be released by a later Dispose, because of the
                // IsDisposed check.
                DatabaseManager = null;

                // The product index handlers are released one after another. Each one is nulled
                // right after its Dispose, so calling Dispose again on the same property does
                // nothing.
                IIxProductAllFiels?.Dispose();
                IIxProductAllFiels = null;
                IIxProductNameFieldRepository?.Dispose();
                IIxProductNameFieldRepository = null;
                IIxProductNameAndCodeFieldRepository?.Dispose();
                IIxProductNameAndCodeFieldRepository = null;
                IIxProductDescFieldRepository?.Dispose();
                IIxProductDescFieldRepository = null;
                IIxProductCodeFieldRepository?.Dispose();
                IIxProductCodeFieldRepository = null;
                IIxProductNameFieldRepository?.Dispose();
                IIxProductNameFieldRepository = null;
                IIxProductT1FieldRepository?.Dispose();
                IIxProductT1FieldRepository = null;

                IIxProductT2FieldRepository?.Dispose();
                IIxProductT2FieldRepository = null;

                IIxProductT3FieldRepository?.Dispose();
                IIxProductT3FieldRepository = null;

                IIxProductT4FieldRepository?.Dispose();
                IIxProductT4FieldRepository = null;

                IIxProductT5FieldRepository?.Dispose();
                IIxProductT5FieldRepository = null;

                IIxProductT6FieldRepository?.Dispose();
                IIxProductT6FieldRepository = null;

                IIxProductT7FieldRepository?.Dispose();
                IIxProductT7FieldRepository = null;

                IIxProductT8FieldRepository?.Dispose();
                IIxProductT8FieldRepository = null;

                // IFullTextWordRepository closes the index group. Since IContact and the other
                // tested handlers are already cleared, a throw anywhere in this group leaves
                // Initialized false and IsDisposed true.
                IFullTextWordRepository?.Dispose();
                IFullTextWordRepository = null;

                // IUserAcc and every handler after it are released with DatabaseManager already
                // null in this aggregate. If any of them throws, Upload at the end stays assigned
                // and undisposed.
                IUserAcc?.Dispose();
                IUserAcc = null;
                ITafsilLevel?.Dispose();
                ITafsilLevel = null;
                IServiceVahed?.Dispose();
                IServiceVahed = null;
                IServiceGroup?.Dispose();
                IServiceGroup = null;
                IService?.Dispose();
                IService = null;
                ISandogh?.Dispose();
                ISandogh = null;
                IProductType?.Dispose();
                IProductType = null;
                IPrdTechnical?.Dispose();
                IPrdTechnical = null;
                IPrdSerial?.Dispose();
                IPrdSerial = null;
                IPrdAnbarGardani?.Dispose();
                IPrdAnbarGardani = null;
                IHesabGroup?.Dispose();
                IHesabGroup = null;
                IDepEnteghal?.Dispose();
                IDepEnteghal = null;
                ICallingLog?.Dispose();
                ICallingLog = null;
                ICallingLine?.Dispose();
                ICallingLine = null;
                IBank?.Dispose();
                IBank = null;
                IKol?.Dispose();
                IKol = null;
                IMoein?.Dispose();
                IMoein = null;
                // ITafsil is the last handler tested by Initialized that this sequence clears.
                // Past this point every handler in that check is null.
                ITafsil?.Dispose();
                ITafsil = null;
                IGardeshTafil?.Dispose();
                IGardeshTafil = null;
                ISanad?.Dispose();
                ISanad = null;
                ISanadDet?.Dispose();
                ISanadDet = null;
                Ikardex?.Dispose();
                Ikardex = null;
                ICASHIER?.Dispose();
                ICASHIER = null;
                IMoeinTafsilLevelRelations?.Dispose();
                IMoeinTafsilLevelRelations = null;
                IOrderAbad?.Dispose();
                IOrderAbad = null;
                // The handlers from IChequeShEbtal down to IChequeBook are released as one run.
                // Initialized tests none of them.
                IChequeShEbtal?.Dispose();
                IChequeShEbtal = null;
                IChequeShPardakht?.Dispose();
                IChequeShPardakht = null;
                IChequeShBargasht?.Dispose();
                IChequeShBargasht = null;
                IPardakhtChequeShA2Re?.Dispose();
                IPardakhtChequeShA2Re = null;
                IVamRepository?.Dispose();
                IVamRepository = null;
                IBankCheque?.Dispose();
                IBankCheque = null;
                IChequeMBargasht?.Dispose();
                IChequeMBargasht = null;
                IChequeVosol?.Dispose();
                IChequeVosol = null;
                IReceptionChequeMa2Re?.Dispose();
                IReceptionChequeMa2Re = null;
                ISandoghCheque?.Dispose();
                ISandoghCheque = null;
                ICusCard?.Dispose();
                ICusCard = null;
                IPardakhtCheckSh?.Dispose();
                IPardakhtCheckSh = null;
                IPardakhtCheckM?.Dispose();
                IPardakhtCheckM = null;
                IChequeBook?.Dispose();
                IChequeBook = null;
                IRasGiri?.Dispose();
                IRasGiri = null;
                IRasGiriDet?.Dispose();
                IRasGiriDet = null;
                ICusSelectedList?.Dispose();
                ICusSelectedList = null;
                IPrdSelectedList?.Dispose();
                IPrdSelectedList = null;
                CashiersLogRepository?.Dispose();
                CashiersLogRepository = null;
                // AghsatMRepository, AghsatShRepository and AghsatMGroupRepository are released in
                // the same order they are declared.
                AghsatMRepository?.Dispose();
                AghsatMRepository = null;
                AghsatShRepository?.Dispose();
                AghsatShRepository = null;
                AghsatMGroupRepository?.Dispose();
                AghsatMGroupRepository = null;
                DecimalRepository?.Dispose();
                DecimalRepository = null;
                DecimalUpdatesRepository?.Dispose();
                DecimalUpdatesRepository = null;
                ResidRepository?.Dispose();
                ResidRepository = null;
                NoteRepository?.Dispose();
                NoteRepository = null;
                NoteGroupRepository?.Dispose();
                NoteGroupRepository = null;
                LotteryRepository?.Dispose();
                LotteryRepository = null;
                LastPriceRepository?.Dispose();
                LastPriceRepository = null;
                LotteryScoreRepository?.Dispose();
                LotteryScoreRepository = null;
                CheckedSave?.Dispose();
                CheckedSave = null;
                ShortCut?.Dispose();
                ShortCut = null;
                ReportGenerator?.Dispose();
                ReportGenerator = null;
                ReportGeneratorDet?.Dispose();
                ReportGeneratorDet = null;
                IViewCheckMRepository?.Dispose();
                IViewCheckMRepository = null;
                IViewCheckShRepository?.Dispose();
                IViewCheckShRepository = null;
                // The handlers from IAdvertiseLog to CategoryGroupRepository are released last
                // among the repositories. A throw at any earlier step leaves all of them assigned
                // and undisposed.
                IAdvertiseLog?.Dispose();
                IAdvertiseLog = null;
                IVisitor?.Dispose();
                IVisitor = null;
                ISimCard?.Dispose();
                ISimCard = null;
                IOwner?.Dispose();
                IOwner = null;
                ICity?.Dispose();
                ICity = null;
                IState?.Dispose();
                IState = null;
                IVisitorCity?.Dispose();
                IVisitorCity = null;
                IVisitorAdv?.Dispose();
                IVisitorAdv = null;
                ITitleBlackList?.Dispose();
                ITitleBlackList = null;
                IContentBlackList?.Dispose();
                IContentBlackList = null;
                IRegion?.Dispose();
                IRegion = null;
                IDivarCityRepository?.Dispose();
                IDivarCityRepository = null;
                ISheypoorCityRepository?.Dispose();
                ISheypoorCityRepository = null;
                IAdvTokensRepository?.Dispose();
                IAdvTokensRepository = null;
                IAdvCategoryRepository?.Dispose();
                IAdvCategoryRepository = null;
                IEn2FaRepositpry?.Dispose();
                IEn2FaRepositpry = null;
                IResidStatusRepository?.Dispose();
                IResidStatusRepository = null;
                INaghzRepository?.Dispose();
                INaghzRepository = null;
                IAdvGroupRepository?.Dispose();
                IAdvGroupRepository = null;
                IAdvDepartment?.Dispose();
                IAdvDepartment = null;
                IDepartmentCategory?.Dispose();
                IDepartmentCategory = null;
                AdvertiseRepository?.Dispose();
                AdvertiseRepository = null;
                CategoryGroupRepository?.Dispose();
                CategoryGroupRepository = null;
                // Upload is the last handler released, so it outlives every repository above it
                // during disposal.
                Upload?.Dispose();
                // Clearing Upload finishes the sequence. At this point IsDisposed is true,
                // Initialized reads false and DatabaseManager is null, which a caller can test
                // after a completed Dispose.
                Upload = null;
              
            }
            catch (Exception ex)
            {
                // Any exception from a handler's Dispose ends the sequence. It is passed to the
                // shared error log and swallowed, so a failed release never reaches the caller of
                // Dispose.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }



    }
}
