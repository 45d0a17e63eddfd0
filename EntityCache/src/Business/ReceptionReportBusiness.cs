using System;
using System.Threading.Tasks;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;

namespace EntityCache.Business
{
    /// <summary>
    /// Report-side view of a reception, used for display and sync status. Delivery, save-result,
    /// removal and send work is handed to the ReceptionBusiness record with the same Guid, so this
    /// object holds no persistence logic of its own.
    /// </summary>
    public class ReceptionReportBusiness : Serializable<ReceptionReportBusiness>, IReception, IHasGuid, ISyncFromClient2Server<ReceptionBusiness>, IDeliverable, IDataItem
    {
        /// <summary>
        /// Each string property below stores its value through Text.FixString in the setter, so
        /// reading a property back gives the normalized text, which may differ from what was
        /// assigned.
        /// </summary>
        private string _androidIme;
        private string _cpuSerial;
        private string _dateSh;
        private string _description;
        private string _hddSerial;
        private string _ip;
        private string _lkSerial;
        private string _deliveryMessage;
        private string _deliveryShortMessage;
        /// <summary>
        /// This is the only backing field with an initializer: it starts as an empty string, while
        /// the other string fields stay null until assigned.
        /// </summary>
        private string _hostRefrenced = "";
        private string _fullName;

        public string AndroidIme
        {
            get => _androidIme;
            set => _androidIme = Text.FixString(value);
        }

        public string CpuSerial
        {
            get => _cpuSerial;
            set => _cpuSerial = Text.FixString(value);
        }

        public DateTime Date { get; set; }
        public DateTime DateSabt { get; set; }

        public string DateSh
        {
            get => _dateSh;
            set => _dateSh = Text.FixString(value);
        }

        public string Description
        {
            get => _description;
            set => _description = Text.FixString(value);
        }

        public string HddSerial
        {
            get => _hddSerial;
            set => _hddSerial = Text.FixString(value);
        }

        public int Id2 { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid UserGuid { get; set; }
        public short IdUser { get; set; }

        public string Ip
        {
            get => _ip;
            set => _ip = Text.FixString(value);
        }

        public string LkSerial
        {
            get => _lkSerial;
            set => _lkSerial = Text.FixString(value);
        }

        public string HostRefrenced
        {
            get => _hostRefrenced;
            set => _hostRefrenced = Text.FixString(value);
        }

        public int SanadNo { get; set; }
        public short SanadSt { get; set; }

        public ENSource Source { get; set; }

        public decimal Sum { get; set; }
        public decimal SumNaghd { get; set; }
        public decimal SumBank { get; set; }
        public decimal SumCheck { get; set; }
        public decimal SumEnteghal { get; set; }
        public decimal AfterAccount { get; set; }
        public decimal BeforeAccount { get; set; }
        public bool Status { get; set; }
        public DependencyType DependencyType { get; set; }

        #region IDelivery

        public DateTime DeliveryDate { get; set; }

        public int DeliveryId { get; set; }

        public string DeliveryMessage
        {
            get => _deliveryMessage;
            set => _deliveryMessage = Text.FixString(value);
        }

        public string DeliveryShortMessage
        {
            get => _deliveryShortMessage;
            set => _deliveryShortMessage = Text.FixString(value);
        }

        public Guid Guid { get; set; }

        public string FullName
        {
            get => _fullName;
            set => _fullName = Text.FixString(value);
        }

        public bool IsTemp { get; set; } = false;

        /// <summary>
        /// Recomputed from ServerStatus, IsTemp, HostRefrenced and DeliveryId on every read, and
        /// excluded from JSON, so it is neither serialized nor restored.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string SendToServerStatus => ServerSt();

        public ServerStatusForClient ServerStatus { get; set; }

        public bool? DeliveryStatus { get; set; }

        public bool IsChecked { get; set; }

        #endregion

        /// <summary>
        /// Maps ServerStatus to a display label. Both rejected states append HostRefrenced in
        /// parentheses, and ReceivedByDelivery appends DeliveryId. WaitingForServer chooses between
        /// two fixed texts by IsTemp. Any unlisted value falls to a fixed error text with the raw
        /// status appended. Example: ReceivedByDelivery with DeliveryId 42 yields the display name
        /// followed by "(42)".
        /// </summary>
        public string ServerSt()
        {
            switch (ServerStatus)
            {
                case ServerStatusForClient.WaitingForServer:
                    return IsTemp ? "موقت" : "درحال ارسال...";
                case ServerStatusForClient.RejectedByOtherPursuer:
                    return
                        $"{Utilities.GetDisplay(ServerStatus)}({HostRefrenced})";
                case ServerStatusForClient.RejectedByPursuer:
                    return
                        $"{Utilities.GetDisplay(ServerStatus)}({HostRefrenced})";
                case ServerStatusForClient.Acceptted:
                    return Utilities.GetDisplay(ServerStatus);
                case ServerStatusForClient.ReferedToDelivery:

                    return Utilities.GetDisplay(ServerStatus);
                case ServerStatusForClient.ReceivedByDelivery:
                    return $"{Utilities.GetDisplay(ServerStatus)}({DeliveryId})";
                case ServerStatusForClient.SavedInServer:
                    return Utilities.GetDisplay(ServerStatus);
                default:
                    return $"خطا در تشخیص{ServerStatus}";
            }
        }


        /// <summary>
        /// Set to local time when the instance is constructed, so a new object reports that moment
        /// until the property is overwritten.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;

        public PaymentMethod PaymentMethod { get; set; }

        #region IDelivery

        /// <summary>
        /// Opens its own transaction only when tranName is null or empty, naming it with a fresh
        /// Guid string. When a caller passes a name, beginning, committing and rolling back stay
        /// with the caller. The real work is done by ReceptionBusiness.SetDeliveryAsync under that
        /// transaction name.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, System.Threading.CancellationToken token,
            short tryCount = 10, string tranName = "")
        {
            // The empty-name test decides ownership: the finally block ends only transactions that
            // this method began.
            bool autoTran =string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName,"SetDeliveryAsync");
                // The caller's token and tryCount are passed through unchanged, and whatever
                // result comes back is merged into ret.
                ret.AddReturnedValue((await ReceptionBusiness.SetDeliveryAsync(del, token, tryCount, tranName)));

            }
            catch (Exception e)
            {
                // Exceptions are logged and folded into ret instead of being rethrown, so callers
                // must inspect ret.HasError to detect failure.
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                // Commit or rollback happens only for a self-opened transaction, and only while
                // StaticCache and its DatabaseManager are non-null. The commit or rollback result
                // is also added to ret, so a failed commit shows up as an error.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }

            }
            return ret;
        }

        #endregion

        #region ISync

        /// <summary>
        /// Uses the same own-or-join transaction pattern as SetDeliveryAsync, then passes the save
        /// response to the reception that has this instance's Guid.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, 
            System.Threading.CancellationToken token, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName,"SetSaveResultAsync");
            
                // This lookup is synchronous, whereas RemoveAsync and SendAsync use GetAsync.
                var reception = ReceptionBusiness.Get(Guid);
                // If no reception is found, or if the call returns null, an empty
                // ReturnedSaveFuncInfo is added. A missing record therefore counts as success, and
                // a self-opened transaction commits.
                ret.AddReturnedValue((reception != null ? await reception.SetSaveResultAsync(item, token, tryCount,
                    tranName) : null) ?? new ReturnedSaveFuncInfo());

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }

            }

            return ret;
        }

        /// <summary>
        /// Removes the underlying ReceptionBusiness record found by this Guid, not this report
        /// object, using the same transaction ownership rule as the methods above. A missing record
        /// yields an empty result rather than an error.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount, string tranName)
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName,"RemoveAsync");
                // The record is looked up inside the transaction, so the lookup and the removal
                // share tranName only when they happen in the same call.
                var reception = await ReceptionBusiness.GetAsync(Guid);
                ret.AddReturnedValue((reception != null ? await reception.RemoveAsync(tryCount, tranName) : null) ?? new ReturnedSaveFuncInfo());

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }

            }

            return ret;
        }

        #endregion

        /// <summary>
        /// Builds the Android short text. Accepted and ReferedToDelivery give ServerSt's label,
        /// then a CRLF line break, then DeliveryShortMessage. WaitingForServer repeats ServerSt's
        /// own two texts directly. Every other status gives ServerSt alone.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DeliveryShortMessageForAndroid
        {

            get
            {
                switch (ServerStatus)
                {
                    case ServerStatusForClient.WaitingForServer:
                        return IsTemp ? "موقت" : "درحال ارسال...";
                    case ServerStatusForClient.RejectedByOtherPursuer:
                        return
                            $"{ServerSt()}";
                    case ServerStatusForClient.RejectedByPursuer:
                        return
                            $"{ServerSt()}";
                    case ServerStatusForClient.Acceptted:
                        return $"{ServerSt()}\r\n{DeliveryShortMessage}";
                    case ServerStatusForClient.ReferedToDelivery:
                        return $"{ServerSt()}\r\n{DeliveryShortMessage}";
                    case ServerStatusForClient.ReceivedByDelivery:
                        return $"{ServerSt()}";
                    default:
                        return $"{ServerSt()}";
                }
            }
        }

        /// <summary>
        /// Numeric sort key by status: Acceptted 1, ReferedToDelivery 2, waiting 3 if temporary or
        /// 4 if not, RejectedByOtherPursuer 5, ReceivedByDelivery 6, RejectedByPursuer 7,
        /// SavedInServer 10. Unlisted statuses get the same key as waiting. Example: a temporary
        /// record still waiting gets 3, and after it is saved it gets 10.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int StatusForOrdering
        {
            get
            {
                switch (ServerStatus)
                {
                    case ServerStatusForClient.WaitingForServer:
                        return IsTemp ? 3: 4;
                    case ServerStatusForClient.RejectedByOtherPursuer:
                        return 5;
                    case ServerStatusForClient.RejectedByPursuer:
                        return 7;
                    case ServerStatusForClient.Acceptted:
                        return 1;
                    case ServerStatusForClient.ReferedToDelivery:
                        return 2;
                    case ServerStatusForClient.ReceivedByDelivery:
                        return 6;
                    case ServerStatusForClient.SavedInServer:
                        return 10;
                    default:
                        return IsTemp ? 3 : 4;
                }
            }
        }

        /// <summary>
        /// Re-reads the ReceptionBusiness record by Guid and calls SaveAsync(true) on it, without
        /// opening any transaction here.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SendAsync(System.Threading.CancellationToken token)
        {
                    
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                // If GetAsync returns null, dereferencing it throws inside the try. The exception
                // is then logged and returned in ret as an error instead of escaping to the
                // caller.
                ret.AddReturnedValue(await (await ReceptionBusiness.GetAsync(Guid)).SaveAsync(true));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }

            return ret;

        }
    }

    public class RepoHelper<T,U> where T : class, IHasGuid, new() where U : Core.IRepository<T>
    {
        private Core.IRepository<T> repo;
        private T item;

        public RepoHelper(U repo,T item)
        {
            this.repo = repo;
        }
    }
}
