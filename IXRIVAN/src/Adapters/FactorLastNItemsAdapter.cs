/*
 * Lists recent orders of one document type, with customer name and sum, in a RecyclerView. The
 * constructor loads the orders of that type with OrderBusiness.GetAll, calls Reverse on the result
 * and keeps at most lastNCount entries in factorList. The adapter never changes that list
 * afterwards. OnBindViewHolder fills the name and price of each row and shades rows by parity.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Graphics;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using Android.Widget;
using AndroidX.Core.Content;
using PacketParser.Entities;

namespace IXRIVAN.Adapters
{
    class FactorLastNItemsAdapter : RecyclerView.Adapter
    {
        List<OrderReportBusiness> factorList;
        Document type;

        public FactorLastNItemsAdapter(Document type, int lastNCount)
        {
            using (new PerfMonitor())
            {
                try
                {
                    this.type = type;
                    // Reverse is called before the null-conditional Take, so a null result from
                    // GetAll throws here and is logged, and factorList stays null.
                    var list = OrderBusiness.GetAll(type);
                    list.Reverse();
                    // Take keeps at most lastNCount entries. With 10 orders and lastNCount 3 the
                    // adapter has 3 rows; with lastNCount 20 it has all 10; zero or a negative
                    // count gives none.
                    factorList = list?.Take(lastNCount)?.ToList();
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public override int ItemCount
        {
            get
            {
                // factorList is null when construction failed, and the count is then zero.
                return factorList?.Count ?? 0;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (new PerfMonitor())
            {
                try
                {
                    var viewholder = holder as FactorLastNItemsViewHolder;
                    // position comes from the RecyclerView and stays below ItemCount, which is the
                    // size of this same list.
                    var item = factorList[position];

                    viewholder.Name.Text = item.CustomerFullName;
                    // The sum is shown with grouping and no decimals, per the current culture.
                    viewholder.Price.Text = item.Sum.ToString("N0");

                    // This shading puts clr_Gray4 on even positions, starting with the first row.
                    if ((position % 2) == 0)
                    {
                        viewholder.Parent.SetBackgroundColor(new Color(ContextCompat.GetColor(viewholder.Parent.Context, Resource.Color.clr_Gray4)));
                    }
                    else
                    {
                        viewholder.Parent.SetBackgroundColor(new Color(ContextCompat.GetColor(viewholder.Parent.Context, Resource.Color.clr_Gray3)));
                    }
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (new PerfMonitor())
            {
                try
                {
                    var itemView = LayoutInflater.From
                              (parent.Context).
                              Inflate
                              (Resource.Layout.item_factor_last_n, parent, false);
                    return new FactorLastNItemsViewHolder(itemView);
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Caches the name, price and background views of a row once, when it is created.
        /// </summary>
        private class FactorLastNItemsViewHolder : RecyclerView.ViewHolder
        {
            public FactorLastNItemsViewHolder(View itemView) : base(itemView)
            {
                Name = itemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.name);
                Price = itemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.price);
                Parent = itemView.FindViewById<LinearLayout>(Resource.Id.parent);
            }

            public ViewAux.PersianTextView Name { get; set; }
            public ViewAux.PersianTextView Price { get; set; }
            public LinearLayout Parent { get; set; }
        }
    }
}
