/*
 * Mirrors contact-us records between the remote connection's WebContactUs channel and the local
 * ContactUsBusiness store. The constructor subscribes three handlers to that channel, and Dispose
 * removes them. Read responses and sync parts are mapped and saved locally, and save responses are
 * applied to the matching local records. Each sync part is also passed to
 * InstanceOnSyncManagement.PacketManager, and when it returns true a sync-done packet is sent back
 * through cpm.Buffer. AddAndSend works in the other direction: it saves one item locally and then
 * sends it as a save request.
 */
using EntityCache.Business;
using EntityCache.Mapping.BusinessMappers;
using PacketParser;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class ContactUsWebServiceRepository : WebServiceRepository<ContactUsBusiness>
    {
        /// <summary>
        /// The cache is kept in cpm, which every handler and AddAndSend use to reach Context and
        /// Buffer. Each subscription made here needs a matching removal in Dispose, or the
        /// channel's events keep references to this instance.
        /// </summary>
        public ContactUsWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.IContact, cache)
        {
            cpm = cache;
            cpm.Context.WebContactUs.OnReadResponse += ContactUsInstance_OnReadResponse;
            cpm.Context.WebContactUs.OnSync += ContactUsInstance_OnSync;
            cpm.Context.WebContactUs.OnSaveResponse += ContactUsInstance_OnSaveResponse;
        }

        /// <summary>
        /// Removes exactly the three handlers the constructor added; a failure is logged rather
        /// than thrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                cpm.Context.WebContactUs.OnReadResponse -= ContactUsInstance_OnReadResponse;
                cpm.Context.WebContactUs.OnSync -= ContactUsInstance_OnSync;
                cpm.Context.WebContactUs.OnSaveResponse -= ContactUsInstance_OnSaveResponse;
            }
            catch(Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private async Task ContactUsInstance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {

            // A missing or empty batch returns before the PerfMonitor is created, so it is neither
            // timed nor logged.
            if (e.SaveResponses == null)
                return;
            if (e.SaveResponses.Count == 0)
                return;
            PerfMonitor monitor = new PerfMonitor(nameof(ContactUsInstance_OnSaveResponse));
            try
            {
                LogBusiness.CreateLogAndSave($"ContactUsInstance_OnSaveResponse with Count {e.SaveResponses?.Count} ", "", LogPartEnum.ContactUs);

                if (e?.SaveResponses?.Count > 0)
                {
                    foreach (var sr in e.SaveResponses)
                    {
                        if (sr == null)
                            continue;

                        // Awaited, so results are applied one after another. Unknown guids are
                        // skipped through the null check.
                        var contact = ContactUsBusiness.Get(sr.Guid);
                        if (contact != null)
                            await contact.SetSaveResultAsync(sr, e.Connection.cancellationToken, 5, "");
                    }
                }
            }
            catch (OperationCanceledException )
            {
                // If the connection token is cancelled, the loop ends quietly: records not yet
                // reached keep their previous state, and nothing is logged.
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        private async Task ContactUsInstance_OnSync(object sender, ConnectionEventArgs<WebContactUs> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(ContactUsInstance_OnSync));
            try
            {
                LogBusiness.CreateLogAndSave($"ContactUsInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.ContactUs);

                if (e.ConnectionData == null)
                    return;
                // An empty part saves nothing but is still counted.
                if (e.ConnectionData.Any())
                {
                    var ret = await ContactUsBusiness.SaveRangeAsync(ContactUsMapper.Instance.MapList(e.ConnectionData), 10, "");

                    // On a failed save the error is sent and the method returns before
                    // PacketManager, so this part is never reported and cannot trigger sync-done.
                    if (ret.HasError)
                    {
                        ret.SendError();
                        return;
                    }
                }

                // PacketManager gets the part number, total parts and packet reference id. Only
                // when it returns true is the sync-done for this partition built and sent.
                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                {
                    var sync_done = Sync.GenerateSyncDone(EntityPart.ContactUs, e.PartitionId);
                    await cpm.Buffer.SendData(sync_done);
                    LogBusiness.CreateLogAndSave("ContactUsInstance_OnSync Send SyncDone", "", LogPartEnum.ContactUs);
                }


            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        private async Task ContactUsInstance_OnReadResponse(object sender, ConnectionEventArgs<WebContactUs> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(ContactUsInstance_OnReadResponse));
            try
            {
                LogBusiness.CreateLogAndSave($"ContactUsInstance_OnReadResponse with Count {e.ConnectionData?.Count}  ", "", LogPartEnum.ContactUs);

                if (e.ConnectionData == null)
                    return;
                if (e.ConnectionData?.Any() != true)
                    return;

                // A read response only stores data; unlike the sync handler, no part bookkeeping
                // or sync-done reply follows.
                var ret = await ContactUsBusiness.SaveRangeAsync(ContactUsMapper.Instance.MapList(e.ConnectionData), 10, "");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        public async Task<ReturnedSaveFuncInfo> AddAndSend(WebContactUs item, CancellationToken token)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                // The token is checked after each step, so a cancellation returns an error result
                // without throwing, and the steps that already ran stay in effect. For example, if
                // the token is cancelled after the local save, the item is stored but never sent.
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                ContactUsBusiness b = ContactUsMapper.Instance.Map(item);
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                // If the mapper returns null, the local save is skipped, but the original item is
                // still sent below.
                if (b != null)
                    await b.SaveAsync(token, 60000, 10, "", true, false);

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                List<Packet> sr = WebContactUs.GenerateSaveRequest(new System.Collections.Generic.List<WebContactUs> { item });
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                // The send result is recorded in ret. Exceptions are caught below and stored in
                // ret as well, so callers see failures only through the returned value.
                ret.AddReturnedValue(await cpm.Buffer.SendData(sr));
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

            }
            catch (OperationCanceledException oex)
            {
                // Cancellation is recorded in ret without being logged, unlike other exceptions.
                ret.AddReturnedValue(oex);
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
