/*
 * Sends a batch of packets to a remote hub as one customer and reports every outcome as data
 * instead of throwing. InitializeClient copies the shared client configs from StaticCache, writes
 * the customer's credentials into each copy, builds a new ClientHub.Buffer and connects it. Send
 * then pushes the packets through that buffer one at a time, awaiting each response. Connection
 * results, responses and caught exceptions all merge into one ReturnedSaveFuncInfo that callers
 * check through HasError. The token is checked between most steps, and cancellation returns early,
 * leaving the remaining packets unsent.
 */
using ClientHub;
using EntityCache.Business;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using SignalRCoreConnectionCore;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache
{
    internal static class CustomerBuffer
    {
        /// <summary>
        /// Packets go out in the order the sequence yields them, each wrapped in its own one-item
        /// list. An error result for one packet is recorded but does not stop the loop; only
        /// cancellation or a thrown exception ends it early.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> Send(IEnumerable<Packet> packets, string customerUsername, WebContextHolder context, string customerPassword, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfo();
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    // If connecting fails, InitializeClient returns a result holding the exception
                    // rather than throwing; that result is recorded and no packet is sent.
                    var cl = await InitializeClient(context, customerUsername, customerPassword, token);
                    ret.AddReturnedValue(cl);
                    // Both checks are needed because InitializeClient sets value before
                    // connecting, so a failed connect leaves a non-null buffer with HasError set.
                    if (cl.HasError || cl.value == null)
                        return ret;
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    foreach (var packet in packets)
                    {
                        if (token.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                        ret.AddReturnedValue(await cl.value.SendAndWaitForResponse(new List<Packet> { packet }, token, 20, 2, 10, 10));
                        if (token.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    }
                }
                catch (OperationCanceledException ex)
                {
                    // Cancellation exceptions are recorded in the result but, unlike other
                    // exceptions, are not written to the error log.
                    ret.AddReturnedValue(ex);
                }
                catch (Exception ex)
                {
                    ret.AddReturnedValue(ex);
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds and connects a buffer for one customer and returns it in value, together with any
        /// connect errors.
        /// </summary>
        private static async Task<ReturnedSaveFuncInfoWithValue<ClientHub.Buffer>> InitializeClient(WebContextHolder context, string customerUsername, string customerPassword, CancellationToken token)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                var ret = new ReturnedSaveFuncInfoWithValue<ClientHub.Buffer>();
                try
                {
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    var cfgeneric = StaticCache.Buffer.Configs;
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    var cfs = new List<ClientConfig>();
                    // With no shared configs, an empty list is passed to ConnectAsync.
                    if (cfgeneric != null)
                    {
                        foreach (var item in cfgeneric)
                        {
                            if (token.IsCancellationRequested)
                                return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                            // Credentials are written to the object returned by Copy rather than
                            // to the cached item.
                            var cf = item.Copy();
                            cf.CustomerPassword = customerPassword;
                            cf.CustomerUsername = customerUsername;
                            if (token.IsCancellationRequested)
                                return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                            cf.SyncRequested = false;
                            cfs.Add(cf);
                            if (token.IsCancellationRequested)
                                return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                        }
                    }
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    ret.value = new ClientHub.Buffer(StaticCache.Source, DI.Kernel, context);
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    // The local database guid is awaited before ConnectAsync starts. The connect
                    // result is merged into ret while value stays assigned, so callers must look
                    // at HasError.
                    ret.AddReturnedValue(await ret.value.ConnectAsync(cfs, token, await LocalSettingBusiness.GetDbGuidAsync(), 30000));
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                catch (OperationCanceledException ex)
                {
                    ret.AddReturnedValue(ex);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
                return ret;
            }
        }

    }
}
