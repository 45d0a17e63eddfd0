using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using EntityCache.Business;
using IXRIVAN.Adapters;
using IXRIVAN.Interfaces;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.Classes
{
    /// <summary>
    /// Searches the products of the adapter's group (with the user's product search settings, for
    /// the given order) and shows the result in the adapter. An empty query shows the adapter's
    /// whole list again.
    /// </summary>
    public class ProductFilter : IFilter<ProductCompactBusiness>
    {
        private readonly AppBaseAdapter<ProductCompactBusiness> adapter;
        private readonly Context context;
        private readonly OrderBusiness order;
        /// <summary>
        /// The depot whose stock the adapter shows.
        /// </summary>
        private readonly Guid depot;
        private Guid groupGuid;
        private CancellationTokenSource token = new CancellationTokenSource();

        public ProductFilter(AppBaseAdapter<ProductCompactBusiness> adapter, Context context, Guid groupGuid, OrderBusiness order, Guid depot)
        {
            this.adapter = adapter;
            this.context = context;
            this.groupGuid = groupGuid;
            this.order = order;
            this.depot = depot;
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

        public async Task<FilterResults<ProductCompactBusiness>> PerformFiltering(string constraint)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    // A newer query cancels the search still running for the previous one.
                    token.Cancel();
                    token = new CancellationTokenSource();

                    List<ProductCompactBusiness> found;
                    if (string.IsNullOrWhiteSpace(constraint))
                        found = adapter.OrginItems;
                    else
                        found = await ProductCompactBusiness.GetAllAsync(PacketParser.Text.FixString(constraint), token.Token, order,
                            groupGuid == Guid.Empty ? null : new List<Guid> { groupGuid });

                    if (found == null || found.Count == 0)
                        return new FilterResults<ProductCompactBusiness> { Count = 0, Values = null };
                    return new FilterResults<ProductCompactBusiness> { Count = found.Count, Values = found.ToList() };
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return new FilterResults<ProductCompactBusiness> { Count = 0, Values = null };
                }
            }
        }

        public void PublishResults(string constraint, FilterResults<ProductCompactBusiness> results)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    adapter.items = results?.Values ?? new List<ProductCompactBusiness>();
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
