/*
 * Runs the ticket list screen. OnCreate binds the views, the toolbar and the add button. Each
 * OnStart loads all tickets, subscribes to ticket changes and starts a refresh timer, and OnStop
 * tears these down. Loaded tickets go to a TicketListAdapter on the RecyclerView; when there are
 * none, the empty view shows and no adapter exists until a change event builds one. Timer ticks
 * and change events reload from TicketBusiness and push the list to the adapter on the UI thread.
 * The search box filters through the adapter, and an OK result from TicketAddActivity opens
 * TicketDetActivity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android;
using Android.App;
using Android.OS;
using Android.Runtime;

using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;

using EntityCache.Business.Tickets;

using Google.Android.Material.FloatingActionButton;

using IXRIVAN.ViewAux;

using PacketParser.Entities;

using TicketLib.Adapters;

using Timer = System.Timers.Timer;

namespace TicketLib.Activities
{
    [Activity(Label = "لیست تیکت ها", Theme = "@style/AppTheme")]
    public class TicketListActivity : AppCompatActivity
    {
        #region Fields 

        RecyclerView rcTickets;
        PersianTextView noData;
        FloatingActionButton fabAddTicket;
        AndroidX.AppCompat.Widget.Toolbar _toolbar;
        SearchView _search;
        /// <summary>
        /// Replaced wholesale on every load rather than edited in place.
        /// </summary>
        List<TicketBusiness> tickets = new List<TicketBusiness>();
        TicketListAdapter ticketListAdapter;
        /// <summary>
        /// Recreated in every OnStart and disposed in OnStop; with no synchronizing object, its
        /// Elapsed handler runs on a thread-pool thread.
        /// </summary>
        Timer UpdateTickets;
        public static object LocationService { get; set; }
        #endregion

        #region Overrides

        protected override void OnCreate(Bundle savedInstanceState)
        {
            using var monitor = new PerfMonitor();
            try
            {
                base.OnCreate(savedInstanceState);

                Window.AddFlags(Android.Views.WindowManagerFlags.TranslucentStatus);


                SetContentView(Resource.Layout.ActivityTicketList);


                // SetSupportActionBar must come before SetupToolbar, because SetupToolbar reads
                // SupportActionBar.
                _toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.tickets_list_toolbar);
                SetSupportActionBar(_toolbar);
                SetupToolbar();

                // Initialize finds the views that Populate and the later lifecycle methods use, so
                // it has to follow SetContentView and come before Populate.
                Initialize();
                Populate();

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        protected async override void OnStart()
        {
            base.OnStart();

            using var monitor = new PerfMonitor();

            try
            {
                // 1000 * 60 = 60000 ms, so a refresh about once a minute; AutoReset keeps it
                // repeating until OnStop.
                UpdateTickets = new Timer(1000 * 60) { AutoReset = true, Enabled = true };
                UpdateTickets.Start();
                // The handler is attached after Start; a tick firing in between has no subscriber
                // yet. OnStop detaches it again, so each OnStart builds a fresh timer.
                UpdateTickets.Elapsed += UpdateTickets_Elapsed;

                // Paired with the unsubscribe in OnStop, so each start/stop cycle adds and removes
                // exactly one handler.
                TicketBusiness.TicketInstance.OnTicketChanged += TicketInstance_OnTicketChanged;

                var allTickets = await EntityCache.Business.Tickets.TicketBusiness.GetAllAsync();

                // The list ends up ordered by Modified, newest first.
                tickets = allTickets.OrderBy(o => o.TicketStatus != PacketParser.Entities.TicketStatusEnum.Archive)
                        .OrderByDescending(o => o.Modified)
                        .ToList();


                // With no tickets, the empty view shows and SetupRecycler is skipped. On a first
                // start this leaves ticketListAdapter null.
                if (!tickets.Any())
                {
                    noData.Visibility = Android.Views.ViewStates.Visible;
                    return;
                }

                SetupRecycler(tickets);

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        /// <summary>
        /// Creates the adapter at once, so LoadDataAsync sees it right away. Attaching it and the
        /// layout manager is queued with rcTickets.Post onto the view's UI message queue. The empty
        /// view is hidden only for a non-empty list.
        /// </summary>
        void SetupRecycler(List<TicketBusiness> tickets)
        {
            try
            {
                ticketListAdapter = new TicketListAdapter(this, tickets, rcTickets);

                rcTickets.Post(() =>
                {
                    if (tickets != null && tickets.Any())
                    {
                        noData.Visibility = Android.Views.ViewStates.Gone;
                    }

                    rcTickets.SetItemAnimator(new DefaultItemAnimator());
                    rcTickets.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
                    rcTickets.SetAdapter(ticketListAdapter);
                });
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        protected override void OnStop()
        {
            base.OnStop();

            // Unsubscribe before Stop and Dispose so a tick already queued does not call
            // LoadDataAsync after the screen is stopped.
            UpdateTickets.Elapsed -= UpdateTickets_Elapsed;
            TicketBusiness.TicketInstance.OnTicketChanged -= TicketInstance_OnTicketChanged;

            UpdateTickets.Stop();
            UpdateTickets.Dispose();
        }

        /// <summary>
        /// The handler is async void, so LoadDataAsync catches and logs its own errors.
        /// </summary>
        async void UpdateTickets_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            await LoadDataAsync();
        }

        void SetupToolbar()
        {
            // Disposed in the finally block, so the monitor ends even when toolbar setup throws.
            var monitor = new PerfMonitor();
            try
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);

                SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_keyboard_backspace);

                SupportActionBar.SetDisplayShowTitleEnabled(false);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            // The home item is the back arrow set in SetupToolbar; it closes the screen, and the
            // base handler still runs.
            if (item.ItemId == Android.Resource.Id.Home)
                Finish();
            return base.OnOptionsItemSelected(item);
        }

        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            using var monitor = new PerfMonitor();
            try
            {
                MenuInflater.Inflate(Resource.Menu.ticketListMenu, menu);

                var searchItem = _toolbar.Menu.FindItem(Resource.Id.toolbar_search);
                _search = searchItem.ActionView.JavaCast<SearchView>();
                _search.QueryTextChange += _Search_QueryTextChange;
                _search.QueryHint = "جستجو ...";
                return base.OnCreateOptionsMenu(menu);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);

                // Returning false tells Android not to show the menu, so a failed inflate leaves
                // no search box.
                return false;
            }
        }

        void _Search_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            using var monitor = new PerfMonitor();
            try
            {
                // Text typed before any adapter exists is ignored.
                if (ticketListAdapter != null)
                {
                    // The query passes through FixString; when that yields null or empty, the
                    // filter gets an empty string instead.
                    if (!string.IsNullOrEmpty(PacketParser.Text.FixString(e.NewText)))
                    {
                        ticketListAdapter.Filter.InvokeFilter(PacketParser.Text.FixString(e.NewText));
                    }
                    else
                    {
                        ticketListAdapter.Filter.InvokeFilter("");
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion

        #region Populate
        void Populate()
        {
            using var monitor = new PerfMonitor();
            try
            {
                // Removing first keeps a single Click handler even if Populate runs more than
                // once.
                fabAddTicket.Click -= FabAddTicket_Click;
                fabAddTicket.Click += FabAddTicket_Click;

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Reloads all tickets, then does the view work through RunOnUiThread. If no adapter is
        /// attached yet, as when OnStart found no tickets, it builds the recycler; otherwise it
        /// hands the list to the existing adapter.
        /// </summary>
        async Task TicketInstance_OnTicketChanged(object arg1, List<TicketBusiness> arg2)
        {
            using var monitor = new PerfMonitor();
            try
            {
                tickets = await TicketBusiness.GetAllAsync();

                RunOnUiThread(() =>
                {
                    RecyclerView.Adapter? adapter = rcTickets?.GetAdapter();
                    if (adapter == null)
                    {
                        SetupRecycler(tickets);
                        return;
                    }
                    ((TicketListAdapter)adapter).UpdateItems(tickets);
                });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        async Task LoadDataAsync()
        {
            using var monitor = new PerfMonitor();
            try
            {
                // Skipped while no adapter exists, so timer ticks before the first non-empty load
                // leave the empty view in place.
                if (ticketListAdapter != null)
                {
                    var allTickets = await EntityCache.Business.Tickets.TicketBusiness.GetAllAsync();

                    // Same ordering as in OnStart.
                    tickets = allTickets.OrderBy(o => o.TicketStatus != PacketParser.Entities.TicketStatusEnum.Archive)
                        .OrderByDescending(o => o.Modified)
                        .ToList();


                    if (tickets != null)
                    {
                        // The newly sorted list is handed to the adapter.
                        RunOnUiThread(new Action(() =>
                        {
                            ticketListAdapter.UpdateItems(tickets);
                        }));
                    }
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        void FabAddTicket_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor();
            try
            {
                var intent = new Android.Content.Intent(this, typeof(TicketAddActivity));
                // Request code 1020 is the value OnActivityResult checks to recognise this result.
                StartActivityForResult(intent, 1020);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Cancelled results and other request codes are ignored.
            if (requestCode != 1020 || resultCode != Result.Ok)
                return;

            // Opens the detail screen for the ticket whose SelectedGuid the add screen returned in
            // its result data.
            var intent = new Android.Content.Intent(this, typeof(TicketDetActivity));
            intent.PutExtra("SelectedGuid", data.GetStringExtra("SelectedGuid"));
            StartActivity(intent);
        }
        #endregion

        #region Privates

        /// <summary>
        /// FindViewById returns null for an id that is not in the layout, and the later calls that
        /// use the field then throw inside their own try blocks.
        /// </summary>
        void Initialize()
        {
            using var monitor = new PerfMonitor();
            try
            {
                rcTickets = FindViewById<RecyclerView>(Resource.Id.RcTicketList);
                fabAddTicket = FindViewById<FloatingActionButton>(Resource.Id.addTicket);
                noData = FindViewById<PersianTextView>(Resource.Id.ticket_list_no_data);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        #endregion
    }
}
