/*
 * Shows product groups as rows in a drawer list and lets a tap either open a group's children or
 * move back up one level. OnCreateViewHolder inflates each row and attaches the row container's
 * click to AlmightyParent_Click. OnBindViewHolder paints the name, the colors and an arrow icon
 * from the model at that position. A click rebuilds the shared list in place, using the static
 * ProductGroupModel.SelectedParentGuid to tell whether the tapped row is the current parent, then
 * informs the hosting activity and redraws. Most methods time their work with a PerfMonitor
 * disposed in finally, and they log exceptions instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using IXRIVAN.Classes.Models;
using IXRIVAN.Interfaces;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.Adapters
{
    class ProductGroupsDrawerAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// The hosting activity builds models, resolves colors and, when it implements
        /// IProductActivityHasGroup, receives group changes; Dispose clears it.
        /// </summary>
        private AppCompatActivity context = null;
        /// <summary>
        /// Rows in display order, indexed by adapter position; both the click handler and the bind
        /// step read it by position.
        /// </summary>
        private List<ProductGroupModel> list = null;
        /// <summary>
        /// Maps a clicked row view back to its adapter position.
        /// </summary>
        private RecyclerView recycler = null;
        public ProductGroupsDrawerAdapter(AppCompatActivity context, IEnumerable<ProductGroupModel> list, RecyclerView recycler, Guid parentGroup)
        {
            PerfMonitor m = new PerfMonitor(); 
            try
            {
                // The list is copied, so later sorting and in-place edits leave the caller's
                // sequence untouched.
                this.list = list.ToList() ?? throw new ArgumentNullException(nameof(list));
                this.context = context ?? throw new ArgumentNullException(nameof(context));
                this.recycler = recycler;                
                // Rows are ordered by group name here and in ChangeItemSet; the lists rebuilt by
                // the click handler are not sorted.
                this.list = this.list.OrderBy(x => x.GroupBusiness.Name).ToList();
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed; if the list argument was null the field stays
                // null and ItemCount reports 0.
                e.StartLog();
            }
            finally
            { 
                m.Dispose();
            }
        }

        /// <summary>
        /// Reports 0 after Dispose or a failed constructor rather than throwing.
        /// </summary>
        public override int ItemCount => list?.Count ?? 0;

        private async void AlmightyParent_Click(object sender, EventArgs e)
        {
            PerfMonitor m = new PerfMonitor(); 
            try
            {
                int position = recycler.GetChildAdapterPosition((View)sender);
                ProductGroupModel product = list[position];
                
                // Tapping the row that is already the selected parent means going back up one
                // level.
                if (product.GroupBusiness.Guid == ProductGroupModel.SelectedParentGuid)
                {
                    if (product.GroupBusiness.Parent == null)
                    {
                        // At the top level, every group is reloaded and the list is rebuilt from
                        // it.
                        var parent = await PrdGroupBusiness.GetAllAsync(true);
                        list.Clear();
                        foreach (var item in parent)
                        {
                            list.Add(new ProductGroupModel(item, context));
                        }
                        // Clearing the parent and nulling product skips the expand step below, so
                        // the activity receives a null group.
                        ProductGroupModel.SelectedParentGuid = Guid.Empty;
                        product = null;
                    }
                    else
                    {
                        // Otherwise the parent's parent becomes the target, and the block below
                        // expands it when it has children.
                        product = new ProductGroupModel(product.GroupBusiness.Parent, context);
                    }
                }

                // Expanding puts the group first and its children after it; tapping group A with
                // children B and C gives the rows A, B, C with A selected.
                if (product?.GroupBusiness.PrdGroupBusinesses?.Any() == true)
                {
                    list.Clear();
                    list.Add(product);
                    product.IsSelected = true;
                    foreach (var model in product.GroupBusiness.PrdGroupBusinesses)
                    {
                        list.Add(new ProductGroupModel(model, Info.Application.Context));
                    }
                }
                else
                {
                    // A group without children keeps the current rows and only moves the
                    // selection: every flag is cleared, then the tapped row is marked.
                    if (product != null)
                    {
                        foreach (var item in list)
                        {
                            item.IsSelected = false;
                        }
                        product.IsSelected = true;
                    }
                }

                if (context is IProductActivityHasGroup productActivity)
                {
                    // The activity is awaited before the redraw, so it sees the new group first.
                    await productActivity.SelectedGroupChanged(product?.GroupBusiness);
                }

                // A full redraw is needed because the list may have been replaced entirely.
                NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
            finally
            { 
                m.Dispose();
            }
        }

        /// <summary>
        /// Replaces all rows from outside the adapter and sorts them by name.
        /// </summary>
        public void ChangeItemSet(IEnumerable<ProductGroupModel> list, Guid parentGuid)
        {
            PerfMonitor m = new PerfMonitor(); 
            try
            {
                this.list = list.ToList() ?? throw new ArgumentNullException(nameof(list));

                // An empty set still replaces the list and redraws it, but skips the sort.
                if (this.list.Count == 0)
                {
                    NotifyDataSetChanged();
                    return;
                }

                this.list = this.list.OrderBy(x => x.GroupBusiness.Name).ToList();

                NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
            finally
            { 
                m.Dispose();
            }
        }


        private bool isDisposed = false;
        /// <summary>
        /// Repeated calls return at once; afterwards ItemCount is 0 and any later click or bind
        /// fails and is logged.
        /// </summary>
        public void Dispose()
        {
            if (isDisposed)
            {
                return;
            }
            isDisposed = true;
            list = null;

            recycler = null;


            context = null;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            PerfMonitor m = new PerfMonitor();
            // Records the last stage reached, so the logged exception shows where binding stopped.
            int step = 0;
            try
            {
                var item = holder as GroupDrawerViewHolder;
                step = 1;
                var itemModel = list[position];
                // The model keeps its current position.
                itemModel.Position = position;
                step = 2;
                item.GroupName.Text = itemModel.GroupBusiness.Name;

                // Row and text colors come from the model, and the icon is first tinted with the
                // text color.
                item.AlmightyParent.SetBackgroundColor(itemModel.BackgroundColor);
                item.GroupName.SetTextColor(itemModel.TextColor);

                item.Icon.SetColorFilter(itemModel.TextColor);
                

                // A group with children shows a down arrow tinted with the textColor resource,
                // replacing the earlier tint.
                if (itemModel.GroupBusiness.HasChildren())
                {
                    step = 7;
                    item.Icon.Visibility = ViewStates.Visible;
                    step = 8;
                    item.Icon.SetImageResource(Resource.Drawable.SvgArrowDown);
                    step = 9;
                    item.Icon.SetColorFilter(new Color(ContextCompat.GetColor(context, Resource.Color.textColor)));
                    step = 9;
                }
                else
                {
                    item.Icon.Visibility = ViewStates.Gone;
                }

                // The group image is hidden on every row.
                item.GroupImage.Visibility = ViewStates.Gone;
                step = 14;
                // The current parent row shows a right arrow instead; an empty SelectedParentGuid
                // means no parent is open.
                if (ProductGroupModel.SelectedParentGuid != Guid.Empty && itemModel.GroupBusiness.Guid == ProductGroupModel.SelectedParentGuid)
                {
                    step = 20;
                    item.Icon.Visibility = ViewStates.Visible;
                    step = 21;
                    item.Icon.SetImageResource(Resource.Drawable.SvgArrowRight);
                    step = 22;
                    item.Icon.SetColorFilter(new Color(ContextCompat.GetColor(context, Resource.Color.textColor)));
                    step = 23;
                }
                else if (!itemModel.GroupBusiness.HasChildren())
                {
                    item.Icon.Visibility = ViewStates.Gone;
                    step = 24;
                    
                }
            }
            catch (Exception ex)
            {
                ex.StartLog($"line:{step}");
            }
            finally
            {
                m.Dispose();
            }
        }

        private void Icon_Click(object sender, EventArgs e)
        {
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            PerfMonitor m = new PerfMonitor();
            
            try
            {
                // The row is inflated without being attached, so that RecyclerView can add it
                // itself.
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.drawer_product_group_item, parent, false);
                var btn = itemView.FindViewById<LinearLayout>(Resource.Id.almightyParent);
                // The handler is attached once for each created view, not on each bind, so a
                // recycled row is never subscribed twice; its position is looked up when it is
                // clicked.
                btn.Click += AlmightyParent_Click;
                return new GroupDrawerViewHolder(itemView);
            }
            catch (Exception e)
            {
                e.StartLog();
                // A failed inflate returns null after logging.
                return null;
            }
            finally
            { 
                m.Dispose();
            }
        }

        /// <summary>
        /// Caches the row's child views so that binding avoids repeated lookups.
        /// </summary>
        class GroupDrawerViewHolder : RecyclerView.ViewHolder
        {
            public GroupDrawerViewHolder(View itemView) : base(itemView)
            {
                Icon = base.ItemView.FindViewById<ImageView>(Resource.Id.product_group_childs);
                GroupName = base.ItemView.FindViewById<TextView>(Resource.Id.product_group_item_name);
                AlmightyParent = itemView.FindViewById<LinearLayout>(Resource.Id.almightyParent);
                GroupImage = base.ItemView.FindViewById<ImageView>(Resource.Id.groupImage);
                GroupContainer = base.ItemView.FindViewById<LinearLayout>(Resource.Id.groupContainer);
            }

            public ImageView Icon { get; set; }
            public TextView GroupName { get; set; }

            public LinearLayout AlmightyParent { get; set; }

            public ImageView GroupImage { get; set; }

            public LinearLayout GroupContainer { get; set; }
        }
    }
}
