/*
 * Lets the user build, view and save either a receipt document or a payment document, chosen by
 * the "isReception" intent extra, with all work done on a ReceptionBusiness (recep) in receipt
 * mode or a PardakhtBusiness (paym) in payment mode. OnCreate runs in a fixed order. Initialize
 * reads the views and intent extras. Populate restores bundle state and builds the entry tabs.
 * OnCreateReception or OnCreatePayment then loads or creates the document and either opens a party
 * picker or calls SetEntity, which fills the form. Each tab fragment raises a Save event, and its
 * handler adds or replaces a detail item in both the document and the RecyclerView adapter before
 * refreshing the totals. The save buttons set IsTemp, call SaveAsync, and then either show
 * validation errors or print and finish. OnPause saves a temporary document that has a positive
 * sum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ViewPager.Widget;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using Google.Android.Material.Tabs;
using Newtonsoft.Json;
using IXRIVAN.Adapters;
using IXRIVAN.Classes;
using IXRIVAN.Classes.Misc;
using IXRIVAN.DAL;
using IXRIVAN.Enum;
using IXRIVAN.Fragments;
using IXRIVAN.Fragments.PaymentAndReception;
using IXRIVAN.Info;
using IXRIVAN.Interfaces;
using IXRIVAN.Services;
using IXRIVAN.Services.Misc;
using IXRIVAN.ViewAux;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using AndroidX.RecyclerView.Widget;
using AndroidX.Fragment.App;
using Math = System.Math;
using ValidationErrorViewerDialogFragment = TicketLib.Fragments.ValidationErrorViewerDialogFragment;
using PickType = TicketLib.Fragments.PickType;

namespace IXRIVAN.Activities
{
    /// <summary>
    /// Declares the screen as a non-launcher activity whose layout resizes when the soft keyboard
    /// opens. It also implements Interfaces.IReception and IEntityPickable, whose public members
    /// appear near the end of the class.
    /// </summary>
    [Activity(Label = "سند دریافت", MainLauncher = false, Theme = "@style/AppTheme", WindowSoftInputMode = SoftInput.AdjustResize)]
    internal class ReceptionActivity : BaseActivity, Interfaces.IReception, IEntityPickable
    {
        /// <summary>
        /// Selects receipt mode when true and payment mode when false. Initialize overwrites it
        /// from the "isReception" extra, which defaults to true. Almost every method branches on
        /// it.
        /// </summary>
        private bool isReception = true;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private LinearLayout linearLayout;

        /// <summary>
        /// Shown only by RefreshSum, which shrinks its text size on narrow screens.
        /// </summary>
        private TextView _reception_factor_rem_val;
        private TextView _reception_sum_val;
        /// <summary>
        /// Only meaningful in payment mode. Initialize reads it from the "paymentType" extra, with
        /// 1 as the default, cast to PaymentType. It chooses the picker type in OnCreatePayment and
        /// the HesabType value sent by Gardesh_Click.
        /// </summary>
        private PaymentType paymentType;
        #region Main Content Values

        private EditText _reception_number_value;
        private TextView _reception_date_value;
        private TextView _reception_time_value;
        private TextView _reception_taraf_hesab_value;
        private EditText _reception_description_value;
        private Button _btn_reception_save;
        private Button _btn_reception_temp_save;
        private RecyclerView aghlamRecycler;
        #endregion

        /// <summary>
        /// The receipt document. RetainState or OnCreateReception assigns it, and only in receipt
        /// mode. In payment mode nothing in this class assigns it, so it stays null there.
        /// </summary>
        private ReceptionBusiness recep;
        /// <summary>
        /// The payment document. RetainState or OnCreatePayment assigns it, and only in payment
        /// mode, so it stays null in receipt mode.
        /// </summary>
        private PardakhtBusiness paym;

        #region Tabs

        private TabLayout tabs;
        private ViewPager tabsContent;
        /// <summary>
        /// naghd and havale are created in Populate only when the document is not final. They stay
        /// null in final mode, which is why OnDestroy null-checks them.
        /// </summary>
        private ReceptionCashFragment naghd;
        private ReceptionHavaleFragment havale;
        /// <summary>
        /// Typed as Object because it holds either a ReceptionCheckFragment or a
        /// PaymentCheckShFragment. Every use casts it to ICheck to reach Save and Edit, or to
        /// Fragment when adding it to the pager.
        /// </summary>
        private Object check;
        private CardView receiptList;
        #endregion Tabs

        /// <summary>
        /// When true, the document is shown read-only. Populate then hides the entry tabs, disables
        /// the number and description fields, and shows the toolbar with the print button. The
        /// value comes from the "isFinal" extra and can be overridden by saved state.
        /// </summary>
        private bool isFinal = false;
        private CardView receptionReceiptContainer;
        private Button gardesh;
        private PersianTextView sumLabel;
        /// <summary>
        /// GuidCustomer, ReceptionGuid and PaymentGuid are filled by Guid.TryParse, first from
        /// intent extras in Initialize and then from the bundle in RetainState. A missing or
        /// unparsable string leaves Guid.Empty.
        /// </summary>
        private Guid GuidCustomer;
        private Guid ReceptionGuid;
        private Guid PaymentGuid;
        /// <summary>
        /// A new connection is bound in OnStart and unbound in OnStop, so the LocationService
        /// binding lasts only while the activity is started.
        /// </summary>
        private MyServiceConnection locationConnection;
        private ImageView print;

        /// <summary>
        /// Rebuilds the list and the header fields each time the screen returns to the foreground.
        /// This picks up changes made while another activity was on top. RefreshForm(false) ends in
        /// SetAdapter with a fresh adapter.
        /// </summary>
        protected override void OnResume()
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                base.OnResume();

                RefreshForm(false);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// The order matters. Initialize must run before Populate because Populate uses the found
        /// views, isReception and isFinal. Populate's RetainState may already load recep or paym
        /// from the bundle, and OnCreateReception and OnCreatePayment only create a document when
        /// that field is still null.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.activity_reseption);
                Initialize();
                // Called after the views and intent extras are read and before Populate loads any
                // document.
                IXRIVAN.DAL.Cache.AwaitForCache(this);
                Populate(bundle);
                if (isReception)
                {
                    OnCreateReception();
                }
                else
                {
                    OnCreatePayment();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// base.OnPause runs first. The save that follows is awaited, so the rest of this method
        /// completes after OnPause has already returned to the framework. Exceptions from the
        /// awaited save still land in the catch below.
        /// </summary>
        protected override async void OnPause() //SAVE SO APPROACH LIKE CLOSE ON Back PRESS IS ELIMINATED
        {
            base.OnPause();
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                // Only temporary documents whose sum is positive are saved. An empty new document
                // (Sum 0) is not written, and a final document is never touched here. The return
                // skips the payment check, which could not apply in receipt mode anyway.
                if (isReception && recep.IsTemp && recep.Sum > 0)
                {
                    await recep.SaveAsync(false, "", "");
                    return;
                }
                if (!isReception && paym.IsTemp && paym.Sum > 0)
                {
                    await paym.SaveAsync(false);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }
        /// <summary>
        /// A new MyServiceConnection is created on every start, so each OnStart/OnStop pair binds
        /// and unbinds its own connection. AutoCreate starts the service if it is not already
        /// running.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            this.locationConnection = new MyServiceConnection();
            this.BindService(new Intent(this, typeof(LocationService)), this.locationConnection, Bind.AutoCreate);
        }

        protected override void OnStop()
        {
            base.OnStop();
            if (this.locationConnection != null)
            {
                this.UnbindService(this.locationConnection);
            }
        }

        /// <summary>
        /// Detaches the handlers attached in Populate and in OnCreateReception or OnCreatePayment.
        /// Removing a delegate that was never added is a no-op for C# events, so this is harmless
        /// when the save buttons were hidden and never wired.
        /// </summary>
        protected override void OnDestroy()
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                base.OnDestroy();

                _btn_reception_save.Click -= BTNSave_Click;
                _btn_reception_temp_save.Click -= btn_reception_temp_save_Click;
                if (naghd != null)
                    naghd.Save -= Naghd_Save;
                if (havale != null)
                    havale.Save -= Havale_Save;
                if (check != null)
                    ((ICheck)check).Save -= Check_Save;

                _reception_number_value.TextChanged -= Id2_TextChanged;

                gardesh.Click -= Gardesh_Click;
                print.Click -= Print_Click;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Writes the keys that RetainState reads back. Only one of recep or paym exists per mode,
        /// so the other Guid is stored as the Guid.Empty string.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                // A non-null recep means receipt mode, so the party Guid is taken from whichever
                // document exists.
                if (recep != null)
                {
                    outState.PutString("CustomerGuid", recep.TafsilGuid.ToString());
                }
                else
                {
                    outState.PutString("CustomerGuid", paym.TafsilGuid.ToString());
                }
                outState.PutString("ReceptionGuid", recep?.Guid.ToString() ?? Guid.Empty.ToString());
                outState.PutString("PaymentGuid", paym?.Guid.ToString() ?? Guid.Empty.ToString());
                outState.PutBoolean("isFinal", isFinal);
                outState.PutBoolean("isReception", isReception);
                base.OnSaveInstanceState(outState);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Creates or loads the receipt, then decides whether the user must pick a party, and
        /// finally enables or disables saving. recep is only created here when RetainState did not
        /// already load it from a bundle.
        /// </summary>
        private void OnCreateReception()
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (recep == null)
                    if (ReceptionGuid != Guid.Empty)
                    {
                        // A non-empty ReceptionGuid from the intent opens an existing receipt.
                        // Otherwise a new temporary receipt is created, which OnPause and the
                        // temp-save button can persist.
                        recep = ReceptionBusiness.Get(ReceptionGuid);
                    }
                    else
                    {
                        recep = new ReceptionBusiness() { IsTemp = true };
                    }



                // The picker opens only when neither the document nor the "CustomerGuid" extra
                // supplies a party. For example, a reopened receipt that already has a TafsilGuid
                // and no extra goes to SetEntity(Guid.Empty). SetEntity keeps the existing
                // TafsilGuid, refreshes the form and enables gardesh. SetEntity contains no await,
                // so it finishes before this call returns.
                if ((recep?.TafsilGuid ?? Guid.Empty) == Guid.Empty && GuidCustomer == Guid.Empty)

                    PickEntityDialogFragment.NewInstance(PickType.Customer, Document.New).Show(SupportFragmentManager, "pickEntity");
                else
                {
                    SetEntity(GuidCustomer);
                }
                // A document that is already saved and not temporary gets no working save buttons.
                // The buttons are hidden and their Click handlers are never attached.
                if (recep.Guid != Guid.Empty && !recep.IsTemp)
                {
                    _btn_reception_save.Visibility = ViewStates.Invisible;
                    _btn_reception_temp_save.Visibility = ViewStates.Invisible;
                }
                else
                {
                    _btn_reception_save.Click += BTNSave_Click;
                    _btn_reception_temp_save.Click += btn_reception_temp_save_Click;
                    sumLabel.Text = "جمع دریافتی:";

                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }


        /// <summary>
        /// Mirrors OnCreateReception for payments. It reads the "PaymentGuid" extra directly when
        /// paym was not restored, and it chooses the picker by paymentType.
        /// </summary>
        private void OnCreatePayment()
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (paym == null)
                {
                    Guid payGuid;
                    Guid.TryParse(Intent.GetStringExtra("PaymentGuid"), out payGuid);
                    if (!payGuid.Equals(Guid.Empty))
                    {
                        paym = PardakhtBusiness.Get(payGuid, false);
                    }
                    else
                    {
                        paym = new PardakhtBusiness() { IsTemp = true };
                    }

                }
                if ((paym?.TafsilGuid ?? Guid.Empty) == Guid.Empty && GuidCustomer == Guid.Empty)
                {
                    // Cost opens a Cost picker and Persons opens a Customer picker. Any other
                    // PaymentType value opens a Withdraw picker.
                    if (paymentType == PaymentType.Cost)
                        PickEntityDialogFragment.NewInstance(PickType.Cost, Document.New).Show(SupportFragmentManager, "pickEntity");
                    else if (paymentType == PaymentType.Persons)
                        PickEntityDialogFragment.NewInstance(PickType.Customer, Document.New).Show(SupportFragmentManager, "pickEntity");
                    else
                        PickEntityDialogFragment.NewInstance(PickType.Withdraw, Document.New).Show(SupportFragmentManager, "pickEntity");

                }
                else
                {
                    SetEntity(GuidCustomer);
                }
                // As in receipt mode, a saved non-temporary payment hides both save buttons and
                // leaves them unwired.
                if (paym.Guid != Guid.Empty && !paym.IsTemp)
                {
                    _btn_reception_save.Visibility = ViewStates.Invisible;
                    _btn_reception_temp_save.Visibility = ViewStates.Invisible;
                }
                else
                {
                    _btn_reception_save.Click += BTNSave_Click;
                    _btn_reception_temp_save.Click += btn_reception_temp_save_Click;
                    sumLabel.Text = "جمع پرداختی:";
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }
        /// <summary>
        /// Looks up every view and reads the intent extras. isReception is read before the Guid
        /// extras because it decides whether "ReceptionGuid" or "PaymentGuid" (plus "paymentType")
        /// is parsed.
        /// </summary>
        private void Initialize()
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                _reception_number_value = (EditText)FindViewById(Resource.Id.reception_number_value);
                _reception_date_value = (TextView)FindViewById(Resource.Id.reception_date_value);
                _reception_time_value = (TextView)FindViewById(Resource.Id.reception_time_value);
                _reception_taraf_hesab_value = (TextView)FindViewById(Resource.Id.reception_taraf_hesab_value);
                _reception_description_value = (EditText)FindViewById(Resource.Id.reception_description_value);
                _reception_factor_rem_val = (TextView)FindViewById(Resource.Id.reception_factor_rem_val);
                _reception_sum_val = (TextView)FindViewById(Resource.Id.reception_sum_val);
                _btn_reception_save = (Button)FindViewById(Resource.Id.btn_reception_save);
                _btn_reception_temp_save = (Button)FindViewById(Resource.Id.btn_reception_temp_save);
                sumLabel = FindViewById<PersianTextView>(Resource.Id.sumLabel);
                receiptList = FindViewById<CardView>(Resource.Id.receiptList);
                isReception = Intent.GetBooleanExtra("isReception", true);
                toolbar = (AndroidX.AppCompat.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
                print = (ImageView)FindViewById(Resource.Id.print);
                linearLayout = (LinearLayout)FindViewById(Resource.Id.linearLayout1);

                if (isReception)
                {
                    // Guid.TryParse on a missing extra (null) returns false and leaves the out
                    // field as Guid.Empty, which later means "create a new document".
                    Guid.TryParse(Intent.GetStringExtra("ReceptionGuid"), out ReceptionGuid);
                }
                else
                {
                    Guid.TryParse(Intent.GetStringExtra("PaymentGuid"), out PaymentGuid);
                    paymentType = (PaymentType)Intent.GetIntExtra("paymentType", 1);
                }

                Guid.TryParse(Intent.GetStringExtra("CustomerGuid"), out GuidCustomer);

                tabs = FindViewById<TabLayout>(Resource.Id.tabView);
                tabsContent = FindViewById<ViewPager>(Resource.Id.viewContent);
                receptionReceiptContainer = FindViewById<CardView>(Resource.Id.receptionReceiptContainer);
                gardesh = FindViewById<Button>(Resource.Id.gardesh);

                // isFinal is read here and may be replaced by the bundle value in RetainState,
                // which Populate calls next.
                isFinal = Intent.GetBooleanExtra("isFinal", false);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }
        /// <summary>
        /// Restores saved state, prepares the RecyclerView, and then builds either the read-only
        /// final view or the tabbed entry view. gardesh starts disabled and is only enabled by
        /// SetEntity, once the form has a document to report on.
        /// </summary>
        private void Populate(Bundle state)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                RetainState(state);
                gardesh.Enabled = false;
                aghlamRecycler = FindViewById<RecyclerView>(Resource.Id.aghlamRecycler);
                aghlamRecycler.SetItemAnimator(new DefaultItemAnimator());
                aghlamRecycler.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));

                // Final documents get no entry tabs. Only the print button is wired, and the
                // number and description fields cannot be edited.
                if (isFinal)
                {
                    receptionReceiptContainer.Visibility = ViewStates.Gone;
                    _reception_number_value.Enabled = false;
                    _reception_description_value.Enabled = false;
                    toolbar.Visibility = ViewStates.Visible;
                    linearLayout.Visibility = ViewStates.Visible;
                    print.Click += Print_Click;
                }
                else
                {
                    // Tabs are added in a fixed order: the naghd fragment at index 0, havale at 1
                    // and the check fragment at 2. EditReceptionItem selects tabs by these
                    // indexes, so reordering here breaks editing.
                    ViewPagerAdapter viewPagerAdapter = new ViewPagerAdapter(SupportFragmentManager);
                    naghd = ReceptionCashFragment.NewInstance(isReception);
                    havale = ReceptionHavaleFragment.NewInstance(isReception);
                    viewPagerAdapter.AddFragment(naghd, "نقدی");
                    viewPagerAdapter.AddFragment(havale, "حواله");
                    if (isReception)
                    {
                        check = (ReceptionCheckFragment.NewInstance());
                        viewPagerAdapter.AddFragment((AndroidX.Fragment.App.Fragment)check, "چک");
                    }
                    else
                    {
                        check = (PaymentCheckShFragment.NewInstance());
                        viewPagerAdapter.AddFragment((AndroidX.Fragment.App.Fragment)check, "چک شخصی");
                    }


                    tabsContent.Adapter = viewPagerAdapter;
                    tabs.SetupWithViewPager(tabsContent);

                    // These subscriptions are what move entered items into the document. Each
                    // handler appends or replaces an item and then recalculates the sum.
                    naghd.Save += Naghd_Save;
                    havale.Save += Havale_Save;
                    ((ICheck)check).Save += Check_Save;
                    _reception_number_value.TextChanged += Id2_TextChanged;
                    _reception_description_value.TextChanged += _reception_description_value_TextChanged;
                }
                // Removing before adding keeps exactly one Gardesh_Click subscription if Populate
                // ever runs more than once on the same button.
                gardesh.Click -= Gardesh_Click;
                gardesh.Click += Gardesh_Click;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Wired only in final mode. It opens the print preview through Print.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                Print();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose();
            }
        }

        /// <summary>
        /// Does nothing when there is no saved bundle, as on a first launch. Otherwise it restores
        /// the party, finality and document Guids, then reloads the document by Guid so the tabs
        /// and lists work on the stored state. isReception is not restored here; it still comes
        /// from the intent read in Initialize.
        /// </summary>
        private void RetainState(Bundle state)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (state == null)
                    return;
                Guid.TryParse(state.GetString("CustomerGuid"), out GuidCustomer);
                // The current value, which was already read from the intent, is used as the
                // default when the bundle lacks "isFinal".
                isFinal = state.GetBoolean("isFinal", isFinal);
                Guid.TryParse(state.GetString("ReceptionGuid"), out ReceptionGuid);
                Guid.TryParse( state.GetString("PaymentGuid"), out PaymentGuid);

                if (isReception)
                    recep = ReceptionBusiness.Get(ReceptionGuid);
                else
                    paym = PardakhtBusiness.Get(PaymentGuid, false);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Opens RptSanadDetActivity for the selected party's account. Everything is passed as
        /// string extras, including HesabType.
        /// </summary>
        private void Gardesh_Click(object sender, EventArgs e)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                var intent = new Intent(this, typeof(RptSanadDetActivity));
                if (isReception)
                {
                    intent.PutExtra("CustomerGuid", recep.TafsilGuid.ToString());
                }
                else
                {
                    intent.PutExtra("CustomerGuid", paym.TafsilGuid.ToString());
                    // HesabType is "2" for Cost, "1" for Persons and "3" for any other payment
                    // type. Receipts send no HesabType.
                    if (paymentType == PaymentType.Cost)
                    {
                        intent.PutExtra("HesabType", 2.ToString());
                    }
                    else if (paymentType == PaymentType.Persons)
                    {
                        intent.PutExtra("HesabType", 1.ToString());
                    }
                    else
                    {
                        intent.PutExtra("HesabType", 3.ToString());
                    }
                }
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Receives a check from the check tab. There are four cases, chosen by WasEditing and the
        /// mode. A new check is appended to the document and to the adapter. An edited check
        /// replaces the document item with the same Guid and overwrites the adapter row at
        /// AdapterPositionToEdit.
        /// </summary>
        private void Check_Save(object sender, CheckEventArgs e)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                // Nothing happens until the RecyclerView has a ReceptionAddAdapter, which
                // ListReceptionDetails or ListPaymentDetails installs.
                if (!(aghlamRecycler.GetAdapter() is ReceptionAddAdapter adapter))
                    return;

                if (!e.WasEditing && isReception)
                {
                    recep.AddToDetList(e.CheckReception);
                    adapter.Add(e.CheckReception);
                }
                else if (!e.WasEditing && !isReception)
                {
                    paym.AddToDetList(e.CheckPayment);
                    adapter.Add(e.CheckPayment);
                }
                else if (e.WasEditing && isReception)
                {
                    // If no item with that Guid exists, FirstOrDefault yields null, and the null
                    // is passed to RemoveFromDetList before the edited check is added.
                    ReceptionCheckBusiness objToRemove = recep.ListCheck.FirstOrDefault(x => x.Guid == e.CheckReception.Guid);
                    recep.RemoveFromDetList(objToRemove);
                    recep.AddToDetList(e.CheckReception);
                    adapter.EditItem(e.CheckReception, e.AdapterPositionToEdit);
                }
                else
                {
                    PardakhtCheckShBusiness objToRemove = paym.CheckSh.FirstOrDefault(x => x.Guid == e.CheckPayment.Guid);
                    paym.RemoveFromDetList(objToRemove);
                    paym.AddToDetList(e.CheckPayment);
                    adapter.EditItem(e.CheckPayment, e.AdapterPositionToEdit);
                }

                // The header total must be recalculated after each change. After the first item
                // arrives, the list card is made visible again if it had been hidden as empty.
                RefreshSum();

                if (receiptList.Visibility == ViewStates.Gone)
                    receiptList.Visibility = ViewStates.Visible;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Same add-or-replace flow as Check_Save, applied to havale items. The receipt side
        /// matches against recep.ListBank and the payment side against paym.Bank.
        /// </summary>
        private void Havale_Save(object sender, HavaleEventArgs e)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (!(aghlamRecycler.GetAdapter() is ReceptionAddAdapter adapter))
                    return;

                if (!e.WasEditing && isReception)
                {
                    recep.AddToDetList(e.HavaleReception);
                    adapter.Add(e.HavaleReception);
                }
                else if (!e.WasEditing && !isReception)
                {
                    paym.AddToDetList(e.HavalePayment);
                    adapter.Add(e.HavalePayment);
                }
                else if (e.WasEditing && isReception)
                {
                    ReceptionHavaleBusiness objToRemove = recep.ListBank.FirstOrDefault(x => x.Guid == e.HavaleReception.Guid);
                    recep.RemoveFromDetList(objToRemove);
                    recep.AddToDetList(e.HavaleReception);
                    adapter.EditItem(e.HavaleReception, e.AdapterPositionToEdit);
                }
                else
                {
                    PardakhtBankBusiness objToRemove = paym.Bank.FirstOrDefault(x => x.Guid == e.HavalePayment.Guid);
                    paym.RemoveFromDetList(objToRemove);
                    paym.AddToDetList(e.HavalePayment);
                    adapter.EditItem(e.HavalePayment, e.AdapterPositionToEdit);
                }

                RefreshSum();

                if (receiptList.Visibility == ViewStates.Gone)
                    receiptList.Visibility = ViewStates.Visible;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Same add-or-replace flow for items from the naghd tab. Existing items are matched by
        /// Guid in recep.ListNaghd or paym.Naghd.
        /// </summary>
        private void Naghd_Save(object sender, CashEventArgs e)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (!(aghlamRecycler.GetAdapter() is ReceptionAddAdapter adapter))
                    return;

                if (!e.WasEditing && isReception)
                {
                    recep.AddToDetList(e.CashReception);
                    adapter.Add(e.CashReception);
                }
                else if (!e.WasEditing && !isReception)
                {
                    paym.AddToDetList(e.CashPayment);
                    adapter.Add(e.CashPayment);
                }
                else if (e.WasEditing && isReception)
                {
                    ReceptionNaghdBusiness objToRemove = recep.ListNaghd.FirstOrDefault(x => x.Guid == e.CashReception.Guid);
                    recep.RemoveFromDetList(objToRemove);
                    recep.AddToDetList(e.CashReception);
                    adapter.EditItem(e.CashReception, e.AdapterPositionToEdit);
                }
                else
                {
                    PardakhtNaghdBusiness objToRemove = paym.Naghd.FirstOrDefault(x => x.Guid == e.CashPayment.Guid);
                    paym.RemoveFromDetList(objToRemove);
                    paym.AddToDetList(e.CashPayment);
                    adapter.EditItem(e.CashPayment, e.AdapterPositionToEdit);
                }

                RefreshSum();

                if (receiptList.Visibility == ViewStates.Gone)
                    receiptList.Visibility = ViewStates.Visible;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }


        /// <summary>
        /// Handles results from child activities. A pay request is handed to ProccesPayResponse and
        /// returns immediately, skipping the refresh and autosave below. Request 1 sets the
        /// receipt's party from "SelectedGuid". Requests 4 and 5 carry check fields. Anything else
        /// goes to the base class.
        /// </summary>
        protected override async void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (requestCode == PayRequestCode)
                {
                    ProccesPayResponse(data, requestCode);
                    return;
                }
                else if (resultCode == Result.Ok && requestCode == 1)
                {
                    // An unparsable "SelectedGuid" leaves selectedGuid as Guid.Empty, which is
                    // then stored as the party.
                    Guid.TryParse(data.GetStringExtra("SelectedGuid"), out Guid selectedGuid);
                    recep.TafsilGuid = selectedGuid;
                    RefreshForm(false);
                }
                else
                {
                    if (resultCode == Result.Ok && (requestCode == 4 || requestCode == 5))
                    {
                        // Each missing extra falls back to a default: the current time, zero
                        // price, empty strings, 0L and false. This way a partial result still
                        // builds a ReceptionCheckBusiness.
                        var itemDate = data.GetStringExtra("ItemDateM")?.ParseToDate() ?? DateTime.Now;
                        var itemPrice = data.GetStringExtra("ItemPrice")?.ParseToDecimal() ?? decimal.Zero;
                        var itemBankName = data.GetStringExtra("ItemBankName") ?? "";
                        var itemHesabNO = data.GetStringExtra("ItemHesabNO") ?? "";
                        var itemNumber = data.GetStringExtra("ItemNumber") ?? "";
                        var itemPoshtNomreh = data.GetStringExtra("ItemPoshtNomreh")?.ParseToLong() ?? 0L;
                        var itemPersonal = data.GetStringExtra("ItemPersonal")?.ParseToBoolean() ?? false;
                        ReceptionCheckBusiness rep = new ReceptionCheckBusiness()
                        {
                            Number = itemNumber,
                            BankName = itemBankName,
                            Price = itemPrice,
                            Personal = itemPersonal,
                            Date = itemDate,
                            HesabNum = itemHesabNO,
                            PoshtNomreh = itemPoshtNomreh,
                            Description = ""
                        };
                        // Only request code 4 appends the built check to the receipt.
                        if (requestCode == 4)
                        {
                            recep.AddToDetList(rep);
                        }
                    }
                    else
                    {
                        base.OnActivityResult(requestCode, resultCode, data);
                    }
                }

                // The form is refreshed after any non-pay result. A temporary receipt is then
                // saved so the change survives if the activity is killed.
                RefreshForm(false);

                if (recep.IsTemp)
                    await recep.SaveAsync(true, "", "");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Copies the document into the whole form: the item list, the header values and the
        /// description. RefreshForm passes !firstTime on, so RefreshForm(false) reaches SetAdapter
        /// and RefreshForm(true) reaches SwapAdapter. The line counter records the last step
        /// reached, and it is logged if an exception occurs.
        /// </summary>
        private void RefreshForm(bool firstTime)
        {
            int line = 0;
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                line = 1;
                if (isReception)
                {
                    line = 2;
                    ListReceptionDetails(!firstTime);
                }
                else
                {
                    line = 5;
                    ListPaymentDetails(!firstTime);

                }
                line = 10;
                RefreshSum();
                line = 11;
                if (isReception)
                {
                    line = 12;
                    // Both this SetText and the Description setter write the same EditText. When
                    // not in final mode, each write fires the description TextChanged handler,
                    // which copies the fixed and trimmed text back into the document.
                    _reception_description_value.SetText(recep.Description, TextView.BufferType.Normal);
                    line = 13;
                    Description = recep.Description;
                    line = 14;
                }
                else
                {
                    line = 15;
                    _reception_description_value.SetText(paym.Description, TextView.BufferType.Normal);
                    line = 16;
                    Description = paym.Description;
                    line = 17;
                }
                line = 18;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Writes the number, date, time, party name and total into the header. When the document
        /// is not final, setting the number text fires Id2_TextChanged, which parses the field back
        /// into Id2.
        /// </summary>
        private void RefreshSum()
        {
            int line = 0;
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                line = 1;
                if (isReception)
                {
                    line = 2;
                    _reception_number_value.SetText(recep.Id2.ToString(), TextView.BufferType.Normal);
                    line = 3;
                    _reception_date_value.SetText(recep.DateSh, TextView.BufferType.Normal);
                    line = 4;
                    // Hour and minute are joined without padding, so 9:05 displays as "9:5".
                    _reception_time_value.SetText(recep.Date.Hour.ToString() + ":" + recep.Date.Minute.ToString(), TextView.BufferType.Normal);
                    line = 5;
                    _reception_taraf_hesab_value.Text = recep.CusInfo?.FullName;
                    line = 6;
                    // "N0" formats with group separators and no decimals. For example, 1234567
                    // shows as 1,234,567 under a culture that uses commas.
                    _reception_sum_val.SetText(recep.Sum.ToString("N0"), TextView.BufferType.Normal);
                    line = 7;
                }
                else
                {
                    line = 8;
                    _reception_number_value.SetText(paym.Id2.ToString(), TextView.BufferType.Normal);
                    line = 9;
                    // Payment dates are converted with Calendar.MiladiToShamsi, while receipts use
                    // the document's own DateSh string.
                    _reception_date_value.SetText(Calendar.MiladiToShamsi(paym.Date), TextView.BufferType.Normal);
                    line = 10;
                    _reception_time_value.SetText(paym.Date.Hour.ToString() + ":" + paym.Date.Minute.ToString(), TextView.BufferType.Normal);
                    line = 11;
                    // The fallback label is shown when the payment has no Tafsil loaded.
                    _reception_taraf_hesab_value.Text = paym.Tafsil?.Name ?? "نامشخص";
                    line = 12;
                    _reception_sum_val.SetText(paym.Sum.ToString("N0"), TextView.BufferType.Normal);
                    line = 13;
                }
                line = 14;
                // On screens narrower than 700 in Screen.Width units, the sum caption and the
                // remainder value are shrunk to 12 dip so they fit.
                if (Screen.Width < 700)
                {
                    line = 15;
                    FindViewById<TextView>(Resource.Id.reception_sum_tlb).SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                    line = 16;
                    _reception_factor_rem_val.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                    line = 17;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        #region Properties

        /// <summary>
        /// The getter normalizes the field with PacketParser.Text.FixString and trims surrounding
        /// whitespace. The setter writes the raw value. Reading the text back after setting it can
        /// therefore return a different string.
        /// </summary>
        public string Description
        {
            get
            {
                return PacketParser.Text.FixString(_reception_description_value.Text).Trim();
            }
            set
            {
                _reception_description_value.Text = value;
            }
        }

        /// <summary>
        /// Saves while keeping the document temporary. SaveReception or SavePayment still finishes
        /// the activity on success but skips printing.
        /// </summary>
        private async void btn_reception_temp_save_Click(object sender, EventArgs ea)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                await Save(isTemp: true);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }
        /// <summary>
        /// Saves the document as final (isTemp false). On success it prints and finishes, and on
        /// validation failure it shows the error dialog.
        /// </summary>
        private async void BTNSave_Click(object sender, EventArgs ea)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                await Save();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Maps between the number field and an int. Empty or non-numeric text reads as 0, for
        /// example "12a" gives 0. Setting a value of 0 or less clears the field instead of showing
        /// "0".
        /// </summary>
        public int ID2
        {
            get
            {
                try
                {
                    int.TryParse(_reception_number_value.Text, out int id);
                    return id;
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
                    if (value <= 0)
                        _reception_number_value.SetText("", TextView.BufferType.Normal);
                    else
                        _reception_number_value.SetText(value.ToString(), TextView.BufferType.Normal);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        #endregion Properties
        /// <summary>
        /// Routes to the receipt or payment save based on the mode. Any exception is returned as a
        /// ReturnedSaveFuncInfo instead of thrown.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> Save(bool isTemp = false)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (isReception)
                    return await SaveReception(isTemp);
                else
                    return await SavePayment(isTemp);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }
        /// <summary>
        /// Copies the form's description and number into the receipt, applies the requested IsTemp,
        /// and saves. If the save reports errors, IsTemp is restored to its earlier value. A failed
        /// final save therefore leaves a temporary document as temporary, and OnPause can still
        /// autosave it.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> SaveReception(bool isTemp = false)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                recep.Description = Description;
                recep.Id2 = ID2;
                bool wasTemp = recep.IsTemp;
                recep.IsTemp = isTemp;
                ReturnedSaveFuncInfo info = await recep.SaveAsync(true, "", "");
                if (info.HasError)
                {
                    recep.IsTemp = wasTemp;
                    ValidationErrorViewerDialogFragment.NewInstance(info).Show(this.SupportFragmentManager, "errorViewer");
                    return info;
                }
                // On success the caller gets Result.Ok. A final document opens the print preview
                // before Finish, so the preview activity starts while this one closes.
                SetResult(Result.Ok);
                if (!recep.IsTemp)
                    Print();
                Finish();
                return info;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }
        /// <summary>
        /// The payment counterpart of SaveReception, with the same IsTemp restore on error and the
        /// same result, print and finish sequence on success.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> SavePayment(bool isTemp = false)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                paym.Description = Description;
                paym.Id2 = ID2;
                bool wasTemp = paym.IsTemp;
                paym.IsTemp = isTemp;
                ReturnedSaveFuncInfo info = await paym.SaveAsync();
                if (info.HasError)
                {
                    paym.IsTemp = wasTemp;
                    ValidationErrorViewerDialogFragment.NewInstance(info).Show(this.SupportFragmentManager, "errorViewer");
                    return info;
                }
                SetResult(Result.Ok);
                if (!paym.IsTemp)
                    Print();
                Finish();
                return info;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Serializes the document's filled print styles to JSON and opens PrintPreviewActivity
        /// with them in the "Print.Styles" extra.
        /// </summary>
        private void Print()
        {
            PerfMonitor Monitor = new PerfMonitor();
            int line = 0;
            try
            {
                // Only an explicit false stops printing. If CurrentUser or Settings is null, the
                // null-conditional chain yields null, which is not equal to false, so printing
                // continues.
                if (UserAccBusiness.CurrentUser?.Settings?.Print.IsPrintEnable == false)
                {
                    RunOnUiThread(() => Toast.MakeText(this, "پاپ برای شما فعال نمی باشد", ToastLength.Long).Show());

                    return;
                }

                line = 1;
                List<AndroidPrintStyle> list = null;
                if (!isReception)
                {
                    list = paym.GetFilledPrintStyles();
                }
                else
                {
                    list = recep?.GetFilledPrintStyles();
                }
                line = 2;
                // A null or empty style list shows a toast and opens no preview.
                if (list == null || !list.Any())
                {
                    Toast.MakeText(this, "قالب چاپ اندرویدی تعریف نشده است", ToastLength.Long).Show();
                    return;
                }
                line = 4;
                var intent = new Intent(this, typeof(PrintPreviewActivity));
                line = 5;
                intent.PutExtra("Print.Styles", JsonConvert.SerializeObject(list));
                line = 6;
                StartActivity(intent);
                line = 7;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }
            finally
            {
                Monitor.Dispose("");
            }
        }


        private void WebView_Picture(object sender, WebView.PictureEventArgs e)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                IXRIVAN.Classes.Printer printer = new IXRIVAN.Classes.Printer();
                double height;
                var w = (WebView)sender;
                w.Picture -= WebView_Picture;
                // https://docs.microsoft.com/en-us/xamarin/android/platform/window-manager/web-view
                if (e.Picture.Width != 0)
                    height = w.Width / (double)e.Picture.Width * w.ContentHeight;
                else
                    height = w.ContentHeight;
                Android.Graphics.Bitmap bitmap =
                           Android.Graphics.Bitmap.CreateBitmap(w.Width, (int)height,
                                                       Android.Graphics.Bitmap.Config.Rgb565);

                Android.Graphics.Canvas canvas = new Android.Graphics.Canvas(bitmap);
                w.Draw(canvas);
                printer.AddImage(new PrintableImage(bitmap));
                printer.BeginPrinting();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        #region PrivateMethods
        /// <summary>
        /// Rebuilds the list from recep.AllItems(). A true argument installs the adapter with
        /// SetAdapter, and false uses SwapAdapter with removeAndRecycleExistingViews set to false.
        /// The card is hidden when the receipt has no items.
        /// </summary>
        private void ListReceptionDetails(bool firstTime)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (firstTime)
                {
                    aghlamRecycler.SetAdapter(new ReceptionAddAdapter(this, recep.AllItems(), isFinal, aghlamRecycler));
                }
                else
                {
                    aghlamRecycler.SwapAdapter(new ReceptionAddAdapter(this, recep.AllItems(), isFinal, aghlamRecycler), false);
                }
                if (recep.AllItems().Count <= 0)
                {
                    receiptList.Visibility = ViewStates.Gone;
                }
                else
                {
                    receiptList.Visibility = ViewStates.Visible;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                Toast.MakeText(this, "خطا در بارگذاری اطلاعات اقلام سند دریافت : " + ex.Message, ToastLength.Long).Show();
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Same rebuild for payments. Here the card is hidden when paym.Sum is zero or less, so a
        /// payment whose items total 0 also hides the list.
        /// </summary>
        private void ListPaymentDetails(bool firstTime)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (firstTime)
                {
                    aghlamRecycler.SetAdapter(new ReceptionAddAdapter(this, paym.AllItems(), isFinal, aghlamRecycler));
                }
                else
                {
                    aghlamRecycler.SwapAdapter(new ReceptionAddAdapter(this, paym.AllItems(), isFinal, aghlamRecycler), false);
                }
                if (paym.Sum <= 0)
                {
                    receiptList.Visibility = ViewStates.Gone;
                }
                else
                {
                    receiptList.Visibility = ViewStates.Visible;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                Toast.MakeText(this, "خطا در بارگذاری اطلاعات اقلام سند دریافت : " + ex.Message, ToastLength.Long).Show();
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Keeps the document's Id2 in step with every edit of the number field, using the ID2
        /// parsing rules. For example, clearing the field stores 0.
        /// </summary>
        private void Id2_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (isReception)
                {
                    recep.Id2 = ID2;
                }
                else
                {
                    paym.Id2 = ID2;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }


        /// <summary>
        /// Keeps the document's Description equal to the normalized field text on every change.
        /// </summary>
        private void _reception_description_value_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (isReception)
                {
                    recep.Description = Description;
                }
                else
                {
                    paym.Description = Description;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }


        /// <summary>
        /// Removes a detail item by its runtime type. Receipt item types go to recep and Pardakht
        /// item types go to paym, and an unmatched type removes nothing. A temporary document is
        /// saved at once and that save result is returned. Otherwise an empty ReturnedSaveFuncInfo
        /// is returned. Only the header total is refreshed here, not the list.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveReceptionItem(object item)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                ReturnedSaveFuncInfo removeObject = new ReturnedSaveFuncInfo();
                if (item is ReceptionCheckBusiness check)
                {
                    recep.RemoveFromDetList(check);
                }
                else if (item is ReceptionNaghdBusiness naghd)
                {
                    recep.RemoveFromDetList(naghd);
                }
                else if (item is ReceptionHavaleBusiness havale)
                {
                    recep.RemoveFromDetList(havale);
                }
                else if (item is PardakhtCheckShBusiness checkShPardakht)
                {
                    paym.RemoveFromDetList(checkShPardakht);
                }
                else if (item is PardakhtBankBusiness havalePardakht)
                {
                    paym.RemoveFromDetList(havalePardakht);
                }
                else if (item is PardakhtNaghdBusiness naghdPardakht)
                {
                    paym.RemoveFromDetList(naghdPardakht);
                }

                if (isReception && recep.IsTemp)
                    removeObject = await recep.SaveAsync(true, "", "");
                if (!isReception && paym.IsTemp)
                    removeObject = await paym.SaveAsync();

                RefreshSum();
                return removeObject;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Switches to the tab that owns the item type, using the Populate order of 0 for naghd, 1
        /// for havale and 2 for check. It then hands the item and its adapter position to that
        /// fragment's Edit. When the fragment later raises Save with WasEditing set, the Save
        /// handlers above replace the item at that position.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> EditReceptionItem(object item, int positionToEdit)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (item is ReceptionCheckBusiness check)
                {
                    tabs.GetTabAt(2).Select();
                    ((ICheck)this.check).Edit(check, positionToEdit);
                }
                else if (item is ReceptionNaghdBusiness naghd)
                {
                    tabs.GetTabAt(0).Select();

                    this.naghd.Edit(naghd, positionToEdit);
                }
                else if (item is ReceptionHavaleBusiness havale)
                {
                    tabs.GetTabAt(1).Select();

                    this.havale.Edit(havale, positionToEdit);
                }
                else if (item is PardakhtCheckShBusiness)
                {
                    tabs.GetTabAt(2).Select();

                    ((ICheck)this.check).Edit(item, positionToEdit);
                }
                else if (item is PardakhtNaghdBusiness naghdPayment)
                {
                    tabs.GetTabAt(0).Select();

                    this.naghd.Edit(naghdPayment, positionToEdit);
                }
                else if (item is PardakhtBankBusiness havalePayment)
                {
                    tabs.GetTabAt(1).Select();

                    this.havale.Edit(havalePayment, positionToEdit);
                }
                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Sets the party on the current document unless entityGuid is Guid.Empty, in which case
        /// the existing TafsilGuid is kept. It then rebuilds the form through RefreshForm(true) and
        /// enables the gardesh report button, which Populate had disabled.
        /// </summary>
        public async Task SetEntity(Guid entityGuid)
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (isReception && entityGuid != Guid.Empty)
                {
                    recep.TafsilGuid = entityGuid;
                }
                else if (!isReception && entityGuid != Guid.Empty)
                {
                    paym.TafsilGuid = entityGuid;
                }
                RefreshForm(true);
                gardesh.Enabled = true;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }

        /// <summary>
        /// Closes the activity only when the current document still has no party. For example, a
        /// new receipt with no party is closed, while a document that already has a party stays
        /// open.
        /// </summary>
        public void Cancel()
        {
            PerfMonitor Monitor = new PerfMonitor();
            try
            {
                if (isReception && recep.TafsilGuid == Guid.Empty)
                {
                    this.Finish();
                }
                if (!isReception && paym.TafsilGuid == Guid.Empty)
                {
                    this.Finish();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose("");
            }
        }
        #endregion
    }
}
