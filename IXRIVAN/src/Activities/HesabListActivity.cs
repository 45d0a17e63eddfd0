/*
 * Shows a searchable list of accounts of one type, loaded through TafsilBusiness.GetAllAsync into
 * a HesabListAdapter, with the type and a select-mode flag taken from the launching intent.
 * OnCreate finds the views, installs the toolbar as the action bar, then reads the intent and
 * starts the load. OnCreateOptionsMenu later adds the search box, whose text changes are passed to
 * the adapter's filter, and sets the title from the same type. A LocationService binding is held
 * from OnStart to OnStop, and failures in each step are logged through WebErrorLog instead of
 * being thrown.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using System.Threading.Tasks;
using System.Linq;
using PacketParser.Entities;
using Android.OS;
using AndroidX.AppCompat.App;
using IXRIVAN.Services;
using EntityCache.Business.Accounting;
using IXRIVAN.ViewAux;
using IXRIVAN.Services.Misc;
using IXRIVAN.Adapters;
using AndroidX.AppCompat.Widget;
using PacketParser;
using IXRIVAN.DAL;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using SearchView = AndroidX.AppCompat.Widget.SearchView;


namespace IXRIVAN.Activities
{
    [Activity(Label = "لیست حسابها", MainLauncher = false, Theme = "@style/AppTheme")]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "ixrivan.ixrivan.ixrivan.MainActivity")]
    public class HesabListActivity : AppCompatActivity
    {
        /// <summary>
        /// Read from the "SelectMode" string extra in Populate; this class only passes it on to the
        /// adapter.
        /// </summary>
        bool _SelectMode;
        /// <summary>
        /// Set in Populate; it decides which accounts List_Hesab loads and which title SetFromTitle
        /// shows.
        /// </summary>
        HesabType _Type;
        RecyclerView _hesabRecycler;
        Toolbar toolbar;
        SearchView search;
        /// <summary>
        /// A new connection is created on every OnStart and unbound in OnStop, so one binding is
        /// held only while the activity is started.
        /// </summary>
        MyServiceConnection locationConnection;
        /// <summary>
        /// The method is async void, so the catch below is the only place a failure from any of
        /// these steps, including the awaited load, is handled.
        /// </summary>
        protected override async void OnCreate(Android.OS.Bundle bundle)
        {
            using PerfMonitor monitor = new PerfMonitor("OnCreate");
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.activity_hesab_list);
                // Initialize must run before SetSupportActionBar because it is what finds the
                // toolbar that gets installed.
                Initialize();
                DAL.Cache.AwaitForCache(this);
                SetSupportActionBar(toolbar);
                // SupportActionBar exists only after SetSupportActionBar, so this call has to come
                // after the line above.
                SetupToolbar();
                // Populate runs synchronously up to the load's first real await, so _Type is
                // already set when OnCreate hands control back to the framework.
                await Populate();
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        protected override void OnStart()
        {
            base.OnStart();

            locationConnection = new MyServiceConnection();
            Intent locationIntent = new Intent(this, typeof(LocationService));
            // AutoCreate starts the service for the binding if it is not already running.
            BindService(locationIntent, locationConnection, Bind.AutoCreate);
        }

        protected override void OnStop()
        {
            base.OnStop();

            if (locationConnection != null)
                UnbindService(locationConnection);
        }

        private void Initialize()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.hesabToolbar);
            _hesabRecycler = FindViewById<RecyclerView>(Resource.Id.hesabsRecyclerView);
        }

        private async Task Populate()
        {
            // Populate is only called from OnCreate, so the decoration is added once; calling it
            // again would stack a second decoration.
            VerticalSpaceItemDecoration itemDecoration = new VerticalSpaceItemDecoration(10);
            _hesabRecycler.AddItemDecoration(itemDecoration);

            // The int extra defaults to 0 when it is missing, and the cast to short drops the high
            // bits, so an extra of 65537 would become 1 before the enum cast.
            _Type = (HesabType)(short)Intent.GetIntExtra("HesabType", 0);
            // A missing extra, or one that is not a string, gives false without calling the
            // parser.
            _SelectMode = (Intent.GetStringExtra("SelectMode") is string selectMode && Utilities.ParseToBoolean(selectMode, false));
            await List_Hesab();
        }

        private void SetupToolbar()
        {
            using PerfMonitor perfMonitor = new PerfMonitor("SetupToolbar");
            try
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetDisplayShowTitleEnabled(false);
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            using PerfMonitor perfMonitor = new PerfMonitor("OnCreateOptionsMenu");
            try
            {
                MenuInflater.Inflate(Resource.Menu.menu_sanad_list_for_select, menu);
                // The item is looked up through the toolbar's menu, which is the menu being
                // filled, because the toolbar was installed as the support action bar.
                IMenuItem item = toolbar.Menu.FindItem(Resource.Id.searchToolbar);
                search = item.ActionView.JavaCast<SearchView>();
                search.QueryTextChange += SearchTextChanged;
                search.QueryHint = "جستجو";
                // The title is set here rather than in OnCreate, and it relies on _Type, which
                // Populate has already set.
                SetFromTitle();
                return base.OnCreateOptionsMenu(menu);
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Returning false tells Android not to show the options menu.
                return false;
            }
        }

        protected override void OnDestroy()
        {
            using PerfMonitor perfMonitor = new PerfMonitor("OnDestroy");
            try
            {
                // search is only set in OnCreateOptionsMenu. If the menu was never created, it is
                // null and there is no handler to detach.
                if (search != null)
                    search.QueryTextChange -= SearchTextChanged;
                base.OnDestroy();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void SearchTextChanged(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            using PerfMonitor perfMonitor = new PerfMonitor("SearchTextChanged");
            try
            {
                // Empty text is passed to the filter too, so clearing the search box shows the
                // full list again.
                if (e.NewText != null)
                {
                    // The adapter set in List_Hesab also holds the filter, so the search results
                    // are narrowed inside the adapter rather than by reloading the data.
                    HesabListAdapter adapter = (HesabListAdapter)_hesabRecycler.GetAdapter();
                    adapter.Filter.InvokeFilter(e.NewText);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
        }

        private async Task List_Hesab()
        {
            // The fetch starts before the recycler is set up, so loading overlaps with that work.
            // An exception thrown while starting the call escapes this try and is caught by
            // OnCreate.
            System.Threading.Tasks.Task<System.Collections.Generic.List<TafsilBusiness>> hesabsTask = TafsilBusiness.GetAllAsync(_Type);

            using PerfMonitor monitor = new PerfMonitor("List_Hesab");
            try
            {
                _hesabRecycler.SetItemAnimator(new DefaultItemAnimator());
                _hesabRecycler.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));

                // ToList hands the adapter a new list instance built from the awaited result.
                _hesabRecycler.SetAdapter(new HesabListAdapter(this, (await hesabsTask).ToList(), _Type, _hesabRecycler, _SelectMode));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // The toast is posted through RunOnUiThread, so it is shown on the UI thread
                // whatever thread the continuation resumed on.
                RunOnUiThread(() =>
                {
                    Toast.MakeText(this, "خطا در بارگذاری اطلاعات لیست حسابها : " + ex.Message, ToastLength.Long).Show();
                });
            }
        }

        private void SetFromTitle()
        {
            using PerfMonitor perfMonitor = new PerfMonitor("SetFromTitle");
            try
            {
                // Every branch writes the same text to both the window title and the toolbar
                // title; the default branch matches HesabType.All.
                switch (_Type)
                {
                    case HesabType.All:
                        {
                            Window.SetTitle("لیست کلیه حسابها");
                            toolbar.Title = "لیست کلیه حسابها";
                            break;
                        }
                    case HesabType.Person:
                        {
                            Window.SetTitle("لیست حسابهای اشخاص");
                            toolbar.Title = "لیست حسابهای اشخاص";
                            break;
                        }
                    case HesabType.Expenses:
                        {
                            Window.SetTitle("لیست هزینه ها");
                            toolbar.Title = "لیست هزینه ها";
                            break;
                        }
                    case HesabType.Loss:
                        {
                            Window.SetTitle("لیست برداشت ها");
                            toolbar.Title = "لیست برداشت ها";
                            break;
                        }
                    case HesabType.Box:
                        {
                            Window.SetTitle("لیست صندوق ها");
                            toolbar.Title = "لیست صندوق ها";
                            break;
                        }
                    case HesabType.Bank:
                        {
                            Window.SetTitle("لیست بانک ها");
                            toolbar.Title = "لیست بانک ها";
                            break;
                        }
                    case HesabType.TempHesab:
                        {
                            Window.SetTitle("لیست حسابها");
                            toolbar.Title = "لیست حسابها";
                            break;
                        }
                    default:
                        {
                            Window.SetTitle("لیست کلیه حسابها");
                            toolbar.Title = "لیست کلیه حسابها";
                            break;
                        }
                }

                // Only the toolbar's direct children are checked. The type test is an exact match,
                // so subclasses of TextView do not get the font.
                for (int i = 0; i < toolbar.ChildCount; i++)
                {
                    if (toolbar.GetChildAt(i).GetType() == typeof(TextView))
                    {
                        ((TextView)toolbar.GetChildAt(i)).Typeface = FontCache.Vazir;
                    }
                }
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
