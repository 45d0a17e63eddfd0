/*
 * Sends a packet and waits for a matching response, retrying on timeout. Send registers one
 * manager per packet key in a static dictionary and gives it a TaskCompletionSource. For each
 * attempt it fires SendData on the thread pool, then waits on that source or a timeout. The static
 * response handler, subscribed to the context's packet events, finds the manager by reference id
 * and part, records the responding connection id in Guids and completes the source. An attempt
 * succeeds only if the source completed in time and the caller's connection id is among the
 * recorded ones.
 */
using PacketParser.Entities;
using PacketParser.TransferLayer.Interfaces;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using PacketParser.TransferLayer;
using System.Linq;
using System;
using PacketParser.EventArgs;

namespace PacketParser
{
    public class PacketDeliveryManager
    {
        public PacketDeliveryManager()
        {
            PerfMonitor p = new PerfMonitor(".ctor", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\PacketDeliveryManager.cs");
            try
            {
            }
            finally
            {
                p.Dispose("");
            }
        }

        public short TryCount { get; set; }

        /// <summary>
        /// Holds one completion source per packet key, which the response handler completes.
        /// </summary>
        public ConcurrentDictionary<string, TaskCompletionSource<bool>> dicPacketsUniqueKey { get; set; } = new ConcurrentDictionary<string, TaskCompletionSource<bool>>();
        /// <summary>
        /// Connection ids that have answered for this key; entries accumulate across sends.
        /// </summary>
        public ConcurrentBag<string> Guids { get; set; } = new ConcurrentBag<string>();

        /// <summary>
        /// Static registry shared by Send and the response handler; the shown code never removes
        /// entries.
        /// </summary>
        private static readonly ConcurrentDictionary<string, PacketDeliveryManager> _dic = new ConcurrentDictionary<string, PacketDeliveryManager>();

        public static async Task<bool> Send(ISender sender, Packet packet, WebContextHolder webContext, int TimeOutSeconds, short RetryCount, short NextRetrySeconds, string connectionUniqueId)
        {
            // Returns early without setting SendResult.
            if (packet == null)
                return false;
            try
            {
                // Subscribes the static response handler once to each context it sends through
                // (a new login's cache has a new context).
                webContext.Packet.OnResponse -= PacketInstance_OnResponse;
                webContext.Packet.OnResponse += PacketInstance_OnResponse;
                packet.DeliveryRequested = true;
                // GetOrAdd is atomic, so concurrent sends of the same key share one manager.
                var pManager = _dic.GetOrAdd(packet.UniqueKey(), k => new PacketDeliveryManager());

                // A fresh source replaces any completed one from an earlier send, so an old
                // response cannot satisfy this one.
                pManager.dicPacketsUniqueKey[packet.UniqueKey()] = new TaskCompletionSource<bool>();
                for (int retryCount = 0; retryCount < RetryCount; retryCount++)
                {
                    // The key is already present, so TryAdd changes nothing and the same source
                    // carries across retries. A response that arrives after one attempt timed out
                    // makes the next attempt return at once.
                    pManager.dicPacketsUniqueKey.TryAdd(packet.UniqueKey(), new TaskCompletionSource<bool>());
                    // Not awaited: the wait below starts immediately, and exceptions from SendData
                    // are not observed here.
                    var __ = Task.Run(() => sender.SendData(packet, connectionUniqueId));
                    var result = await pManager.PartExistsWithTimeout(packet.Part, connectionUniqueId, packet, TimeOutSeconds);
                    if (result)
                        return result;
                    // With a timeout of 10, RetryCount 3 and a delay of 5, the worst case is 3 ×
                    // (10 + 5) = 45 seconds before false, since the delay also follows the last
                    // attempt. A RetryCount of 0 or less sends nothing.
                    await Task.Delay(NextRetrySeconds * 1000);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            // Only the failure path sets SendResult; success returns without touching it.
            packet.SendResult = false;
            return false;
        }

        private async Task<bool> PartExistsWithTimeout(int part, string guid, Packet packet, int timeOutSeconds)
        {
            try
            {
                // Whichever task finishes first wins; the delay is not cancelled when the response
                // comes first.
                Task Delaytask = Task.Delay(timeOutSeconds * 1000);
                Task<bool> task = dicPacketsUniqueKey[packet.UniqueKey()].Task;

                if ((await Task.WhenAny(task, Delaytask)) == task)
                {
                    // A null connection id accepts any response; otherwise that id must have been
                    // recorded by the handler.
                    if (guid == null)
                        return true;
                    return Guids.Contains(guid);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return false;
        }

        private static async Task PacketInstance_OnResponse(object sender, BaseEventArgs e)
        {
            // n records the last step reached and str collects key values; both go into the error
            // log if the handler throws.
            int n = 0;
            PerfMonitor p = new PerfMonitor("PacketInstance_OnResponse", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\PacketDeliveryManager.cs");
            string str = "";
            try
            {
                n = 1;
                n = 2;
                // The lookup finds a manager only when the packet.UniqueKey() used by Send equals
                // this reference id followed by the part.
                _dic.TryGetValue(e.PacketReferenceId.ToString() + e.Part.ToString(), out PacketDeliveryManager temp);
                n = 3;
                if (temp != null)
                {
                    n = 40;
                    str = str + "//e.UniqueKey():" + e.UniqueKey() + "//";
                    n = 41;
                    if (temp.dicPacketsUniqueKey.ContainsKey(e.UniqueKey()))
                    {
                        n = 42;
                        str = str + "//ConnectionUniqueId:" + e.ConnectionUniqueId + "//";
                        n = 43;
                        str = str + "//temp.guids:[" + string.Join(",", temp.Guids) + "]//";
                        n = 44;
                        n = 50;
                        // The id is added before the source is completed, so the waiter's
                        // Guids.Contains check already sees it.
                        temp.Guids.Add(e.ConnectionUniqueId);

                        n = 6;
                        // TrySetResult does not throw on an already-completed source, so duplicate
                        // responses leave the result unchanged.
                        temp.dicPacketsUniqueKey[e.UniqueKey()].TrySetResult(true);
                        n = 7;
                    }
                    n = 8;
                }
                n = 9;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("Line:{0}*{1}*", n, str));
            }
            finally
            {
                p.Dispose("");
            }
        }
    }
}
