/*
 * Shows a vertically scrolling list of customers inside a fragment. OnCreate reads the group from
 * the creation arguments into groupGuid. OnCreateView inflates the layout, and Initialize
 * configures the recycler. A load of all compact customer records then runs from the UI thread and
 * fills a CustomerAdapter scoped to that group. SetAdapter lets the host later replace the list
 * and group, and Adapter exposes the CustomerAdapter currently attached. Each method runs inside a
 * PerfMonitor scope and logs exceptions through WebErrorLog instead of throwing, returning null or
 * a fallback where a value is required.
 */
using Android.OS;
using Android.Views;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using IXRIVAN.Classes.Misc;
using EntityCache.Business;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.AppCompat.App;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXRIVAN.Fragments
{
    class CustomerFragment : Fragment
    {
        #region Define
        /// <summary>
        /// Set by Initialize from the inflated layout and null until OnCreateView runs. Later
        /// methods dereference it without checks and rely on their catch blocks.
        /// </summary>
        private RecyclerView customerRecycler;
        /// <summary>
        /// Holds the last list passed to SetAdapter; OnDestroy clears it.
        /// </summary>
        private List<CusCompactBusiness> list;
        /// <summary>
        /// Group the adapter is scoped to. It starts as Guid.Empty and is set from the arguments in
        /// OnCreate or by SetAdapter.
        /// </summary>
        private Guid groupGuid = Guid.Empty;
        #endregion

        #region بازنویسی متدها - سازنده و سازنده کلاس پایه
        public CustomerFragment()
        {
        }
        #endregion

        #region متدهای مربوط به چرخه حیات
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(OnCreateView), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            try
            {
                // attachToRoot is false because the fragment manager adds the returned view to the
                // container itself.
                var view = inflater.Inflate(Resource.Layout.customer_list, container, false);
                Initialize(view, savedInstanceState);

                // Initialize swallows its own errors, so the recycler may still be null here; the
                // load is then skipped and an unfilled view is returned.
                if (Activity != null && customerRecycler != null)
                {
                    // The lambda is async void, so exceptions after the await are caught and
                    // logged inside it.
                    Activity.RunOnUiThread(async () =>
                    {
                        try
                        {
                            ProgressDialog.ShowProgress(Activity);
                            // Activity is cast before the await, but customerRecycler and
                            // groupGuid are read after it. A SetAdapter call made during the load
                            // therefore sets the group used here, and whichever adapter is set
                            // last stays attached.
                            customerRecycler.SetAdapter(new CustomerAdapter((AppCompatActivity)Activity, await CusCompactBusiness.GetAllAsync(), customerRecycler, groupGuid));
                        }
                        catch (Exception ex)
                        {
                            WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(OnCreateView), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
                        }
                        finally
                        {
                            // Dismissed whether or not the load and SetAdapter complete.
                            ProgressDialog.DismissDialog();
                        }
                    });
                }

                return view;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(OnCreateView), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
                // Returning null leaves the fragment without a view.
                return null;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(OnCreate), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            try
            {
                base.OnCreate(savedInstanceState);

                // If the string is not a valid Guid, TryParse sets groupGuid to Guid.Empty.
                // NewInstance does not write this key, so fragments built by it take the
                // Guid.Empty default. Null Arguments throws here, and the exception is logged with
                // groupGuid left unchanged.
                Guid.TryParse(Arguments.GetString("SelectedGuid", Guid.Empty.ToString()), out groupGuid);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(OnCreate), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            }
        }
        #endregion

        #region متدهای متصل به ساختار
        /// <summary>
        /// Stores the three values in the arguments bundle under account1, account2 and groupId. On
        /// failure it returns a fragment with no arguments, and OnCreate's read of Arguments then
        /// throws and is logged.
        /// </summary>
        public static CustomerFragment NewInstance(double account1, double account2, int groupId)
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(NewInstance), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            try
            {
                var frag = new CustomerFragment();
                var args = new Bundle();
                args.PutDouble("account1", account1);
                args.PutDouble("account2", account2);
                args.PutInt("groupId", groupId);
                frag.Arguments = args;
                return frag;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(NewInstance), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
                return new CustomerFragment();
            }
        }

        /// <summary>
        /// Null when the view is not yet created, no adapter is attached, or the attached adapter
        /// is not a CustomerAdapter.
        /// </summary>
        public CustomerAdapter Adapter => customerRecycler != null && customerRecycler.GetAdapter() != null ? customerRecycler.GetAdapter() as CustomerAdapter : null;
        #endregion

        #region متدهای توسعه
        private void Initialize(View view, Bundle bundle)
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(Initialize), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            try
            {
                // OnSaveInstanceState casts the layout manager to LinearLayoutManager, so the
                // manager set below must keep that type.
                customerRecycler = view.FindViewById<RecyclerView>(Resource.Id.customerRecycler);
                customerRecycler.SetItemAnimator(new DefaultItemAnimator());
                customerRecycler.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(Initialize), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            }
        }


        /// <summary>
        /// OnViewStateRestored reads the saved layout-manager state under this key.
        /// OnSaveInstanceState writes the scroll position under the separate key scrollState.
        /// </summary>
        private const string BUNDLE_RECYCLER_LAYOUT = "CustomerFragment.Recycler.Layout";
        public override void OnSaveInstanceState(Bundle outState)
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(OnSaveInstanceState), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            try
            {
                base.OnSaveInstanceState(outState);
                // FindFirstVisibleItemPosition returns -1 (RecyclerView.NoPosition) when no item
                // is visible, for example with an empty list, and that -1 is stored as is.
                var firstVisiblePosition = ((LinearLayoutManager)customerRecycler.GetLayoutManager()).FindFirstVisibleItemPosition();
                outState.PutInt("scrollState", firstVisiblePosition);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(OnSaveInstanceState), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            }
        }

        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(OnViewStateRestored), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            try
            {
                base.OnViewStateRestored(savedInstanceState);
                // savedInstanceState is null on a first creation, so restoration runs only when
                // the fragment is re-created.
                if (savedInstanceState != null)
                {
                    var listState = savedInstanceState.GetParcelable(BUNDLE_RECYCLER_LAYOUT);
                    if (listState != null)
                    {
                        customerRecycler.GetLayoutManager().OnRestoreInstanceState(listState);
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(OnViewStateRestored), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            }
        }
        public void SetAdapter(IEnumerable<CusCompactBusiness> List, Guid group)
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(SetAdapter), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            try
            {
                // ToList builds a new list, so changes made to the caller's collection afterwards
                // don't reach the adapter. A null argument makes ToList throw
                // ArgumentNullException, which the outer catch logs.
                var customClasses = List.ToList();
                if (customClasses is null)
                {
                    throw new ArgumentNullException(nameof(list));
                }

                // The fields are updated before the adapter is built, so they keep the new values
                // even if the inner try fails.
                list = customClasses;
                groupGuid = group;

                try
                {
                    customerRecycler.SetAdapter(new CustomerAdapter((AppCompatActivity)Activity, list, customerRecycler, group));
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(SetAdapter), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(SetAdapter), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            }
        }
        #endregion

        #region Dispose
        public override void OnDestroy()
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(OnDestroy), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            try
            {
                // Drops the list reference and disposes the managed wrapper of the recycler before
                // base.OnDestroy runs.
                list = null;
                customerRecycler?.Dispose();

                base.OnDestroy();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(OnDestroy), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\CustomerFragment.cs");
            }
        }
        #endregion
    }
}
