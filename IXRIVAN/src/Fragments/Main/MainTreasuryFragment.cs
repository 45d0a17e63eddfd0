/*
 * Drives a main-screen panel that has two parallel sections, reception and payment ("Pardakht"),
 * each with a header, add and report icons, a collapsible footer of daily, weekly and monthly
 * sums, and a list. OnCreateView inflates the layout and Initialize caches every view in fields.
 * Each OnStart then runs Populate, which reads the current user's access flags, shows or hides
 * icons, and attaches click handlers. Opening a header's footer fetches all records for that
 * section, sums them over three time windows and attaches a list adapter. OnDestroyView detaches
 * the six section handlers that Populate may have attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using IXRIVAN.Activities;
using IXRIVAN.Adapters;
using IXRIVAN.Fragments.PaymentAndReception;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.Fragments.Main
{
    /// <summary>
    /// A fragment with no constructor arguments; callers obtain it through NewInstance.
    /// </summary>
    class MainTreasuryFragment : Fragment
    {
        
        /// <summary>
        /// View references are filled by Initialize during OnCreateView and stay null if a lookup
        /// there throws, so later handlers that use them fail inside their own try blocks.
        /// </summary>
        private RecyclerView receptionRecycler, paymentRecycler;
        private ImageView receptionIcon, receptionAdd, receptionReport, paymentIcon, paymentAdd, paymentReport;
        private ConstraintLayout receptionHeader, paymentHeader;
        private AndroidX.CardView.Widget.CardView receptionFooter, paymentFooter;
        /// <summary>
        /// Footer text views that receive the formatted sums from FillReceptionAsync and
        /// FillPaymentAsync, or "0" when the fetch returns null.
        /// </summary>
        private PersianTextView receptionMonthlySum, receptionWeeklySum, receptionDailySum, paymentMonthlySum, paymentWeeklySum, paymentDailySum;
        private Android.Widget.LinearLayout receptionParent, paymentParent;
        /// <summary>
        /// Wired in Populate to open the routing screen with a fixed list of points.
        /// </summary>
        private Android.Widget.Button testButton;

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            // The monitor is disposed when the method's scope exits, including when an exception
            // is caught below; every method here follows the same pattern.
            using var _ = new PerfMonitor(nameof(OnCreate), PerfMonitor.GetCallerFile());
            try
            {
                base.OnCreate(savedInstanceState);
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            using var _ = new PerfMonitor(nameof(OnCreateView), PerfMonitor.GetCallerFile());
            try
            {
                // attachToRoot is false because the fragment framework adds the returned view to
                // the container itself.
                var view = inflater.Inflate(Resource.Layout.fragment_main_treasury, container, false);
                // Must run before OnStart, since Populate and the click handlers read the fields
                // it sets.
                Initialize(view);

                return view;
            }
            catch (Exception ex) { ex.StartLog(); }

            // Reached only after a logged exception, leaving the fragment without a view.
            return null;
        }

        /// <summary>
        /// async void because OnStart is a framework override; Populate logs its own exceptions,
        /// and the outer catch covers anything left over, so nothing escapes to the caller.
        /// </summary>
        public override async void OnStart()
        {
            // The base call runs before the monitor is created, so it falls outside the measured
            // span.
            base.OnStart();
            using var monitor = new PerfMonitor(nameof(OnStart), PerfMonitor.GetCallerFile());
            try
            {
                // Runs on every start, including when the user returns from an activity launched
                // here, so permission-driven visibility and handlers are reapplied each time.
                await Populate();
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        public static MainTreasuryFragment NewInstance()
        {
            using var _ = new PerfMonitor(nameof(NewInstance), PerfMonitor.GetCallerFile());
            try
            {
                return new MainTreasuryFragment();
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
            // Reached only if construction throws, in which case the caller receives null.
            return null;
        }
        private void Initialize(Android.Views.View view)
        {
            using var _ = new PerfMonitor(nameof(Initialize), PerfMonitor.GetCallerFile());
            try
            {
                receptionRecycler = view.FindViewById<RecyclerView>(Resource.Id.reception_list);
                receptionIcon = view.FindViewById<ImageView>(Resource.Id.reception_icon);
                receptionAdd = view.FindViewById<ImageView>(Resource.Id.reception_add);
                receptionReport = view.FindViewById<ImageView>(Resource.Id.reception_report);
                receptionHeader = view.FindViewById<ConstraintLayout>(Resource.Id.reception_header);
                receptionFooter = view.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.reception_footer);
                receptionMonthlySum = view.FindViewById<PersianTextView>(Resource.Id.reception_monthlySum);
                receptionWeeklySum = view.FindViewById<PersianTextView>(Resource.Id.reception_weeklySum);
                receptionDailySum = view.FindViewById<PersianTextView>(Resource.Id.reception_dailySum);
                receptionParent = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.reception_parent);
                paymentRecycler = view.FindViewById<RecyclerView>(Resource.Id.payment_list);
                paymentIcon = view.FindViewById<ImageView>(Resource.Id.payment_icon);
                paymentAdd = view.FindViewById<ImageView>(Resource.Id.payment_add);
                paymentReport = view.FindViewById<ImageView>(Resource.Id.payment_report);
                paymentHeader = view.FindViewById<ConstraintLayout>(Resource.Id.payment_header);
                paymentFooter = view.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.payment_footer);
                paymentMonthlySum = view.FindViewById<PersianTextView>(Resource.Id.payment_monthlySum);
                paymentWeeklySum = view.FindViewById<PersianTextView>(Resource.Id.payment_weeklySum);
                paymentDailySum = view.FindViewById<PersianTextView>(Resource.Id.payment_dailySum);
                paymentParent = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.payment_parent);
                testButton = view.FindViewById<Android.Widget.Button>(Resource.Id.testButton);
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }
        /// <summary>
        /// Applies both sections' access rules, then attaches the test button handler; the button
        /// is wired only after both sections finish, and not at all if one of them throws past its
        /// own catch.
        /// </summary>
        private async Task Populate()
        {
            using var monitor = new PerfMonitor(nameof(Populate), PerfMonitor.GetCallerFile());
            try
            {
                // Both tasks start before either is awaited; each catches its own exceptions, so a
                // failure in one section does not prevent the other from being configured.
                await Task.WhenAll(PopulateReceptionAsync(), PopulatePayment());
                // Removing before adding keeps exactly one subscription, because OnStart can run
                // several times on the same view; removing a handler that is not attached does
                // nothing.
                testButton.Click -= TestButton_Click;
                testButton.Click += TestButton_Click;
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        /// <summary>
        /// Builds seven fixed two-element double arrays and passes them as JSON text under
        /// "RoutingList", serialized as an array of arrays such as [[36.32296,59.568545],...],
        /// which the receiving activity must parse back.
        /// </summary>
        private void TestButton_Click(object sender, EventArgs e)
        {
            List<double[]> points = new List<double[]>();
            points.Add(new double[] {36.322960, 59.568545});
            points.Add(new double[] { 36.325533, 59.571354});
            points.Add(new double[] {36.334710, 59.581089});
            points.Add(new double[] { 36.336698, 59.592072});
            points.Add(new double[] { 36.332891, 59.599053});
            points.Add(new double[] { 36.329358, 59.599904 });
            points.Add(new double[] { 36.323186, 59.600160 });
            Intent intent = new Intent(Activity, typeof(MapRoutingActivity));
            intent.PutExtra("RoutingList", Newtonsoft.Json.JsonConvert.SerializeObject(points));
            StartActivity(intent);
        }

        /// <summary>
        /// Gates the reception section on three flags: any of Report, ReportSelf or Insert keeps
        /// the section active, Insert alone enables the add icon, and ReportSelf alone enables the
        /// report icon.
        /// </summary>
        private async Task PopulateReceptionAsync()
        {
            using var _ = new PerfMonitor(nameof(PopulateReceptionAsync), PerfMonitor.GetCallerFile());
            try
            {
                var access = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.UserAccess;
                // With no current user or access data, the method leaves every view as the layout
                // defined it and attaches no handlers.
                if (access is null)
                    return;
                // A user with only Reception_Report gets a working header that expands the footer,
                // while both icons are made invisible.
                if(access.Reception.Reception_Report || access.Reception.Reception_ReportSelf || access.Reception.Reception_Insert)
                {
                    receptionHeader.Click -= ReceptionHeader_Click;
                    receptionHeader.Click += ReceptionHeader_Click;
                    if(access.Reception.Reception_Insert)
                    {
                        receptionAdd.Click -= ReceptionAdd_Click;
                        receptionAdd.Click += ReceptionAdd_Click;
                    }
                    else
                        receptionAdd.Visibility = Android.Views.ViewStates.Invisible;
                    if(access.Reception.Reception_ReportSelf)
                    {
                        receptionReport.Click -= ReceptionReport_Click;
                        receptionReport.Click += ReceptionReport_Click;
                        }
                    else
                        receptionReport.Visibility = Android.Views.ViewStates.Invisible;
                }
                else
                {
                    // Only the list is hidden; the header stays on screen without a click handler,
                    // so the footer can never be opened.
                    receptionRecycler.Visibility = Android.Views.ViewStates.Gone;
                    return;
                }
            }
            catch (TaskCanceledException) { }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        /// <summary>
        /// Mirrors PopulateReceptionAsync for payments, except that only two flags,
        /// Pardakht_ReportSelf and Pardakht_Insert, keep the section active.
        /// </summary>
        private async Task PopulatePayment()
        {
            using var _ = new PerfMonitor(nameof(PopulatePayment), PerfMonitor.GetCallerFile());
            try
            {
                var access = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.UserAccess;
                if (access is null)
                    return;
                if (access.Pardakht.Pardakht_ReportSelf || access.Pardakht.Pardakht_Insert)
                {
                    paymentHeader.Click -= PaymentHeader_Click;
                    paymentHeader.Click += PaymentHeader_Click;
                    if (access.Pardakht.Pardakht_Insert)
                    {
                        paymentAdd.Click -= PaymentAdd_Click;
                        paymentAdd.Click += PaymentAdd_Click;
                    }
                    else
                        paymentAdd.Visibility = Android.Views.ViewStates.Invisible;
                    if (access.Pardakht.Pardakht_ReportSelf)
                    {
                        paymentReport.Click -= PaymentReport_Click;
                        paymentReport.Click += PaymentReport_Click;
                        // Set explicitly to Visible, so a report icon hidden on an earlier start
                        // becomes visible again if the flag is now set.
                        paymentReport.Visibility = Android.Views.ViewStates.Visible;
                    }
                    else
                        paymentReport.Visibility = Android.Views.ViewStates.Invisible;
                }
                else
                {
                    // As in the reception section, the header remains on screen but has no handler
                    // attached.
                    paymentRecycler.Visibility = Android.Views.ViewStates.Gone;
                    return;
                }
            }
            catch (TaskCanceledException) { }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        private void PaymentReport_Click(object sender, EventArgs e)
        {
            using var _ = new PerfMonitor(nameof(PaymentReport_Click), PerfMonitor.GetCallerFile());
            try
            {
                Intent intent = new Intent(this.Activity, typeof(FactorListActivity));
                // Payment reports open the shared list screen with FactorType 2 and isReception
                // false; the reception report passes 1 and true instead.
                intent.PutExtra("FactorType", 2);
                intent.PutExtra("isReception", false);
                this.StartActivity(intent);
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        private void PaymentAdd_Click(object sender, EventArgs e)
        {
            using var _ = new PerfMonitor(nameof(PaymentAdd_Click), PerfMonitor.GetCallerFile());
            try
            {
                // Uses the fragment's FragmentManager with the tag "paymentMultiChoice", under
                // which the dialog is registered.
                PaymentMultiChoiceDialogFragment.NewInstance().Show(FragmentManager, "paymentMultiChoice");
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        /// <summary>
        /// Toggles the payment footer: a visible footer is hidden with no fetch, and a hidden one
        /// is shown first and then filled, so old sums stay on screen until the fetch finishes.
        /// </summary>
        private async void PaymentHeader_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(PaymentHeader_Click), PerfMonitor.GetCallerFile());
            try
            {
                if (paymentFooter.Visibility == Android.Views.ViewStates.Visible)
                {
                    paymentFooter.Visibility = Android.Views.ViewStates.Gone;
                    return;
                }
                paymentFooter.Visibility = Android.Views.ViewStates.Visible;
                // Data is fetched again on every open and nothing is cached between opens.
                await FillPaymentAsync();
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }
        /// <summary>
        /// Loads every payment record and fills the three footer sums, then replaces the list's
        /// layout manager and adapter.
        /// </summary>
        private async Task FillPaymentAsync()
        {
            using var monitor = new PerfMonitor(nameof(FillPaymentAsync), PerfMonitor.GetCallerFile());
            try
            {
                var response = await EntityCache.Business.PardakhtBusiness.GetAllAsync();
                if (response != null)
                {
                    // Records dated in the future are excluded here, and because the weekly and
                    // daily filters are chained from this one, they are excluded from all three
                    // sums.
                    var thirtyReceiption = response.Where(x => x.Date <= DateTime.Now && x.Date > DateTime.Now.Subtract(TimeSpan.FromDays(30)));
                    // The LINQ queries are deferred, so each Sum below re-enumerates the response
                    // and evaluates DateTime.Now again for each element.
                    var weeklyReceiption = thirtyReceiption.Where(x => x.Date > DateTime.Now.Subtract(TimeSpan.FromDays(7)));
                    // Compares with midnight today and is strict, so at 15:00 the daily window
                    // covers records after 00:00 up to 15:00, and a record stamped exactly 00:00
                    // falls only into the weekly and monthly sums.
                    var dailyReceiption = weeklyReceiption.Where(x => x.Date > DateTime.Now.Date);

                    // "N0" adds group separators and shows no decimal places, using the current
                    // culture; for example 1234567 appears as 1,234,567 where the culture uses
                    // commas.
                    paymentDailySum.Text = dailyReceiption.Sum(x => x.Sum).ToString("N0");
                    paymentWeeklySum.Text = weeklyReceiption.Sum(x => x.Sum).ToString("N0");
                    paymentMonthlySum.Text = thirtyReceiption.Sum(x => x.Sum).ToString("N0");
                }
                else
                {
                    // A null response shows plain zeros, with no group formatting, and the list is
                    // still reset below.
                    paymentDailySum.Text = "0";
                    paymentWeeklySum.Text = "0";
                    paymentMonthlySum.Text = "0";
                }
                paymentRecycler.SetLayoutManager(new LinearLayoutManager(Activity));
                // A new adapter constructed with 5 is created on each open, replacing any earlier
                // one.
                paymentRecycler.SetAdapter(new PaymentListNItemsAdapter(5));
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        private void ReceptionReport_Click(object sender, EventArgs e)
        {
            using var _ = new PerfMonitor(nameof(ReceptionReport_Click), PerfMonitor.GetCallerFile());
            try
            {
                Intent intent = new Intent(this.Activity, typeof(FactorListActivity));
                // FactorType 1 and isReception true are the extras FactorListActivity receives for
                // the reception report.
                intent.PutExtra("FactorType", 1);
                intent.PutExtra("isReception", true);
                this.StartActivity(intent);
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        private void ReceptionAdd_Click(object sender, EventArgs e)
        {
            using var _ = new PerfMonitor(nameof(ReceptionAdd_Click), PerfMonitor.GetCallerFile());
            try
            {
                Intent intent = new Intent(this.Activity, typeof(ReceptionActivity));
                // Opens ReceptionActivity with isReception true; PaymentAdd_Click opens a dialog
                // instead of an activity.
                intent.PutExtra("isReception", true);
                this.StartActivity(intent);
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        /// <summary>
        /// Same toggle as PaymentHeader_Click for the reception footer: closing never fetches,
        /// while opening shows the footer and then refreshes its sums and list.
        /// </summary>
        private async void ReceptionHeader_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(ReceptionHeader_Click), PerfMonitor.GetCallerFile());
            try
            {
                if (receptionFooter.Visibility == Android.Views.ViewStates.Visible)
                {
                    receptionFooter.Visibility = Android.Views.ViewStates.Gone;
                    return;
                }
                receptionFooter.Visibility = Android.Views.ViewStates.Visible;
                await FillReceptionAsync();
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        /// <summary>
        /// Uses the same windows as FillPaymentAsync, over reception records: last 30 days up to
        /// now, last 7 days, and since midnight today.
        /// </summary>
        private async Task FillReceptionAsync()
        {
            using var monitor = new PerfMonitor(nameof(FillReceptionAsync), PerfMonitor.GetCallerFile());
            try
            {
                var response = await EntityCache.Business.ReceptionBusiness.GetAllAsync();
                if (response != null)
                {
                    var thirtyReceiption = response.Where(x => x.Date <= DateTime.Now && x.Date > DateTime.Now.Subtract(TimeSpan.FromDays(30)));
                    var weeklyReceiption = thirtyReceiption.Where(x => x.Date > DateTime.Now.Subtract(TimeSpan.FromDays(7)));
                    var dailyReceiption = weeklyReceiption.Where(x => x.Date > DateTime.Now.Date);

                    receptionDailySum.Text = dailyReceiption.Sum(x => x.Sum).ToString("N0");
                    receptionWeeklySum.Text = weeklyReceiption.Sum(x => x.Sum).ToString("N0");
                    receptionMonthlySum.Text = thirtyReceiption.Sum(x => x.Sum).ToString("N0");
                }
                else
                {
                    receptionDailySum.Text = "0";
                    receptionWeeklySum.Text = "0";
                    receptionMonthlySum.Text = "0";
                }
                receptionRecycler.SetLayoutManager(new LinearLayoutManager(Activity));
                // The list adapter is constructed with 5 and is set again on each open of the
                // footer.
                receptionRecycler.SetAdapter(new ReceptionLastNItemsAdapter(5));
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        /// <summary>
        /// Detaches the six section handlers that Populate may have attached, so a view recreated
        /// later receives fresh subscriptions through the remove-then-add pattern.
        /// </summary>
        public override void OnDestroyView()
        {
            using var _ = new PerfMonitor(nameof(OnDestroyView), PerfMonitor.GetCallerFile());
            try
            {
                // The base call runs first, so if a field below is null and throws, the base work
                // is already done and only the remaining detaches are skipped.
                base.OnDestroyView();
                paymentHeader.Click -= PaymentHeader_Click;
                paymentAdd.Click -= PaymentAdd_Click;
                paymentReport.Click -= PaymentReport_Click;
                receptionHeader.Click -= ReceptionHeader_Click;
                receptionAdd.Click -= ReceptionAdd_Click;
                receptionReport.Click -= ReceptionReport_Click;
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }
    }
}
