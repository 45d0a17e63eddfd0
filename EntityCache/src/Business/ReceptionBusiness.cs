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
    /// Receipt voucher (money received from a party) with its cash, bank (havale), cheque and transfer lines. Sum is the total of the lines.
    /// </summary>
    public class ReceptionBusiness : Serializable<ReceptionBusiness>, IReception, IHasGuid, IEntityCache, ISyncFromClient2Server<ReceptionBusiness>, IDisposable
    {
        public bool? DeliveryStatus { get; set; }
        public bool IsChecked { get; set; }
        public ENSource Source { get; set; }
        public bool IsTemp { get; set; }
        public string AndroidIme { get; set; }
        public string CpuSerial { get; set; }
        public DateTime Date { get; set; } = DateTime.Now;
        public DateTime DateSabt { get; set; }
        public string Description { get; set; }
        public string HddSerial { get; set; }
        public int Id2 { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid UserGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public string Ip { get; set; }
        public string LkSerial { get; set; }
        public int SanadNo { get; set; }
        public short SanadSt { get; set; }
        public decimal AfterAccount { get; set; }
        public decimal BeforeAccount { get; set; }
        public bool Status { get; set; }
        public PaymentMethod PaymentMethod { get; set; }
        public DependencyType DependencyType { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string HostRefrenced { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }

        public ServerStatusForClient ServerStatus { get; set; }

        public EntityChangeSt ChangeStatus { get; set; }

        private readonly List<ReceptionNaghdBusiness> _ListNaghd = new List<ReceptionNaghdBusiness>();
        public IReadOnlyList<ReceptionNaghdBusiness> ListNaghd => _ListNaghd;

        private readonly List<ReceptionHavaleBusiness> _ListBank = new List<ReceptionHavaleBusiness>();
        public IReadOnlyList<ReceptionHavaleBusiness> ListBank => _ListBank;

        private readonly List<ReceptionCheckBusiness> _ListCheck = new List<ReceptionCheckBusiness>();
        public IReadOnlyList<ReceptionCheckBusiness> ListCheck => _ListCheck;

        private readonly List<Sanad_DetBusiness> _ListEnteghal = new List<Sanad_DetBusiness>();
        public IReadOnlyList<Sanad_DetBusiness> ListEnteghal => _ListEnteghal;

        public decimal SumNaghd => _ListNaghd.Sum(x => x.Price);
        public decimal SumBank => _ListBank.Sum(x => x.Price);
        public decimal SumCheck => _ListCheck.Sum(x => x.Price);
        public decimal SumEnteghal => _ListEnteghal.Sum(x => x.Debit);

        public decimal Sum => SumNaghd + SumBank + SumCheck + SumEnteghal;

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
                case ReceptionNaghdBusiness x:
                    _ListNaghd.Add(x);
                    break;
                case ReceptionHavaleBusiness x:
                    _ListBank.Add(x);
                    break;
                case ReceptionCheckBusiness x:
                    _ListCheck.Add(x);
                    break;
                case Sanad_DetBusiness x:
                    _ListEnteghal.Add(x);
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
                case ReceptionNaghdBusiness x:
                    _ListNaghd.Remove(x);
                    break;
                case ReceptionHavaleBusiness x:
                    _ListBank.Remove(x);
                    break;
                case ReceptionCheckBusiness x:
                    _ListCheck.Remove(x);
                    break;
                case Sanad_DetBusiness x:
                    _ListEnteghal.Remove(x);
                    break;
            }
        }

        /// <summary>
        /// Every line of every kind.
        /// </summary>
        public List<object> AllItems()
        {
            return _ListNaghd.Cast<object>().Concat(_ListBank).Concat(_ListCheck).Concat(_ListEnteghal).ToList();
        }

        public void ListNaghdClear()
        {
            _ListNaghd.Clear();
        }

        public void ListBankClear()
        {
            _ListBank.Clear();
        }

        public void ListCheckClear()
        {
            _ListCheck.Clear();
        }

        public void ListEnteghalClear()
        {
            _ListEnteghal.Clear();
        }


        public void Dispose()
        {
            _ListNaghd.Clear();
            _ListBank.Clear();
            _ListCheck.Clear();
            _ListEnteghal.Clear();
        }

        public override string ToString()
        {
            return ToString(Formatting.None);
        }

        public string ToString(Formatting formatting)
        {
            return JsonConvert.SerializeObject(this, formatting);
        }

        public static ReceptionBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }

        public static Task<ReceptionBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.IReception.GetAsync(guid);
        }

        public static Task<ReceptionReportBusiness> GetReportAsync(Guid guid)
        {
            return StaticCache.CacheRepository.IReception.GetReportAsync(guid);
        }

        public static Task<List<ReceptionReportBusiness>> GetAllAsync(DateTime? minDate = null, DateTime? maxDate = null, bool? isdelivered = null, bool? isSent = null,
            string description = "", bool? isTemp = null, string CusFullName = null, decimal? StartSum = null, decimal? EndSum = null, DependencyType? DependencyType = null)
        {
            return StaticCache.CacheRepository.IReception.GetAllAsync(minDate, maxDate, isdelivered, isSent, description, isTemp, CusFullName, StartSum, EndSum, DependencyType);
        }

        public static List<ReceptionReportBusiness> GetAll()
        {
            return AsyncContext.Run(() => GetAllAsync());
        }

        public static Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.IReception.SetDeliveryAsync(del, token, tryCount, tran));
        }

        Task<ReturnedSaveFuncInfo> ISyncFromClient2Server<ReceptionBusiness>.SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            return SetDeliveryAsync(del, token, tryCount, tranName);
        }

        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.IReception.SetSaveResultAsync(item, token, tryCount, tran));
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
                    var lst = await StaticCache.CacheRepository.IReception.GetAllNotSentAsync();
                    if (lst == null || lst.Count == 0)
                        return true;
                    var paks = WebReception.GenerateSaveRequest(ReceptionMapper.Instance.MapList(lst, new List<WebReception>()));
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
            if (_ListNaghd.Any(x => x.Price <= 0))
                ret.AddReturnedValue(ReturnedState.Error, "مبلغ ردیف وارد نشده است");
            if (_ListBank.Any(x => x.Price <= 0))
                ret.AddReturnedValue(ReturnedState.Error, "مبلغ ردیف وارد نشده است");
            if (_ListCheck.Any(x => x.Price <= 0))
                ret.AddReturnedValue(ReturnedState.Error, "مبلغ ردیف وارد نشده است");
            if (_ListEnteghal.Any(x => x.Debit <= 0))
                ret.AddReturnedValue(ReturnedState.Error, "مبلغ ردیف وارد نشده است");
            return Task.FromResult(ret);
        }

        /// <summary>
        /// Validates and stores the voucher with its lines under one transaction, then sends it to
        /// the server when sendToServer is set: awaited with await4sent, otherwise in the
        /// background.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SaveAsync(bool sendToServer = true, string customerUserName = "", string customerPassword = "", int timeout = 60000, bool await4sent = false, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, async tran =>
            {
                var ret = await CheckValidationAsync();
                if (ret.HasError)
                    return ret;
                if (Guid == Guid.Empty)
                    Guid = Guid.NewGuid();
                if (Id2 == 0)
                    Id2 = await StaticCache.CacheRepository.IReception.NextId2Async();
                if (DateSabt == default)
                    DateSabt = DateTime.Now;
                Modified = DateTime.Now;
                if (ServerStatus != ServerStatusForClient.SentTemporary)
                    ServerStatus = ServerStatusForClient.NotSent;
                foreach (var item in AllItems())
                    SetMaster(item);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IReception.SaveAsync(this, tryCount, tran));
                if (ret.HasError || !sendToServer || IsTemp || StaticCache.Source == ENSource.WebApp)
                    return ret;
                if (await4sent)
                    ret.AddReturnedValue(await Send2Server(customerUserName, customerPassword, timeout, CancellationToken.None));
                else
                    _ = Task.Run(() => Send2Server(customerUserName, customerPassword, timeout, CancellationToken.None));
                return ret;
            });
        }

        private void SetMaster(object item)
        {
            switch (item)
            {
                case ReceptionNaghdBusiness x:
                    x.MasterGuid = Guid;
                    break;
                case ReceptionHavaleBusiness x:
                    x.MasterGuid = Guid;
                    break;
                case ReceptionCheckBusiness x:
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
                var paks = WebReception.GenerateSaveRequest(new List<WebReception>() { ReceptionMapper.Instance.Map(this, new WebReception()) });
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
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.IReception.RemoveAsync(Guid, tryCount, tran));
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
                    var styles = UserInformationBusiness.Get()?.GetAndroidPrintStyles(PrintType.Reception);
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
    }
}
