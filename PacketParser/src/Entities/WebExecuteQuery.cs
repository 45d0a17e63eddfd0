using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    public class WebExecuteQuery : IReceiver, IExecuteQuery
    {
        #region Property
        public string Query { get; set; }
        public string I { get => Query; set => Query = value; }
        #endregion
        #region Event
        [System.Xml.Serialization.XmlIgnore, JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }
        public event Func<object, ConnectionEventArgs<WebExecuteQuery>, Task> OnExecuteQueryRequest;
        public event Func<object, ConnectionEventArgs<List<string>>, Task> OnExecuteQueryResponse;
        #endregion

        #region Method
        public static List<Packet> GenerateQueryRequest(IEnumerable<WebExecuteQuery> Query, Guid packetReferenceId)
        {
            using var monitor = new PerfMonitor();
            try
            {
                return Query != null ? PacketParser.Utilities.GeneratePackets<WebExecuteQuery>(Query, PacketType.Query, (short)QueryActions.ExecuteRequest, packetReferenceId: packetReferenceId) : null;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
        }
        /// <summary>
        /// Each inner list is one item handed to GeneratePackets, so three result rows give it
        /// three items; isSync defaults to false.
        /// </summary>
        public static List<Packet> GenerateQueryResponse(List<List<string>> Response, Guid packetReferenceId, bool isSync = false)
        {
            using var monitor = new PerfMonitor();
            try
            {
                return Response != null ? PacketParser.Utilities.GeneratePackets<List<string>>(Response, PacketType.Query, (short)QueryActions.ExecuteResponse, isSync: isSync, packetReferenceId: packetReferenceId) : null;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
        }
        /// <summary>
        /// No disposed check is made here. Actions other than the two listed are ignored;
        /// cancellation is rethrown, and any other failure, including a handler exception, is
        /// logged and swallowed.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            using var monitor = new PerfMonitor();
            try
            {
                switch ((QueryActions)pack.PacketActions)
                {
                    case QueryActions.ExecuteRequest:
                        await Utilities.RaiseEvent(OnExecuteQueryRequest, this, new ConnectionEventArgs<WebExecuteQuery>(pack, ConnectionUniqueId, Connection), Connection.cancellationToken);
                        break;
                    case QueryActions.ExecuteResponse:
                        await Utilities.RaiseEvent(OnExecuteQueryResponse, this, new ConnectionEventArgs<List<string>>(pack, ConnectionUniqueId, Connection), Connection.cancellationToken);
                        break;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        /// <summary>
        /// The flag is set before the events are cleared, so repeated calls return immediately.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return; IsDisposed = true;
                if (OnExecuteQueryRequest != null) OnExecuteQueryRequest = null;
                if (OnExecuteQueryResponse != null) OnExecuteQueryResponse = null;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        #endregion
    }
}
