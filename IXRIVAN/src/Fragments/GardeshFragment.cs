/*
 * Shows the movement rows for one account, whose Guid comes from the fragment arguments, in a
 * RecyclerView. NewInstance stores the Guid and OnCreate parses it. OnCreateView inflates the
 * layout and configures the recycler. OnStart starts an asynchronous query; its continuation sorts
 * the rows by the order saved in shared preferences and sets the adapter on the UI thread.
 * ChangeSort saves a new order under the same preference key and rebuilds the adapter. OnDestroy
 * clears the list and recycler, so a result that arrives late is dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using IXRIVAN.ViewAux;
using PacketParser.Entities.Accounting;

using Fragment = AndroidX.Fragment.App.Fragment;
using Context = Android.Content.Context;
using ISharedPreferences = Android.Content.ISharedPreferences;
using FileCreationMode = Android.Content.FileCreationMode;
using Sort = IXRIVAN.Enum.Sort;
using Activity = Android.App.Activity;
using PacketParser.Entities;
using IXRIVAN.DAL;

namespace IXRIVAN.Fragments
{
    internal class GardeshFragment:Fragment
    {
        private RecyclerView gardeshRecycler;
        /// <summary>
        /// Returns the recycler's current adapter. It is null before OnCreateView, after OnDestroy,
        /// before ContinueStart sets an adapter, or when the adapter is another type, because the
        /// `as` cast yields null.
        /// </summary>
        public RptSanadDetAdapter Adapter
        {
            get
            {
                if (gardeshRecycler?.GetAdapter() != null)
                {
                    return gardeshRecycler.GetAdapter() as RptSanadDetAdapter;
                }

                return null;
            }
        }
        /// <summary>
        /// Holds the loaded rows in their sorted order. ContinueStart sets it from a background
        /// continuation, ChangeSort reads it, and OnDestroy sets it to null.
        /// </summary>
        public List<GardeshHesabBusiness> List { get; set; }
        /// <summary>
        /// Current row order, kept in step with the "gardeshSort" entry in shared preferences.
        /// </summary>
        private Sort sort;
        /// <summary>
        /// Account id from the arguments; it stays Guid.Empty when the argument is missing or
        /// cannot be parsed.
        /// </summary>
        private Guid hesabGuid;

        public override void OnCreate(Bundle savedInstanceState)
        {
            using (PerfMonitor monitor = new PerfMonitor("OnCreate", CodeInfo.FilePath))
            {
                // Goes into the error log text so a logged exception shows how far the method got:
                // 1 means during argument parsing, 2 means during the cache call.
                int line = 0;
                try
                {
                    base.OnCreate(savedInstanceState);
                    using (PerfMonitor insideMonitor = new PerfMonitor("OnCreate",CodeInfo.FilePath))
                    {
                        try
                        {
                            // Returns without reading the arguments when the host activity is gone
                            // or closing, so hesabGuid keeps its default Guid.Empty.
                            if (Activity == null || Activity.IsDestroyed || Activity.IsFinishing) return;

                            line = 1;
                            // When the key is absent the default string is Guid.Empty, and
                            // TryParse writes Guid.Empty on a malformed string, so OnStart then
                            // queries with Guid.Empty instead of throwing.
                            Guid.TryParse(Arguments.GetString("SelectedGuid", 
                                Guid.Empty.ToString()),
                                out this.hesabGuid);
                            line = 2;
                            // Runs after the Guid is read and before OnStart issues the data
                            // query; it is handed the host activity.
                            DAL.Cache.AwaitForCache(Activity);
                        }
                        catch (Exception ex)
                        {
                            WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("Line:{0}", line), "OnCreate", CodeInfo.FilePath, CodeInfo.LineNumber);
                        }
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("line:{0}", line), "OnCreate", CodeInfo.FilePath, CodeInfo.LineNumber);
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using (PerfMonitor monitor = new PerfMonitor("OnCreateView",CodeInfo.FilePath))
            {
                try
                {
                    // attachToRoot is false, so the container only supplies layout parameters and
                    // the fragment manager attaches the view.
                    View view = inflater.Inflate(Resource.Layout.GardeshCustomLayout, container, false);

                    // Must run here so gardeshRecycler exists by the time ContinueStart's UI
                    // callback runs; that callback drops the result when the recycler is null.
                    Initialize(view);
                    return view;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "OnCreateView", CodeInfo.FilePath, CodeInfo.LineNumber);
                    return null;
                }
            }
        }

        public override void OnStart()
        {
            using (PerfMonitor monitor = new PerfMonitor("OnStart",CodeInfo.FilePath))
            {
                try
                {
                    base.OnStart();
                    // OnStart returns before the data arrives, and ContinueWith runs ContinueStart
                    // on a thread-pool thread. A failed query surfaces when tsk.Result is read
                    // inside the continuation, not inside this try block.
                    GardeshHesabBusiness.GetGardeshTajmieiAsync(this.hesabGuid).
                        ContinueWith(tsk =>
                        ContinueStart(tsk.Result));
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "OnStart" 
                        , CodeInfo.FilePath, CodeInfo.LineNumber);
                }
            }
        }

        private void ContinueStart(List<GardeshHesabBusiness> result)
        {
            int line = 0;
            try
            {
                // ToList copies the rows, so reordering never touches the list the query returned.
                // A null result becomes an ArgumentNullException, which the catch logs, and no
                // adapter is set.
                List<GardeshHesabBusiness> list = result?.ToList();
                if (list == null)
                    throw new ArgumentNullException(nameof(result));
                List = list;
                line = 4;
                ISharedPreferences preferences = Activity.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private);

                line = 5;
                // The default of 1 applies when no order has been stored. Any value other than
                // DateDescending or Date leaves the rows in the order the query returned them.
                sort = (Sort)preferences.GetInt("gardeshSort", 1);
                line = 6;
                if (sort == Sort.DateDescending)
                {
                    List = List.OrderByDescending(x => x.Date).ToList();
                    line = 7;
                }
                else if (sort == Sort.Date)
                {
                    List = List.OrderBy(x => x.Date).ToList();
                }

                line = 8;
                // Checks again after the background work, because the fragment may have been
                // detached while the query ran.
                if (Activity == null || Activity.IsFinishing || Activity.IsDestroyed || List == null)
                    return;

                // The adapter must change on the UI thread. The lambda checks again because
                // OnDestroy may null the recycler and List between posting and running.
                Activity.RunOnUiThread(() =>
                {
                    if (gardeshRecycler == null || Activity == null || List == null)
                        return;
                    gardeshRecycler.SetAdapter(
                        new RptSanadDetAdapter((AppCompatActivity)
                        Activity, List,
                        sort, gardeshRecycler, hesabGuid));

                    // Scrolls to the last row so the end of the sorted list shows first; for
                    // example, with Sort.Date the latest date is visible.
                    this.gardeshRecycler.GetLayoutManager().ScrollToPosition(this.gardeshRecycler.GetAdapter().ItemCount - 1);
                });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("Line:{0}", line), "ContinueStart"
                    , CodeInfo.FilePath, CodeInfo.LineNumber);
            }
        }

        /// <summary>
        /// Stores the Guid as a string under "SelectedGuid", the key OnCreate reads. Returns null
        /// if building the bundle throws.
        /// </summary>
        public static GardeshFragment NewInstance(Guid guid)
        {
            using (PerfMonitor monitor = new PerfMonitor("NewInstance", CodeInfo.FilePath))
            {
                try
                {
                    var fragment = new GardeshFragment();
                    var args = new Bundle();
                    args.PutString("SelectedGuid", guid.ToString());
                    fragment.Arguments = args;
                    return fragment;
                }
                catch(Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "NewInstance", CodeInfo.FilePath, CodeInfo.LineNumber);
                    return null;
                }
            }
        }

        private void Initialize(View view)
        {
            using (PerfMonitor monitor = new PerfMonitor("Initialize", CodeInfo.FilePath))
            {
                try
                {
                    gardeshRecycler = view.FindViewById<RecyclerView>(Resource.Id.gardeshRecyclerView);
                    gardeshRecycler.SetItemAnimator(new DefaultItemAnimator());
                    // ContinueStart later fetches this LinearLayoutManager through
                    // GetLayoutManager to scroll.
                    gardeshRecycler.SetLayoutManager(new LinearLayoutManager(Activity));
                    VerticalSpaceItemDecoration decor = new VerticalSpaceItemDecoration(10);

                    gardeshRecycler.AddItemDecoration(decor);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Initialize", CodeInfo.FilePath, CodeInfo.LineNumber);
                }
            }
        }

        public override void OnDestroy()
        {
            using (PerfMonitor monitor = new PerfMonitor("OnDestroy", CodeInfo.FilePath))
            {
                try
                {
                    base.OnDestroy();
                    // Clearing these makes a ContinueStart callback that arrives after destruction
                    // find nulls and return without setting an adapter.
                    List = null;
                    gardeshRecycler = null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "OnDestroy", CodeInfo.FilePath, CodeInfo.LineNumber);
                }
            }
        }

        /// <summary>
        /// Persists the order so the next ContinueStart sorts by it, then rebuilds the adapter with
        /// the new sort over the current List. List itself is not reordered here; the adapter
        /// receives the sort value.
        /// </summary>
        public void ChangeSort(Sort sort)
        {
            using (PerfMonitor monitor = new PerfMonitor("ChangeSort", CodeInfo.FilePath))
            {
                try
                {
                    this.sort = sort;
                    Activity.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private)
                        .Edit().PutInt("gardeshSort", (int)sort).Apply();
                    gardeshRecycler.SetAdapter(new RptSanadDetAdapter((AppCompatActivity)Activity, List, sort, gardeshRecycler, this.hesabGuid));
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "ChangeSort", CodeInfo.FilePath, CodeInfo.LineNumber);
                }
            }
        }
    }
}
