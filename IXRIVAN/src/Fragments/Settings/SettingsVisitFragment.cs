/*
 * Lets the user choose between two mutually exclusive radio buttons, factor and pishfactor, and
 * stores the choice in the current user's visiting-tour IsTempFactor setting. Populate sets
 * pishfactor from the stored flag and factor to the opposite, then subscribes both buttons to one
 * change handler. On any change, the handler detaches itself, clears both buttons, checks the
 * sender, saves the setting through CheckSpecificRadio and then reattaches. OnDestroyView detaches
 * the handler when the view goes away.
 */
using System;
using AndroidX.Fragment.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using IXRIVAN.ViewAux;
using PacketParser.Entities;

namespace IXRIVAN.Fragments.Settings
{
    class SettingsVisitFragment : Fragment
    {
        /// <summary>
        /// Only one of the two is meant to be checked at a time, and IsTempFactor mirrors
        /// pishfactor.
        /// </summary>
        PersianRadioButton factor;
        PersianRadioButton pishfactor;

        public override void OnCreate(Bundle savedInstanceState)
        {
            var performanceMeter = new PerfMonitor("OnCreate", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsVisitFragment.cs");
            try
            {
                base.OnCreate(savedInstanceState);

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
        /// Takes no arguments. On failure it returns null.
        /// </summary>
        public static SettingsVisitFragment NewInstance()
        {
            var performanceMeter = new PerfMonitor("NewInstance", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsVisitFragment.cs");
            try
            {

                return new SettingsVisitFragment();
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
        /// Initialize binds the two radio fields, and Populate needs them, so the order matters. On
        /// failure the method returns null and no view is shown.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var performanceMeter = new PerfMonitor("OnCreateView", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsVisitFragment.cs");
            try
            {
                View view = inflater.Inflate(Resource.Layout.SettingsVisitView, container, false);
                this.Initialize(view);
                this.Populate();
                return view;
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
        /// Detaches the change handler after the base call. This keeps the buttons from invoking
        /// this fragment once its view is torn down.
        /// </summary>
        public override void OnDestroyView()
        {
            var performanceMeter = new PerfMonitor("OnDestroyView", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsVisitFragment.cs");
            try
            {
                base.OnDestroyView();
                this.UnregisterRadios();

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

        private void Initialize(View view)
        {
            var performanceMeter = new PerfMonitor("Initialize", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsVisitFragment.cs");
            try
            {
                this.factor = view.FindViewById<PersianRadioButton>(Resource.Id.factor);
                this.pishfactor = view.FindViewById<PersianRadioButton>(Resource.Id.pishfactor);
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
        /// The two buttons start as exact opposites. For example, when the user or any part of the
        /// settings is missing, pishfactor starts unchecked and factor starts checked. Registration
        /// comes after both writes, so loading does not trigger a save.
        /// </summary>
        private void Populate()
        {
            var performanceMeter = new PerfMonitor("Populate", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsVisitFragment.cs");
            try
            {
                this.pishfactor.Checked = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.VisitingTour?.IsTempFactor ?? false;
                this.factor.Checked = !this.pishfactor.Checked;

                this.RegisterRadios();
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
        /// Runs for checks and unchecks alike. It detaches first so that the Checked writes in
        /// UncheckAllRadios and CheckSpecificRadio do not re-enter this handler, then reattaches.
        /// For example, tapping pishfactor leaves only pishfactor checked and stores IsTempFactor
        /// as true.
        /// </summary>
        private void Radio_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            var performanceMeter = new PerfMonitor("Radio_CheckedChange", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsVisitFragment.cs");
            try
            {
                PersianRadioButton rb = (PersianRadioButton)sender;
                this.UnregisterRadios();
                this.UncheckAllRadios();
                this.CheckSpecificRadio(rb);
                this.RegisterRadios();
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
        /// Each call adds one more subscription per button. Calls must be paired with
        /// UnregisterRadios, or the handler would run more than once per change, which is why
        /// Radio_CheckedChange detaches before reattaching.
        /// </summary>
        private void RegisterRadios()
        {
            var performanceMeter = new PerfMonitor("RegisterRadios", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsVisitFragment.cs");
            try
            {
                this.factor.CheckedChange += Radio_CheckedChange;
                this.pishfactor.CheckedChange += Radio_CheckedChange;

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

        private void UnregisterRadios()
        {
            var performanceMeter = new PerfMonitor("UnregisterRadios", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsVisitFragment.cs");
            try
            {
                this.factor.CheckedChange -= Radio_CheckedChange;
                this.pishfactor.CheckedChange -= Radio_CheckedChange;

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
        /// Both Checked writes would raise CheckedChange, so this is only called while the handler
        /// is detached.
        /// </summary>
        private void UncheckAllRadios()
        {
            var performanceMeter = new PerfMonitor("UncheckAllRadios", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsVisitFragment.cs");
            try
            {
                this.factor.Checked = false;
                this.pishfactor.Checked = false;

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
        /// The stored value is taken from pishfactor.Checked, not from the sender. After
        /// UncheckAllRadios only the sender is checked, so the value equals whether the sender is
        /// pishfactor.
        /// </summary>
        private void CheckSpecificRadio(RadioButton sender)
        {
            var performanceMeter = new PerfMonitor("CheckSpecificRadio", "D:\\Projects\\syvomex\\Syvomex\\Fragments\\Settings\\SettingsVisitFragment.cs");
            try
            {
                sender.Checked = true;
                // The comparison is true when any link in the chain is null. In that case the
                // radio stays checked on screen but nothing is stored.
                if (EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.VisitingTour?.IsTempFactor == null) return;
                EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.VisitingTour.IsTempFactor = this.pishfactor.Checked;
                EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Modified = DateTime.Now;
                // The result is discarded without waiting, and Modified is stamped in local time
                // just before the save.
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
