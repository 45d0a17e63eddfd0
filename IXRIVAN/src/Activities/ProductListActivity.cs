/*
 * Runs an Android screen that shows products in a RecyclerView as a list, a small grid or a large
 * grid, with a search box and a side drawer that holds a product-group picker. OnCreate sets up
 * the toolbar and looks up the views, then starts PopulateAsync off the UI thread. PopulateAsync
 * loads the products, restores the last layout from shared preferences, wires the layout buttons,
 * builds an adapter through ChangeViewMode and then installs the group fragment.
 * effectiveProducts, effectiveViewMode and groupGuid are shared state: ChangeViewMode reads them
 * for every new adapter, and SelectedGroupChanged replaces the products and the group before
 * calling it again.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using IXRIVAN.Adapters;
using IXRIVAN.Classes;
using IXRIVAN.Classes.Misc;
using IXRIVAN.DAL;
using IXRIVAN.Fragments;
using IXRIVAN.Interfaces;
using IXRIVAN.Services;
using IXRIVAN.Services.Misc;
using IXRIVAN.ViewAux;
using PacketParser;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Bundle = Android.OS.Bundle;
using Environment = Android.OS.Environment;
using FileProvider = AndroidX.Core.Content.FileProvider;
using ProgressDialog = IXRIVAN.Classes.Misc.ProgressDialog;

namespace IXRIVAN.Activities
{
    [Activity(Label = "لیست کالاها", MainLauncher = false, Theme = "@style/AppTheme")]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "ixrivan.ixrivan.ixrivan.MainActivity")]
    public class ProductListActivity : AppCompatActivity, IPictureJob, IProductActivityHasGroup
    {
        /// <summary>
        /// Shared by the progress dialog and the first product load, and cancelled by Back just
        /// before Finish. It is never recreated, so once cancelled it stays cancelled for the life
        /// of the activity.
        /// </summary>
        private CancellationTokenSource token = new CancellationTokenSource();

        #region Elements

        RecyclerView productsRecycler;
        RelativeLayout productsDrawer;
        AndroidX.AppCompat.Widget.SearchView _Search;
        AndroidX.AppCompat.Widget.Toolbar _Toolbar;
        DrawerLayout _Drawer;

        #endregion

        #region Fields

        /// <summary>
        /// The layout last applied by ChangeViewMode, which also saves it under the
        /// "DefaultViewMode" preference so the next visit reopens in the same layout.
        /// </summary>
        ViewMode effectiveViewMode;
        /// <summary>
        /// Handed as-is to each new adapter. It stays null if the first load is cancelled before it
        /// returns.
        /// </summary>
        List<EntityCache.Business.ProductCompactBusiness> effectiveProducts;

        ImageView gridLarge;
        ImageView gridSmall;
        ImageView list;

        /// <summary>
        /// Set by PrepareForImageCapture.
        /// </summary>
        PictureChangeJob currentPicturejob;

        #endregion

        #region events

        /// <summary>
        /// SetSupportActionBar must come before SetupToolbar, because SupportActionBar is only
        /// available once the toolbar is installed. Initialize must run before PopulateAsync, which
        /// attaches click handlers to the views it finds.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.activity_product_list);

                _Toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
                SetSupportActionBar(_Toolbar);
                SetupToolbar();

                Initialize();

                DAL.Cache.AwaitForCache(this);

                // Fire-and-forget: PopulateAsync catches its own exceptions and sends view work
                // back through RunOnUiThread, so the returned task is discarded.
                _ = Task.Run(PopulateAsync);
            }
            catch (Exception ex)
            {
                ex.CatchLog();

                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Guid.Empty while no group is selected. It is passed into every adapter ChangeViewMode
        /// builds.
        /// </summary>
        Guid groupGuid;
        /// <summary>
        /// The transaction is started before the await and committed later on the UI thread.
        /// </summary>
        private async Task SetupProductGroupAsync()
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                var trans = SupportFragmentManager.BeginTransaction();
                var productGroups = await EntityCache.Business.PrdGroupBusiness.GetAllAsync(true);

                if (productGroups == null)
                    productGroups = new List<EntityCache.Business.PrdGroupBusiness>();


                ProductGroupsFragment productGroupsFragment = ProductGroupsFragment.NewInstance();
                trans.Replace(Resource.Id.groupContainer, productGroupsFragment, "groupFrag");

                // Skips the commit when the activity is finishing or already destroyed, since its
                // fragment manager is going away.
                if (IsDestroyed || IsFinishing)
                    return;

                RunOnUiThread(() =>
                {
                    trans.Commit();
                });
            }
            catch (Exception ex)
            {
                ex.CatchLog();
            }
        }

        private MyServiceConnection locationConnection;
        /// <summary>
        /// A fresh connection is made on every start and released in OnStop, so the location
        /// service stays bound only while the screen is visible. AutoCreate starts the service if
        /// it is not running.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            locationConnection = new MyServiceConnection();
            BindService(new Intent(this, typeof(LocationService)), locationConnection, Bind.AutoCreate);

        }

        protected override void OnStop()
        {
            base.OnStop();
            if (locationConnection != null)
                UnbindService(locationConnection);
        }

        /// <summary>
        /// Back first closes an open drawer and stops there. Only a second Back cancels any load
        /// still running and closes the screen.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                if (_Drawer.IsDrawerOpen(productsDrawer))
                {
                    _Drawer.CloseDrawers();
                    return true;
                }

                token.Cancel();

                this.Finish();
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Detaches the handlers and disposes every adapter that was built. Any exception here is
        /// swallowed, and base.OnDestroy still runs from the finally block.
        /// </summary>
        protected override void OnDestroy()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                list.Click -= ViewMode_Clicked;
                gridLarge.Click -= ViewMode_Clicked;
                gridSmall.Click -= ViewMode_Clicked;
                _Search.FocusChange -= _Search_FocusChange;
                _Search.QueryTextChange -= SearchTextChanged;

                listAdapter?.Dispose();
                smallGridAdapter?.Dispose();
                largeGridAdapter?.Dispose();
                defaultAdapter?.Dispose();

                effectiveProducts = null;
            }
            catch
            {
            }
            finally
            {
                base.OnDestroy();
            }
        }

        #endregion



        #region Functions

        /// <summary>
        /// Only looks up views. The layout buttons get their click handlers later, in
        /// PopulateAsync.
        /// </summary>
        private void Initialize()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                productsRecycler = FindViewById<RecyclerView>(Resource.Id.product_recyclerView);
                productsDrawer = FindViewById<RelativeLayout>(Resource.Id.productLayoutDrawer);
                _Drawer = FindViewById<DrawerLayout>(Resource.Id.productDrawerLayout);

                list = FindViewById<ImageView>(Resource.Id.listView);
                gridLarge = FindViewById<ImageView>(Resource.Id.gridView_large);
                gridSmall = FindViewById<ImageView>(Resource.Id.gridView_small);
            }
            catch (Exception ex)
            {
                ex.CatchLog();
            }
        }

        /// <summary>
        /// line records the last step reached, so a logged error shows how far the load got. Steps
        /// 4 and 5 are set back to back with no work between them.
        /// </summary>
        private async Task PopulateAsync()
        {
            using PerfMonitor monitor = new PerfMonitor();

            int line = 0;
            try
            {
                RunOnUiThread(() =>
                {
                    ProgressDialog.ShowProgress(this,token);

                    productsRecycler.SetItemAnimator(new DefaultItemAnimator());
                });

                line = 1;

                // Falls back to the default sort when there is no current user or no product
                // settings.
                var productSort = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Products?.ProductSort ?? default;
                // The load is started here but awaited later, so reading preferences and wiring
                // buttons overlap with it.
                var productsTask = EntityCache.Business.ProductCompactBusiness.GetAllAsync("", token.Token, new EntityCache.Business.OrderBusiness() { FactorType = Document.IncFactor }, null,false,null,null ,productSort);

                line = 2;
                // The saved int is cast straight to ViewMode. When nothing is saved yet it is
                // GridLarge.
                var defaultMode = GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).GetInt("DefaultViewMode", (int)ViewMode.GridLarge);
                line = 3;

                effectiveViewMode = (ViewMode)defaultMode;

                line = 4;

                line = 5;

                list.Click += ViewMode_Clicked;
                gridLarge.Click += ViewMode_Clicked;
                gridSmall.Click += ViewMode_Clicked;

                // A cancelled load leaves effectiveProducts as it was (null on the first load),
                // and the method goes on to build the layout anyway.
                try
                {
                    effectiveProducts = await productsTask;
                }
                catch (Android.OS.OperationCanceledException)
                {
                    //ignore
                }

                line = 6;

                // Builds the first adapter from the loaded products and the restored mode.
                ChangeViewMode(effectiveViewMode);

                line = 7;

                // The group fragment is installed only after the products have been shown.
                await SetupProductGroupAsync();

                line = 8;
            }
            catch (TaskCanceledException)
            {
                //ignore
            }
            catch (Android.OS.OperationCanceledException)
            {
                //ignore
            }
            catch (Exception ex)
            {
                ex.CatchLog($"Error Line:{line}");
            }
            finally
            {
                // Dismissed whether or not the load and the view setup complete.
                RunOnUiThread(ProgressDialog.DismissDialog);
            }
        }

        /// <summary>
        /// The sender is matched against the three buttons; anything that is neither the list nor
        /// the large-grid button selects the small grid.
        /// </summary>
        void ViewMode_Clicked(object sender, EventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                var senderViewMode = (ImageView)sender;
                if (senderViewMode.Equals(list))
                {
                    ChangeViewMode(ViewMode.List);
                }
                else if (senderViewMode.Equals(gridLarge))
                {
                    ChangeViewMode(ViewMode.GridLarge);
                }
                else
                {
                    ChangeViewMode(ViewMode.GridSmall);
                }
            }
            catch (Exception ex)
            {
                ex.CatchLog();
            }
        }



        /// <summary>
        /// Each mode keeps its own field, and the default case has a separate field even though it
        /// uses the same adapter class as the list.
        /// </summary>
        HorizontalProductAdapter listAdapter;
        SmallGridProductAdapter smallGridAdapter;
        LargeGridProductAdapter largeGridAdapter;
        HorizontalProductAdapter defaultAdapter;
        /// <summary>
        /// It is called both from the background load and from the UI thread, so every view change
        /// is wrapped in RunOnUiThread.
        /// </summary>
        private void ChangeViewMode(ViewMode mode)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                if (productsRecycler == null)
                    return;

                // The old adapter is disposed before the new one is set. The stored
                // adapter fields may still point at disposed instances afterwards.
                if (productsRecycler.GetAdapter() != null)
                {
                    productsRecycler.GetAdapter().Dispose();
                    GC.Collect();
                }

                // Column counts come from string resources and are parsed as ints. A non-numeric
                // value throws FormatException, which is logged below, and the layout does not
                // change.
                int spanLarge = int.Parse(this.Resources.GetString(Resource.String.productAppearance_maxColumnLarge));

                int spanSmall = int.Parse(this.Resources.GetString(Resource.String.productAppearance_maxColumnSmall));

                // Only the editor is fetched here; the mode is written inside the UI block after
                // the adapter is set.
                var prefEditor = GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).Edit();

                RunOnUiThread(() =>
                {
                    switch (mode)
                    {
                        case ViewMode.List:
                            productsRecycler.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));

                            listAdapter = new HorizontalProductAdapter(this, effectiveProducts, productsRecycler, groupGuid);
                            productsRecycler.SetAdapter(listAdapter);
                            break;

                        case ViewMode.GridSmall:
                            productsRecycler.SetLayoutManager(new GridLayoutManager(this, spanSmall));

                            smallGridAdapter = new SmallGridProductAdapter(effectiveProducts, this, productsRecycler, groupGuid);
                            productsRecycler.SetAdapter(smallGridAdapter);
                            break;

                        case ViewMode.GridLarge:
                            productsRecycler.SetLayoutManager(new GridLayoutManager(this, spanLarge));

                            largeGridAdapter = new LargeGridProductAdapter(effectiveProducts, this, productsRecycler, groupGuid);
                            productsRecycler.SetAdapter(largeGridAdapter);
                            break;
                        // A stored int that matches no known mode falls back to a vertical list.
                        default:
                            productsRecycler.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));

                            defaultAdapter = new HorizontalProductAdapter(this, effectiveProducts, productsRecycler, groupGuid);
                            productsRecycler.SetAdapter(defaultAdapter);
                            break;
                    }

                    // The mode is saved as passed in, so an unknown value reaches the default case
                    // again on the next visit.
                    effectiveViewMode = mode;
                    prefEditor.PutInt("DefaultViewMode", (int)effectiveViewMode).Apply();

                    // Re-applies the current search query so the new adapter shows the same
                    // filtered items. The cast needs every adapter to implement IFilterable.
                    if (_Search != null && !string.IsNullOrWhiteSpace(_Search.Query))
                    {
                        ((IFilterable<EntityCache.Business.ProductCompactBusiness>)productsRecycler.GetAdapter()).Filter.InvokeFilter(_Search.Query);
                    }
                });
            }
            catch (Exception ex)
            {
                ex.CatchLog();
            }
        }


        private void SetupToolbar()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);// show back button
                SupportActionBar.SetDisplayShowTitleEnabled(false);//hide the Title
            }
            catch (Exception ex)
            {
                ex.CatchLog();
            }
        }

        /// <summary>
        /// Closes the drawer, then passes the text through FixString and on to the current
        /// adapter's filter.
        /// </summary>
        private void SearchTextChanged(object sender, AndroidX.AppCompat.Widget.SearchView.QueryTextChangeEventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                _Drawer.CloseDrawers();
                ((IFilterable<EntityCache.Business.ProductCompactBusiness>)productsRecycler.GetAdapter()).Filter.InvokeFilter(e.NewText.FixString());
            }
            catch (Exception ex)
            {
                ex.CatchLog();
            }
        }

        /// <summary>
        /// The SearchView is taken from the toolbar's menu after inflating, cast to the AndroidX
        /// type and given its handlers and hint. Returning false when this fails means no menu is
        /// shown.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                MenuInflater.Inflate(Resource.Menu.menu_product_list, menu);
                var searchItem = _Toolbar.Menu.FindItem(Resource.Id.action_search);
                _Search = searchItem.ActionView.JavaCast<AndroidX.AppCompat.Widget.SearchView>();
                _Search.QueryTextChange += SearchTextChanged;
                _Search.QueryHint = "جستجوی کالا...";
                _Search.FocusChange += _Search_FocusChange;
                return base.OnCreateOptionsMenu(menu);
            }
            catch (Exception ex)
            {
                ex.CatchLog();
                return false;
            }
        }

        /// <summary>
        /// Closes the drawer when the search box loses focus.
        /// </summary>
        private void _Search_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                if (!e.HasFocus)
                {
                    _Drawer.CloseDrawers();
                }
            }
            catch (Exception ex)
            {
                ex.CatchLog();
            }
        }

        /// <summary>
        /// The menu_search_b item toggles the group drawer open or shut. Every other item goes to
        /// the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                if (item.ItemId == Resource.Id.menu_search_b)
                {
                    if (_Drawer.IsDrawerOpen(productsDrawer))
                        _Drawer.CloseDrawer(productsDrawer);
                    else
                        _Drawer.OpenDrawer(productsDrawer);
                    return true;
                }
                return base.OnOptionsItemSelected(item);

            }
            catch (Exception ex)
            {
                ex.CatchLog();
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Keeps the job passed in by the caller in currentPicturejob.
        /// </summary>
        public void PrepareForImageCapture(PictureChangeJob job)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                currentPicturejob = job;
            }
            catch (Exception ex)
            {
                ex.CatchLog();
            }
        }

        /// <summary>
        /// A null group reloads every product; otherwise the products are limited to that one
        /// group's Guid. These loads use a default token, so Back does not cancel them.
        /// ChangeViewMode then rebuilds the adapter in the current layout and re-applies any active
        /// search.
        /// </summary>
        public async Task SelectedGroupChanged(EntityCache.Business.PrdGroupBusiness prdGroup)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                if (prdGroup == null)
                {
                    effectiveProducts = await EntityCache.Business.ProductCompactBusiness.GetAllAsync("", default, new EntityCache.Business.OrderBusiness() { FactorType = Document.IncFactor }, null);
                }
                else
                {
                    effectiveProducts = await EntityCache.Business.ProductCompactBusiness.GetAllAsync("", default, new EntityCache.Business.OrderBusiness() { FactorType = Document.IncFactor }, new List<Guid> { prdGroup.Guid });
                }

                groupGuid = prdGroup?.Guid ?? Guid.Empty;
                ChangeViewMode(effectiveViewMode);
            }
            catch (Exception ex)
            {
                ex.CatchLog();
            }
        }
    }
}
