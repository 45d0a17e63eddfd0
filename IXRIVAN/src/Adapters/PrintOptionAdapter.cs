/*
 * Shows the list from PrintOptions.Get() as checkboxes, each labelled with the option's display
 * text and checked according to IsActive. Each holder wires the row's click and long click to the
 * adapter's OnClick and OnLongClick. Those methods raise ItemClick and ItemLongClick with the row
 * view and its position. The adapter never changes IsActive itself, so any toggling is left to the
 * event subscribers.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using IXRIVAN.Classes;
using IXRIVAN.ViewAux;
using PacketParser;
using PacketParser.Entities;

namespace IXRIVAN.Adapters
{
    public class PrintOptionAdapter : RecyclerView.Adapter
    {
        public event EventHandler<PrintOptionAdapterClickEventArgs> ItemClick;
        public event EventHandler<PrintOptionAdapterClickEventArgs> ItemLongClick;
        List<PrintOptions> items;
        
        public PrintOptionAdapter()
        {
            // The options are loaded once, when the adapter is built. Later changes need a new
            // adapter or a notify call.
            items = PrintOptions.Get();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var id = Resource.Layout.printoption_row;

            var itemView = LayoutInflater.From(parent.Context).
                        Inflate(id, parent, false);

            // Method groups are passed, so every holder forwards its clicks to this adapter's
            // events.
            var vh = new PrintOptionAdapterViewHolder(itemView, OnClick, OnLongClick);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];

            var vh = viewHolder as PrintOptionAdapterViewHolder;

            vh.PersianCheckBox.Text = item.Option.GetDisplay();
            // Checked is set on every bind, so a reused checkbox does not keep the previous row's
            // state.
            vh.PersianCheckBox.Checked = item.IsActive;
        }

        public override int ItemCount
        {
            get { return items.Count; }
        }

        void OnClick(PrintOptionAdapterClickEventArgs args) 
        {
            // With no subscriber, the click is simply ignored.
            ItemClick?.Invoke(this, args);
        }

        void OnLongClick(PrintOptionAdapterClickEventArgs args)
        {
            ItemLongClick?.Invoke(this, args);
        }
    }


    public class PrintOptionAdapterViewHolder : RecyclerView.ViewHolder
    {
        public PersianCheckBox PersianCheckBox { get; set; }
        public PrintOptionAdapterViewHolder(View itemView, Action<PrintOptionAdapterClickEventArgs> clickListener,
                            Action<PrintOptionAdapterClickEventArgs> longClickListener) : base(itemView)
        {
            PersianCheckBox = itemView.FindViewById<PersianCheckBox>(Resource.Id.checkbox);
            // AdapterPosition is read when the click happens, not when the holder is built, so a
            // reused holder reports its current row. It can be -1 while a layout is pending.
            itemView.Click += (sender, e) => clickListener(
                new PrintOptionAdapterClickEventArgs { View = itemView, Position = AdapterPosition });
            itemView.LongClick += (sender, e) => longClickListener(
                new PrintOptionAdapterClickEventArgs { View = itemView, Position = AdapterPosition });
        }
    }

    public class PrintOptionAdapterClickEventArgs : EventArgs
    {
        public View View { get; set; }
        public int Position { get; set; }
    }
}
