/*
 * Shows products in a large grid where each cell has a name, an inventory line and an image, and a
 * tap on the image opens a detail dialog for that product. The base adapter holds the item list
 * and the recycler. This class builds a ProductFilter on first use from the group Guid and the
 * current user's depot Guid, both captured in the constructor. OnCreateViewHolder inflates a cell
 * and attaches the image click handler once. OnBindViewHolder fills the cell from items by
 * position, and the click handler maps the tapped view back to a position at tap time.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using EntityCache.Business;
using IXRIVAN.Classes;
using IXRIVAN.Fragments;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Settings.Accounting;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXRIVAN.Adapters
{
    class LargeGridProductAdapter : AppBaseAdapter<ProductCompactBusiness>
    {

        /// <summary>
        /// Built on the first read of Filter and kept for the adapter's life.
        /// </summary>
        private ProductFilter filter;
        readonly Guid GroupGuid;
        /// <summary>
        /// Depot Guid of the current user, read once at construction; if that read throws, it stays
        /// Guid.Empty and the filter receives that value.
        /// </summary>
        readonly Guid defaultAnbar;

        public LargeGridProductAdapter(IEnumerable<ProductCompactBusiness> products, AppCompatActivity context, AndroidX.RecyclerView.Widget.RecyclerView recycler, Guid groupGuid) : base(context, recycler, products)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(LargeGridProductAdapter)))
                try
                {
                    this.context = context;
                    this.GroupGuid = groupGuid;
                    defaultAnbar = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.DepotGuid;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }

        }

        /// <summary>
        /// Zero while items is null, so the RecyclerView shows nothing instead of throwing.
        /// </summary>
        public override int ItemCount => items?.Count ?? 0;

        public override IFilter<ProductCompactBusiness> Filter
        {
            get
            {
                // Because creation is lazy, the filter gets GroupGuid and defaultAnbar as the
                // constructor set them; later reads return the same instance, so its state carries
                // over between searches.
                if (filter == null)
                    filter = new ProductFilter(this, context, GroupGuid, null, defaultAnbar);
                return filter;
            }
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(OnBindViewHolder)))
                try
                {
                    LargeGridProductViewHolder vholder = holder as LargeGridProductViewHolder;
                    var product = items[position];

                    vholder.Name.Text = product.Name;

                    // The inventory line depends on the current user's Product_SeeMojoodi access
                    // flag: when true the fixed label is followed by product.Amount, otherwise the
                    // view is removed from layout.
                    if (EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.UserAccess.Product.Product_SeeMojoodi)
                        vholder.Inventory.Text = "موجودی: " + product.Amount.ToString();
                    else
                        vholder.Inventory.Visibility = ViewStates.Gone;

                    // With a picture path, Glide first shows a thumbnail at 10% of full size and
                    // then the full image; with none it loads the placeholder drawable, so a
                    // recycled cell never keeps the previous product's picture.
                    if (!string.IsNullOrEmpty(product.PicFullPath))
                        Glide.With(vholder.ProductImage).Load(product.PicFullPath).Thumbnail(0.1f).Into(vholder.ProductImage);
                    else
                    {
                        Glide.With(vholder.ProductImage).Load(Resource.Drawable.product_placeholder).Into(vholder.ProductImage);
                    }
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
        }

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(OnCreateViewHolder)))
                try
                {
                    // Inflated with attachToRoot false because the RecyclerView attaches the view
                    // itself.
                    var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ProductItemLargeGridView, parent, false);

                    var img = itemView.FindViewById<ImageView>(Resource.Id.ItemImage_View);
                    var PriceContainer = itemView.FindViewById<LinearLayout>(Resource.Id.item_price_container);
                    var Price = itemView.FindViewById<PersianTextView>(Resource.Id.item_price_textview);
                    var Name = itemView.FindViewById<PersianTextView>(Resource.Id.Item_Name_TextView);
                    var Inventory = itemView.FindViewById<PersianTextView>(Resource.Id.item_inventory_textview);
                    // The handler is attached once per created cell rather than on every bind, so
                    // a recycled cell does not pile up handlers; the position is worked out at tap
                    // time instead of being captured here.
                    img.Click += ProductImage_Click;

                    return new LargeGridProductViewHolder(itemView);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            // Reached only when inflation or a lookup has thrown; the exception is already logged
            // and null is returned.
            return null;
        }

        private void ProductImage_Click(object sender, EventArgs e)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(ProductImage_Click)))
            {
                // Records the last step reached, so the log shows where a failure happened; for
                // example, an exception from GetChildAdapterPosition is logged as Line:1.
                int line = 0;
                try
                {
                    // A tap that arrives while the activity is finishing is ignored, so no dialog
                    // is started on a closing activity.
                    if (context.IsFinishing)
                        return;
                    // The image sits two levels below the cell root, so its grandparent is the
                    // view the RecyclerView knows; changing the layout nesting changes which view
                    // is found here.
                    View ok = (View)((View)sender).Parent.Parent;
                    line = 1;
                    var position = recycler.GetChildAdapterPosition(ok);
                    line = 2;
                    // -1 comes back for a cell being removed or not yet laid out, and the upper
                    // bound covers items having shrunk, for example after filtering, before the
                    // tap was handled.
                    if (position < 0 || position >= items.Count)
                        return;
                    line = 3;
                    ProductDetailDialogFragment dialog = ProductDetailDialogFragment.NewInstance(items[position].Guid);
                    line = 4;
                    // Shown only if the cell is still visible on screen, under the fixed tag
                    // productDetail.
                    if (ok.IsShown)
                        dialog.Show(((AndroidX.Fragment.App.FragmentActivity)context).SupportFragmentManager, "productDetail");
                    line = 5;
                }
                catch (Exception ex)
                {
                    ex.StartLog($"Line:{line}");
                }

            }
        }

        //++++++++++++++++++++++++++++++++++++++++++++++

        private class LargeGridProductViewHolder : RecyclerView.ViewHolder
        {
            public ImageView ProductImage { get; set; }
            public PersianTextView Price { get; set; }
            public PersianTextView Name { get; set; }
            public PersianTextView Inventory { get; set; }
            public LinearLayout PriceContainer { get; set; }

            /// <summary>
            /// Each view is looked up once here so binding does not repeat FindViewById; a missing
            /// id leaves that property null.
            /// </summary>
            public LargeGridProductViewHolder(View itemView) : base(itemView)
            {
                ProductImage = itemView.FindViewById<ImageView>(Resource.Id.ItemImage_View);
                Price = itemView.FindViewById<PersianTextView>(Resource.Id.item_price_textview);
                Name = itemView.FindViewById<PersianTextView>(Resource.Id.Item_Name_TextView);
                Inventory = itemView.FindViewById<PersianTextView>(Resource.Id.item_inventory_textview);
                PriceContainer = itemView.FindViewById<LinearLayout>(Resource.Id.item_price_container);
            }
        }
    }
}
