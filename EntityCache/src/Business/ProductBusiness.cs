using EntityCache.Mapping.BusinessMappers;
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
    /// Full product record; the lists use ProductCompactBusiness. A save is stored locally as
    /// NotSent and sent to the server in the background.
    /// </summary>
    public class ProductBusiness : Serializable<ProductBusiness>, IProduct, IHasGuid, ISyncFromClient2Server<ProductBusiness>
    {
        public float Amount { get; set; }
        public bool AutoSellSt { get; set; }
        public float BPercent1 { get; set; }
        public float BPercent2 { get; set; }
        public float BPercent3 { get; set; }
        public float BPercent4 { get; set; }
        public decimal Buy1 { get; set; }
        public decimal Buy2 { get; set; }
        public decimal Buy3 { get; set; }
        public decimal BuyLast { get; set; }
        public DateTime CreateDate { get; set; }
        public string FullContent { get; set; }
        public string GroupName { get; set; }
        public float Height { get; set; }
        public bool IsTax { get; set; }
        public bool IsSerial { get; set; }
        public bool IsShenas { get; set; }
        public decimal KardexPrice { get; set; }
        public string Keywords { get; set; }
        public string MetaDesc { get; set; }
        public ProductMojodiSt Mojodi { get; set; }
        public string OtherPics { get; set; }
        public string QuickText { get; set; }
        public bool ScaleSt { get; set; }
        public float Score { get; set; }
        public double SellKasr1 { get; set; }
        public double SellKasr2 { get; set; }
        public double SellKasr3 { get; set; }
        public double SellKasr4 { get; set; }
        public double SellKasr5 { get; set; }
        public double SellKasr6 { get; set; }
        public double SellKasr7 { get; set; }
        public double SellKasr8 { get; set; }
        public double SellSood1 { get; set; }
        public double SellSood2 { get; set; }
        public double SellSood3 { get; set; }
        public double SellSood4 { get; set; }
        public double SellSood5 { get; set; }
        public double SellSood6 { get; set; }
        public double SellSood7 { get; set; }
        public double SellSood8 { get; set; }
        public string T1 { get; set; }
        public string T2 { get; set; }
        public string T3 { get; set; }
        public string T4 { get; set; }
        public string T5 { get; set; }
        public string T6 { get; set; }
        public string T7 { get; set; }
        public string T8 { get; set; }
        public string V3Name { get; set; }
        public float V3Qt { get; set; }
        public string V4Name { get; set; }
        public float V4Qt { get; set; }
        public float Width { get; set; }
        public float Weight { get; set; }
        public Guid GuidGroup { get; set; }
        public Guid GuidVahed { get; set; }
        public Guid V2Guid { get; set; }
        public Guid V3Guid { get; set; }
        public Guid V4Guid { get; set; }
        public bool Special { get; set; }
        public bool Status { get; set; } = true;
        public long Code { get; set; }
        public string Description { get; set; }
        public float DiscountPercent { get; set; }
        public string IdProduct { get; set; }
        public string Name { get; set; }
        public string Pic { get; set; }
        public decimal Sell1 { get; set; }
        public float Sell1Qt { get; set; }
        public decimal Sell2 { get; set; }
        public float Sell2Qt { get; set; }
        public decimal Sell3 { get; set; }
        public float Sell3Qt { get; set; }
        public decimal Sell4 { get; set; }
        public float Sell4Qt { get; set; }
        public decimal Sell5 { get; set; }
        public float Sell5Qt { get; set; }
        public decimal Sell6 { get; set; }
        public float Sell6Qt { get; set; }
        public decimal Sell7 { get; set; }
        public float Sell7Qt { get; set; }
        public decimal Sell8 { get; set; }
        public float Sell8Qt { get; set; }
        public string V2Name { get; set; }
        public float V2Qt { get; set; }
        public string VahedName { get; set; }
        public float OrderPoint { get; set; }
        public Guid TypeGuid { get; set; }
        public string Tags { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public List<string> ImageListData { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string HostRefrenced { get; set; }

        public string SendToServerStatus => ServerStatus.GetDisplay();

        public static int DbCount => StaticCache.CacheRepository.IProduct?.DbCount ?? 0;

        public static ProductBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }

        public static Task<ProductBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.IProduct.GetAsync(guid);
        }

        /// <summary>
        /// Next free product code in the group.
        /// </summary>
        public static Task<long> GetNextCodeAsync(Guid groupGuid)
        {
            return StaticCache.CacheRepository.IProduct.GetNextCodeAsync(groupGuid);
        }

        /// <summary>
        /// Stores products received from the server with their depot stock, which replaces the
        /// stock rows these products had.
        /// </summary>
        public static Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<ProductBusiness> items, List<PrdAnbarRelationBusiness> anbarRelations, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, async tran =>
            {
                var ret = new ReturnedSaveFuncInfo();
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled();
                if (items == null || items.Count == 0)
                    return ret;
                ret.AddReturnedValue(await StaticCache.CacheRepository.IProduct.SaveRangeAsync(items, tryCount, tran));
                if (ret.HasError || anbarRelations == null)
                    return ret;
                ret.AddReturnedValue(await StaticCache.CacheRepository.IPrdAnbarRelation.RemoveAnbarRelationsAsync(items.Select(x => x.Guid), tryCount, tran));
                if (!ret.HasError && anbarRelations.Count > 0)
                    ret.AddReturnedValue(await StaticCache.CacheRepository.IPrdAnbarRelation.SaveRangeAsync(anbarRelations, tryCount, tran));
                return ret;
            });
        }

        public static Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.IProduct.DeleteRangeAsync(items, tryCount, tran));
        }

        public static Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.IProduct.SetDeliveryAsync(del, token, tryCount, tran));
        }

        Task<ReturnedSaveFuncInfo> ISyncFromClient2Server<ProductBusiness>.SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            return SetDeliveryAsync(del, token, tryCount, tranName);
        }

        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.IProduct.SetSaveResultAsync(item, token, tryCount, tran));
        }

        /// <summary>
        /// Adds (or with rollback takes back) the quantity of one document line to the product and
        /// its depot stock.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> UpdateAccount(ProductsChanges changes, bool rollback, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.IProduct.UpdateAccountAsync(changes, rollback, tryCount, tran));
        }

        /// <summary>
        /// Sends every product not yet sent. False when nothing could be sent.
        /// </summary>
        internal static async Task<bool> ResentNotSents(CancellationToken token)
        {
            using (var monitor = new PerfMonitor(nameof(ResentNotSents)))
                try
                {
                    if (token.IsCancellationRequested || StaticCache?.Buffer?.LoginState?.Status != EnLoginResult.Success)
                        return false;
                    var lst = await StaticCache.CacheRepository.IProduct.GetAllNotSentAsync();
                    if (lst == null || lst.Count == 0)
                        return true;
                    var paks = WebProduct.GenerateSaveRequest(ProductMapper.Instance.MapList(lst, new List<WebProduct>()), 0);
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
        /// A product needs a name and a code (IdProduct) no other product has.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> CheckValidationAsync()
        {
            var ret = new ReturnedSaveFuncInfo();
            if (string.IsNullOrWhiteSpace(Name))
                ret.AddReturnedValue(ReturnedState.Error, "نام کالا را وارد کنید");
            if (string.IsNullOrWhiteSpace(IdProduct))
                ret.AddReturnedValue(ReturnedState.Error, "کد کالا را وارد کنید");
            else
            {
                var other = await StaticCache.CacheRepository.IProduct.GetByIdProductAsync(IdProduct);
                if (other != null && other.Guid != Guid)
                    ret.AddReturnedValue(ReturnedState.Error, $"کد {IdProduct} برای {other.Name} ثبت شده است");
            }
            return ret;
        }

        public Task<ReturnedSaveFuncInfo> SaveAsync(bool sendToServer = true, CancellationToken token = default, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, async tran =>
            {
                var ret = await CheckValidationAsync();
                if (ret.HasError)
                    return ret;
                if (Guid == Guid.Empty)
                    Guid = Guid.NewGuid();
                Modified = DateTime.Now;
                ServerStatus = ServerStatusForClient.NotSent;
                ret.AddReturnedValue(await StaticCache.CacheRepository.IProduct.SaveAsync(this, tryCount, tran));
                if (!ret.HasError && sendToServer && StaticCache.Source != ENSource.WebApp)
                    _ = Task.Run(() => ResentNotSents(token));
                return ret;
            });
        }
    }
}
