/*
 * Shows eight price-level check boxes and keeps each one in step with the PriceLevel1 to
 * PriceLevel8 flags in the current user's product settings. When the view is created, Initialize
 * binds the boxes from the inflated layout, and then Populate copies the stored flags into them
 * before attaching a single shared change handler. That handler works out which box raised the
 * event, writes the new value into the matching flag, stamps the settings as modified and starts a
 * save. Every method wraps its body in a performance monitor and sends any exception to the error
 * log instead of rethrowing.
 */
using System;
using AndroidX.Fragment.App;
using Android.OS;
using Android.Views;
using IXRIVAN.ViewAux;
using Android.Widget;
using PacketParser.Entities;

namespace IXRIVAN.Fragments.Settings
{
    class SettingsProductsListFragment : Fragment
    {
        /// <summary>
        /// Box levelN is paired with PriceLevelN, both in Populate and in Level_CheckedChanged;
        /// these fields are null until Initialize runs.
        /// </summary>
        PersianCheckBox level1;
        PersianCheckBox level2;
        PersianCheckBox level3;
        PersianCheckBox level4;
        PersianCheckBox level5;
        PersianCheckBox level6;
        PersianCheckBox level7;
        PersianCheckBox level8;

        public override void OnCreate(Bundle savedInstanceState)
        {
            // The monitor is created with the method name and a path string and is disposed in
            // finally, so it is released on normal return and on exception alike.
            var performanceMeter = new PerfMonitor("OnCreate", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsProductsListFragment.cs");
            try
            {
                base.OnCreate(savedInstanceState);

            }
            catch (Exception exception)
            {
                // The exception is logged and swallowed, and the log call's return value is
                // discarded, so a failure never propagates out of the lifecycle callback.
                _ = WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
            finally
            {
                performanceMeter.Dispose();
            }

        }

        public override void OnDestroy()
        {
            var performanceMeter = new PerfMonitor("OnDestroy", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsProductsListFragment.cs");
            try
            {
                base.OnDestroy();
            }
            catch (Exception exception)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
            finally
            {
                performanceMeter.Dispose();
            }

        }

        /// <summary>
        /// Takes no arguments and puts nothing in the fragment's arguments bundle, because all
        /// state comes from the current user's settings. On failure it returns null.
        /// </summary>
        public static SettingsProductsListFragment NewInstance()
        {
            var performanceMeter = new PerfMonitor("NewInstance", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsProductsListFragment.cs");
            try
            {

                return new SettingsProductsListFragment();
            }
            catch (Exception exception)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(exception);
                return default;
            }
            finally
            {
                performanceMeter.Dispose();
            }
        }

        /// <summary>
        /// Initialize must run before Populate, because Populate reads the level fields that
        /// Initialize assigns. The layout is inflated with attachToRoot false, since the fragment's
        /// host attaches the returned view itself.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var performanceMeter = new PerfMonitor("OnCreateView", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsProductsListFragment.cs");
            try
            {
                View view = inflater.Inflate(Resource.Layout.SettingsProductsListView, container, false);
                this.Initialize(view);
                this.Populate();
                return view;
            }
            catch (Exception exception)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(exception);
                // On failure the fragment returns null, so it shows no view.
                return default;
            }
            finally
            {
                performanceMeter.Dispose();
            }
        }

        public override void OnDestroyView()
        {
            var performanceMeter = new PerfMonitor("OnDestroyView", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsProductsListFragment.cs");
            try
            {
                base.OnDestroyView();

            }
            catch (Exception exception)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
            finally
            {
                performanceMeter.Dispose();
            }

        }

        /// <summary>
        /// If an id is missing from the layout, FindViewById returns null for that field. Populate
        /// then throws on that box, and the exception is logged there.
        /// </summary>
        private void Initialize(View view)
        {
            var performanceMeter = new PerfMonitor("Initialize", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsProductsListFragment.cs");
            try
            {
                this.level1 = view.FindViewById<PersianCheckBox>(Resource.Id.level1);
                this.level2 = view.FindViewById<PersianCheckBox>(Resource.Id.level2);
                this.level3 = view.FindViewById<PersianCheckBox>(Resource.Id.level3);
                this.level4 = view.FindViewById<PersianCheckBox>(Resource.Id.level4);
                this.level5 = view.FindViewById<PersianCheckBox>(Resource.Id.level5);
                this.level6 = view.FindViewById<PersianCheckBox>(Resource.Id.level6);
                this.level7 = view.FindViewById<PersianCheckBox>(Resource.Id.level7);
                this.level8 = view.FindViewById<PersianCheckBox>(Resource.Id.level8);

            }
            catch (Exception exception)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
            finally
            {
                performanceMeter.Dispose();
            }

        }

        /// <summary>
        /// Every Checked value is written before any handler is attached. This stops the initial
        /// load from raising Level_CheckedChanged and triggering a save.
        /// </summary>
        private void Populate()
        {
            var performanceMeter = new PerfMonitor("Populate", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsProductsListFragment.cs");
            try
            {
                // When any link in the chain is null, the ?? gives false. For example, with no
                // current user all eight boxes start unchecked.
                this.level1.Checked = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Products?.PriceLevel1 ?? false;
                this.level2.Checked = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Products?.PriceLevel2 ?? false;
                this.level3.Checked = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Products?.PriceLevel3 ?? false;
                this.level4.Checked = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Products?.PriceLevel4 ?? false;
                this.level5.Checked = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Products?.PriceLevel5 ?? false;
                this.level6.Checked = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Products?.PriceLevel6 ?? false;
                this.level7.Checked = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Products?.PriceLevel7 ?? false;
                this.level8.Checked = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Products?.PriceLevel8 ?? false;

                // The same handler serves all eight boxes, and it tells them apart by comparing
                // the sender with each field.
                this.level1.CheckedChange += Level_CheckedChanged;
                this.level2.CheckedChange += Level_CheckedChanged;
                this.level3.CheckedChange += Level_CheckedChanged;
                this.level4.CheckedChange += Level_CheckedChanged;
                this.level5.CheckedChange += Level_CheckedChanged;
                this.level6.CheckedChange += Level_CheckedChanged;
                this.level7.CheckedChange += Level_CheckedChanged;
                this.level8.CheckedChange += Level_CheckedChanged;
            }
            catch (Exception exception)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
            finally
            {
                performanceMeter.Dispose();
            }

        }

        /// <summary>
        /// Writes one flag per event. The event carries the box's new state, which can be true or
        /// false.
        /// </summary>
        private void Level_CheckedChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            var performanceMeter = new PerfMonitor("Level_CheckedChanged", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsProductsListFragment.cs");
            try
            {
                // With no user, settings or product settings, the box keeps its new visual state
                // but nothing is stored or saved.
                if (EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Products == null) return;
                PersianCheckBox check = (PersianCheckBox)sender;
                // The checks are separate if statements rather than else-if, but only one can
                // match, because the sender is a single box. For example, unchecking level3 sets
                // PriceLevel3 to false.
                if (check == this.level1)
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Products.PriceLevel1 = e.IsChecked;
                if (check == this.level2)
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Products.PriceLevel2 = e.IsChecked;
                if (check == this.level3)
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Products.PriceLevel3 = e.IsChecked;
                if (check == this.level4)
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Products.PriceLevel4 = e.IsChecked;
                if (check == this.level5)
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Products.PriceLevel5 = e.IsChecked;
                if (check == this.level6)
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Products.PriceLevel6 = e.IsChecked;
                if (check == this.level7)
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Products.PriceLevel7 = e.IsChecked;
                if (check == this.level8)
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Products.PriceLevel8 = e.IsChecked;
                // Modified is set to local time on each change, before the save is started.
                EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Modified = DateTime.Now;
                // The save's result is discarded without waiting. The handler returns at once, and
                // only failures raised synchronously reach the catch below.
                _ = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.SaveAsync(true);
            }
            catch (Exception exception)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
            finally
            {
                performanceMeter.Dispose();
            }

        }

    }
}
