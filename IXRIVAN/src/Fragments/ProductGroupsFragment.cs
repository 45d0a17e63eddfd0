/*
 * Lists product groups in a vertical RecyclerView with dividers. OnCreate reads a parent group
 * Guid from Arguments. OnCreateView starts loading all groups and, when the load completes,
 * SetupRecycler builds ProductGroupModel items off the UI thread and sets the adapter on the UI
 * thread. If the full list is empty or null, it instead loads the parent group and shows that
 * group's children. The IsDestroyed flag, set once in OnDestroy, stops a late adapter assignment
 * and makes the disposal run only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using IXRIVAN.Adapters;
using IXRIVAN.Classes.Models;
using Newtonsoft.Json;
using PacketParser.Entities;
using FragmentTransaction = AndroidX.Fragment.App.FragmentTransaction;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;

namespace IXRIVAN.Fragments
{
    class ProductGroupsFragment : global::AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// Stays Guid.Empty unless Arguments carries a parsable "SelectedGuid". It is reset to
        /// Guid.Empty in OnDestroy.
        /// </summary>
        private Guid parentGroupGuid = Guid.Empty;

        RecyclerView recycler;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                // level is a progress marker that is written into the log as "Line:{level}",
                // showing how far setup got before an exception.
                int level = 1;
                var view = inflater.Inflate(Resource.Layout.productgroup_chooser_recycler_view
                    , container, false);
                try
                {
                    level = 5;
                    recycler = view?.FindViewById<RecyclerView>(Resource.Id.recycler);
                    var layoutManager = new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false);
                    level = 10;
                    var dividerItemDecoration = new DividerItemDecoration(Activity, layoutManager.Orientation);
                    
                    recycler.AddItemDecoration(dividerItemDecoration);
                    recycler.SetLayoutManager(layoutManager);
                    recycler.SetItemAnimator(new DefaultItemAnimator());

                    // The load is not awaited, so the view is returned at once. SetupRecycler runs
                    // as a continuation when the load finishes.
                    PrdGroupBusiness.GetAllAsync(true).ContinueWith(task => SetupRecycler(task.Result, (AppCompatActivity)Activity));
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance?.StartLog(ex, $"Line:{level}");
                    return null;
                }
                return view;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
                return null;
            }
        }
        /// <summary>
        /// prdGroups empty or null selects the fallback: fetch the group for parentGroupGuid and
        /// list its direct children, tagging the adapter with that group's Guid. Otherwise it lists
        /// prdGroups as given and tags the adapter with parentGroupGuid. Null items are skipped in
        /// both paths.
        /// </summary>
        private async Task SetupRecycler(IEnumerable<PrdGroupBusiness> prdGroups, AppCompatActivity activity)
        {
            try
            {
                if (prdGroups == null || prdGroups.Count() == 0)
                {
                    var PGroup = await PrdGroupBusiness.GetAsync(parentGroupGuid);
                    var group = PGroup;
                    // If the fallback group is missing or has no children, no adapter is set and
                    // the list stays empty.
                    if (group?.PrdGroupBusinesses?.Count > 0)
                    {
                        var items = new List<ProductGroupModel>();
                        foreach (var item in group.PrdGroupBusinesses)
                        {
                            if (item == null) continue;
                            items.Add(new ProductGroupModel(item, Context));
                        }
                        Activity?.RunOnUiThread(() =>
                        {
                            // The callback can run after the fragment is gone, so it bails out
                            // once OnDestroy has set IsDestroyed.
                            if (IsDestroyed || recycler == null) return;
                            recycler.SetAdapter(new ProductGroupsDrawerAdapter(activity, items, recycler, group.Guid));
                        });
                    }


                }
                else
                {
                    var items = new List<ProductGroupModel>();
                    foreach (var item in prdGroups)
                    {
                        if (item == null) continue;
                        items.Add(new ProductGroupModel(item, Context));
                    }
                    Activity?.RunOnUiThread(() =>
                    {
                        if (IsDestroyed || recycler == null) return;
                        recycler.SetAdapter(new ProductGroupsDrawerAdapter(activity, items, recycler, parentGroupGuid));
                    });
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            var level = 0;
            try
            {
                base.OnCreate(savedInstanceState);

                level = 1;
                // With no "SelectedGuid" key the default is the empty Guid's string. TryParse also
                // yields Guid.Empty for unparsable text.
                var text = Arguments.GetString("SelectedGuid", Guid.Empty.ToString());
                Guid.TryParse(text, out parentGroupGuid);
                level = 2;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex, $"Line:{level}");
            }

        }



        /// <summary>
        /// Set only by OnDestroy. The UI-thread callbacks in SetupRecycler read it as their guard.
        /// </summary>
        public bool IsDestroyed { get; set; }
        public override void OnDestroy()
        {
            try
            {

                // Makes the cleanup idempotent, so a second call skips straight to base.OnDestroy.
                if (IsDestroyed)
                {
                    return;
                }

                IsDestroyed = true;

                parentGroupGuid = Guid.Empty;
                // The adapter is disposed before the recycler that holds it. The null-conditionals
                // cover a view that was never created.
                recycler?.GetAdapter()?.Dispose();

                recycler?.Dispose();

            }
            catch (Exception )
            { }

            base.OnDestroy();
        }





        /// <summary>
        /// Creates an empty Bundle, so OnCreate finds no "SelectedGuid" and parentGroupGuid stays
        /// Guid.Empty.
        /// </summary>
        public static ProductGroupsFragment NewInstance()
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            {
                try
                {
                    var frag = new ProductGroupsFragment
                    {
                        Arguments = new Bundle()
                    };
                    return frag;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance?.StartLog(ex);
                    return null;
                }

            }
        }

    }




}
