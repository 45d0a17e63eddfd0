/*
 * Feeds an Android list view with strings loaded from Desc.GetAll at construction, either all of
 * them or only those for one DescSection, and shows each in its own inflated row. Every
 * constructor and method runs inside a PerfMonitor using block and sends exceptions to WebErrorLog
 * instead of rethrowing them.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using IXRIVAN.DAL;
using IXRIVAN.ViewAux;
using System;
using System.Collections.Generic;

namespace IXRIVAN.Adapters
{
    class DescriptionMakerAdapter : BaseAdapter<string>
    {
        readonly Activity context;
        List<string> items;

        public DescriptionMakerAdapter(Activity context)
        {
            using (var pmp = new PacketParser.Entities.PerfMonitor())
            {
                try
                {
                    // A null result becomes an empty list, so Count is 0 and the list shows no
                    // rows.
                    items = Desc.GetAll() ?? new List<string>();
                    this.context = context;
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public DescriptionMakerAdapter(PacketParser.Entities.DescSection type, Activity context)
        {
            using (var pmp = new PacketParser.Entities.PerfMonitor())
            {
                try
                {
                    // Same load as the other constructor, but only for the given section.
                    items = Desc.GetAll(type) ?? new List<string>();
                    this.context = context;
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public override string this[int position] => items[position];
        public override int Count => items.Count;

        public override long GetItemId(int position)
        {
            using (var pmp = new PacketParser.Entities.PerfMonitor())
            {
                try
                {
                    // The row id is the position itself, so row 3 has id 3.
                    return position;
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
            // Reached only when the try block throws.
            return 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            using (var pmp = new PacketParser.Entities.PerfMonitor())
            {
                try
                {
                    // A new row is inflated on every call and convertView is not reused. With
                    // attachToRoot false, the list view adds the row itself.
                    var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.AdapterDescriptionMaker, parent, false);

                    view.FindViewById<PersianTextView>(Resource.Id.AdapterDescriptonMakerTV).Text = items[position];

                    return view;
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
            // After a logged failure, null is returned in place of a row.
            return null;
        }
    }
}
