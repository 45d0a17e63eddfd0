using EntityCache.Mapping.BusinessMappers.Crm.Calling;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.Crm;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Crm
{
    /// <summary>
    /// One phone call seen on a line (CoGuid), sent to the server like the other synced rows.
    /// </summary>
    public class CallingLogBusiness : Serializable<CallingLogBusiness>, ICallingLog, IHasGuid, ISyncFromClient2Server<CallingLogBusiness>
    {
        public Guid TicketGuid { get; set; }
        public string CallerIdNumber { get; set; }
        public Int16 Rings { get; set; }
        public string DialedNumber { get; set; }
        public DateTime PickUpDateM { get; set; }
        public DateTime? HangUpDateM { get; set; }
        public DateTime DateM { get; set; }
        public Guid CoGuid { get; set; }
        public Guid ExGuid { get; set; }
        public EnumNotification Status { get; set; }
        public bool IsIncoming { get; set; }
        public bool IsCompleteCall { get; set; }
        public string Description { get; set; }
        public string DateSh { get; set; }
        public int Version { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        /// <summary>
        /// Length of the call from pick-up to hang-up; empty while the call is going on.
        /// </summary>
        public string str_Duration => (HangUpDateM - PickUpDateM)?.ToString(@"hh\:mm\:ss") ?? "";

        public static Task<CallingLogBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.ICallingLog.GetAsync(guid);
        }

        public static Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<CallingLogBusiness> items, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.ICallingLog.SaveRangeAsync(items, tryCount, tran));
        }

        public static Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.ICallingLog.DeleteRangeAsync(items, tryCount, tran));
        }

        public static Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.ICallingLog.SetDelivery(del, token, tryCount, tran));
        }

        Task<ReturnedSaveFuncInfo> ISyncFromClient2Server<CallingLogBusiness>.SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            return SetDeliveryAsync(del, token, tryCount, tranName);
        }

        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            return TranRunner.RunAsync(tranName, tran => StaticCache.CacheRepository.ICallingLog.SetSaveResult(item, token, tryCount, tran));
        }

        /// <summary>
        /// Sends every call not yet sent. False when nothing could be sent.
        /// </summary>
        internal static async Task<bool> ResentNotSents(CancellationToken token)
        {
            using (var monitor = new PerfMonitor(nameof(ResentNotSents)))
                try
                {
                    if (token.IsCancellationRequested || StaticCache?.Buffer?.LoginState?.Status != EnLoginResult.Success)
                        return false;
                    var lst = await StaticCache.CacheRepository.ICallingLog.GetAllNotSentAsync();
                    if (lst == null || lst.Count == 0)
                        return true;
                    var paks = CallingLogMapper.Instance.MapList(lst, new List<WebCallingLog>()).GeneratePackets(PacketType.CallingLog, 1);
                    var ret = await StaticCache.Buffer.SendAndWaitForResponse(paks, token, 20);
                    return !ret.HasError;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, "");
                    return false;
                }
        }
    }
}
