using EntityCache.Business.Accounting;
using EntityCache.Mapping.BusinessMappers;
using Newtonsoft.Json;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using PacketParser.Print;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    /// <summary>
    /// Payment voucher (money paid to a party) with its cash, bank, own-cheque (CheckM), passed-on cheque (CheckSh) and transfer lines. Sum is the total of the lines.
    /// </summary>
    public class PardakhtBusiness : Serializable<PardakhtBusiness>, IPardakht, IHasGuid, IEntityCache, ISyncFromClient2Server<PardakhtBusiness>, IDisposable
    {
        public decimal AfterAccount { get; set; }
        public decimal BeforeAccount { get; set; }
        public bool IsTemp { get; set; }
        public string AndroidIme { get; set; }
        public string CpuSerial { get; set; }
        public DateTime Date { get; set; } = DateTime.Now;
        public DateTime DateSabt { get; set; }
        public string Description { get; set; }
        public string HddSerial { get; set; }
        public int Id2 { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid UserGuid { get; set; }
        public string Ip { get; set; }
        public bool IsRead { get; set; }
        public string LkSerial { get; set; }
        public int SanadNo { get; set; }
        public SanadSt SanadSt { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string HostRefrenced { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public bool? DeliveryStatus { get; set; }

        public ServerStatusForClient ServerStatus { get; set; }

        public EntityChangeSt ChangeStatus { get; set; }

        private readonly List<PardakhtNaghdBusiness> _Naghd = new List<PardakhtNaghdBusiness>();
        public IReadOnlyList<PardakhtNaghdBusiness> Naghd => _Naghd;

        private readonly List<PardakhtBankBusiness> _Bank = new List<PardakhtBankBusiness>();
        public IReadOnlyList<PardakhtBankBusiness> Bank => _Bank;

        private readonly List<PardakhtCheckMBusiness> _CheckM = new List<PardakhtCheckMBusiness>();
        public IReadOnlyList<PardakhtCheckMBusiness> CheckM => _CheckM;

        private readonly List<PardakhtCheckShBusiness> _CheckSh = new List<PardakhtCheckShBusiness>();
        public IReadOnlyList<PardakhtCheckShBusiness> CheckSh => _CheckSh;

        private readonly List<Sanad_DetBusiness> _Enteghal = new List<Sanad_DetBusiness>();
        public IReadOnlyList<Sanad_DetBusiness> Enteghal => _Enteghal;

        public decimal SumNaghd => _Naghd.Sum(x => x.Price);
        public decimal SumBank => _Bank.Sum(x => x.Price);
        public decimal SumCheckM => _CheckM.Sum(x => x.Price);
        public decimal SumCheckSh => _CheckSh.Sum(x => x.Price);
        public decimal SumEnteghal => _Enteghal.Sum(x => x.Credit);

        public decimal Sum => SumNaghd + SumBank + SumCheckM + SumCheckSh + SumEnteghal;

        public string DateSh => Calendar.MiladiToShamsi(Date);

        public string FullName => CusCompactBusiness.Get(TafsilGuid)?.FullName ?? "";

        [JsonIgnore]
        public CusCompactBusiness CusInfo => CusCompactBusiness.Get(TafsilGuid);

        [JsonIgnore]
        public TafsilBusiness Tafsil => TafsilBusiness.Get(TafsilGuid);

        /// <summary>
        /// Puts a line in the list of its kind; a line of any other type is ignored.
        /// </summary>
        public void AddToDetList(object item)
        {
            switch (item)
            {
                case PardakhtNaghdBusiness x:
                    _Naghd.Add(x);
                    break;
                case PardakhtBankBusiness x:
                    _Bank.Add(x);
                    break;
                case PardakhtCheckMBusiness x:
                    _CheckM.Add(x);
                    break;
                case PardakhtCheckShBusiness x:
                    _CheckSh.Add(x);
                    break;
                case Sanad_DetBusiness x:
                    _Enteghal.Add(x);
                    break;
            }
        }

        public void AddRangeToDetList<T>(IEnumerable<T> items)
        {
            foreach (var item in items ?? Enumerable.Empty<T>())
                AddToDetList(item);
        }

        public void RemoveFromDetList(object item)
        {
            switch (item)
            {
                case PardakhtNaghdBusiness x:
                    _Naghd.Remove(x);
                    break;
                case PardakhtBankBusiness x:
                    _Bank.Remove(x);
                    break;
                case PardakhtCheckMBusiness x:
                    _CheckM.Remove(x);
                    break;
                case PardakhtCheckShBusiness x:
                    _CheckSh.Remove(x);
                    break;
                case Sanad_DetBusiness x:
                    _Enteghal.Remove(x);
                    break;
            }
        }

        /// <summary>
        /// Every line of every kind.
        /// </summary>
        public List<object> AllItems()
        {
            return _Naghd.Cast<object>().Concat(_Bank).Concat(_CheckM).Concat(_CheckSh).Concat(_Enteghal).ToList();
        }

        public void NaghdClear()
        {
            _Naghd.Clear();
        }

        public void BankClear()
        {
            _Bank.Clear();
        }

        public void CheckMClear()
        {
            _CheckM.Clear();
        }

        public void CheckShClear()
        {
            _CheckSh.Clear();
        }

        public void EnteghalClear()
        {
            _Enteghal.Clear();
        }


        public void Dispose()
        {
            _Naghd.Clear();
            _Bank.Clear();
            _CheckM.Clear();
            _CheckSh.Clear();
            _Enteghal.Clear();
        }

        public override string ToString()
        {
            return ToString(Formatting.None);
        }

        public string ToString(Formatting formatting)
        {
            return JsonConvert.SerializeObject(this, formatting);
        }

        public static PardakhtBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }

        /// <summary>
        /// With fromDb the payment is read from the database rather than the cache.
        /// </summary>
        public static PardakhtBusiness Get(Guid guid, bool fromDb)
        {
            return fromDb ? AsyncContext.Run(() => StaticCache.CacheRepository.IPardakht.GetFromDbAsync(guid)) : Get(guid);
        }

        public static Task<PardakhtBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.IPardakht.GetAsync(guid);
        }

        public static Task<PardakhtReportBusiness> GetReportAsync(Guid guid)
        {
            return StaticCache.CacheRepository.IPardakht.GetReportAsync(guid);
        }

        public static Task<List<PardakhtReportBusiness>> GetAllAsync()
        {
            return StaticCache.CacheRepository.IPardakht.GetAllAsync();
        }

        public static List<PardakhtReportBusiness> GetAll()
        {
            return AsyncContext.Run(() => GetAllAsync());
        }

        public static Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.IPardakht.SetDeliveryAsync(del, token, tryCount, tran));
        }

        Task<ReturnedSaveFuncInfo> ISyncFromClient2Server<PardakhtBusiness>.SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            return SetDeliveryAsync(del, token, tryCount, tranName);
        }

        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.IPardakht.SetSaveResultAsync(item, token, tryCount, tran));
        }

        /// <summary>
        /// Sends every voucher not yet sent. False when nothing could be sent.
        /// </summary>
        internal static async Task<bool> ResentNotSents(CancellationToken token)
        {
            using (var monitor = new PerfMonitor(nameof(ResentNotSents)))
                try
                {
                    if (token.IsCancellationRequested || StaticCache?.Buffer?.LoginState?.Status != EnLoginResult.Success)
                        return false;
                    var lst = await StaticCache.CacheRepository.IPardakht.GetAllNotSentAsync();
                    if (lst == null || lst.Count == 0)
                        return true;
                    var paks = WebPardakht.GenerateSaveRequest(PardakhtMapper.Instance.MapList(lst, new List<WebPardakht>()));
                    var ret = await StaticCache.Buffer.SendAndWaitForResponse(paks, token, 20);
                    return !ret.HasError;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, "");
                    return false;
                }
        }

        /// <summary>
        /// A voucher needs a party, a valid date, at least one line and no line without an amount.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> CheckValidationAsync()
        {
            var ret = new ReturnedSaveFuncInfo();
            if (TafsilGuid == Guid.Empty)
                ret.AddReturnedValue(ReturnedState.Error, "ردیف شخص انتخاب شده معتبر نمی باشد");
            if (Date < new DateTime(2010, 1, 1) || Date > new DateTime(2099, 1, 1))
                ret.AddReturnedValue(ReturnedState.Error, $"تاریخ وارد شده معتبر نمی باشد Date:{Date}");
            if (AllItems().Count == 0)
                ret.AddReturnedValue(ReturnedState.Error, "عدم امکان ثبت سند فاقد اقلام");
            if (_Naghd.Any(x => x.Price <= 0))
                ret.AddReturnedValue(ReturnedState.Error, "مبلغ ردیف وارد نشده است");
            if (_Bank.Any(x => x.Price <= 0))
                ret.AddReturnedValue(ReturnedState.Error, "مبلغ ردیف وارد نشده است");
            if (_CheckM.Any(x => x.Price <= 0))
                ret.AddReturnedValue(ReturnedState.Error, "مبلغ ردیف وارد نشده است");
            if (_CheckSh.Any(x => x.Price <= 0))
                ret.AddReturnedValue(ReturnedState.Error, "مبلغ ردیف وارد نشده است");
            if (_Enteghal.Any(x => x.Credit <= 0))
                ret.AddReturnedValue(ReturnedState.Error, "مبلغ ردیف وارد نشده است");
            return Task.FromResult(ret);
        }

        /// <summary>
        /// Validates and stores the voucher with its lines under one transaction, then sends it to
        /// the server when sendToServer is set: awaited with await4sent, otherwise in the
        /// background.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SaveAsync(bool sendToServer = true, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, async tran =>
            {
                var ret = await CheckValidationAsync();
                if (ret.HasError)
                    return ret;
                if (Guid == Guid.Empty)
                    Guid = Guid.NewGuid();
                if (Id2 == 0)
                    Id2 = await StaticCache.CacheRepository.IPardakht.NextId2Async();
                if (DateSabt == default)
                    DateSabt = DateTime.Now;
                Modified = DateTime.Now;
                if (ServerStatus != ServerStatusForClient.SentTemporary)
                    ServerStatus = ServerStatusForClient.NotSent;
                foreach (var item in AllItems())
                    SetMaster(item);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IPardakht.SaveAsync(this, tryCount, tran));
                if (ret.HasError || !sendToServer || IsTemp || StaticCache.Source == ENSource.WebApp)
                    return ret;
                _ = Task.Run(() => Send2Server("", "", 60000, CancellationToken.None));
                return ret;
            });
        }

        private void SetMaster(object item)
        {
            switch (item)
            {
                case PardakhtNaghdBusiness x:
                    x.MasterGuid = Guid;
                    break;
                case PardakhtBankBusiness x:
                    x.MasterGuid = Guid;
                    break;
                case PardakhtCheckMBusiness x:
                    x.MasterGuid = Guid;
                    break;
                case PardakhtCheckShBusiness x:
                    x.MasterGuid = Guid;
                    break;
                case Sanad_DetBusiness x:
                    x.MasterGuid = Guid;
                    break;
            }
        }

        private async Task<ReturnedSaveFuncInfo> Send2Server(string customerUserName, string customerPassword, int timeout, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                var paks = WebPardakht.GenerateSaveRequest(new List<WebPardakht>() { PardakhtMapper.Instance.Map(this, new WebPardakht()) });
                if (!string.IsNullOrEmpty(customerUserName) && !string.IsNullOrEmpty(customerPassword))
                {
                    var buffer = await StaticCache.Buffer.GetCustomerBuffer(customerUserName, customerPassword, token, timeout);
                    if (buffer?.value == null)
                        return ret.AddError("Buffer is null!!");
                    ret.AddReturnedValue(await buffer.value.SendAndWaitForResponse(paks, token, timeout));
                }
                ret.AddReturnedValue(await StaticCache.Buffer.SendAndWaitForResponse(paks, token, 20));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
                ret.AddReturnedValue(e);
            }
            return ret;
        }

        public Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.IPardakht.RemoveAsync(Guid, tryCount, tran));
        }

        /// <summary>
        /// The user's print templates for this voucher kind with the voucher's values filled in;
        /// null when there is no user information.
        /// </summary>
        public List<AndroidPrintStyle> GetFilledPrintStyles()
        {
            using (var p = new PerfMonitor(nameof(GetFilledPrintStyles)))
            {
                try
                {
                    var styles = UserInformationBusiness.Get()?.GetAndroidPrintStyles(PrintType.Pardakht);
                    if (styles == null)
                        return styles;
                    var cusInfo = CusInfo;
                    foreach (var style in styles.Where(w => !string.IsNullOrEmpty(w.Html)))
                    {
                        style.Html = style.Html.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
                        Func<string, string, string, string> set = style.PrintFormat == PrintFormat.Image
                            ? ParameterReplacement.SetParameter_StringImage
                            : ParameterReplacement.SetParameter_StringText;
                        style.Html = set("NO", Id2.ToString(), style.Html);
                        style.Html = set(nameof(Date), DateSh, style.Html);
                        style.Html = set("CodeCus", cusInfo?.Code, style.Html);
                        style.Html = set("CusName", cusInfo?.FullName, style.Html);
                        style.Html = set(nameof(Description), Description, style.Html);
                        style.Html = set(nameof(Sum), Sum.ToString("N0"), style.Html);
                    }
                    return styles;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        public string AutoTitle(ENAction act)
        {
            return PacketParser.Utilities.GetDisplay<ENAction>(act);
        }
    }
}
