/*
 * Presents a titleless dialog with a list of preset description strings. Tapping a row passes its
 * string to the hosting activity and closes the dialog. OnCreateView inflates the layout, then
 * Initialize finds the ListView and Populate attaches the adapter, subscribes the click handler
 * and loads the strings from Desc.GetAll into stringList. The click handler uses the tapped row's
 * position as an index into stringList, so the adapter's rows must follow the order of that list.
 * Each method times itself with PerfMonitor and logs exceptions through WebErrorLog rather than
 * throwing.
 */
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using IXRIVAN.DAL;
using System;
using System.Collections.Generic;

namespace IXRIVAN.Fragments
{
    internal class DescriptionMakerDialogFragment : DialogFragment
    {
        #region Define
        /// <summary>
        /// Set by Initialize and null if the layout lacks that id. In that case Populate and
        /// OnDestroyView throw, and the exceptions are logged.
        /// </summary>
        private ListView reasonList;
        /// <summary>
        /// Filled by Populate and indexed by click position in ReasonList_ItemClick; it stays null
        /// until Populate reaches the load.
        /// </summary>
        private List<string> stringList;
        #endregion

        #region متدهای ایجاد
        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor(nameof(OnCreate), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
            try
            {
                // Only defers to the base, since NewInstance passes no arguments to read.
                base.OnCreate(savedInstanceState);
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(OnCreate), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor(nameof(OnCreateView), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
            try
            {
                View view = inflater.Inflate(Resource.Layout.description_maker_list_view, container, false);
                // Initialize must run before Populate, which uses the ListView it finds.
                Initialize(view);
                Populate();
                return view;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(OnCreateView), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
                // Returning null leaves the dialog without content.
                return null;
            }
        }

        public static DescriptionMakerDialogFragment NewInstance()
        {
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor(nameof(NewInstance), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
            try
            {
                // Creates the dialog with no arguments bundle; all its data comes from Desc.GetAll
                // when the view is built.
                return new DescriptionMakerDialogFragment();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(NewInstance), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
                return null;
            }
        }

        #endregion

        #region متدهای توسعه
        private void Initialize(View view)
        {
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor(nameof(Initialize), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
            try
            {
                reasonList = view.FindViewById<ListView>(Resource.Id.descMakerList);
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(Initialize), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
            }
        }

        private void Populate()
        {
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor(nameof(Populate), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
            try
            {
                reasonList.Adapter = new Adapters.DescriptionMakerAdapter(Activity);
                // Removing the handler before adding it keeps a single subscription if Populate
                // runs again on the same ListView.
                reasonList.ItemClick -= ReasonList_ItemClick;
                reasonList.ItemClick += ReasonList_ItemClick;

                // If this throws, the list still shows the adapter's rows, but clicks find
                // stringList null and only log the error.
                stringList = Desc.GetAll();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(Populate), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
            }
        }

        private void ReasonList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor(nameof(ReasonList_ItemClick), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
            try
            {
                string desc = "";
                // A position outside stringList throws ArgumentOutOfRangeException. The cast below
                // requires the host to be a FactorActivity, and any other host throws
                // InvalidCastException. In both cases the exception is logged before Dismiss, so
                // the dialog stays open.
                desc = desc + stringList[e.Position];
                ((Activities.FactorActivity)Activity).SetDescriptionText(desc);
                // Dismiss runs only after the text has been handed to the activity.
                Dismiss();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(ReasonList_ItemClick), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
            }
        }
        #endregion

        #region متدهای بازنویسی
        public override Android.App.Dialog OnCreateDialog(Android.OS.Bundle savedInstanceState)
        {
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor(nameof(OnCreateDialog), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
            try
            {
                var dialog = base.OnCreateDialog(savedInstanceState);
                // A window feature must be requested before content is added. OnCreateDialog runs
                // before the view is attached, so the request is made here.
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                return dialog;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(OnCreateDialog), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
                return null;
            }
        }

        public override void OnDestroyView()
        {
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor(nameof(OnDestroyView), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
            try
            {
                // Unsubscribing before the base call detaches the handler from the ListView being
                // torn down.
                reasonList.ItemClick -= ReasonList_ItemClick;
                base.OnDestroyView();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(OnDestroyView), "D:\\Projects\\syvomex\\Syvomex\\Fragments\\DescriptionMakerDialogFragment.cs");
            }
        }
        #endregion
    }
}
