/*
 * Binds product items to small grid rows that show the name, price lines and picture, and opens a
 * product detail dialog when the picture is tapped. The constructor reads the current user's depot
 * once, and the filter, built on first use, combines it with the group guid given at construction.
 * Each bind rebuilds the price text from the user's current product settings through
 * GetVisiblePrice. It then loads either the picture path or a placeholder through Glide. Click
 * handlers are attached when a row is created, and a tap resolves the row's adapter position
 * through the recycler before reading items.
 */
using Android.Content;
using Android.Graphics;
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
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXRIVAN.Adapters
{
    /// <summary>
    /// Small product grid showing name, the price levels enabled for the user, and image.
    /// </summary>
    class SmallGridProductAdapter : AppBaseAdapter<ProductCompactBusiness>
    {
        ProductFilter filter;
        Guid GroupGuid;
        /// <summary>
        /// Set only in the constructor; if reading the current user fails, it keeps its default
        /// value and the filter is built with that.
        /// </summary>
        readonly Guid defaultAnbar;

        /// <summary>
        /// The product list goes to the base constructor, while this body sets only the group and
        /// depot.
        /// </summary>
        public SmallGridProductAdapter(IEnumerable<ProductCompactBusiness> products, AppCompatActivity context, AndroidX.RecyclerView.Widget.RecyclerView recycler, Guid groupGuid) : base(context, recycler, products)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(SmallGridProductAdapter)))
            {
                int line = 0;
                try
                {
                    this.GroupGuid = groupGuid;
                    // Read once, so a later change to the user's depot does not reach this adapter
                    // or its filter.
                    defaultAnbar = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.DepotGuid;
                }
                catch (Exception ex)
                {
                    // line never changes from 0 here, so the log always reports line:0.
                    ex.StartLog($"line:{line}");
                }
            }

        }

        /// <summary>
        /// A null list gives zero rows instead of throwing.
        /// </summary>
        public override int ItemCount => items?.Count ?? 0;

        public override IFilter<ProductCompactBusiness> Filter
        {
            get
            {
                // The filter is built lazily and then reused, so group and depot are fixed at
                // first use.
                if (filter == null)
                    filter = new ProductFilter(this, context, GroupGuid, null, defaultAnbar);
                return filter;
            }
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(OnBindViewHolder)))
            {
                // The value logged with an exception marks the last step passed: Line:4, for
                // example, means the failure came while building the price text.
                int line = 0;
                try
                {
                    line = 1;
                    // A holder of another type gives null here, so the first property access
                    // throws and the log shows Line:3.
                    SmallGridProductViewHolder vholder = holder as SmallGridProductViewHolder;
                    line = 2;
                    var product = items[position];
                    line = 3;
                    vholder.Name.Text = product.Name;
                    line = 4;
                    // Price text is rebuilt on every bind, so changes to the user's price settings
                    // show on the next bind.
                    vholder.Price.Text = GetVisiblePrice(position);

                    line = 5;
                    // A null or empty path selects the placeholder.
                    if (!string.IsNullOrEmpty(product.PicFullPath))
                    {
                        line = 6;
                        // Thumbnail(0.1f) first shows a copy at a tenth of full size while the
                        // full image loads.
                        Glide.With(vholder.ProductImage).Load(product.PicFullPath).Thumbnail(0.1f).Into(vholder.ProductImage);
                        line = 7;
                    }
                    else
                    {
                        line = 8;
                        // Going through Glide rather than setting the drawable directly replaces
                        // any request a recycled row may still have pending into this view.
                        Glide.With(vholder.ProductImage).Load(Resource.Drawable.product_placeholder).Into(vholder.ProductImage);
                    }
                }
                catch (Exception ex)
                {
                    ex.StartLog($"Line:{line}");
                }
            }

        }

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(OnCreateViewHolder)))
                try
                {
                    // attachToRoot is false because RecyclerView adds the row itself.
                    var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ProductItemSmallGridView, parent, false);

                    var img = itemView.FindViewById<ImageView>(Resource.Id.ItemImage_View);
                    var Price = itemView.FindViewById<PersianTextView>(Resource.Id.item_price_textview);
                    var Name = itemView.FindViewById<PersianTextView>(Resource.Id.Item_Name_TextView);
                    // The handler is attached once per created row, not per bind, so recycled rows
                    // never stack handlers.
                    img.Click += ProductImage_Click;

                    // The holder looks the same views up again by id and keeps them for later
                    // binds.
                    return new SmallGridProductViewHolder(itemView);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            return null;
        }

        private void ProductImage_Click(object sender, EventArgs e)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(ProductImage_Click)))
                try
                {
                    // Assumes the image sits two levels below the row root in the layout.
                    View item = (View)((View)sender).Parent.Parent;
                    // Yields -1 when the view is not currently a row attached to this recycler.
                    var position = recycler.GetChildAdapterPosition(item);
                    // Ignores -1 and stale positions from rows being removed.
                    if (position > -1 && position < items.Count)
                    {
                        ProductDetailDialogFragment dialog = ProductDetailDialogFragment.NewInstance(items[position].Guid);
                        // The cast requires context to be a FragmentActivity; otherwise it throws,
                        // and the exception is logged instead of a dialog being shown.
                        dialog.Show(((AndroidX.Fragment.App.FragmentActivity)context).SupportFragmentManager, "productDetail");
                    }

                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
        }

        /// <summary>
        /// Joins the enabled price levels 1 to 8 in that order, one per line, each formatted with
        /// thousands separators. For example, levels 1 and 3 with prices 12000 and 9500 give
        /// "12,000\n9,500" in an invariant-style culture.
        /// </summary>
        private string GetVisiblePrice(int position)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(GetVisiblePrice)))
                try
                {
                    string priceString = "";

                    // Settings are read on every call, so each bind reflects the user's current
                    // price levels.
                    var s = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Products;

                    // Each enabled level adds one line ending in a newline; with only level 2
                    // enabled and a price of 1500, the text is "1,500\n" before trimming.
                    if (s.PriceLevel1)
                        priceString += items[position].Sell(EnPriceType.sell1).ToString("N0") + "\n";
                    if (s.PriceLevel2)
                        priceString += items[position].Sell(EnPriceType.sell2).ToString("N0") + "\n";
                    if (s.PriceLevel3)
                        priceString += items[position].Sell(EnPriceType.sell3).ToString("N0") + "\n";
                    if (s.PriceLevel4)
                        priceString += items[position].Sell(EnPriceType.sell4).ToString("N0") + "\n";
                    if (s.PriceLevel5)
                        priceString += items[position].Sell(EnPriceType.sell5).ToString("N0") + "\n";
                    if (s.PriceLevel6)
                        priceString += items[position].Sell(EnPriceType.sell6).ToString("N0") + "\n";
                    if (s.PriceLevel7)
                        priceString += items[position].Sell(EnPriceType.sell7).ToString("N0") + "\n";
                    if (s.PriceLevel8)
                        priceString += items[position].Sell(EnPriceType.sell8).ToString("N0") + "\n";

                    // Drops the trailing newline; with no levels enabled the result is empty.
                    if (priceString.Length > 0)
                        priceString = priceString.Substring(0, priceString.Length - 1);

                    return priceString;
                }
                catch (Exception ex)
                {
                    // Any failure, such as a bad position, yields an empty price string.
                    ex.StartLog();
                }

            // Reached only after an exception, so callers get an empty price rather than a partial
            // one.
            return "";
        }

        //++++++++++++++++++++++++++++++++++++++++++++++

        class SmallGridProductViewHolder : RecyclerView.ViewHolder
        {
            public ImageView ProductImage { get; set; }
            public PersianTextView Price { get; set; }
            public PersianTextView Name { get; set; }

            /// <summary>
            /// Views are found once here so that binds reuse the references instead of searching
            /// the row again.
            /// </summary>
            public SmallGridProductViewHolder(View itemView) : base(itemView)
            {
                ProductImage = itemView.FindViewById<ImageView>(Resource.Id.ItemImage_View);
                Price = itemView.FindViewById<PersianTextView>(Resource.Id.item_price_textview);
                Name = itemView.FindViewById<PersianTextView>(Resource.Id.Item_Name_TextView);
            }
        }
    }
}
