using EntityCache.Business.Accounting;
using EntityCache.Mapping.BusinessMappers.Customer;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    /// <summary>
    /// Full customer record. A save is stored locally as NotSent and then sent to the server; the
    /// server's save response and delivery set ServerStatus. A customer's Guid is also its tafsil
    /// (account) Guid.
    /// </summary>
    public class CusBusiness : Serializable<CusBusiness>, ICus, IHasGuid, ISyncFromClient2Server<CusBusiness>
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string CodeMeli { get; set; }
        public string Company { get; set; }
        public DateTime Date { get; set; }
        public EnPriceType DefPrice { get; set; }
        public string Description { get; set; }
        public string EghtesadiNo { get; set; }
        public decimal Etebar { get; set; }
        public decimal EtebarCheck { get; set; }
        public int IdPath { get; set; }
        public bool IsBazaryab { get; set; }
        public bool IsSupervisor { get; set; }
        public string Job { get; set; }
        public string Location { get; set; }
        public string Password { get; set; }
        public DateTime? Rdate1 { get; set; }
        public DateTime? RDate2 { get; set; }
        public DateTime? RDate3 { get; set; }
        public DateTime? Rdate4 { get; set; }
        public DateTime? RDate5 { get; set; }
        public string RSTR1 { get; set; }
        public string RSTR10 { get; set; }
        public string RSTR2 { get; set; }
        public string RSTR3 { get; set; }
        public string RSTR4 { get; set; }
        public string RSTR5 { get; set; }
        public string RSTR6 { get; set; }
        public string RSTR7 { get; set; }
        public string RSTR8 { get; set; }
        public string RSTR9 { get; set; }
        public Guid SupervisorGuid { get; set; }
        public string User { get; set; }
        public string Zip { get; set; }
        public CustomerType CustType { get; set; }
        public Guid TafsilGuid { get; set; }
        public short TafsilLevel { get; set; }
        public Guid VisitorGuid { get; set; }
        public float BPercent { get; set; }
        public bool InPlacePayment { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public bool Status { get; set; }
        public string Code { get; set; }
        public bool Special { get; set; }
        public string PicFace { get; set; }
        public string PicSign { get; set; }
        public Guid GroupGuid { get; set; }
        public Guid TitleGuid { get; set; }
        public bool IsEtebari { get; set; }
        public string Tell1 { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public ServerStatusForClient ServerStatus { get; set; } 
        public DateTime DeliveryDate { get; set; } 
        public int DeliveryId { get; set; } 
        public string DeliveryMessage { get; set; } 
        public string DeliveryShortMessage { get; set; } 
        public string HostRefrenced { get; set; } 

        public string FullName { get => !string.IsNullOrEmpty(Name) ? Name + " " + Family : Family; set { } }

        private static readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        public static int DbCount => StaticCache.CacheRepository.ICustomer?.DbCount ?? 0;

        public static CusBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }

        public static Task<CusBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.ICustomer.GetAsync(guid);
        }

        public static Task<CusBusiness> GetByCodeAsync(string code)
        {
            return StaticCache.CacheRepository.ICustomer.GetByCodeAsync(code);
        }

        /// <summary>
        /// Stores customers received from the server.
        /// </summary>
        public static Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<WebCus> items, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran =>
            {
                if (token.IsCancellationRequested)
                    return Task.FromResult(new ReturnedSaveFuncInfo().AddErrorTokenIsCancelled());
                var lst = CustomerMapper.Instance.MapList(items, new List<CusBusiness>());
                return StaticCache.CacheRepository.ICustomer.SaveRangeAsync(lst, tryCount, tran);
            });
        }

        public static Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.ICustomer.DeleteRangeAsync(items, tryCount, tran));
        }

        /// <summary>
        /// Keeps only the listed customers and removes the rest.
        /// </summary>
        public static Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.ICustomer.KeepRangeAsync(items, tryCount, tran));
        }

        public static Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.ICustomer.SetDeliveryAsync(del, token, tryCount, tran));
        }

        Task<ReturnedSaveFuncInfo> ISyncFromClient2Server<CusBusiness>.SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            return SetDeliveryAsync(del, token, tryCount, tranName);
        }

        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.ICustomer.SetSaveResultAsync(item, token, tryCount, tran));
        }

        /// <summary>
        /// Sends every customer not yet sent. False when nothing could be sent.
        /// </summary>
        internal static async Task<bool> ResentNotSents(CancellationToken token)
        {
            using (var monitor = new PerfMonitor(nameof(ResentNotSents)))
                try
                {
                    if (token.IsCancellationRequested || StaticCache?.Buffer?.LoginState?.Status != EnLoginResult.Success)
                        return false;
                    var lst = await StaticCache.CacheRepository.ICustomer.GetAllNotSentAsync();
                    if (lst == null || lst.Count == 0)
                        return true;
                    var paks = WebCus.GenerateSaveRequest(CustomerMapper.Instance.MapList(lst, new List<WebCus>()), 0);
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
        /// A customer needs a name or family and a code no other customer has.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> CheckValidation()
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (string.IsNullOrWhiteSpace(Name) && string.IsNullOrWhiteSpace(Family))
                    ret.AddReturnedValue(ReturnedState.Error, "نام مشتری را وارد کنید");
                if (string.IsNullOrWhiteSpace(Code))
                    ret.AddReturnedValue(ReturnedState.Error, "کد مشتری را وارد کنید");
                else
                {
                    var other = await GetByCodeAsync(Code);
                    if (other != null && other.Guid != Guid)
                        ret.AddReturnedValue(ReturnedState.Error, $"کد {Code} برای {other.FullName} ثبت شده است");
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
                ret.AddReturnedValue(e);
            }
            return ret;
        }

        public Task<ReturnedSaveFuncInfo> SaveAsync()
        {
            return SaveAsync(true);
        }

        /// <summary>
        /// Validates and stores the customer as NotSent, with its phone numbers when given, and
        /// sends it to the server when sendToServer is set: awaited with await4sent, otherwise in
        /// the background.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SaveAsync(bool sendToServer, string customerUserName = "", string customerPassword = "", int timeout = 60000,
            bool await4sent = false, List<TafsilNumberBusiness> numbers = null, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, async tran =>
            {
                var ret = await CheckValidation();
                if (ret.HasError)
                    return ret;
                if (Guid == Guid.Empty)
                    Guid = Guid.NewGuid();
                Modified = DateTime.Now;
                ServerStatus = ServerStatusForClient.NotSent;
                ret.AddReturnedValue(await StaticCache.CacheRepository.ICustomer.SaveAsync(this, tryCount, tran));
                if (ret.HasError)
                    return ret;
                ret.AddReturnedValue(await StaticCache.CacheRepository.ITafsil.SaveAsync(ToTafsil(), tryCount, tran));
                if (ret.HasError)
                    return ret;
                if (numbers != null)
                    ret.AddReturnedValue(await TafsilNumberBusiness.SaveRangeAsync(numbers, Guid, tryCount, tran));
                if (ret.HasError || !sendToServer || StaticCache.Source == ENSource.WebApp)
                    return ret;
                if (await4sent)
                    ret.AddReturnedValue(await Send2Server(customerUserName, customerPassword, timeout, CancellationToken.None));
                else
                    _ = Task.Run(() => Send2Server(customerUserName, customerPassword, timeout, CancellationToken.None));
                return ret;
            });
        }

        /// <summary>
        /// The customer's account (tafsil) row, under the customer's Guid. Like a bank's, it
        /// follows the customer: code, name, status and description are taken from it.
        /// </summary>
        private TafsilBusiness ToTafsil()
        {
            var tafsil = TafsilBusiness.Get(Guid) ?? new TafsilBusiness { DateM = DateTime.Now };
            tafsil.Guid = Guid;
            tafsil.Code = Utilities.ParseToLong(Code);
            tafsil.HType = HesabType.Customers;
            tafsil.Modified = DateTime.Now;
            tafsil.Name = FullName;
            tafsil.Status = Status;
            tafsil.Description = Description;
            return tafsil;
        }

        private async Task<ReturnedSaveFuncInfo> Send2Server(string customerUserName, string customerPassword, int timeout, CancellationToken token)
        {
            using (var monitor = new PerfMonitor(nameof(Send2Server)))
            {
                await _semaphore.WaitAsync();
                var ret = new ReturnedSaveFuncInfo();
                try
                {
                    var paks = WebCus.GenerateSaveRequest(new List<WebCus>() { CustomerMapper.Instance.Map(this, new WebCus()) }, 0);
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
                finally
                {
                    _semaphore.Release();
                }
                return ret;
            }
        }
    }
}
