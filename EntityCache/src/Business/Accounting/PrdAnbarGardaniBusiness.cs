/*
 * Holds one stock-count header with its detail lines, saves and removes it through the cache
 * repository, and works out each line's shortage or surplus against the kardex balance on the
 * header's date. Lines added through the header's methods get a back-reference to it. Each line
 * reads its stock amount and unit price from the header's Kardexes dictionary. That dictionary is
 * loaded on first use for DateM and dropped whenever DateM changes. Save and remove either join a
 * transaction named by the caller or open and close their own. Static helpers list, search and
 * number headers, while instance helpers merge products and depots with the lines, filter them,
 * and copy quantities from another header.
 */
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    #region PrdAnbarGardaniBusiness

    /// <summary>
    /// The header also serves as the shared context for its detail lines: their Amount, UnitPrice
    /// and Kardex values are looked up through this object's Kardexes, so a line without a master
    /// cannot compute them.
    /// </summary>
    public class PrdAnbarGardaniBusiness : PacketParser.Entities.Interfaces.Accounting.IPrdAnbarGardani, PacketParser.Entities.IHasGuid
    {
        /// <summary>
        /// Both timestamps default to the moment the object is constructed, not the moment it is
        /// saved.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        public DateTime DateSabt { get; set; } = DateTime.Now;


        /// <summary>
        /// Backing store for the detail lines. It may be null until one of the list methods or
        /// ListAnbarGardaniDet creates it.
        /// </summary>
        private List<PrdAnbarGardaniDetBusiness> _listAnbarGardaniDet;

        #region PublicProps
        public Guid Guid { get; set; }
        /// <summary>
        /// تاریخ تراز
        /// Like : 2021/09/10
        /// </summary>
        private DateTime _dateM;
        /// <summary>
        /// DateM decides which kardex snapshot the lines are measured against, so its setter also
        /// controls when that snapshot is reloaded.
        /// </summary>
        public DateTime DateM
        {
            get { return _dateM; }
            set
            {
                _dateM = value;
                // Clearing the cache makes the next read of Kardexes reload balances for the new
                // date. Without this, lines would keep showing amounts and prices from the
                // previous date.
                _kardexes = null;
            }
        }
        /// <summary>
        /// Computed on each read from DateM and never stored, so it always follows the current
        /// DateM.
        /// </summary>
        public string DateSh
        {
            get { return PacketParser.Calendar.MiladiToShamsi(DateM); }
        }

        /// <summary>
        /// شماره تراز
        /// Like : 20210901
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// شماره سند
        /// </summary>
        public int SanadNo { get; set; }
        /// <summary>
        /// وضعیت سند
        /// </summary>
        public SanadSt SanadSt { get; set; }

        /// <summary>
        /// تفصیل کسر انبار
        /// </summary>
        public Guid KasrDebitTafsilGuid { get; set; }

        /// <summary>
        /// معین کسر انبار
        /// </summary>
        public Guid KasrDebitMoeinGuid { get; set; }

        /// <summary>
        /// تفصیل کسر انبار
        /// </summary>
        public Guid KasrCreditTafsilGuid { get; set; }

        /// <summary>
        /// معین کسر انبار
        /// </summary>
        public Guid KasrCreditMoeinGuid { get; set; }

        /// <summary>
        /// تفصیل اضافه انبار
        /// </summary>
        public Guid EzafeDebitTafsilGuid { get; set; }

        /// <summary>
        /// تفصیل اضافه انبار
        /// </summary>
        public Guid EzafeCreditTafsilGuid { get; set; }

        /// <summary>
        /// معین اضافه انبار
        /// </summary>
        public Guid EzafeDebitMoeinGuid { get; set; }

        /// <summary>
        /// معین اضافه انبار
        /// </summary>
        public Guid EzafeCreditMoeinGuid { get; set; }

        /// <summary>
        /// جمع بدهکار بودن سند 
        /// </summary>
        public decimal KasrSum => ListAnbarGardaniDet.Sum(p => (decimal)p.QtKasr);

        /// <summary>
        /// جمع بستانکار بودن سند 
        /// </summary>
        public decimal EzafeSum => ListAnbarGardaniDet.Sum(p => (decimal)p.QtEzafe);

        /// <summary>
        /// Identifies the user and is passed along with the rest of the object when the repository
        /// saves it.
        /// </summary>
        public Guid UserGuid { get; set; }


        /// <summary>
        /// شرح انبارگردانی
        /// </summary>
        public string Description { get; set; }

        #endregion

        #region internal prop
        private ConcurrentDictionary<string, KardexBusiness> _kardexes;
        /// <summary>
        /// The dictionary is built lazily. The first read after construction or after a DateM
        /// change blocks until the last kardex records up to DateM are fetched. It is then reused
        /// until DateM is set again.
        /// </summary>
        public ConcurrentDictionary<string, KardexBusiness> Kardexes
        {
            get
            {
                if (_kardexes == null)
                {
                    // AsyncContext.Run runs the async query to completion on the calling thread,
                    // which lets a plain property getter return the loaded data.
                    var kardexOfLastDate = Nito.AsyncEx.AsyncContext.Run(() => KardexBusiness.GetLastRecordsByDateAsync(DateM));
                    _kardexes = new ConcurrentDictionary<string, KardexBusiness>();
                    foreach (var kardex in kardexOfLastDate)
                    {
                        // The key is the product Guid text followed by the depot Guid text,
                        // lower-cased. Detail lines build the same key in Kardex, so both formats
                        // must stay identical. If two records produce the same key, TryAdd keeps
                        // the first one and ignores the later one.
                        _kardexes.TryAdd((kardex.ProductGuid.ToString() + kardex.DepotGuid.ToString()).ToLower(), kardex);
                    }
                }

                return _kardexes;
            }
        }

        /// <summary>
        /// Each read removes null entries, copies the result into a new list and stores that copy
        /// back in the field. A list obtained earlier therefore does not see lines added
        /// afterwards. Repeated reads inside loops allocate a new list on every read.
        /// </summary>
        public IReadOnlyList<PrdAnbarGardaniDetBusiness> ListAnbarGardaniDet =>
            _listAnbarGardaniDet = _listAnbarGardaniDet?.Where(p => p != null)?.ToList() ?? new List<PrdAnbarGardaniDetBusiness>();
        #endregion

        #region StaticFunction


        /// <summary>
        /// گرفتن لیست تمام تراز های
        /// انبار گردانی
        /// </summary>
        public static Task<List<PrdAnbarGardaniBusiness>> GetAllAsync()
        {
            // Loads every header with no filtering. The search overload below builds its results
            // from this list.
            return StaticCache.CacheRepository.IPrdAnbarGardani.GetAllAsync();
        }


        /// <summary>
        /// حذف
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10, string tranName = "")
        {
            // An empty tranName means the caller has no transaction, so this method creates a
            // unique name and owns the begin, commit and rollback. With a supplied name, finishing
            // the transaction is left entirely to the caller.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // The repository's result is merged into ret, so any error it reports sets
                // HasError and leads to a rollback in the finally block.
                ret.AddReturnedValue(await StaticCache.CacheRepository.IPrdAnbarGardani.RemoveAsync(guid, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // The exception is logged and recorded in ret rather than rethrown. Callers must
                // check the returned info to learn about the failure.
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    // Commit or rollback runs only for a transaction this method opened, and only
                    // if the database manager is still available.
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            // The outcome of the commit is added to ret too, so a failed commit
                            // still shows up as an error to the caller.
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }
            return ret;
        }

        #endregion

        #region PublicFunction

        /// <summary>
        /// ثبت 
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {

            // Uses the same transaction ownership rule as RemoveAsync: an empty name opens,
            // commits or rolls back a private transaction, and a given name joins the caller's.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // The whole header is passed to the repository, including ListAnbarGardaniDet as
                // it stands when the save runs.
                ret.AddReturnedValue(await StaticCache.CacheRepository.IPrdAnbarGardani.SaveAsync(this, tryCount, tranName));

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            // Reached only when neither the save nor any logged exception added an
                            // error to ret.
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }
            return ret;
        }

        #endregion

        #region StaticFunction

        /// <summary>
        /// گرفتن 
        /// </summary>
        public static Task<PrdAnbarGardaniBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.IPrdAnbarGardani.GetAsync(guid);
        }

        /// <summary>
        /// گرفتن
        /// </summary>
        public static Task<PrdAnbarGardaniBusiness> GetByNumberAsync(int number)
        {
            // Looks a header up by its Number value rather than by its Guid.
            return StaticCache.CacheRepository.IPrdAnbarGardani.GetByNumberAsync(number);
        }

        /// <summary>
        /// گرفتن آخرین شماره حواله انبار گردانی
        /// </summary>
        public static Task<int> NextNumberAsync()
        {
            return StaticCache.CacheRepository.IPrdAnbarGardani.NextNumberAsync();
        }
        /// <summary>
        /// گرفتن آخرین شماره حواله انبار گردانی
        /// </summary>
        public static int NextNumber()
        {
            // Blocking wrapper for callers that cannot await. It waits until the async lookup has
            // finished.
            return Nito.AsyncEx.AsyncContext.Run(NextNumberAsync);

        }
        #endregion



        public void RemoveFromListDet(Guid detGuid)
        {
            // Each list helper wraps its work in a PerfMonitor that is disposed in finally, so the
            // measurement ends even when an exception is logged.
            var perfMonitor = new PacketParser.Entities.PerfMonitor(nameof(RemoveFromListDet));
            try
            {
                if (_listAnbarGardaniDet == null)
                    _listAnbarGardaniDet = new List<PrdAnbarGardaniDetBusiness>();

                // Only the first line with a matching Guid is removed. An unknown Guid leaves the
                // list unchanged.
                var det = _listAnbarGardaniDet.FirstOrDefault(p => p.Guid == detGuid);
                if (det != null)
                    this._listAnbarGardaniDet.Remove(det);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        public PrdAnbarGardaniDetBusiness GetFromListDet(Guid detGuid)
        {
            var perfMonitor = new PacketParser.Entities.PerfMonitor(nameof(GetFromListDet));
            try
            {
                if (_listAnbarGardaniDet == null)
                    _listAnbarGardaniDet = new List<PrdAnbarGardaniDetBusiness>();

                // Returns null when no line matches and also when an exception was logged.
                return _listAnbarGardaniDet.FirstOrDefault(p => p.Guid == detGuid);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        public void AddToDetList(PrdAnbarGardaniDetBusiness item)
        {
            var perfMonitor = new PacketParser.Entities.PerfMonitor(nameof(AddToDetList));
            try
            {
                // Null items are ignored silently.
                if (item == null)
                    return;

                if (_listAnbarGardaniDet == null)
                    _listAnbarGardaniDet = new List<PrdAnbarGardaniDetBusiness>();

                // A line whose Guid is already in the list is skipped, so adding the same line
                // twice keeps one copy. The back-reference is set only for lines that are actually
                // added.
                if (_listAnbarGardaniDet.All(p => p.Guid != item.Guid))
                {
                    // The line needs this reference before its Amount, UnitPrice or MasterGuid are
                    // read, because each of them goes through the master.
                    item.prdAnbarGardaniMaster = this;
                    _listAnbarGardaniDet.Add(item);
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        public void AddRangeToDetList(List<PrdAnbarGardaniDetBusiness> detList, bool clearList)
        {
            var perfMonitor = new PacketParser.Entities.PerfMonitor(nameof(AddRangeToDetList));
            try
            {
                // A null or empty input returns before anything else, so clearList then has no
                // effect and the existing lines stay in place.
                if (detList == null || detList.Count <= 0)
                    return;

                if (clearList)
                    _listAnbarGardaniDet?.Clear();

                if (_listAnbarGardaniDet == null)
                    _listAnbarGardaniDet = new List<PrdAnbarGardaniDetBusiness>();

                // Every incoming line is pointed at this header before it is added. Unlike
                // AddToDetList, no Guid check is made, so lines already present are appended a
                // second time.
                foreach (var det in detList)
                {
                    det.prdAnbarGardaniMaster = this;
                }

                _listAnbarGardaniDet.AddRange(detList);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        /// <summary>
        /// گرفتن تمام مداریک ثبت شده شمارشی
        /// </summary>
        /// <param name="search">عبارت جستجو</param>
        public static async Task<List<PrdAnbarGardaniBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            // Searches headers by their description. Each word of the search text must occur in
            // Description, so all words have to match. The comparison is case-sensitive, and
            // headers with a null description never match a non-empty search.
            var monitor = new PacketParser.Entities.PerfMonitor(nameof(GetAllAsync));
            try
            {
                if (string.IsNullOrEmpty(search))
                    search = "";

                token.Token.ThrowIfCancellationRequested();
                var tmpList = await GetAllAsync();

                // The separator string breaks the search into words. For example, "anbar 1400"
                // gives two words, and a header is kept only if its Description contains both.
                var list = PacketParser.Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                if (list?.Count > 0)
                {
                    foreach (var item in list)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                        {
                            token.Token.ThrowIfCancellationRequested();
                            tmpList = tmpList.Where(x => x.Description?.Contains(item) ?? false).ToList();
                            token.Token.ThrowIfCancellationRequested();
                        }
                        token.Token.ThrowIfCancellationRequested();
                    }
                }
                token.Token.ThrowIfCancellationRequested();
                // Results are sorted by DateM from oldest to newest.
                if (tmpList != null)
                    tmpList = tmpList.OrderBy(o => o.DateM).ToList();
                token.Token.ThrowIfCancellationRequested();
                return tmpList;
            }
            catch (OperationCanceledException)
            {
                // A cancelled search returns null, while any other failure returns an empty list.
                // Callers can use this to tell the two cases apart.
                return null;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return new List<PrdAnbarGardaniBusiness>();
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// لیست کالا شریک با لیست جزئیات
        /// </summary>
        public async Task<List<PrdAnbarGardaniDetBusiness>> GetAllProductMergedWithDetListAsync()
        {
            var monitor = new PacketParser.Entities.PerfMonitor(nameof(GetAllProductMergedWithDetListAsync));
            try
            {
                // Builds one row for every product and depot pair. With 3 products and 2 depots
                // the result has 6 rows. Existing lines are reused for their pair, and the
                // remaining pairs get blank lines.
                var retlist = new List<PrdAnbarGardaniDetBusiness>();


                // Products are queried as for a stock-count document, using an empty search and
                // the default cancellation token.
                var perdList = await ProductCompactBusiness.GetAllAsync("", default,
                    new OrderBusiness() { FactorType = Document.FactorAnbarGardani });


                foreach (var prd in perdList)
                {
                    // The depot list is fetched again for each product, so depots added during the
                    // loop could make the row counts differ between products.
                    foreach (var depot in await DepotBusiness.GetAllAsync())
                    {
                        // Matches on product and depot together. If several lines share a pair,
                        // only the first is used.
                        var det = this.ListAnbarGardaniDet.FirstOrDefault(p => p.PrdGuid == prd.Guid && p.DptGuid == depot.Guid);
                        if (det != null)
                        {
                            retlist.Add(det);
                        }
                        else
                        {
                            // A blank line points to this header but is not added to its list. It
                            // is kept only if the caller adds it later, for example with
                            // AddToDetList or AddRangeToDetList.
                            var newAD = new PrdAnbarGardaniDetBusiness(this, prd.Guid, depot.Guid);
                            retlist.Add(newAD);
                        }
                    }
                }
                return retlist;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return new List<PrdAnbarGardaniDetBusiness>();
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// فیلتر کردن لیست کالا  بر اساس شرط های گرفته شده
        /// </summary>
        public List<PrdAnbarGardaniDetBusiness> FilterOnList(List<PrdAnbarGardaniDetBusiness> tmpList, string search, Guid groupGuid, Guid depotGuid, bool ezafat, bool kosoorat, bool anbargardaniNashode)
        {
            var monitor = new PacketParser.Entities.PerfMonitor(nameof(FilterOnList));
            try
            {
                // An empty group or depot Guid, or an empty search, switches that filter off. The
                // name test is case-sensitive and reads Prdinfo, so a line whose product cannot be
                // found in the cache throws, and the method returns an empty list.
                var retlist = tmpList.Where(p =>
                            (groupGuid == Guid.Empty || p.Prdinfo.GuidGroup == groupGuid) &&
                            (depotGuid == Guid.Empty || p.DptGuid == depotGuid) &&
                            (string.IsNullOrEmpty(search) || p.Prdinfo.Name.Contains(search))
                            ).ToList();

                // When this flag is set, only lines with no recorded difference are returned and
                // the ezafat and kosoorat flags are ignored.
                if (anbargardaniNashode)
                {
                    retlist = retlist.Where(p => p.QtEzafe == 0 && p.QtKasr == 0).ToList();
                    return retlist;
                }

                if (ezafat)
                {
                    retlist = retlist.Where(p => p.QtEzafe > 0).ToList();
                }

                // The quantity setters never leave both quantities nonzero, so setting both ezafat
                // and kosoorat always produces an empty list.
                if (kosoorat)
                {
                    retlist = retlist.Where(p => p.QtKasr > 0).ToList();
                }


                return retlist;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return new List<PrdAnbarGardaniDetBusiness>();
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// افزودن محتوای حواله دیگر
        /// </summary>
        /// <param name="anbargardani">حواله صدر شونده</param>
        /// <param name="invert">معکوس کن (حواله اضافه را به کسرات اضافه میکند)</param>
        /// <param name="changeDate">تاریخ هم افزوده شود</param>
        public void AddFromAnotherTab(PrdAnbarGardaniBusiness anbargardani, bool invert, bool changeDate)
        {
            try
            {
                // Setting DateM here also clears the kardex cache, so amounts and prices are
                // recalculated for the copied date.
                if (changeDate)
                    this.DateM = anbargardani.DateM;

                foreach (var item in anbargardani.ListAnbarGardaniDet)
                {
                    var currentOne = this.ListAnbarGardaniDet.FirstOrDefault(p => p.PrdGuid == item.PrdGuid && p.DptGuid == item.DptGuid);

                    // With invert, the two quantities trade places. For example, a source line
                    // with QtKasr 3 becomes QtEzafe 3 here.
                    var kasr = invert ? item.QtEzafe : item.QtKasr;
                    var ezafe = invert ? item.QtKasr : item.QtEzafe;
                    if (currentOne == null)
                    {
                        // A new line for the same product and depot is added to this header, so
                        // the other count keeps its own line. Quantities
                        // are written after adding. QtEzafe is written last, so if both are
                        // nonzero it is the value that remains.
                        var newItem = new PrdAnbarGardaniDetBusiness(this, item.PrdGuid, item.DptGuid);
                        AddToDetList(newItem);
                        newItem.QtKasr = kasr;
                        newItem.QtEzafe = ezafe;
                    }
                    else
                    {
                        // An existing line is overwritten, not added to. A current QtKasr of 5
                        // with an incoming QtKasr of 2 ends at 2.
                        currentOne.QtKasr = kasr;
                        currentOne.QtEzafe = ezafe;
                    }
                }

            }
            catch (Exception e)
            {
                // A failure partway through is logged and the lines already copied stay changed.
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
    }
    #endregion


    #region PrdAnbarGardaniDetBusiness

    /// <summary>
    /// A single counted line for one product in one depot. It stores a shortage (QtKasr) or a
    /// surplus (QtEzafe), never both, and derives stock, price and display names from its master
    /// and from cache lookups.
    /// </summary>
    public class PrdAnbarGardaniDetBusiness : PacketParser.Entities.Serializable<PrdAnbarGardaniDetBusiness>, PacketParser.Entities.Interfaces.Accounting.IPrdAnbarGardaniDet, PacketParser.Entities.IHasGuid
    {
        /// <summary>
        /// This must be set before MasterGuid, Kardex, Amount or the default UnitPrice are read. A
        /// line made with the parameterless constructor has it null, and those reads throw.
        /// </summary>
        public PrdAnbarGardaniBusiness prdAnbarGardaniMaster;
        public DateTime Modified { get; set; } = DateTime.Now;

        /// <summary>
        /// A null value means no price was set explicitly, so UnitPrice falls back to the kardex
        /// price.
        /// </summary>
        private decimal? _unitPrice;
        double _qtEzafe;
        double _qtKasr;

        public PrdAnbarGardaniDetBusiness() { }
        /// <summary>
        /// Sets the master reference but does not add the line to the master's list.
        /// </summary>
        public PrdAnbarGardaniDetBusiness(PrdAnbarGardaniBusiness prdAnbarGardaniBusiness, Guid prdGuid, Guid depotGuid)
        {
            prdAnbarGardaniMaster = prdAnbarGardaniBusiness;
            PrdGuid = prdGuid;
            DptGuid = depotGuid;
        }

        /// <summary>
        /// Every new instance gets a fresh Guid. AddToDetList uses it to detect duplicates, and the
        /// header's lookup and remove methods use it to find a line.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        /// <summary>
        /// شماره پدر
        /// </summary>
        public Guid MasterGuid
        {
            // Always taken from the master, and the setter ignores any assigned value, so this
            // follows whichever header the line belongs to.
            get { return prdAnbarGardaniMaster.Guid; }
            set { }
        }

        /// <summary>
        /// شماره کالا
        /// </summary>
        public Guid PrdGuid { get; set; }

        /// <summary>
        /// شماره انبار
        /// </summary>
        public Guid DptGuid { get; set; }

        /// <summary>
        /// مقدار کسری
        /// </summary>
        public double QtKasr
        {
            get => _qtKasr;
            set
            {
                // Setting a nonzero shortage clears the surplus first. With QtEzafe 4, setting
                // QtKasr 2 leaves QtEzafe 0 and QtKasr 2. Setting 0 leaves the other quantity as
                // it is.
                if (value != 0)
                    QtEzafe = 0;

                _qtKasr = value;
            }
        }


        /// <summary>
        /// مقدار مصرف نشده
        /// </summary>
        public double QtEzafe
        {
            get => _qtEzafe;
            set
            {
                // This mirrors QtKasr, so setting a nonzero surplus clears the shortage. The two
                // setters call each other only with 0, which stops the calls from looping.
                if (value != 0)
                    QtKasr = 0;

                _qtEzafe = value;
            }
        }

        /// <summary>
        /// قیمت واحد
        /// </summary>
        public decimal UnitPrice { get => _unitPrice ?? Kardex?.RemUnitPrice ?? 0; set => _unitPrice = value; }

        /// <summary>
        /// تعداد باقی مانده واقعی(در حد تعداد موجودی)
        /// </summary>
        public double QtRealAmount
        {
            // Stock as counted. Amount 10 with QtKasr 3 reads as 7, and with QtEzafe 2 it reads as
            // 12.
            get => Amount + QtEzafe - QtKasr;
            set
            {
                // The counted value is turned back into one quantity. With Amount 10, setting 7
                // gives QtKasr 3, and setting 12 gives QtEzafe 2. Setting exactly 10 clears
                // both quantities.
                var delta = Amount - value;
                if (delta < 0)
                    QtEzafe = Math.Abs(delta);
                else
                {
                    QtEzafe = 0;
                    QtKasr = delta;
                }
            }
        }


        /// <summary>
        /// تعداد موجودی
        /// </summary>
        public double Amount => Kardex?.RemQT ?? 0;


        /// <summary>
        /// اطلاعات کالا
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public ProductCompactBusiness Prdinfo => ProductCompactBusiness.Get(PrdGuid);

        /// <summary>
        /// شی اطلاعاتی دیپو
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public DepotBusiness Depotinfo => DepotBusiness.Get(DptGuid);

        /// <summary>
        /// نام محصول
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string PrdName => Prdinfo?.Name ?? "";

        /// <summary>
        /// کد محصول مصرفی
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string PrdCode => Prdinfo?.Code.ToString() ?? "";

        /// <summary>
        /// نام واحد
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string PrdVahedName => Prdinfo?.VahedName.ToString() ?? "";

        /// <summary>
        /// نام گروهی که در آن گروه وجود دارد
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string PrdGroupName => PrdGroupBusiness.Get(Prdinfo?.GuidGroup ?? Guid.Empty)?.Name.ToString() ?? "";

        /// <summary>
        /// نام انباری که محصول در آن وجود دارد
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string PrdDepotName => Depotinfo?.Name.ToString() ?? "";

        /// <summary>
        /// Built from the same lower-cased product-plus-depot key as the master's Kardexes, so a
        /// change in either key format breaks the match.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        private KardexBusiness Kardex
        {
            get
            {
                // When the key is missing, TryGetValue leaves the result null, which makes Amount
                // 0 and lets UnitPrice fall back to 0.
                prdAnbarGardaniMaster.Kardexes.TryGetValue((PrdGuid.ToString() + DptGuid.ToString()).ToLower(), out var kardex);
                return kardex;
            }
        }

        /// <summary>
        /// قیمت کسری
        /// </summary>
        public decimal KasrSum => Math.Round((decimal)QtKasr * UnitPrice, 0);

        /// <summary>
        /// قیمت اضافه
        /// </summary>
        public decimal EzafeSum => Math.Round((decimal)QtEzafe * UnitPrice, 0);

    }
    #endregion
}
