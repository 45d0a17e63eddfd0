/*
 * Shows PrdAnbarRelationBusiness items as rows: the item's Name followed by a colon, and its
 * Amount as a whole number with group separators. OnCreateViewHolder inflates the row and the
 * nested holder looks up both text views. OnBindViewHolder fills them inside a PerfMonitor scope
 * and logs any exception. A null list counts as zero rows.
 */
using AndroidX.RecyclerView.Widget;
using System.Collections.Generic;
using EntityCache.Business;
using PacketParser.Entities;
using System;
using Android.Views;
using IXRIVAN.ViewAux;

namespace IXRIVAN.Adapters
{
    public class ProductAnabrAdapter : RecyclerView.Adapter
    {
        private List<PrdAnbarRelationBusiness> _items;

        public ProductAnabrAdapter(List<PrdAnbarRelationBusiness> items)
            => _items = items;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {

                try
                {
                    PrdAnbarRelationBusiness item = _items[position];
                    viewHolder vh = holder as viewHolder;

                    (holder as viewHolder).Mojodi.Text = item.Amount.ToString("N0");

                    // The colon is added here, so the data itself holds the bare name.
                    vh.AnabrName.Text = item.Name + ":";
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder
            (ViewGroup parent, int viewType)
        {
            return new viewHolder(LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.anbarprd_row, parent, false));
        }

        public override int ItemCount
        {
            get
            {
                return _items?.Count ?? default(int);
            }
        }


        class viewHolder : RecyclerView.ViewHolder
        {
            public PersianTextView AnabrName { get; set; }
            public PersianTextView Mojodi { get; set; }

            public viewHolder(View itemView) : base(itemView)
            {
                // If a lookup fails, the error is logged and the property stays null. The
                // NullReferenceException that follows in OnBindViewHolder is also caught and
                // logged there.
                using (PerfMonitor monitor = new PerfMonitor())
                {

                    try
                    {
                        AnabrName = itemView.FindViewById<PersianTextView>
                       (Resource.Id.anbarname);
                        Mojodi = itemView.FindViewById<PersianTextView>
                       (Resource.Id.anbarmojodi);
                    }
                    catch (Exception e)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(e);
                    }
                }
            }
        }
    }
}
