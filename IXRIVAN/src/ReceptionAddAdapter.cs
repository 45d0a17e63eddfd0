/*
 * Lists payment and receipt entries held as plain objects, each read through IParDarDet for its
 * price, short description and Guid. Edit and remove buttons are hidden once the list is final. A
 * button click finds the row's adapter position and hands the item to the hosting activity through
 * IReception. Removal also drops the item from this list, while EditItem lets a caller swap in a
 * changed item at a given position. Add, EditItem and Remove_Click each send a RecyclerView change
 * notice after touching the list, so the rows stay in step with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using IXRIVAN.Activities;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser;

using Color = Android.Graphics.Color;

namespace IXRIVAN
{
    public class ReceptionAddAdapter : RecyclerView.Adapter
    {
        private readonly Activity context;
        private readonly bool isFinal;
        /// <summary>
        /// Entries are typed as object, so every read casts them to IParDarDet.
        /// </summary>
        List<object> items;
        private readonly RecyclerView recycler;

        public ReceptionAddAdapter(Activity context, List<Object> items , bool isFinal, RecyclerView recycler)
        {
            using (new PerfMonitor())
            {
                try
                {
                    this.context = context;
                    // A null list throws inside the try, so the exception is only logged and the
                    // adapter keeps a null list, which ItemCount reports as zero.
                    this.items = items ?? throw new ArgumentNullException(nameof(items));
                    this.isFinal = isFinal;
                    this.recycler = recycler;
                }
                catch (Exception ex)
                { 
                    ex.StartLog(); 
                }
            }
        }

        public override int ItemCount
        {
            get
            {
                return items?.Count ?? 0;
            }
        }

        public void Add(object rec)
        {
            using (new PerfMonitor())
            {
                try
                {
                    items.Add(rec);
                    // The new entry is always last, so only that one row is inserted instead of
                    // redrawing the whole list.
                    NotifyItemInserted(items.Count - 1);
                }
                catch(Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // The sender is the edit icon, and its direct parent is passed as the row
                    // view, so the position lookup depends on the icon sitting directly inside the
                    // row's root.
                    var vh = (sender as View).Parent as View;
                    var pos = recycler.GetChildAdapterPosition(vh);
                    (context as Interfaces.IReception).EditReceptionItem(items[pos], pos);
                }
                catch(Exception ex)
                { ex.StartLog();  }
            }
        }

        public void EditItem(object item , int position)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // Positions past the end are ignored.
                    if (position >= items.Count)
                            return;
                    // An entry is replaced only when the new object has the same runtime type and
                    // the same Guid as the one already there. If position 2 holds a
                    // ReceptionNaghdBusiness with Guid G, a ReceptionNaghdBusiness with Guid G
                    // replaces it. A different Guid, or a ReceptionCheckBusiness, leaves it
                    // unchanged.
                    if (item.GetType() == items[position].GetType())
                    {
                        switch (item)
                        {
                            case ReceptionCheckBusiness _rc:
                                if (_rc.Guid == (items[position] as IParDarDet).Guid)
                                    items[position] = _rc;
                                break;
                            case ReceptionHavaleBusiness _rh:
                                if (_rh.Guid == (items[position] as IParDarDet).Guid)
                                    items[position] = _rh;
                                break;
                            case ReceptionNaghdBusiness _rn:
                                if (_rn.Guid == (items[position] as IParDarDet).Guid)
                                    items[position] = _rn;
                                break;
                            case PardakhtCheckShBusiness _pc:
                                if (_pc.Guid == (items[position] as IParDarDet).Guid)
                                    items[position] = _pc;
                                break;
                            case PardakhtNaghdBusiness _pn:
                                if (_pn.Guid == (items[position] as IParDarDet).Guid)
                                    items[position] = _pn;
                                break;
                            case PardakhtBankBusiness _pb:
                                if (_pb.Guid == (items[position] as IParDarDet).Guid)
                                    items[position] = _pb;
                                break;
                        }
                    }
                    // The row is rebound whether or not the entry was replaced.
                    NotifyItemChanged(position);
                }
                catch (Exception ex)
                { 
                    ex.StartLog();
                }
            }
        }

        public override long GetItemId(int position)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // The Guid's hash becomes the row id; 0 is returned for a null entry or any
                    // failure.
                    return ((IParDarDet)items[position])?.Guid.GetHashCode() ?? 0;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return 0;
                }
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (new PerfMonitor())
            {
                try
                {
                    var _item = items[position];
                    var _viewholder = holder as ReceptionAddViewHolder;
                    if (_viewholder == null)
                        return;
                    var itemPrice = ((IParDarDet)_item)?.Price ?? 0;
                    var itemDescription = ((IParDarDet)_item)?.ShortDescription ?? "";

                    // Rows alternate backgrounds: positions 0, 2 and 4 use the listviewItemOdd
                    // colour, and 1, 3 and 5 use listviewItemEven.
                    if (position % 2 == 0)
                        _viewholder.AlmightyParent.SetBackgroundColor(new Color(ContextCompat.GetColor(context, Resource.Color.listviewItemOdd)));
                    else
                        _viewholder.AlmightyParent.SetBackgroundColor(new Color(ContextCompat.GetColor(context, Resource.Color.listviewItemEven)));

                    // Both buttons are set on every bind because holders are reused across rows.
                    if (!isFinal)
                    {
                        _viewholder.Edit.Visibility = ViewStates.Visible;
                        _viewholder.Remove.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        _viewholder.Edit.Visibility = ViewStates.Gone;
                        _viewholder.Remove.Visibility = ViewStates.Gone;
                    }
                        

                    _viewholder.Edit.SetColorFilter(Color.DarkGreen);
                    _viewholder.Remove.SetColorFilter(Color.DarkRed);

                    _viewholder.Description.Text = itemDescription;

                    // N0 prints the price with the current culture's group separators and no
                    // decimals, so 1500000 shows as 1,500,000 under a comma-grouping culture.
                    _viewholder.Price.Text = itemPrice.ToString("N0");
                }
                catch (Exception ex)
                { 
                    ex.StartLog(); 
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (new PerfMonitor())
            {
                try
                {
                    var itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.LayoutReceptionAddItem, parent, false);
                    var EditButton = itemview.FindViewById<ImageView>(Resource.Id.LayoutReceptionAddItem_Edit);
                    var RemoveButton = itemview.FindViewById<ImageView>(Resource.Id.LayoutReceptionAddItem_Remove);
                    // Handlers are attached once per inflated view and the position is found at
                    // click time, so recycled rows neither add duplicate handlers nor act on a
                    // stale item.
                    EditButton.Click += Edit_Click;
                    RemoveButton.Click += Remove_Click;

                    return new ReceptionAddViewHolder(itemview);
                }
                catch (Exception ex)
                { 
                    ex.StartLog(); 
                    return null; 
                }
            }
        }

        private void Remove_Click(object sender, EventArgs e)
        {
            using (new PerfMonitor())
            {
                try
                {
                    var vh = (sender as View).Parent as View;
                    var pos = recycler.GetChildAdapterPosition(vh);
                    (context as Interfaces.IReception).RemoveReceptionItem(items[pos]);
                    // The activity is told about the entry before it is removed here, while
                    // items[pos] still refers to it.
                    items.RemoveAt(pos); 
                    // A full refresh, rather than a removal notice, rebinds every row so the
                    // alternating backgrounds follow the shifted positions.
                    NotifyDataSetChanged();
                }
                catch (Exception ex)
                { ex.StartLog(); }
            }
        }

        /// <summary>
        /// Caches the row's views once per inflated layout, so binding does not search the view
        /// tree each time.
        /// </summary>
        private class ReceptionAddViewHolder : RecyclerView.ViewHolder
        {
            public ReceptionAddViewHolder(View itemView) : base(itemView)
            {
                this.Price = itemView.FindViewById<PersianTextView>(Resource.Id.LayoutReceptionAddItem_Price);
                this.Description = itemView.FindViewById<PersianTextView>(Resource.Id.LayoutReceptionAddItem_Description);
                this.Edit = itemView.FindViewById<ImageView>(Resource.Id.LayoutReceptionAddItem_Edit);
                this.Remove = itemView.FindViewById<ImageView>(Resource.Id.LayoutReceptionAddItem_Remove);
                this.AlmightyParent = itemView.FindViewById<LinearLayout>(Resource.Id.LayoutReceptionAddItem_AlmightyParent);
            }

            public PersianTextView Price { get; }
            public PersianTextView Description { get; }
            public ImageView Edit { get; }
            public ImageView Remove { get; }
            public LinearLayout AlmightyParent { get; }
        }
    }
}
