using System;
using System.Threading.Tasks;
using PacketParser.Entities.Interfaces.Accounting.Crm;
using PacketParser.EventArgs;

namespace PacketParser.Entities
{
    /// <summary>
    /// One logged call on a line as it travels between client and server; DataReceived turns
    /// calling-log packets into events.
    /// </summary>
    public class WebCallingLog : Serializable<WebCallingLog>, ICallingLog, IReceiver
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid TicketGuid { get; set; }
        public string CallerIdNumber { get; set; }
        public short Rings { get; set; }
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
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        #region Imp_IReceiver
        public event Func<object, ConnectionEventArgs<WebCallingLog>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebCallingLog>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebCallingLog>, Task> OnSync;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeletedRequest;

        /// <summary>
        /// A read response goes to OnSync when the packet is synced and to OnReadResponse
        /// otherwise. Unknown actions are dropped; errors other than cancellation are logged.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            using (var perfMon = new PerfMonitor())
            {
                try
                {
                    switch ((CallingLogActions)pack.PacketActions)
                    {
                        case CallingLogActions.SaveRequest:
                            await Utilities.RaiseEvent(OnSaveRequest, this, new ConnectionEventArgs<WebCallingLog>(pack, ConnectionUniqueId, Connection), Connection.cancellationToken);
                            break;
                        case CallingLogActions.SaveResponse:
                            await Utilities.RaiseEvent(OnSaveResponse, this, new SaveResponseEventArgs(pack, ConnectionUniqueId, Connection), Connection.cancellationToken);
                            break;
                        case CallingLogActions.ReadResponse:
                            if (OnReadResponse == null && OnSync == null) return;
                            var e = new ConnectionEventArgs<WebCallingLog>(pack, ConnectionUniqueId, Connection);
                            if (pack.IsSynced)
                                await Utilities.RaiseEvent(OnSync, this, e, Connection.cancellationToken);
                            else
                                await Utilities.RaiseEvent(OnReadResponse, this, e, Connection.cancellationToken);
                            break;
                        case CallingLogActions.DeleteRequest:
                            await Utilities.RaiseEvent(OnDeletedRequest, this, new ConnectionEventArgs<Guid>(pack, ConnectionUniqueId, Connection), Connection.cancellationToken);
                            break;
                    }
                }
                catch (OperationCanceledException) { throw; }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
            }
        }
        #endregion

        /// <summary>
        /// Drops every handler; repeated calls do nothing.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                OnReadResponse = null;
                OnSaveRequest = null;
                OnSaveResponse = null;
                OnSync = null;
                OnDeletedRequest = null;
                base.Dispose();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
    }
}
