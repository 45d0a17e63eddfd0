using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN
{
    /// <summary>
    /// The customer group drawer: row 0 is "all customers" (its item is null), the rows after it
    /// are the customer groups.
    /// </summary>
    public class CustomersGroupAdapter : BaseAdapter<CusGroupBusiness>
    {
        private readonly AppCompatActivity context;
        private readonly List<CusGroupBusiness> groups = new List<CusGroupBusiness>();

        public CustomersGroupAdapter(AppCompatActivity context)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    this.context = context;
                    groups = CusGroupBusiness.GetAll() ?? groups;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        public override CusGroupBusiness this[int position] => position <= 0 || position > groups.Count ? null : groups[position - 1];

        public override int Count => groups.Count + 1;

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    var view = convertView ?? LayoutInflater.From(context).Inflate(Resource.Layout.drawer_product_group_item, parent, false);
                    view.FindViewById<TextView>(Resource.Id.product_group_item_name).Text = this[position]?.Name ?? "همه اشخاص";
                    var icon = view.FindViewById<ImageView>(Resource.Id.product_group_childs);
                    if (icon != null)
                        icon.Visibility = ViewStates.Gone;
                    return view;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return convertView;
                }
            }
        }
    }
}
