/*
 * Shows a customer list screen with a side drawer of customer groups and a toolbar search box.
 * OnCreate finds the views, sets up the toolbar and the group list, and places a CustomerFragment
 * only when the cached customer count is above zero. Picking a group loads that group's customers
 * into the fragment and stores its Guid in GroupGuid. Typing in the search box filters the
 * fragment's adapter by the query and that Guid. Both paths refresh the count label, and
 * OnStart/OnStop bind and unbind a location service while the screen is visible.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
using EntityCache.Business;
using IXRIVAN.Fragments;
using PacketParser.Entities;

namespace IXRIVAN.Activities
{
    [MetaData("android.support.PARENT_ACTIVITY", Value = "ixrivan.ixrivan.ixrivan.MainActivity")]
    [Activity(Label = "لیست اشخاص", MainLauncher = false, Theme = "@style/AppTheme")]

    public class CustomerListActivity : AppCompatActivity
    {
        private ListView _CustomersGroup;
        private DrawerLayout _Drawer;
        private AndroidX.AppCompat.Widget.Toolbar _Toolbar;
        private AndroidX.AppCompat.Widget.SearchView _Search;
        /// <summary>
        /// Replaced on every search; the previous source is cancelled first, so at most one is left
        /// uncancelled.
        /// </summary>
        private CancellationTokenSource searchToken;

        /// <summary>
        /// Set in OnCreate, either newly created or restored from the fragment manager; it stays
        /// null when the customer count is zero.
        /// </summary>
        private CustomerFragment customerFragment;
        private IXRIVAN.ViewAux.PersianTextView customersCountLabel;
        private IXRIVAN.ViewAux.PersianTextView customersCountValue;
        /// <summary>
        /// Placeholder label shown only when there are no customers.
        /// </summary>
        private IXRIVAN.ViewAux.PersianTextView none;

        private IXRIVAN.Services.Misc.MyServiceConnection locationConnection;

        /// <summary>
        /// Null means the "all customers" entry at drawer position 0. Otherwise it holds the
        /// selected group's Guid, which is used by search filtering and passed to the add screen.
        /// </summary>
        private Guid? GroupGuid;

        #region Constructores

        protected override void OnCreate(Bundle bundle)
        {
            // Each method here creates a PerfMonitor and disposes it in finally, so it is released
            // on success, on a caught error, and on early return.
            var perfMonitor = new PerfMonitor();
            // Progress marker that is raised after each step, so the error log records how far
            // OnCreate got before it threw.
            int line = 0;
            try
            {
                base.OnCreate(bundle);
                this.Window.AddFlags(WindowManagerFlags.TranslucentStatus);
                SetContentView(Resource.Layout.lay_CustomerList);
                Initialize();
                // Initialize must run before anything else, because every later step uses the view
                // fields it assigns.
                IXRIVAN.DAL.Cache.AwaitForCache(this);

                line = 1;
                //with the following toolbar we managed to deal with the Android 4.4 and Xamarin.Android renderer issue
                //@see https://blog.xamarin.com/material-support-for-android-4-4-with-the-xamarin-material-design-nuget/
                SetSupportActionBar(this._Toolbar);

                line = 2;
                SetupToolbar();

                line = 3;
                SetupCustomersGroupListView();

                line = 4;
                // With a count of zero, no fragment is created and only the "none" label is shown.
                var itemsCount = CusCompactBusiness.DbCount;
                line = 5;
                if (itemsCount > 0)
                {
                    line = 6;
                    // On a fresh start the fragment is created and added. After recreation the
                    // fragment manager has already restored it, so it is looked up by the same
                    // "customerFragment" tag used in Replace.
                    if (bundle == null)
                    {
                        // The transaction runs on a thread-pool task, so OnCreate goes on to set
                        // the count and hide the placeholder without waiting for the fragment. The
                        // lambda writes the same captured line variable.
                        Task.Run(() =>
                        {
                            line = 7;
                            customerFragment = CustomerFragment.NewInstance(-1, -1, -1);
                            line = 8;
                            var fragmentTransaction = this.SupportFragmentManager.BeginTransaction();
                            line = 9;
                            fragmentTransaction.Replace(Resource.Id.fragment_home_customer, customerFragment, "customerFragment");
                            line = 10;
                            fragmentTransaction.Commit();
                        });
                    }
                    else
                        customerFragment = this.SupportFragmentManager.FindFragmentByTag("customerFragment") as CustomerFragment;
                    line = 11;

                    customersCountValue.Text = itemsCount.ToString();
                    line = 12;

                    none.Visibility = ViewStates.Invisible;
                    line = 13;

                }
                else
                {
                    none.Visibility = ViewStates.Visible;
                    line = 14;
                }

                line = 15;
            }
            catch (Exception e)
            {
                // The message includes the last line value reached, for example "Error Line:5"
                // when reading the count succeeded but a later step threw.
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Error Line:{line}");
                Toast.MakeText(this, e.Message, ToastLength.Long).Show();
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        protected override void OnStart()
        {
            base.OnStart();

            // A new connection is made on each start so that OnStop unbinds the same instance.
            // AutoCreate starts the service if it is not already running.
            locationConnection = new IXRIVAN.Services.Misc.MyServiceConnection();
            BindService(new Intent(this, typeof(IXRIVAN.Services.LocationService)), locationConnection, Bind.AutoCreate);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Guards against OnStop being reached with no connection ever assigned.
            if (locationConnection != null)
                this.UnbindService(locationConnection);
        }

        private void Initialize()
        {
            var perfMonitor = new PerfMonitor();
            try
            {
                _Toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
                _CustomersGroup = FindViewById<ListView>(Resource.Id.listview);
                _Drawer = FindViewById<AndroidX.DrawerLayout.Widget.DrawerLayout>(Resource.Id.drawer_layout);

                customersCountLabel = FindViewById<IXRIVAN.ViewAux.PersianTextView>(Resource.Id.customersCountLabel);
                customersCountValue = FindViewById<IXRIVAN.ViewAux.PersianTextView>(Resource.Id.customersCountValue);
                none = FindViewById<IXRIVAN.ViewAux.PersianTextView>(Resource.Id.none);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                case Keycode.Back:
                    // Back first closes the open group drawer and consumes the key; only when the
                    // drawer is closed does the base handling run.
                    if (_Drawer.IsDrawerOpen(_CustomersGroup))
                    {
                        _Drawer.CloseDrawers();
                        return true;
                    }
                    else
                        return base.OnKeyDown(keyCode, e);
                default:
                    // Keys other than Back are reported as unhandled without being passed to the
                    // base class.
                    return false;
            }
        }
        #endregion

        #region Toolbar
        private void SetupToolbar()
        {
            var perfMonitor = new PerfMonitor();
            try
            {
                // Shows the home button with a hamburger icon in place of the up arrow, and hides
                // the title text.
                this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_hamburger);
                SupportActionBar.SetDisplayShowTitleEnabled(false);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        #endregion

        #region Menu (InfoPage AddContactBtn Search)
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            var perfMonitor = new PerfMonitor();
            try
            {
                MenuInflater.Inflate(Resource.Menu.customer_list_menu, menu);
                // The item is looked up through _Toolbar.Menu, which works because OnCreate made
                // this toolbar the support action bar.
                var menuItem = _Toolbar.Menu.FindItem(Resource.Id.action_search);
                // The action view arrives as a Java object, so JavaCast is needed to get the
                // AndroidX SearchView wrapper. _Search is assigned only here, so it stays null
                // until the menu is created.
                _Search = (AndroidX.AppCompat.Widget.SearchView)menuItem.ActionView.JavaCast<AndroidX.AppCompat.Widget.SearchView>();
                _Search.QueryTextChange += _Search_QueryTextChange;
                _Search.QueryHint = "جستجوی اشخاص...";
                _Search.FocusChange += _Search_FocusChange;
                return base.OnCreateOptionsMenu(menu);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Returning false when setup fails means the options menu is not shown.
                return false;
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
        /// <summary>
        /// An async void event handler; Search catches and logs its own exceptions, so none escape
        /// here.
        /// </summary>
        private async void _Search_QueryTextChange(object sender, AndroidX.AppCompat.Widget.SearchView.QueryTextChangeEventArgs e)
        {
            await Search();
        }
        private void _Search_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            var perfMonitor = new PerfMonitor();
            try
            {
                // Losing focus on the search box also closes the group drawer.
                if (e.HasFocus == false)
                    _Drawer.CloseDrawers();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var perfMonitor = new PerfMonitor();
            try
            {

                switch (item.ItemId)
                {
                    case Resource.Id.action_add:
                        var intent = new Intent(this, typeof(CustomerAddActivity));
                        // The group Guid is passed only when a specific group is selected. With
                        // "all customers" the add screen gets no group extra.
                        if (GroupGuid.HasValue)
                            intent.PutExtra("SelectedGroupGuid ", GroupGuid.ToString());
                        StartActivity(intent);
                        return true;
                    case Resource.Id.action_filter:
                        // The filter button toggles the drawer that holds the group list.
                        if (_Drawer.IsDrawerOpen(_CustomersGroup))
                            _Drawer.CloseDrawer(_CustomersGroup);
                        else
                            _Drawer.OpenDrawer(_CustomersGroup);
                        return true;
                    default:
                        return base.OnOptionsItemSelected(item);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        #endregion

        #region Drawer
        private void SetupCustomersGroupListView()
        {
            var perfMonitor = new PerfMonitor();
            try
            {
                // Single choice with position 0 checked at start, which matches GroupGuid being
                // null (all customers) when the activity opens.
                _CustomersGroup.ChoiceMode = ChoiceMode.Single;
                _CustomersGroup.ItemClick += OnGroupDrawerItemClick;
                _CustomersGroup.Adapter = new CustomersGroupAdapter(this);
                _CustomersGroup.SetItemChecked(0, true);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        /// Runs on every keystroke in the search box and filters the fragment's current adapter by
        /// the query text and the selected group.
        /// </summary>
        private async Task Search()
        {
            var perfMonitor = new PerfMonitor();
            try
            {
                if (searchToken != null)
                    searchToken.Cancel();
                searchToken = new CancellationTokenSource();
                _Drawer?.CloseDrawers();

                // Filtering is skipped while the fragment or its adapter does not exist yet, such
                // as when the customer count was zero.
                if (customerFragment?.Adapter != null)
                    await customerFragment.Adapter?.Filter.InvokeFilter(_Search.Query, GroupGuid);

                // Shows the filtered adapter's ItemCount, or "0" when there is no fragment or
                // adapter.
                customersCountValue.Text = customerFragment?.Adapter?.ItemCount.ToString() ?? "0";
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        /// Loads the customers for the tapped drawer entry into the fragment, updates the count,
        /// and reapplies any search text already typed.
        /// </summary>
        protected async void OnGroupDrawerItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var monitor = new PerfMonitor();
            int line = 0;

            try
            {
                // Position 0 is "all customers". It clears GroupGuid and loads every customer,
                // using Guid.Empty as the adapter's group.
                if (e.Position == 0)
                {
                    line = 1;
                    GroupGuid = null;
                    var AllCustomers = await CusCompactBusiness.GetAllAsync(null, null, false);
                    line = 2;

                    // The count label and the adapter change are posted to the UI thread, since
                    // the code after an await is not assumed to be on it.
                    RunOnUiThread(() =>
                    {
                        customersCountValue.Text = AllCustomers.Count.ToString();
                    });
                    line = 3;

                    customerFragment.SetAdapter(AllCustomers, Guid.Empty);
                    line = 4;
                    // A search that is already typed is reapplied to the new list. This call
                    // passes no group, and its result is not awaited.
                    if (!string.IsNullOrEmpty(_Search.Query))
                        customerFragment.Adapter.Filter.InvokeFilter(_Search.Query);
                    line = 5;
                }
                else
                {
                    // Other positions are read through the CustomersGroupAdapter indexer. A null
                    // item returns early, leaving GroupGuid and the list unchanged, though finally
                    // still disposes the monitor.
                    var adapterItem = ((CustomersGroupAdapter)_CustomersGroup.Adapter)[e.Position];
                    line = 6;
                    if (adapterItem == null)
                        return;

                    GroupGuid = adapterItem.Guid;
                    line = 7;
                    var customers = await adapterItem.GetCustomers();

                    line = 8;
                    RunOnUiThread(() =>
                    {
                        customersCountValue.Text = customers.Count.ToString();
                    });

                    line = 9;

                    RunOnUiThread(() =>
                    {
                        customerFragment.SetAdapter(customers, adapterItem.Guid);
                    });

                    line = 10;
                    // Unlike the all-customers path, this reapplied filter also receives the
                    // selected GroupGuid.
                    if (!string.IsNullOrEmpty(_Search.Query))
                        customerFragment.Adapter.Filter.InvokeFilter(_Search.Query, GroupGuid);
                    line = 11;
                }

                line = 12;
                RunOnUiThread(() =>
                {
                    _Drawer.CloseDrawers();
                    // Invalidating the list redraws its rows, so the checked state reflects the
                    // new selection.
                    _CustomersGroup.InvalidateViews();
                });
                line = 13;
            }
            catch (Exception ex)
            {
                // The progress value is passed as sourceLineNumber, so the log shows the last step
                // reached.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", sourceLineNumber: line);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        #endregion


        protected override void OnDestroy()
        {
            var perfMonitor = new PerfMonitor();
            int line = 0;
            try
            {
                // Detaches the handlers attached in OnCreateOptionsMenu and
                // SetupCustomersGroupListView, then disposes the group adapter.
                _Search.QueryTextChange -= _Search_QueryTextChange;
                line = 1;
                _Search.FocusChange -= _Search_FocusChange;
                line = 2;
                _CustomersGroup.ItemClick -= OnGroupDrawerItemClick;
                line = 3;
                _CustomersGroup?.Adapter.Dispose();
                line = 4;

                _CustomersGroup = null;
                line = 4;
            }
            catch (Exception ex)
            {
                // The log notes whether _Search is null, because it is assigned only once the
                // options menu has been created.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//_Search is null:{_Search == null}");
            }
            finally
            {
                // base.OnDestroy runs in finally, so the activity is still torn down even when the
                // cleanup above throws.
                base.OnDestroy();
                perfMonitor.Dispose();
            }
        }
    }
}
