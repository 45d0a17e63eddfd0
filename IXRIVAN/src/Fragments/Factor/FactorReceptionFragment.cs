/*
 * Shows and edits the payment reception attached to the current order, which the host activity
 * supplies through IFactor. OnCreateView finds the views, Populate uses the reception's temp flag
 * to choose read-only or editable mode, and RefreshForm fills the item list, header fields and
 * balance texts. In editable mode, three child fragments (ReceptionCashFragment,
 * ReceptionHavaleFragment and ReceptionCheckFragment) raise Save events. Their handlers update the
 * reception's detail lists and the RecyclerView adapter together, then recompute the displayed
 * totals. The list adapter calls back through IReception to remove or edit items, and editing
 * switches to the matching tab. Most members catch and log exceptions instead of throwing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using EntityCache.Business;

using IXRIVAN.Classes.Misc;
using IXRIVAN.Fragments.PaymentAndReception;

using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using IXRIVAN.Adapters;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using AndroidX.RecyclerView.Widget;
using AndroidX.Fragment.App;
using AndroidX.CardView.Widget;
using Google.Android.Material.AppBar;

namespace IXRIVAN.Fragments.Factor
{
    class FactorReceptionFragment : Fragment, Interfaces.IReception
    {
        PersianTextView factorSum, receptionSum, receptionPreviousRem, receptionFutureRem;
        EditText _reception_number_value; TextView _reception_date_value, _reception_time_value;
        TextView _reception_taraf_hesab_value;
        EditText _reception_description_value;




        Button _btn_reception_save;
        Button _btn_reception_temp_save;


        RecyclerView aghlamRecycler;

        TabLayout tabs;
        ViewPager tabsContent;

        /// <summary>
        /// Child entry fragments. They are created only when the reception is editable, so they
        /// stay null in final mode.
        /// </summary>
        ReceptionCashFragment naghd;
        ReceptionHavaleFragment havale;
        ReceptionCheckFragment check;

        CardView receiptList;

        /// <summary>
        /// True when the reception is not temporary. It is set once in Populate and passed to every
        /// ReceptionAddAdapter built in List_Reception_Details.
        /// </summary>
        bool isFinal;


        /// <summary>
        /// Holds the tabbed entry area and is hidden when the reception is final.
        /// </summary>
        CardView receptionReceiptContainer;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The order matters. Populate needs the fields found by Initialize, and
            // RefreshForm(true) installs the list adapter that the Save handlers later fetch. The
            // inner try still returns the inflated view if setup fails. The outer catch returns
            // null only when inflation itself throws.
            using (var perfMonitor = new PerfMonitor("OnCreateView"))
                try
                {
                    View view = inflater.Inflate(Resource.Layout.fragment_factor_reception_history, container, false);
                    try
                    {
                        Initialize(view);
                        Populate();
                        RefreshForm(true);
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                    }
                    return view;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            using (var perfMonitor = new PerfMonitor("OnCreate"))
                try
                {
                    base.OnCreate(savedInstanceState);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        /// <summary>
        /// Takes no arguments, so no Bundle is attached. All data is read later from the host
        /// activity through the Factor property.
        /// </summary>
        public static FactorReceptionFragment NewInstance()
        {
            using (var perfMonitor = new PerfMonitor("NewInstance"))
                try
                {
                    return new FactorReceptionFragment();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
        }

        void Initialize(View view)
        {
            using (var perfMonitor = new PerfMonitor("Initialize"))
                try
                {
                    // Each lookup is cast to its expected widget type. If a view is missing from
                    // the layout, the field stays null and later accesses end in the catch blocks
                    // of the methods that use it.
                    _reception_number_value = (EditText)view.FindViewById(Resource.Id.reception_number_value);
                    _reception_date_value = (TextView)view.FindViewById(Resource.Id.reception_date_value);
                    _reception_time_value = (TextView)view.FindViewById(Resource.Id.reception_time_value);
                    _reception_taraf_hesab_value = (TextView)view.FindViewById(Resource.Id.reception_taraf_hesab_value);
                    _reception_description_value = (EditText)view.FindViewById(Resource.Id.reception_description_value);

                    receptionFutureRem = view.FindViewById<PersianTextView>(Resource.Id.reception_future_rem);
                    receptionPreviousRem = view.FindViewById<PersianTextView>(Resource.Id.reception_previous_rem);
                    factorSum = view.FindViewById<PersianTextView>(Resource.Id.factor_sum);
                    receptionSum = view.FindViewById<PersianTextView>(Resource.Id.reception_sum);


                    _btn_reception_save = (Button)view.FindViewById(Resource.Id.btn_reception_save);
                    _btn_reception_temp_save = (Button)view.FindViewById(Resource.Id.btn_reception_temp_save);

                    receiptList = view.FindViewById<CardView>(Resource.Id.receiptList);

                    tabs = view.FindViewById<TabLayout>(Resource.Id.tabs);
                    tabsContent = view.FindViewById<ViewPager>(Resource.Id.tabsContent);

                    receptionReceiptContainer = view.FindViewById<CardView>(Resource.Id.receptionReceiptContainer);

                    aghlamRecycler = view.FindViewById<RecyclerView>(Resource.Id.aghlamRecycler);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        void Populate()
        {
            using (var perfMonitor = new PerfMonitor("Populate"))
                try
                {

                    // A null reception stops setup early. The activity's destroyed and finishing
                    // flags go into the logged message, and isFinal keeps its default of false.
                    if (Reception == null)
                    {
                        Toast.MakeText(Context, "خطا در بارگذاری", ToastLength.Long).Show();
                        WebErrorLog.ErrorLogInstance.StartLog(new Exception($"امدی جانش به قربانت ولی چرا نال؟!!//Activity.IsDestroyed:{Activity.IsDestroyed}//Activity.IsFinishing:{Activity.IsFinishing}"));
                        return;
                    }

                    // Temporary receptions are editable. Every other reception is shown read-only.
                    isFinal = !Reception.IsTemp;

                    aghlamRecycler.SetItemAnimator(new DefaultItemAnimator());
                    aghlamRecycler.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));

                    if (isFinal)
                    {
                        // In final mode, the number and description fields are disabled and no
                        // tabs or child fragments are created.
                        receptionReceiptContainer.Visibility = ViewStates.Gone;
                        _reception_number_value.Enabled = false;
                        _reception_description_value.Enabled = false;
                    }
                    else
                    {
                        // Disposes any adapter left from an earlier Populate so the pager does not
                        // keep the previous child fragments.
                        if (tabsContent.Adapter != null)
                        {
                            tabsContent.Adapter.Dispose();
                            tabsContent.Adapter = null;
                        }

                        ViewPagerAdapter adapter = new ViewPagerAdapter(ChildFragmentManager);
                        naghd = ReceptionCashFragment.NewInstance(true);
                        havale = ReceptionHavaleFragment.NewInstance(true);
                        check = ReceptionCheckFragment.NewInstance();

                        // Removing before adding guarantees a single subscription even if these
                        // lines run again on the same instances. For the long-lived number field,
                        // this prevents ID2_TextChanged from firing twice per edit.
                        naghd.Save -= Naghd_Save;
                        naghd.Save += Naghd_Save;

                        havale.Save -= Havale_Save;
                        havale.Save += Havale_Save;

                        check.Save -= Check_Save;
                        check.Save += Check_Save;

                        // The tab order here fixes the indices used in EditReceptionItem: 0 is
                        // cash, 1 is Havale and 2 is check.
                        adapter.AddFragment(naghd, "نقدی");
                        adapter.AddFragment(havale, "حواله");
                        adapter.AddFragment(check, "چک");
                        tabsContent.Adapter = adapter;

                        tabs.SetupWithViewPager(tabsContent);

                        // Attached before RefreshForm runs. The SetText in RefreshSum therefore
                        // also fires this handler, which parses the shown number back into
                        // Reception.Id2.
                        _reception_number_value.TextChanged -= ID2_TextChanged;
                        _reception_number_value.TextChanged += ID2_TextChanged;

                        // Schedules a redraw of the pager and tab strip on the UI thread after the
                        // adapter change.
                        tabsContent.PostInvalidate();
                        tabs.PostInvalidate();
                    }

                    // Both branches hide the two save buttons, so they are hidden whatever the
                    // reception's Guid or temp state.
                    if (Reception.Guid != Guid.Empty && !Reception.IsTemp)
                    {
                        _btn_reception_save.Visibility = ViewStates.Invisible;
                        _btn_reception_temp_save.Visibility = ViewStates.Invisible;

                    }
                    else
                    {
                        _btn_reception_save.Visibility = ViewStates.Invisible;
                        _btn_reception_temp_save.Visibility = ViewStates.Invisible;
                    }

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        private void SetReport()
        {
            using (var perfMonitor = new PerfMonitor("SetReport"))
                try
                {
                    // The sign-adjusted copy feeds only GetTashkhisValue. The displayed number is
                    // formatted from Factor.Sum itself. For example, with Sum 1500000 and a پ
                    // type, factorSumValue is -1500000. The text shows "1,500,000" with the suffix
                    // for a negative value.
                    var factorSumValue = Factor?.Sum ?? 0;

                    /// سند برگشت از خرید
                    /// سند برگشت از فروش
                    if (Factor.FactorType == Document.پ || Factor.FactorType == Document.ب)
                    {
                        factorSumValue *= -1;
                    }

                    factorSum.Text = Factor.Sum.ToString("N0") + PacketParser.Utilities.GetTashkhisValue(factorSumValue);

                    receptionSum.Text = Reception.Sum.ToString("N0");

                    // Recomputes the balances before AfterAccount and BeforeAccount are read, so
                    // the texts below reflect the current reception.
                    Factor.UpdateBeforeAccount();

                    // The amount is shown unsigned and the sign is passed to GetTashkhisValue for
                    // the suffix. For example, an AfterAccount of -250000 shows as "250,000"
                    // followed by the suffix for -250000. N0 gives thousands grouping with no
                    // decimals.
                    receptionFutureRem.Text = Math.Abs(Factor.AfterAccount).ToString("N0") + PacketParser.Utilities.GetTashkhisValue(Factor.AfterAccount);

                    receptionPreviousRem.Text = Math.Abs(Factor.BeforeAccount).ToString("N0") + PacketParser.Utilities.GetTashkhisValue(Factor.BeforeAccount);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        /// <summary>
        /// Keeps the reception model and the visible list in step. A new check is appended to both.
        /// An edited check replaces the entry with the same Guid in ListCheck and the adapter row
        /// at AdapterPositionToEdit. The remove-then-add in the model means an edited item moves to
        /// the end of the detail list, while the adapter row keeps its position.
        /// </summary>
        private void Check_Save(object sender, CheckEventArgs e)
        {
            using (var perfMonitor = new PerfMonitor("Check_Save"))
                try
                {
                    var adapter = aghlamRecycler.GetAdapter() as ReceptionAddAdapter;
                    if (!e.WasEditing)
                    {
                        Reception.AddToDetList(e.CheckReception);
                        adapter.Add(e.CheckReception);

                    }
                    else
                    {
                        var toRemove = Reception.ListCheck.FirstOrDefault(x => x.Guid == e.CheckReception.Guid);
                        Reception.RemoveFromDetList(toRemove);
                        Reception.AddToDetList(e.CheckReception);
                        adapter.EditItem(e.CheckReception, e.AdapterPositionToEdit);
                    }

                    // Updates the header fields and totals after the change. The receipt list is
                    // then shown if this was the first item added.
                    RefreshSum();
                    if (receiptList.Visibility == ViewStates.Gone)
                    {
                        receiptList.Visibility = ViewStates.Visible;
                    }

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        /// <summary>
        /// Same flow as Check_Save, but the existing item to replace is matched by Guid in
        /// ListBank.
        /// </summary>
        private void Havale_Save(object sender, HavaleEventArgs e)
        {
            using (var perfMonitor = new PerfMonitor("Havale_Save"))
                try
                {
                    var adapter = aghlamRecycler.GetAdapter() as ReceptionAddAdapter;

                    if (!e.WasEditing)
                    {
                        Reception.AddToDetList(e.HavaleReception);
                        adapter.Add(e.HavaleReception);
                    }
                    else
                    {
                        var toRemove = Reception.ListBank.FirstOrDefault(x => x.Guid == e.HavaleReception.Guid);
                        Reception.RemoveFromDetList(toRemove);
                        Reception.AddToDetList(e.HavaleReception);
                        adapter.EditItem(e.HavaleReception, e.AdapterPositionToEdit);
                    }

                    RefreshSum();
                    if (receiptList.Visibility == ViewStates.Gone)
                    {
                        receiptList.Visibility = ViewStates.Visible;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        /// <summary>
        /// Same flow as Check_Save, but the existing item to replace is matched by Guid in
        /// ListNaghd.
        /// </summary>
        private void Naghd_Save(object sender, CashEventArgs e)
        {
            using (var perfMonitor = new PerfMonitor("Naghd_Save"))
                try
                {
                    var adapter = aghlamRecycler.GetAdapter() as ReceptionAddAdapter;

                    if (!e.WasEditing)
                    {
                        Reception.AddToDetList(e.CashReception);
                        adapter.Add(e.CashReception);
                    }
                    else
                    {
                        var toRemove = Reception.ListNaghd.FirstOrDefault(x => x.Guid == e.CashReception.Guid);
                        Reception.RemoveFromDetList(toRemove);
                        Reception.AddToDetList(e.CashReception);
                        adapter.EditItem(e.CashReception, e.AdapterPositionToEdit);
                    }

                    RefreshSum();
                    if (receiptList.Visibility == ViewStates.Gone)
                    {
                        receiptList.Visibility = ViewStates.Visible;
                    }

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        /// <summary>
        /// Builds a new adapter from Reception.AllItems() each time. The first call installs it
        /// with SetAdapter. Later calls use SwapAdapter with false, which keeps the existing views
        /// instead of removing and recycling them. On failure, the exception message is also shown
        /// to the user.
        /// </summary>
        void List_Reception_Details(bool firstTime)
        {
            using (var perfMonitor = new PerfMonitor("List_Reception_Details"))
                try
                {

                    if (firstTime)
                    {
                        aghlamRecycler.SetAdapter(new ReceptionAddAdapter(Activity, Reception.AllItems(), isFinal, aghlamRecycler));
                    }
                    else
                    {
                        aghlamRecycler.SwapAdapter(new ReceptionAddAdapter(Activity, Reception.AllItems(), isFinal, aghlamRecycler), false);
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    Toast.MakeText(Activity, "خطا در بارگذاری اطلاعات اقلام سند دریافت : " + ex.Message, ToastLength.Long).Show();
                }
        }

        /// <summary>
        /// Fills the list first, then the header and balance texts. The description falls back to
        /// an empty string when the reception is null.
        /// </summary>
        void RefreshForm(bool firstTime)
        {
            using (var perfMonitor = new PerfMonitor("RefreshForm"))
                try
                {
                    List_Reception_Details(firstTime);
                    RefreshSum();

                    _reception_description_value.SetText(Reception?.Description ?? "", TextView.BufferType.Normal);

                    _reception_description_value.Text = Reception?.Description ?? "";
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    Toast.MakeText(Activity, ex.Message, ToastLength.Long).Show();
                }
        }

        /// <summary>
        /// Writes the number, date, time and account-party name, then SetReport. The time is built
        /// from unpadded numbers, so 09:05 shows as "9:5". An Id2 of 0 is shown as "0" here, while
        /// the ID2 setter would clear the field instead.
        /// </summary>
        void RefreshSum()
        {
            using (var perfMonitor = new PerfMonitor("RefreshSum"))
                try
                {
                    _reception_number_value.SetText(Reception.Id2.ToString(), TextView.BufferType.Normal);
                    _reception_date_value.SetText(Reception.DateSh, TextView.BufferType.Normal);
                    _reception_time_value.SetText(Reception.Date.Hour + ":" + Reception.Date.Minute, TextView.BufferType.Normal);
                    _reception_taraf_hesab_value.Text = Factor.Tafsil?.Name;

                    SetReport();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        /// <summary>
        /// Has no try block, so a null Factor here throws to the caller. Each access goes through
        /// Factor to the host activity, and no reference is kept in the fragment.
        /// </summary>
        public ReceptionBusiness Reception => Factor.Reception;

        /// <summary>
        /// Parses the number field. TryParse leaves 0 in result when parsing fails, so "" and "12a"
        /// both give 0, and "42" gives 42.
        /// </summary>
        private int ID2
        {
            get
            {
                try
                {
                    int.TryParse(_reception_number_value.Text, out int result);
                    return result;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return 0;
                }

            }
            set
            {
                try
                {
                    // Zero and negative values clear the field instead of showing a number.
                    if (value <= 0)
                    {
                        _reception_number_value.SetText("", TextView.BufferType.Normal);
                    }
                    else
                    {
                        _reception_number_value.SetText(value.ToString(), TextView.BufferType.Normal);
                    }

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private void ID2_TextChanged(object sender, TextChangedEventArgs e)
        {
            using (var perfMonitor = new PerfMonitor("ID2_TextChanged"))
                try
                {
                    // Each keystroke stores the parsed number in the reception, so an empty or
                    // invalid entry sets Id2 to 0.
                    Reception.Id2 = ID2;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        public OrderBusiness Factor
        {
            get
            {
                try
                {
                    // The host activity must implement IFactor. If the cast fails or Activity is
                    // null, the catch returns a fresh OrderBusiness on every call, and changes
                    // made to it are not stored anywhere.
                    return ((IFactor)Activity).Factor;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new OrderBusiness();
                }
            }
            set
            {
                try
                {
                    ((IFactor)Activity).Factor = value;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Removes the item from the reception's detail list by its concrete type and refreshes the
        /// totals. An item of any other type is ignored, but the totals are still refreshed. The
        /// result is an empty ReturnedSaveFuncInfo on success, or one built from the exception on
        /// failure. The method awaits nothing, so it completes synchronously.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveReceptionItem(Object item)
        {
            using (var perfMonitor = new PerfMonitor("RemoveReceptionItem"))
                try
                {
                    if (item is ReceptionCheckBusiness)
                    {
                        Reception.RemoveFromDetList((ReceptionCheckBusiness)item);
                    }
                    else if (item is ReceptionNaghdBusiness)
                    {
                        Reception.RemoveFromDetList((ReceptionNaghdBusiness)item);
                    }
                    else if (item is ReceptionHavaleBusiness)
                    {
                        Reception.RemoveFromDetList((ReceptionHavaleBusiness)item);
                    }

                    RefreshSum();

                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
        }

        /// <summary>
        /// Selects the tab that matches the item's type and hands the item and its list position to
        /// that entry fragment. That fragment's later Save event carries WasEditing and the
        /// position back to the handlers above. In final mode, no tabs or child fragments exist, so
        /// this ends in the catch and returns the exception info.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> EditReceptionItem(Object item, Int32 positionToEdit)
        {
            using (var perfMonitor = new PerfMonitor("EditReceptionItem"))
                try
                {
                    if (item is ReceptionCheckBusiness)
                    {
                        tabs.GetTabAt(2).Select();
                        check.Edit((ReceptionCheckBusiness)item, positionToEdit);
                    }
                    else if (item is ReceptionNaghdBusiness)
                    {
                        // The cash fragment is taken from the pager adapter's first page rather
                        // than from the naghd field. Both refer to the fragment added at index 0
                        // in Populate.
                        tabs.GetTabAt(0).Select();
                        ((ReceptionCashFragment)((ViewPagerAdapter)tabsContent.Adapter)
                            .GetItem(0))
                            .Edit((ReceptionNaghdBusiness)item, positionToEdit);
                    }
                    else if (item is ReceptionHavaleBusiness)
                    {
                        tabs.GetTabAt(1).Select();
                        havale.Edit((ReceptionHavaleBusiness)item, positionToEdit);
                    }

                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
        }
    }
}
