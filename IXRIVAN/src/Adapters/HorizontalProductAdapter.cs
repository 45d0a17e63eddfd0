using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using EntityCache.Business;
using IXRIVAN.Classes;
using IXRIVAN.Fragments;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.Adapters
{
    /// <summary>
    /// Product list, one row per product with code, name, stock, price and image. It is the
    /// read-only catalogue form of HorizontalFactorProductAdapter: there are no quantity controls,
    /// and the image opens the product details.
    /// </summary>
    class HorizontalProductAdapter : AppBaseAdapter<ProductCompactBusiness>
    {
        ProductFilter filter;
        readonly Guid groupGuid;
        readonly Guid defaultDepot;
        readonly CultureInfo culture = new CultureInfo("en-US");

        public HorizontalProductAdapter(AppCompatActivity context, IEnumerable<ProductCompactBusiness> products, RecyclerView recycler, Guid groupGuid) : base(context, recycler, products)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(HorizontalProductAdapter)))
            {
                try
                {
                    this.groupGuid = groupGuid;
                    defaultDepot = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.DepotGuid;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        public override int ItemCount => items?.Count ?? 0;

        public override IFilter<ProductCompactBusiness> Filter => filter ??= new ProductFilter(this, context, groupGuid, null, defaultDepot);

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(OnBindViewHolder)))
            {
                try
                {
                    var vh = holder as HorizontalProductViewHolder;
                    var item = items[position];
                    vh.Code.Text = item.IdProduct;
                    vh.Name.Text = item.Name;
                    vh.Inventory.Text = item.Amount.ToString(culture);
                    vh.Price.Text = item.Sell(EnPriceType.sell1).ToString("N0");
                    if (!string.IsNullOrEmpty(item.PicFullPath))
                        Glide.With(vh.Image).Load(item.PicFullPath).Thumbnail(0.1f).Into(vh.Image);
                    else
                        Glide.With(vh.Image).Load(Resource.Drawable.noitem_shop).Into(vh.Image);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(OnCreateViewHolder)))
            {
                try
                {
                    View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.product_horizontal_factor_cell, parent, false);
                    // The quantity controls of the shared row layout have no use in the catalogue.
                    foreach (var id in new[] { Resource.Id.btn_decrease1, Resource.Id.btn_increase1, Resource.Id.txt_value, Resource.Id.btn_decrease2, Resource.Id.btn_increase2, Resource.Id.txt_value2, Resource.Id.imgEdit })
                    {
                        var control = itemView.FindViewById<View>(id);
                        if (control != null)
                            control.Visibility = ViewStates.Gone;
                    }
                    itemView.FindViewById<ImageView>(Resource.Id.pic).Click += Image_Click;
                    return new HorizontalProductViewHolder(itemView);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return null;
                }
            }
        }

        private void Image_Click(object sender, EventArgs e)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(Image_Click)))
            {
                try
                {
                    View item = (View)((View)sender).Parent;
                    while (item != null && item.Parent is View parent && parent != recycler)
                        item = parent;
                    var position = recycler.GetChildAdapterPosition(item);
                    if (position > -1 && position < items.Count)
                        ProductDetailDialogFragment.NewInstance(items[position].Guid).Show(context.SupportFragmentManager, "productDetail");
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        class HorizontalProductViewHolder : RecyclerView.ViewHolder
        {
            public HorizontalProductViewHolder(View view) : base(view)
            {
                Name = view.FindViewById<PersianTextView>(Resource.Id.name);
                Code = view.FindViewById<PersianTextView>(Resource.Id.code);
                Image = view.FindViewById<ImageView>(Resource.Id.pic);
                Price = view.FindViewById<PersianTextView>(Resource.Id.price);
                Inventory = view.FindViewById<PersianTextView>(Resource.Id.inventory);
            }

            public PersianTextView Name { get; set; }
            public PersianTextView Code { get; set; }
            public ImageView Image { get; set; }
            public PersianTextView Price { get; set; }
            public PersianTextView Inventory { get; set; }
        }
    }
}
