/*
 * Shows a list of documents of one kind (sale, purchase, return, waste or pre-invoices, customer
 * receipts, or supplier payments), chosen by the "FactorType" intent extra. OnCreate finds the
 * views and styles them, and sets the titles. Each OnStart binds the location service and reloads
 * the list from EntityCache through one of three loaders. Each loader sorts its rows, hands them
 * to an adapter, and builds seven days of chart points, a total and per-row IsTemp flags. It then
 * passes these to SetupTotalSum, which drives the empty view, the footer, the chart and the swipe
 * helper.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.AppBar;
using Google.Android.Material.FloatingActionButton;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;
using MikePhil.Charting.Formatter;
using IXRIVAN.Classes;
using IXRIVAN.Classes.Misc;
using IXRIVAN.DAL;
using IXRIVAN.Fragments.PaymentAndReception;
using IXRIVAN.Services;
using IXRIVAN.Services.Misc;
using IXRIVAN.ViewAux;
using PacketParser;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Color = Android.Graphics.Color;
using ChartData = IXRIVAN.Classes.Misc.ChartData;

namespace IXRIVAN.Activities
{
    /// <summary>
    /// Never the launcher entry; it is only reached through an intent that carries "FactorType"
    /// and, optionally, "CustomerGuid" and "ShowOnlyFinalizedFactors".
    /// </summary>
    [Activity(Label = "گزارش فروش", MainLauncher = false, Theme = "@style/AppTheme")]
    public class FactorListActivity : AppCompatActivity
    #region Fields & Pop
    {
        private RecyclerView recycler;
        private CollapsingToolbarLayout colToolbar;
        /// <summary>
        /// Read once in Initialize; it picks the loader in OnStart, the screen the add button
        /// opens, the list-click behaviour and every title and empty-list message.
        /// </summary>
        private Document _Type;
        private PersianTextView footerCount;
        private PersianTextView footerSum;
        private NestedScrollView none;
        private PersianTextView noneText;
        /// <summary>
        /// Guid.Empty means no customer filter; any other value limits List_PishFactor to that
        /// customer's orders.
        /// </summary>
        private Guid factor_SelectedCustomerGuid;
        /// <summary>
        /// Only consulted when a customer is set: true asks OrderBusiness for isTemp false, false
        /// asks for isTemp true.
        /// </summary>
        private bool onlyFinalizedFactors;
        /// <summary>
        /// Replaced on every OnStart and unbound in OnStop, so each start/stop pair binds and
        /// releases exactly one connection.
        /// </summary>
        private MyServiceConnection locationConnection;
        private FloatingActionButton addFactor;
        private MikePhil.Charting.Charts.LineChart chart;
        /// <summary>
        /// Kept as a field so the next load can detach the previous helper before attaching a new
        /// one.
        /// </summary>
        private ItemTouchHelper itemTouchHelper;

        /// <summary>
        /// Sets up views and titles once; list data is not loaded here but in OnStart, so it is
        /// refreshed every time the activity becomes visible again.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.activity_list);

                // Initialize must run before Populate and SetFromTitle because both read the view
                // fields and _Type that it fills.
                Initialize();

                // DAL.Cache.AwaitForCache(this) is called before Populate and before the OnStart
                // loaders query EntityCache.
                DAL.Cache.AwaitForCache(this);

                Populate();
                SetFromTitle();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor?.Dispose("");
            }
        }
        /// <summary>
        /// Loads run on every start, so returning from FactorActivity or ReceptionActivity rebuilds
        /// the list, chart and footer from the cache.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();

            locationConnection = new MyServiceConnection();
            // AutoCreate starts LocationService if it is not already running and keeps it alive
            // while this activity stays bound.
            BindService(new Intent(this, typeof(LocationService)), locationConnection, Bind.AutoCreate);

            // Every type other than receipts and payments is treated as an order type and listed
            // through OrderBusiness.
            if (_Type != Document.DaryaftCustomer && _Type != Document.PardakhtSupplier)
            {
                RunOnUiThread(List_PishFactor);
            }
            else if (_Type == Document.DaryaftCustomer)
            {
                RunOnUiThread(List_Reception);
            }
            else if (_Type == Document.PardakhtSupplier)
            {
                RunOnUiThread(List_Pardakht);
            }
        }

        /// <summary>
        /// Balances the BindService call made in OnStart.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();

            if (locationConnection != null)
                this.UnbindService(locationConnection);
        }
        private void Initialize()
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                // A missing extra falls back to 0 cast to Document, which then follows the order
                // path and whatever title case matches that value.
                _Type = (Document)Intent.GetIntExtra("FactorType", 0);

                recycler = FindViewById<RecyclerView>(Resource.Id.List_Recycler);
                colToolbar = FindViewById<CollapsingToolbarLayout>(Resource.Id.col_toolbar);
                chart = FindViewById<MikePhil.Charting.Charts.LineChart>(Resource.Id.chart);
                footerCount = FindViewById<PersianTextView>(Resource.Id.footer_count);
                addFactor = FindViewById<FloatingActionButton>(Resource.Id.fab);
                footerSum = FindViewById<PersianTextView>(Resource.Id.footer_sum);
                none = FindViewById<NestedScrollView>(Resource.Id.none);
                noneText = FindViewById<PersianTextView>(Resource.Id.noneText);

                Guid customerGuid;
                // TryParse leaves customerGuid as Guid.Empty when the extra is missing or not a
                // valid GUID, which turns the customer filter off.
                Guid.TryParse(Intent.GetStringExtra("CustomerGuid"), out customerGuid);
                factor_SelectedCustomerGuid = customerGuid;

                onlyFinalizedFactors = Intent.GetBooleanExtra("ShowOnlyFinalizedFactors", false);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor?.Dispose("");
            }
        }
        private void Populate()
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                colToolbar.CollapsedTitleTypeface = FontCache.Vazir;
                colToolbar.ExpandedTitleTypeface = FontCache.Vazir;
                // A single-state ColorStateList: the expanded title uses colorPrimary whenever the
                // view is enabled.
                int[][] state_List = { new[] { Android.Resource.Attribute.StateEnabled } };
                int[] color_List = { new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(this, Resource.Color.colorPrimary)) };
                colToolbar.SetExpandedTitleTextColor(new Android.Content.Res.ColorStateList(state_List, color_List));

                recycler.SetItemAnimator(new DefaultItemAnimator());
                recycler.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
                // Cleared first so a repeated call does not stack a second scroll listener on the
                // list.
                recycler.ClearOnScrollListeners();
                // The listener is given the add button so that scrolling the list can act on it.
                recycler.AddOnScrollListener(new RecyclerOnScrollStateChanged(addFactor));

                // Removing before adding keeps exactly one handler attached even if Populate runs
                // more than once.
                addFactor.Click -= AddFactor_Click;
                addFactor.Click += AddFactor_Click;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor?.Dispose("");
            }
        }
        /// <summary>
        /// Routes by _Type: order types open FactorActivity for a new document of the same type;
        /// receipts open ReceptionActivity with "isReception"; payments show a chooser dialog
        /// instead of starting an activity.
        /// </summary>
        private void AddFactor_Click(object sender, EventArgs e)
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                Intent intent = null;
                if (_Type != Document.DaryaftCustomer && _Type != Document.PardakhtSupplier)
                {
                    intent = new Intent(this, typeof(FactorActivity));
                    intent.PutExtra("FactorType", (int)_Type);
                }
                else if (_Type == Document.PardakhtSupplier)
                {
                    // The dialog path leaves intent null, so nothing is started below; the
                    // fragment manager check only guards the Show call.
                    if (SupportFragmentManager != null)
                    {
                        PaymentMultiChoiceDialogFragment.NewInstance().Show(SupportFragmentManager, "paymentMultiChoice");
                    }
                }
                else if (_Type == Document.DaryaftCustomer)
                {
                    intent = new Intent(this, typeof(ReceptionActivity));
                    intent.PutExtra("isReception", true);
                }

                if (intent != null)
                {
                    StartActivity(intent);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor?.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// اصلی
        /// </summary>
        #region List Methods

        private void List_Pardakht()
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                // A null result becomes an empty list so the sort, chart and total below still run
                // and the empty view is shown.
                var res = EntityCache.Business.PardakhtBusiness.GetAll() ?? new List<EntityCache.Business.PardakhtReportBusiness>();

                // Rows are grouped by StatusForOrdering ascending, and inside each status the
                // newest date comes first.
                res = res.OrderBy(x => x.StatusForOrdering).ThenByDescending(x=> x.Date).ToList();

                recycler.SetAdapter(new IXRIVAN.Adapters.PaymentListAdapter(this, res, "", recycler));

                DateTime startDate = DateTime.Now.AddDays(-6).Date;
                // Only non-temporary rows from midnight six days ago onward are charted. Sorting
                // by date before GroupBy makes the groups appear in date order of first
                // occurrence, so the chart reads left to right by day. Example: 120 and 80 on one
                // day and 50 on the next give two points, 200 then 50, labelled with those days'
                // Persian names.
                List<ChartData> chartDatas = res.Where(w => w.Date >= startDate && !w.IsTemp).OrderBy(o => o.Date).GroupBy(g => g.DateSh.PersianDayName()).Select(s => new ChartData { key = s.Key, value = s.Sum(x => x.Sum) }).ToList();

                // One flag per row, true for temporary rows, in the same order as res so index i
                // matches adapter position i.
                var enabledItems = new List<bool>();
                foreach (var e in res)
                {
                    if (e.IsTemp)
                        enabledItems.Add(true);
                    else
                        enabledItems.Add(false);
                }

                // The total covers all rows, temporary ones included, while the chart skips them;
                // rows of 100 (temp) and 200 give a footer of 300 but a chart point of 200.
                decimal total = 0;
                foreach (var item in res)
                {
                    total += item.Sum;
                }

                SetupTotalSum(chartDatas, total, res.Count, enabledItems);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor?.Dispose();
            }
        }
        /// <summary>
        /// Loads customer receipts; the same steps as List_Pardakht, but using ReceptionBusiness
        /// and ReceptionListAdapter.
        /// </summary>
        private void List_Reception()
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                var res = EntityCache.Business.ReceptionBusiness.GetAll() ?? new List<EntityCache.Business.ReceptionReportBusiness>();

                // Status first, then newest date first, as in the other loaders.
                res = res.OrderBy(x => x.StatusForOrdering).ThenByDescending(x => x.Date).ToList();

                recycler.SetAdapter(new IXRIVAN.Adapters.ReceptionListAdapter(this, res, "", recycler));

                DateTime startDate = DateTime.Now.AddDays(-6).Date;
                // Same seven-day, non-temporary window and per-day-name grouping as the payment
                // chart.
                List<ChartData> chartDatas = res.Where(w => w.Date >= startDate && !w.IsTemp).OrderBy(o => o.Date).GroupBy(g => g.DateSh.PersianDayName()).Select(s => new ChartData { key = s.Key, value = s.Sum(x => x.Sum) }).ToList();

                var enabledItems = new List<bool>();
                foreach (var e in res)
                {
                    if (e.IsTemp)
                        enabledItems.Add(true);
                    else
                        enabledItems.Add(false);
                }

                decimal total = 0;
                foreach (var item in res)
                {
                    total += item.Sum;
                }

                SetupTotalSum(chartDatas, total, res.Count, enabledItems);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor?.Dispose();
            }
        }
        /// <summary>
        /// Loads orders of the current _Type. The customer and finalized flags from the intent
        /// choose which of three OrderBusiness queries runs.
        /// </summary>
        private void List_PishFactor()
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                List<EntityCache.Business.OrderReportBusiness> list = new List<EntityCache.Business.OrderReportBusiness>();

                // Without a customer, every order of this type is listed regardless of its
                // temporary state.
                if (factor_SelectedCustomerGuid == Guid.Empty)
                {
                    // Unlike the receipt and payment loaders, a failure here shows a toast with
                    // the exception message instead of only being sent to the error log.
                    list = EntityCache.Business.OrderBusiness.GetAll(factorType: _Type).ToList();
                }
                else if (onlyFinalizedFactors)
                {
                    list = EntityCache.Business.OrderBusiness.GetAll(factorType: _Type, tafsilGuid: factor_SelectedCustomerGuid, isTemp: false);
                }
                else
                {
                    list = EntityCache.Business.OrderBusiness.GetAll(factorType: _Type, tafsilGuid: factor_SelectedCustomerGuid, isTemp: true);
                }

                // The same status-then-newest ordering is applied before building the adapter, so
                // the flags built below line up with it.
                list = list.OrderBy(x => x.StatusForOrdering).ThenByDescending(x => x.Date).ToList();

                // Note the argument order differs from the other two adapters: the RecyclerView
                // comes first here.
                recycler.SetAdapter(new IXRIVAN.Adapters.FactorListAdapter(recycler, this, list, ""));

                // This window differs from the other two loaders: it starts at midnight six days
                // back and uses a strict ">", so today plus the previous five full days are
                // charted, while receipts and payments use the same start with ">=". Changing
                // one without the others makes the charts cover different spans.
                DateTime startDate = DateTime.Now.AddDays(-6).Date;
                // Non-temporary orders inside the window are summed per Persian day name, in date
                // order.
                List<ChartData> chartDatas = list.Where(w => w.Date > startDate && !w.IsTemp).OrderBy(o => o.Date).GroupBy(g => g.DateSh.PersianDayName()).Select(s => new ChartData { key = s.Key, value = s.Sum(x => x.Sum) }).ToList();

                var enabledItems = new List<bool>();
                foreach (var e in list)
                {
                    if (e.IsTemp)
                        enabledItems.Add(true);
                    else
                        enabledItems.Add(false);
                }

                // Adds up every listed order's Sum, temporary ones included, for the footer.
                decimal total = 0;
                foreach (var item in list)
                {
                    total += item.Sum;
                }

                SetupTotalSum(chartDatas, total, list.Count, enabledItems);
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, "خطا در بارگذاری اطلاعات لیست پیش فاکتور : " + ex.Message, ToastLength.Long).Show();
            }
            finally
            {
                monitor?.Dispose("");
            }
        }

        /// <summary>
        /// محاسبات
        /// </summary>
        private void SetupTotalSum(List<ChartData> chartDatas, decimal totalSum, int itemCount, List<bool> enabledItems)
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                // Exactly one of the empty message and the list is visible; a zero count hides the
                // list.
                if (itemCount > 0)
                {
                    none.Visibility = ViewStates.Gone;
                    recycler.Visibility = ViewStates.Visible;
                }
                else
                {
                    none.Visibility = ViewStates.Visible;
                    recycler.Visibility = ViewStates.Gone;
                }

                // When no chart data exists, the chart is not touched here, so it keeps whatever
                // it was showing.
                if (chartDatas.Count > 0)
                {
                    var eyVals = new List<Entry>();
                    int j = 0;
                    foreach (var data in chartDatas)
                    {
                        // X values are 0, 1, 2 … in group order, and the labels below are passed
                        // in that same order. The decimal goes through ToString and float.Parse,
                        // which both use the current culture.
                        eyVals.Add(new Entry(j++, float.Parse(data.value.ToString())));
                    }
                    SetupChart(eyVals, chartDatas.Select(s => s.key).ToList());
                }
                // A new ItemTouchHelper is attached on every load, after the previous one is
                // detached, and loads run on every OnStart.
                // enabledItems must stay index-aligned with the adapter's list, so it is built
                // from the same sorted list passed to the adapter.
                itemTouchHelper?.AttachToRecyclerView(null);
                // The callback receives the adapter just set by the loader together with the
                // per-row IsTemp flags.
                itemTouchHelper = new ItemTouchHelper(new SimpleItemTouchHelperCallback(recycler.GetAdapter(), enabledItems));
                itemTouchHelper.AttachToRecyclerView(recycler);
                footerCount.Text = "تعداد: " + itemCount.ToString();
                // "N0" rounds to whole units and adds group separators, so 1234567.6 shows as
                // 1,234,568 in an invariant-style culture.
                footerSum.Text = totalSum.ToString("N0");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor?.Dispose();
            }
        }
        /// <summary>
        /// Configures the line chart and fills it with one data set. General settings are applied
        /// even when entries is empty, before the early return.
        /// </summary>
        private void SetupChart(List<Entry> entries, List<String> quarters)
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                #region chart settings

                chart.Description.Enabled = false;
                chart.SetTouchEnabled(true);
                chart.AxisRight.Enabled = false;
                chart.Legend.Enabled = false;

                chart.SetDrawBorders(false);
                chart.SetDrawGridBackground(false);
                // The Y range follows the data each time the chart is refilled.
                chart.AutoScaleMinMaxEnabled = true;

                if (entries == null || entries.Count == 0)
                {
                    return;
                }

                LineDataSet lds;

                lds = new LineDataSet(entries, "");


                // These are resource ids, not colour values; SetCircleColors and SetColors below
                // receive the context so they can resolve them.
                List<int> colors = new List<int> {
                Android.Resource.Color.White,Android.Resource.Color.White,
                Android.Resource.Color.White,Android.Resource.Color.White
            };

                // Value labels need resolved colour ints boxed as Java Integers, so white is
                // looked up through ResourcesCompat here.
                List<Java.Lang.Integer> jColorsB = new List<Java.Lang.Integer> {
                (Java.Lang.Integer)AndroidX.Core.Content.Resources.ResourcesCompat.GetColor(this.Resources,Android.Resource.Color.White,null),
                (Java.Lang.Integer)AndroidX.Core.Content.Resources.ResourcesCompat.GetColor(this.Resources,Android.Resource.Color.White,null),
                (Java.Lang.Integer)AndroidX.Core.Content.Resources.ResourcesCompat.GetColor(this.Resources,Android.Resource.Color.White,null),
                (Java.Lang.Integer)AndroidX.Core.Content.Resources.ResourcesCompat.GetColor(this.Resources,Android.Resource.Color.White,null)};

                lds.SetCircleColors(colors.ToArray(), this);
                lds.SetMode(LineDataSet.Mode.Linear);
                lds.SetColors(colors.ToArray(), this);

                // The day-name labels are supplied here in the same order as the entries' x
                // values.
                AxisValueFormatter formatter = new AxisValueFormatter(quarters);

                chart.XAxis.ValueFormatter = formatter;
                chart.XAxis.LabelRotationAngle = 90f;
                chart.XAxis.Position = XAxis.XAxisPosition.Bottom;
                // A granularity of 1 keeps axis labels on whole x values, the positions where
                // entries sit.
                chart.XAxis.Granularity = 1f;
                chart.AxisLeft.ValueFormatter = new PersianValueFormater();
                chart.AxisLeft.TextColor = AndroidX.Core.Content.Resources.ResourcesCompat.GetColor(this.Resources, Resource.Color.secondary_text, null);
                chart.XAxis.TextColor = AndroidX.Core.Content.Resources.ResourcesCompat.GetColor(this.Resources, Resource.Color.secondary_text, null);

                lds.SetValueTextColors(jColorsB);
                lds.ValueFormatter = new PersianValueFormater();
                // A fresh Typeface is loaded from the asset file on every call.
                chart.AxisLeft.Typeface = Typeface.CreateFromAsset(Assets, "vazir-bold.ttf");
                lds.ValueTypeface = Typeface.CreateFromAsset(Assets, "vazir-bold.ttf");

                #endregion

                LineData data = new LineData(lds);

                chart.Data = data;

                chart.Invalidate();
                // The line is drawn in from left to right over 1500 milliseconds.
                chart.AnimateX(1500);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor?.Dispose();
            }
        }

        /// <summary>
        /// اکشن ها
        /// </summary>
        public async void OnListItemClick(Guid id)
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                var resultIntent = new Intent();

                // For receipt and payment types, no intent is built, so a tap does nothing when no
                // caller is waiting for a result.
                if (this.CallingActivity == null)
                {
                    Intent intent = null;

                    if (_Type != Document.DaryaftCustomer && _Type != Document.PardakhtSupplier)
                    {
                        // The order is fetched and awaited before FactorActivity starts; the
                        // returned value is not used here.
                        await EntityCache.Business.OrderBusiness.GetAsync(id);
                        intent = new Intent(this, typeof(FactorActivity));
                        intent.PutExtra("OrderGuid", id.ToString());
                    }

                    if (intent != null)
                    {
                        StartActivity(intent);
                        return;
                    }
                }
                else if (this.CallingActivity != null)
                {
                    // The caller receives the GUID as a string under "DialogResult", with
                    // Result.Ok.
                    resultIntent.PutExtra("DialogResult", id.ToString());
                    this.SetResult(Result.Ok, resultIntent);
                    this.Finish();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor?.Dispose("");
            }
        }

        /// <summary>
        /// متفرقه
        /// </summary>
        public override void OnAttachedToWindow()
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                base.OnAttachedToWindow();
                SetFromTitle();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor?.Dispose("");
            }
        }

        /// <summary>
        /// Sets the collapsing-toolbar title, the window title and the empty-list message for the
        /// current _Type. Unknown types fall back to the default case.
        /// </summary>
        private void SetFromTitle()
        {
            PerfMonitor monitor = new PerfMonitor();
            // Records how far the method got; on an exception it is logged as "Line:{seq}" to show
            // which step failed.
            int seq = 0;
            try
            {
                seq = 1;
                switch (_Type)
                {
                    case Document.FactorSale:
                        seq = 2;
                        colToolbar.SetTitle("گزارش فروش");
                        seq = 3;
                        Window.SetTitle("گزارش فاکتور فروش");
                        seq = 4;
                        noneText.Text = "گزارش فاکتور فروشی وجود ندارد.";
                        seq = 5;
                        break;
                    case Document.FactorBuy:
                        seq = 6;
                        colToolbar.SetTitle("گزارش خرید");
                        seq = 7;
                        Window.SetTitle("گزارش فاکتور خرید");
                        seq = 8;
                        noneText.Text = "گزارش فاکتور خریدی وجود ندارد.";
                        seq = 9;
                        break;
                    case Document.BargashtBuy:
                        seq = 10;
                        colToolbar.SetTitle("گزارش مرجوعی خرید");
                        seq = 11;
                        Window.SetTitle("گزارش فاکتور مرجوعی خرید");
                        seq = 12;
                        noneText.Text = "گزارش فاکتور مرجوعی خریدی وجود ندارد.";
                        seq = 13;
                        break;
                    case Document.BargashtSale:
                        seq = 14;
                        colToolbar.SetTitle("گزارش مرجوعی فروش");
                        seq = 15;
                        Window.SetTitle("گزارش فاکتور مرجوعی فروش");
                        seq = 16;
                        noneText.Text = "گزارش مرجوعی فروشی وجود ندارد.";
                        seq = 17;
                        break;
                    case Document.Zayeat:
                        seq = 18;
                        colToolbar.SetTitle("گزارش ضایعات");
                        seq = 19;
                        Window.SetTitle("گزارش ضایعات");
                        seq = 20;
                        noneText.Text = "گزارش ضایعات وجود ندارد.";
                        seq = 21;
                        break;
                    case Document.PishFactorSale:
                        seq = 22;
                        colToolbar.SetTitle("گزارش پ فاکتور فروش");
                        seq = 23;
                        Window.SetTitle("گزارش پیش فاکتور فروش");
                        seq = 24;
                        noneText.Text = "گزارش پیش فاکتور فروشی وجود ندارد.";
                        seq = 25;
                        break;
                    // The receipt and payment cases reuse seq values 23 and 24 from the
                    // pre-invoice case, so a logged value of 23 or 24 can come from any of these
                    // three cases.
                    case Document.DaryaftCustomer:
                        colToolbar.SetTitle("گزارش دریافت ها");
                        seq = 23;
                        Window.SetTitle("گزارش دریافت ها");
                        seq = 24;
                        noneText.Text = "گزارش دریافت وجود ندارد.";
                        break;
                    case Document.PardakhtSupplier:
                        colToolbar.SetTitle("گزارش پرداخت ها");
                        seq = 23;
                        Window.SetTitle("گزارش پرداخت ها");
                        seq = 24;
                        noneText.Text = "گزارش پرداخت وجود ندارد.";
                        break;
                    default:
                        seq = 26;
                        colToolbar.SetTitle("نامشخص");
                        Window.SetTitle("نامشخص");
                        seq = 27;
                        noneText.Text = "گزارشی وجود ندارد.";
                        seq = 28;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the log entry records the failure; titles set before the exception stay in
                // place.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{seq}");
            }
            finally
            {
                monitor?.Dispose("");
            }
        }
        #endregion
    }
}
