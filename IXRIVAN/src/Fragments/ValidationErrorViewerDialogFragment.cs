/*
 * Shows a dialog listing the contents of a ReturnedSaveFuncInfo, which reaches it as JSON in the
 * fragment arguments. NewInstance serializes the result with Newtonsoft.Json under the key
 * validationResult, and OnCreate deserializes it back into the field. OnCreateView then inflates
 * the layout, finds the recycler and attaches a ValidationErrorAdapter built from that object.
 * Because the data travels as a string in the arguments bundle, it is restored when the fragment
 * is re-created. The adapter therefore sees a deserialized copy rather than the caller's instance.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;

namespace IXRIVAN.Fragments
{
    class ValidationErrorViewerDialogFragment : DialogFragment
    {
        #region Define
        private RecyclerView recycler;
        /// <summary>
        /// Rebuilt in OnCreate from the arguments JSON; it stays null when Arguments is null or
        /// deserialization fails.
        /// </summary>
        private ReturnedSaveFuncInfo validationResult;
        #endregion

        #region متدهای اولیه
        public override void OnCreate(Bundle savedInstanceState)
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(OnCreate), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\ValidationErrorViewerFragment.cs");
            try
            {
                base.OnCreate(savedInstanceState);

                if (Arguments != null)
                {
                    // nameof(validationResult) gives the literal key validationResult, matching
                    // the key NewInstance writes. Renaming the field therefore changes both keys
                    // together.
                    string jsonString = Arguments.GetString(nameof(validationResult));
                    validationResult = JsonConvert.DeserializeObject<ReturnedSaveFuncInfo>(jsonString);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(OnCreate), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\ValidationErrorViewerFragment.cs");
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(OnCreateView), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\ValidationErrorViewerFragment.cs");
            try
            {
                View view = inflater.Inflate(Resource.Layout.validation_error_viewer, container, false);

                // Initialize must run before Populate, which configures the recycler it finds.
                Initialize(view);
                Populate();

                return view;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(OnCreateView), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\ValidationErrorViewerFragment.cs");
                return null;
            }
        }

        public static ValidationErrorViewerDialogFragment NewInstance(ReturnedSaveFuncInfo results)
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(NewInstance), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\ValidationErrorViewerFragment.cs");
            try
            {
                ValidationErrorViewerDialogFragment fragment = new ValidationErrorViewerDialogFragment();
                Bundle bundle = new Bundle();
                // A null results argument serializes to the JSON text null, which OnCreate
                // deserializes back to null.
                bundle.PutString(nameof(validationResult), JsonConvert.SerializeObject(results));
                fragment.Arguments = bundle;
                return fragment;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(NewInstance), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\ValidationErrorViewerFragment.cs");
                // On failure the caller receives null here, not a fragment.
                return null;
            }
        }
        #endregion

        #region متدهای توسعه
        private void Initialize(View view)
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(Initialize), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\ValidationErrorViewerFragment.cs");
            try
            {
                recycler = view.FindViewById<RecyclerView>(Resource.Id.validateErrorRecycler);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(Initialize), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\ValidationErrorViewerFragment.cs");
            }
        }

        private void Populate()
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(Populate), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\ValidationErrorViewerFragment.cs");
            try
            {
                // A vertical, non-reversed linear layout, with the default animator for row
                // changes.
                recycler.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
                recycler.SetItemAnimator(new DefaultItemAnimator());
                // The adapter receives validationResult as it stands, including null.
                recycler.SetAdapter(new Adapters.ValidationErrorAdapter(validationResult));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(Populate), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\ValidationErrorViewerFragment.cs");
            }
        }
        #endregion
    }
}
