using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using IXRIVAN.Adapters;
using IXRIVAN.Interfaces;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.Classes
{
    /// <summary>
    /// Searches the adapter's whole customer list in the fields the user chose in the customer
    /// settings (code, name, family, phone) and shows the matches. An empty query shows the whole
    /// list again.
    /// </summary>
    public class CustomersFilter : IFilter<CusCompactBusiness>
    {
        private readonly AppBaseAdapter<CusCompactBusiness> adapter;
        private readonly Context context;
        private Guid groupGuid;

        public CustomersFilter(AppBaseAdapter<CusCompactBusiness> adapter, Context context, Guid groupGuid)
        {
            this.adapter = adapter;
            this.context = context;
            this.groupGuid = groupGuid;
        }

        public async Task InvokeFilter(string query, Guid? groupGuid = null)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    if (groupGuid != null)
                        this.groupGuid = groupGuid.Value;
                    PublishResults(query, await PerformFiltering(query));
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        public Task<FilterResults<CusCompactBusiness>> PerformFiltering(string constraint)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    var list = adapter.OrginItems ?? new List<CusCompactBusiness>();
                    if (!string.IsNullOrWhiteSpace(constraint))
                    {
                        var query = PacketParser.Text.FixString(constraint);
                        var settings = UserAccBusiness.CurrentUser?.Settings?.CustomerS;
                        list = list.Where(x => x != null &&
                            ((settings == null || settings.SrchByCode) && (x.Code?.Contains(query) ?? false)
                            || (settings == null || settings.SrchByName) && (x.Name?.Contains(query) ?? false)
                            || (settings == null || settings.SrchByFamily) && (x.Family?.Contains(query) ?? false)
                            || (settings != null && settings.SrchByTel1) && (x.Tell1?.Contains(query) ?? false))).ToList();
                    }

                    if (list.Count == 0)
                        return Task.FromResult(new FilterResults<CusCompactBusiness> { Count = 0, Values = null });
                    return Task.FromResult(new FilterResults<CusCompactBusiness> { Count = list.Count, Values = list.ToList() });
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return Task.FromResult(new FilterResults<CusCompactBusiness> { Count = 0, Values = null });
                }
            }
        }

        public void PublishResults(string constraint, FilterResults<CusCompactBusiness> results)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    adapter.items = results?.Values ?? new List<CusCompactBusiness>();
                    adapter.context.RunOnUiThread(adapter.NotifyDataSetChanged);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }
    }
}
