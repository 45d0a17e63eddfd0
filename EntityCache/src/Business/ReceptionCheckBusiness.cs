/*
 * Holds one received cheque with its bank, number, date, status and price, and passes string
 * setters through FixString before storing them. The static methods forward reads, status changes
 * and saves to ClsCache.StaticCache.CacheRepository.IReceptionCheckRepository, and each
 * synchronous overload blocks on its async twin through Nito.AsyncEx.AsyncContext.Run. SaveAsync
 * and ChangeStatusAsync use the same transaction pattern: with no tranName they open, commit or
 * roll back their own transaction, and with a tranName they leave that to the caller. The search
 * overload of GetAllAsync loads every cheque and filters by status and by each search word,
 * reading TafsilName per cheque, then sorts by DateSh.
 */
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Business
{
    public class ReceptionCheckBusiness : Serializable<ReceptionCheckBusiness>, IReceptionCheck, IParDarDet, IHasGuid
    {
        private string _bankName;

        private string _tafsilName;
        /// <summary>
        /// receptionGuid and hesabGuid hold whatever record the last TafsilName read fetched, and
        /// every read overwrites them.
        /// </summary>
        private ReceptionBusiness receptionGuid;
        private EntityCache.Business.Accounting.Cheque.Receptioncheque.ReceptionChequeMA2reBusiness hesabGuid;
        public Guid Guid { get; set; } = Guid.NewGuid();
        public string BankName
        {
            get
            {
                return _bankName;
            }
            set
            {
                _bankName = value.FixString();
            }
        }
        public DateTime Date { get; set; }

        private string _description;
        private string _hesabNum;
        private string _number;

        [Newtonsoft.Json.JsonIgnore]
        public string DateSh { get => Date.MiladiToShamsi(); }
        public ENUMCheck Status { get; set; }
        public DateTime Modified { get; set; } = DateTime.Now;
        public Guid MasterGuid { get; set; }
        public Guid A2re_PardazandeHTreeGuid { get; set; }
        public bool Aval2re { get; set; }
        public DateTime A2re_ReceptionDate { get; set; } = DateTime.Now;
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value.FixString();
            }
        }

        public string HesabNum
        {
            get
            {
                return _hesabNum;
            }
            set
            {
                _hesabNum = value.FixString();
            }
        }
        public string Number
        {
            get
            {
                return _number;
            }
            set 
            {
                _number = value.FixString() ;
            }
        }
        public bool Personal { get; set; }
        public long PoshtNomreh { get; set; }
        public decimal Price { get; set; }
        public Guid DecimalGuid { get; set; }

        [Newtonsoft.Json.JsonIgnore] public  string ShortDescription => AndroidPrintText;
        /// <summary>
        /// ShortDescription returns this same text: a fixed prefix, then Number, a space and
        /// BankName, where a null Number or BankName adds nothing.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore] public  string AndroidPrintText => "چک ش" + Number + " " + BankName;

        [Newtonsoft.Json.JsonIgnore]
        public string PriceString => Price.ToString("N0");
        [Newtonsoft.Json.JsonIgnore]
        public string ReceptionDateSh => Modified.MiladiToShamsi();
        [Newtonsoft.Json.JsonIgnore]
        public bool IsChecked { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public string TafsilName
        {
            get
            {
                if (MasterGuid!= Guid.Empty)
                {
                   
                    receptionGuid = ReceptionBusiness.Get(MasterGuid);
                    _tafsilName = EntityCache.Business.Accounting.TafsilBusiness.Get(receptionGuid.TafsilGuid).Name;
                    return _tafsilName;
                }
                else
                {
                   hesabGuid = Nito.AsyncEx.AsyncContext.Run(() => Accounting.Cheque.Receptioncheque.ReceptionChequeMA2reBusiness.GetByGuidChequeAsync(Guid));
                    _tafsilName = EntityCache.Business.Accounting.TafsilBusiness.Get(hesabGuid.TafsilGuid).Name;
                    return _tafsilName;
                }
                  
            }
            
        }

        /// <summary>
        /// Sets one cheque's status through the repository; tryCount and tranName are passed on
        /// unchanged.
        /// </summary>
        public static async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guidCheck, ENUMCheck Status, short tryCount = 10, string tranName = "")
        {
            // A null or empty tranName means this call owns the transaction and names it with a
            // new Guid.
            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IReceptionCheckRepository.ChangeStatusAsync(guidCheck, Status, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // The exception is stored in ret rather than rethrown, so ret.HasError is true and
                // the finally block rolls back.
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // The commit or rollback only happens for a transaction this call opened; the
                // result is added to ret as well, so a failing commit also shows up in the
                // returned info.
                if (autoTran && (ClsCache.StaticCache?.DatabaseManager) != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }

        public static Task<string> NextPoshtNomreAsync(int checkCount)
        {
            return ClsCache.StaticCache.CacheRepository.IReceptionCheckRepository.NextPoshtNomreAsync(checkCount);
        }
        /// <summary>
        /// Blocks the calling thread until GetAsync completes.
        /// </summary>
        public static ReceptionCheckBusiness Get(Guid guid)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(guid));
        }

        public static Task<ReceptionCheckBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IReceptionCheckRepository.GetAsync(guid);
        }

        public static Task<bool> CheckA2reIsEnteghaliAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IReceptionCheckRepository.CheckA2reIsEnteghaliAsync(guid);
        }
        public async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // This instance is saved as a one-element list under its own MasterGuid.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IReceptionCheckRepository.SaveAsync(new List<ReceptionCheckBusiness>() { this }, MasterGuid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && (ClsCache.StaticCache?.DatabaseManager) != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }

        public static Task<List<ReceptionCheckBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IReceptionCheckRepository.GetAllAsync();
        }
        public static List<ReceptionCheckBusiness> GetAll()
        {
            // Blocks until the full list is loaded.
            return Nito.AsyncEx.AsyncContext.Run(GetAllAsync);
        }
        public static Task<List<ReceptionCheckBusiness>> GetAllAsync(string Number)
        {
            return ClsCache.StaticCache.CacheRepository.IReceptionCheckRepository.GetAllAsync(Number);
        }
        public static List<ReceptionCheckBusiness> GetAll(string Number)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync(Number));
        }

        public static List<ReceptionCheckBusiness> GetAll(string search, CancellationTokenSource token, ENUMCheck? Status = null)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync(search, token, Status));
        }
        /// <summary>
        /// Returns null if the token source is cancelled, and an empty list after logging any other
        /// exception, so callers can tell the two apart. The PerfMonitor is disposed when the
        /// method exits.
        /// </summary>
        public static async Task<List<ReceptionCheckBusiness>> GetAllAsync(string search, CancellationTokenSource token, ENUMCheck? Status = null)
        {
            using var monitor = new PerfMonitor();

            try
            {
                // A null search becomes "" so SplitString always gets a string.
                if (string.IsNullOrEmpty(search))
                    search = "";

                // These calls check the caller's token source and raise
                // OperationCanceledException once it has been cancelled.
                token.Token.ThrowIfCancellationRequested();

                List<ReceptionCheckBusiness> LIST = null;

                LIST = await GetAllAsync();

                // A null or NotSet status means no status filter.
                if (Status != null && Status != ENUMCheck.NotSet)
                    LIST = LIST.Where(q => q.Status == Status).ToList();

                // Words are split on spaces, slashes, brackets, line breaks, tabs and most
                // punctuation, including the Persian question mark and comma.
                var words = PacketParser.Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");

                var _tafsilgrouph =
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.CustomerS;

                if (words?.Count > 0)
                {
                    foreach (var item in words)
                    {
                        token.Token.ThrowIfCancellationRequested();

                        // Each non-blank word narrows the list further, so every word must match.
                        // A cheque is kept if any one field contains the word, compared
                        // case-sensitively. For the search "1234 5000", a cheque is kept only if
                        // one field contains "1234" and one contains "5000". Date and Price are
                        // matched as plain ToString text, so Price 5000 matches "5000" but not
                        // "5,000".
                        if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                        {
                            token.Token.ThrowIfCancellationRequested();

                            LIST = LIST.Where(x =>
                             (x.Number?.Contains(item) ?? false)
                            || (x.DateSh.Contains(item))
                            || (x.Date.ToString().Contains(item))
                            || (x.TafsilName?.Contains(item) ?? false)
                            || (x.BankName?.Contains(item) ?? false)
                            || (x.PoshtNomreh.ToString().Contains(item))
                            || (x.Price.ToString().Contains(item))
                            ).ToList();

                            token.Token.ThrowIfCancellationRequested();
                        }

                    }
                }

                token.Token.ThrowIfCancellationRequested();

                if (LIST != null)
                    LIST = LIST.OrderBy(o => o.DateSh).ToList();

                token.Token.ThrowIfCancellationRequested();

                return LIST;
            }
            catch (OperationCanceledException)
            {
                // Cancellation gives null, not an empty list.
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

                return new List<ReceptionCheckBusiness>();
            }
        }

    }
}
