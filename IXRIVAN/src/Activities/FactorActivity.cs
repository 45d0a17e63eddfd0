/*
 * Drives one screen that creates, edits, browses and prints a single order document held in an
 * OrderBusiness instance named Factor. OnCreate finds the views in Initialize, then PopulateAsync
 * restores any saved state, loads the document named by the OrderGuid extra or makes a new temp
 * one, wires the click handlers, and either opens a customer picker or applies the stored customer
 * through SetEntity, which posts PopulateFragments to build the tab pager. The pager's last page
 * is the main item fragment, which the view-mode, search, sum and group handlers reach at index
 * Count - 1, while the reception calls go to page 0. A temp document stays editable; a non-temp
 * one has its editing controls disabled or hidden. OnStop stores an unfinished document as a draft
 * unless fromCancel was set by Cancel_Click or Done_Click.
 */
namespace IXRIVAN.Activities
{
    using System;
    using ValidationErrorViewerDialogFragment = TicketLib.Fragments.ValidationErrorViewerDialogFragment;
    using PickType = TicketLib.Fragments.PickType;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Text;
    using Android.Views;
    using Android.Views.InputMethods;
    using Android.Widget;

    using AndroidX.AppCompat.Widget;
    using AndroidX.Fragment.App;
    using AndroidX.ViewPager.Widget;
    using AndroidX.DrawerLayout.Widget;

    using EntityCache.Business;
    using EntityCache.Business.Accounting;
    using EntityCache.Business.OrderDepot;

    using Google.Android.Material.Snackbar;
    using Google.Android.Material.Tabs;

    using Newtonsoft.Json;

    using IXRIVAN.Adapters;
    using IXRIVAN.Classes;
    using IXRIVAN.Classes.Misc;
    using IXRIVAN.DAL;
    using IXRIVAN.Enum;
    using IXRIVAN.Fragments;
    using IXRIVAN.Fragments.Factor;
    using IXRIVAN.Interfaces;
    using IXRIVAN.Services;
    using IXRIVAN.Services.Misc;
    using IXRIVAN.ViewAux;

    using PacketParser.BusinessLayer;
    using PacketParser.Entities;

    [Activity(Label = "فاکتور", Theme = "@style/AppTheme", WindowSoftInputMode = SoftInput.AdjustResize, MainLauncher = false)]
    class FactorActivity : BaseActivity, IFactor, IEntityPickable, ICustomProductItem, Interfaces.IReception, IProductActivityHasGroup
    {
        /// <summary>
        /// Tab title given to the reception page when PopulateFragments adds it to the pager.
        /// </summary>
        private const string receptionFragmentName = "دریافت";
        /// <summary>
        /// Set only when the pager is built for a BackOrder or Invoice document; for other types it
        /// stays null and the pager has no reception page.
        /// </summary>
        private FactorReceptionFragment factorReceptionFragment;

        private AndroidX.AppCompat.Widget.SearchView search;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private AndroidX.DrawerLayout.Widget.DrawerLayout drawer;

        private TabLayout tabs;
        private ViewPager tabsContent;

        private ImageView done;
        private ImageView cancelImage;
        private ImageView print;
        private ImageView printTemp;
        private ImageView listViewMode;
        private ImageView smallGridViewMode;
        private ImageView largeGridViewMode;
        private PersianTextView gardeshButton;
        private Spinner priceLevel;
        private PersianEditText code;
        private PersianEditText description;
        private PersianTextView date;
        private PersianTextView autoDescription;
        private PersianTextView tempSave;
        private PersianTextView totalSum;
        private PersianTextView customerName;
        private ImageView nextFactor;
        private ImageView previousFactor;
        private ImageView forwardFactor;
        private ImageView rewindFactor;
        private ImageView addFactor;
        /// <summary>
        /// Set by Cancel_Click and Done_Click so that OnStop skips its draft save. OnResume clears
        /// it, and so does Save when validation fails. It is also written to and read back from the
        /// instance-state bundle.
        /// </summary>
        private bool fromCancel;
        private RelativeLayout rightDrawer;
        private RelativeLayout leftDrawer;

        /// <summary>
        /// Read from the OrderGuid intent extra. It stays Guid.Empty when the extra is missing or
        /// does not parse, and PopulateAsync then creates a new document instead of loading one.
        /// </summary>
        private Guid orderGuid;
        /// <summary>
        /// Customer Guid taken from the SelectedGuid intent extra or from the selectedGuid bundle
        /// key. When it is not empty, PopulateAsync applies it through SetEntity before the
        /// document's own customer is considered.
        /// </summary>
        private Guid selectedTafsilGuid;
        /// <summary>
        /// The document on screen. ChangeFactor replaces it, and AddFactor_Click briefly sets it to
        /// null before a new one is made.
        /// </summary>
        public OrderBusiness Factor { get; set; }

        /// <summary>
        /// True when a caller waits for a result. It decides whether the DialogResult extra,
        /// holding the document Guid, is returned.
        /// </summary>
        private bool startedForResult;

        /// <summary>
        /// Forwards to Factor.Reception, so reading or writing it while Factor is null throws a
        /// NullReferenceException.
        /// </summary>
        public ReceptionBusiness Reception
        {
            get => Factor.Reception;
            set => Factor.Reception = value;
        }

        /// <summary>
        /// Created and bound in OnStart, then unbound in OnStop, so each start/stop pair uses its
        /// own connection object.
        /// </summary>
        private MyServiceConnection locationConnection;
        /// <summary>
        /// Pager adapter built once by PopulateFragments. SelectedGroupChanged reads this field
        /// directly instead of going through tabsContent.
        /// </summary>
        private ViewPagerAdapter adapter;
        /// <summary>
        /// Passes the returned data and request code to ProccesPayResponse before the base handler
        /// runs.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            this.ProccesPayResponse(data, requestCode);

            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// The order of calls matters here. The layout must be inflated before Initialize looks up
        /// views, and the toolbar becomes the action bar before PopulateAsync runs. Any exception
        /// is logged and shown as a long toast.
        /// </summary>
        protected override async void OnCreate(Bundle bundle)
        {
            using var monitor = new PerfMonitor(nameof(OnCreate));
            try
            {
                base.OnCreate(bundle);
                Window.AddFlags(WindowManagerFlags.LayoutInScreen);
                this.SetContentView(Resource.Layout.CP_FactorActivity);

                // FindViewById only finds views once the content view is set, so Initialize has to
                // follow SetContentView.
                this.Initialize();
                DAL.Cache.AwaitForCache(this);
                this.SetSupportActionBar(this.toolbar);
                // OnCreate is async void, so the activity lifecycle (OnStart, OnResume, menu
                // creation) can go on while PopulateAsync is still awaiting. That is why
                // RefreshSum and SetupToolbar cope with a missing pager or Factor.
                await this.PopulateAsync(bundle);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                Toast.MakeText(this, $"{ex.Message}", ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Binds LocationService with AutoCreate each time the screen becomes visible, creating a
        /// fresh connection object for every bind.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            this.locationConnection = new MyServiceConnection();
            this.BindService(new Intent(this, typeof(LocationService)), this.locationConnection, Bind.AutoCreate);
        }

        /// <summary>
        /// Unbinds the location service first, then tries to keep a draft of a document that the
        /// server has not accepted. Save failures are logged and never rethrown.
        /// </summary>
        protected override async void OnStop()
        {
            base.OnStop();

            if (this.locationConnection != null)
            {
                this.UnbindService(this.locationConnection);
            }

            try
            {
                if (this.Factor is null)
                    return;

                // Skips the draft save when the user left through Cancel or Done.
                if (!this.fromCancel)
                {
                    // Only documents that were never sent, were rejected, or failed to send are
                    // kept as drafts.
                    if (this.Factor.ServerStatus == ServerStatusForClient.NotSendedToServer ||
                        this.Factor.ServerStatus == ServerStatusForClient.Rejeced ||
                        this.Factor.ServerStatus == ServerStatusForClient.SendFailed)
                    {
                        try
                        {
                            Toast.MakeText(this, "فاکتور بصورت پیش نویس ثبت شد", ToastLength.Long)?.Show();

                            // Hands the caller the document Guid so it can reach the draft that
                            // was just kept.
                            if (this.startedForResult)
                            {
                                var intent = new Intent();
                                intent.PutExtra("DialogResult", this.Factor.Guid.ToString());
                                this.SetResult(Result.Ok, intent);
                            }
                            // A saved document that now fails validation, and still has one of the
                            // three statuses, is switched back to temp so the save below covers
                            // it. For example, a non-temp invoice with SendFailed and a validation
                            // error becomes temp and is stored as a draft.
                            if (!this.Factor.IsTemp && (await this.Factor.CheckValidationAsync()).HasError)
                                if (this.Factor.ServerStatus == ServerStatusForClient.SendFailed ||
                                    this.Factor.ServerStatus == ServerStatusForClient.NotSendedToServer ||
                                    this.Factor.ServerStatus == ServerStatusForClient.Rejeced)
                                {
                                    this.Factor.IsTemp = true;
                                }

                            // Stores the draft only when both Sum and SumKala are above zero, so a
                            // document whose sum is 0 is dropped rather than saved.
                            if (this.Factor.IsTemp && this.Factor.Sum > decimal.Zero && this.Factor.SumKala > decimal.Zero)
                                await this.Factor.SaveAsync(true, true);
                        }
                        catch (Exception ex)
                        {
                            WebErrorLog.ErrorLogInstance.StartLog(ex, "Couldn't save factor and/or reception");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        /// <summary>
        /// Writes the keys that RetainState reads back. The bundle uses selectedGuid in lower case,
        /// while the intent extra read in Initialize is SelectedGuid.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            using var monitor = new PerfMonitor(nameof(OnSaveInstanceState));
            try
            {
                outState.PutBoolean("fromCancel", this.fromCancel);
                // With no document there is no OrderGuid key, and RetainState then falls back to
                // the string form of Guid.Empty.
                if (this.Factor != null)
                    outState.PutString("OrderGuid", this.Factor.Guid.ToString());
                outState.PutString("selectedGuid", this.selectedTafsilGuid.ToString());
                outState.PutBoolean("startedForResult", this.startedForResult);

                base.OnSaveInstanceState(outState);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Refreshes the total label and clears fromCancel, so that after returning to this screen
        /// a later stop saves the draft again.
        /// </summary>
        protected override void OnResume()
        {
            using var monitor = new PerfMonitor(nameof(OnResume));
            try
            {
                base.OnResume();
                this.RefreshSum();
                this.fromCancel = false;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Keys other than Back return false without calling the base handler. Back first closes
        /// whichever drawer is open and consumes the key.
        /// </summary>
        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back)
                return false;

            if (this.drawer.IsDrawerOpen(this.rightDrawer) || this.drawer.IsDrawerOpen(this.leftDrawer))
            {
                this.drawer.CloseDrawers();

                return true;
            }

            // The result has to be set before the base handler finishes the screen, or the
            // caller never receives it. It is the one OnStop hands back for a draft it keeps.
            if (this.startedForResult && this.Factor != null &&
                (this.Factor.ServerStatus == ServerStatusForClient.NotSendedToServer ||
                 this.Factor.ServerStatus == ServerStatusForClient.Rejeced ||
                 this.Factor.ServerStatus == ServerStatusForClient.SendFailed))
            {
                var intent = new Intent();
                intent.PutExtra("DialogResult", this.Factor.Guid.ToString());
                this.SetResult(Result.Ok, intent);
            }

            return base.OnKeyDown(keyCode, e);
        }
        /// <summary>
        /// Appends the text on a new line when the field already has content. With "A" present and
        /// "B" passed, the field becomes "A\nB". Setting Text raises Description_TextChanged once
        /// it is wired, which copies the value into Factor.Description.
        /// </summary>
        internal void SetDescriptionText(String value)
        {
            using var monitor = new PerfMonitor(nameof(SetDescriptionText));
            try
            {
                if (String.IsNullOrEmpty(this.description.Text))
                    this.description.Text = value;
                else
                    this.description.Text += "\n" + value;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Looks up every view and reads the intent. An exception is logged and leaves the
        /// remaining fields null, which the later null checks on the optional buttons tolerate.
        /// </summary>
        private void Initialize()
        {
            using var monitor = new PerfMonitor(nameof(Initialize));
            try
            {
                this.toolbar = this.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.CP_Toolbar);
                this.drawer = this.FindViewById<AndroidX.DrawerLayout.Widget.DrawerLayout>(Resource.Id.CP_Drawer);
                this.addFactor = this.FindViewById<ImageView>(Resource.Id.CP_Factor_fragment_Add);
                this.rewindFactor = this.FindViewById<ImageView>(Resource.Id.CP_Factor_fragment_Rewind);
                this.forwardFactor = this.FindViewById<ImageView>(Resource.Id.CP_Factor_fragment_Forward);
                this.previousFactor = this.FindViewById<ImageView>(Resource.Id.CP_Factor_fragment_Previous);
                this.nextFactor = this.FindViewById<ImageView>(Resource.Id.CP_Factor_fragment_Next);
                this.date = this.FindViewById<PersianTextView>(Resource.Id.CP_Factor_fragment_Txt_Date);
                this.description = this.FindViewById<PersianEditText>(Resource.Id.CP_Factor_fragment_Txt_Description);
                this.code = this.FindViewById<PersianEditText>(Resource.Id.CP_Factor_fragment_Txt_Code);
                this.priceLevel = this.FindViewById<Spinner>(Resource.Id.CP_Factor_fragment_Spinner);
                this.smallGridViewMode = this.FindViewById<ImageView>(Resource.Id.CP_Factor_fragment_SmallCube);
                this.largeGridViewMode = this.FindViewById<ImageView>(Resource.Id.CP_Factor_fragment_LargeCube);
                this.listViewMode = this.FindViewById<ImageView>(Resource.Id.CP_Factor_fragment_List);
                this.gardeshButton = this.FindViewById<PersianTextView>(Resource.Id.CP_Factor_fragment_Btn_Gardesh);
                this.totalSum = this.FindViewById<PersianTextView>(Resource.Id.CP_Factor_fragment_Txt_TotalAmount);
                this.done = this.FindViewById<ImageView>(Resource.Id.CP_Factor_fragment_Done);
                this.cancelImage = this.FindViewById<ImageView>(Resource.Id.CP_Factor_fragment_Cancel);
                this.print = this.FindViewById<ImageView>(Resource.Id.CP_Factor_fragment_Print);
                this.printTemp = this.FindViewById<ImageView>(Resource.Id.CP_Factor_fragment_PrintTemp);
                this.autoDescription = this.FindViewById<PersianTextView>(Resource.Id.CP_Factor_fragment_AutoDescription);
                this.tabs = this.FindViewById<TabLayout>(Resource.Id.CP_FactorReceptionFragment_Tabs);
                this.tabsContent = this.FindViewById<ViewPager>(Resource.Id.CP_Factor_fragment_Pager);

                // TryParse leaves orderGuid at Guid.Empty for a missing or malformed extra.
                Guid.TryParse(this.Intent.GetStringExtra("OrderGuid"), out this.orderGuid);
                // CallingActivity is non-null only when this screen was opened with
                // StartActivityForResult.
                this.startedForResult = this.CallingActivity != null;
                Guid.TryParse(this.Intent.GetStringExtra("SelectedGuid"), out this.selectedTafsilGuid);
                this.rightDrawer = this.FindViewById<RelativeLayout>(Resource.Id.CP_Factor_RightDrawer);
                this.leftDrawer = this.FindViewById<RelativeLayout>(Resource.Id.CP_Factor_LeftDrawer);
                this.tempSave = this.FindViewById<PersianTextView>(Resource.Id.CP_Factor_fragment_TempSave);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Fills the screen from Factor. ChangeFactor also calls it again with a null bundle, which
        /// is why each handler is removed with -= before being added with +=, so it is never
        /// attached twice. The line variable records how far the method got, and that progress goes
        /// into the error log.
        /// </summary>
        private async Task PopulateAsync(Bundle state)
        {
            using var monitor = new PerfMonitor(nameof(PopulateAsync));
            int line = 0;
            try
            {
                line = 1;

                #region Retain State
                // May load Factor from the bundle before the selection below.
                await this.RetainState(state);
                #endregion

                #region Set Factor
                line = 2;
                // Picks the document in this order: a non-empty orderGuid loads that document;
                // otherwise, with no bundle or nothing restored, a new temp document is made;
                // otherwise the restored one is kept.
                if (!this.orderGuid.Equals(Guid.Empty))
                {
                    line = 3;
                    this.Factor = await OrderBusiness.GetAsync(this.orderGuid);
                    line = 4;
                    // A missing document, or one with SumKala <= 0, shows a toast and finishes.
                    // RunOnUiThread runs the action at once when already on the UI thread, so the
                    // IsFinishing check further down can see it.
                    if (this.Factor is null || this.Factor.SumKala <= 0)
                    {
                        line = 5;
                        RunOnUiThread(() =>
                        {
                            Toast.MakeText(this, "فاکتور مورد نظر پیدا نشد", ToastLength.Long)?.Show();
                            this.Finish();
                        });
                        line = 6;
                        line = 7;
                    }
                    line = 8;
                }
                else if (state == null || this.Factor is null)
                {
                    line = 10;
                    // A new document is temp from the start. Its FactorType comes from the
                    // FactorType extra and is 0 cast to Document when the extra is absent.
                    this.Factor = new OrderBusiness { FactorType = (Document)this.Intent.GetIntExtra("FactorType", 0), IsTemp = true };
                    line = 12;
                }
                #endregion

                #region Setup Price Level
                // The spinner lists the SellPriceLevel values. PriceLevel_ItemSelected maps the
                // chosen text back through SellPriceLevelReverse, and SetEntity selects an entry
                // by index through GetIndexPriceTypeSell.
                var priceLevelAdapter = new ArrayAdapter<string>(this, Resource.Layout.SupportSimpleSpinnerDropDownItem, new JavaList<string>(PriceLevelHelper.SellPriceLevel.Values));

                priceLevelAdapter.SetDropDownViewResource(Resource.Layout.SpinnerDarkDropDownItem);
                RunOnUiThread(() =>
                {
                    this.priceLevel.Adapter = priceLevelAdapter;
                });
                line = 13;
                // Recalculations on the document update the total label through
                // Factor_OnSumChanged.
                this.Factor.OnSumChanged += Factor_OnSumChanged;
                #endregion

                #region Selected Guid
                line = 15;
                // A customer passed in by intent or bundle is applied first. The SetTafsil step
                // below then applies the document's own customer again, which by then is the same
                // Guid.
                if (this.selectedTafsilGuid != Guid.Empty)
                {
                    line = 20;
                    await this.SetEntity(this.selectedTafsilGuid);
                    line = 25;
                }
                #endregion

                #region Fill Values
                // Only temp documents get the Done, Cancel and temp-print actions. Saved documents
                // hide those three buttons and keep only Print.
                if (this.Factor.IsTemp)
                {
                    line = 30;
                    this.done.Click -= this.Done_Click;
                    this.done.Click += this.Done_Click;
                    this.cancelImage.Click -= this.Cancel_Click;
                    this.cancelImage.Click += this.Cancel_Click;

                    line = 35;
                    this.printTemp.Click -= this.Print_Click;
                    this.printTemp.Click += this.Print_Click;
                }
                else
                {
                    line = 40;
                    this.printTemp.Visibility = ViewStates.Gone;
                    this.done.Visibility = ViewStates.Gone;
                    this.cancelImage.Visibility = ViewStates.Gone;

                    // Anchors the print button to the right edge of its RelativeLayout parent once
                    // the other buttons are gone.
                    var layoutParams = (RelativeLayout.LayoutParams)this.print.LayoutParameters;
                    layoutParams.AddRule(LayoutRules.AlignParentRight);
                    this.print.LayoutParameters = layoutParams;
                    line = 45;
                }
                this.print.Click -= this.Print_Click;
                this.print.Click += this.Print_Click;

                line = 50;
                this.largeGridViewMode.Click -= this.LargeGridViewMode_Click;
                this.largeGridViewMode.Click += this.LargeGridViewMode_Click;
                this.listViewMode.Click -= this.ListViewMode_Click;
                this.listViewMode.Click += this.ListViewMode_Click;
                this.smallGridViewMode.Click -= this.SmallGridViewMode_Click;
                this.smallGridViewMode.Click += this.SmallGridViewMode_Click;

                line = 60;
                // On the first run the text is set before the handler is attached. On a rerun the
                // old handler is still attached and copies the same text back into the document.
                this.description.Text = this.Factor.Description;
                this.description.TextChanged -= this.Description_TextChanged;
                this.description.TextChanged += this.Description_TextChanged;

                // The handler is detached while the proposed next number from NextId2Async is
                // written, so filling the field does not go through Code_TextChanged. Factor.Id2
                // changes only when the user edits the code.
                this.code.TextChanged -= this.Code_TextChanged;
                this.code.Text = (await OrderBusiness.NextId2Async(this.Factor.FactorType)).ToString();
                this.code.TextChanged += this.Code_TextChanged;

                line = 70;
                this.autoDescription.Click -= this.AutoDescription_Click;
                this.autoDescription.Click += this.AutoDescription_Click;
                #endregion Fill Values

                line = 75;
                // Stops here when the load step above has finished the activity, so no picker or
                // fragment transaction is started on a closing screen.
                if (this.IsDestroyed || this.IsFinishing)
                    return;

                #region SetTafsil
                // With no customer, the picker dialog is shown. With a customer, SetEntity applies
                // it and posts PopulateFragments to build the pager.
                if (this.Factor.TafsilGuid == Guid.Empty)
                    PickEntityDialogFragment.NewInstance(PickType.Customer, Document.Invoice).Show(this.SupportFragmentManager, "customerSelection");
                else
                    await this.SetEntity(this.Factor.TafsilGuid);
                #endregion SetTafsil

                line = 80;
                this.SetupProductGroup();

                #region Set Events
                line = 90;
                this.gardeshButton.Click -= this.GardeshButton_Click;
                this.gardeshButton.Click += this.GardeshButton_Click;

                this.nextFactor.Click -= this.NextFactor_Click;
                this.nextFactor.Click += this.NextFactor_Click;

                this.previousFactor.Click -= this.PreviousFactor_Click;
                this.previousFactor.Click += this.PreviousFactor_Click;

                this.rewindFactor.Click -= this.RewindFactor_Click;
                this.rewindFactor.Click += this.RewindFactor_Click;

                line = 95;
                // These three views are checked for null because the layout may not contain them.
                if (this.forwardFactor != null)
                {
                    this.forwardFactor.Click -= this.ForwardFactor_Click;
                    this.forwardFactor.Click += this.ForwardFactor_Click;
                }

                if (this.addFactor != null)
                {
                    this.addFactor.Click -= this.AddFactor_Click;
                    this.addFactor.Click += this.AddFactor_Click;
                }

                if(this.tempSave != null)
                {
                    this.tempSave.Click -= this.TempSave_Click;
                    this.tempSave.Click += this.TempSave_Click;
                }
                #endregion Set Events

                line = 96;
                // Locks a saved document. search and customerName are created in SetupToolbar when
                // the menu is built, so they can still be null here; SetupToolbar disables the
                // customer name itself for this case.
                if (!this.Factor.IsTemp)
                {
                    line = 97;
                    this.priceLevel.Enabled = false;
                    this.tempSave.Enabled = false;
                    this.code.Enabled = false;
                    this.code.Clickable = false;
                    this.autoDescription.Enabled = false;
                    this.description.Enabled = false;
                    line = 99;

                    if (this.search != null)
                        this.search.Visibility = ViewStates.Gone;
                    if (this.rightDrawer != null)
                    {
                        this.rightDrawer.Visibility = ViewStates.Gone;
                        this.rightDrawer.Enabled = false;
                    }

                    if (this.customerName != null)
                        this.customerName.Enabled = false;
                }
                line = 100;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }
        }

        /// <summary>
        /// Synchronous body behind the Task-returning OnSumChanged event; it refreshes the totals
        /// and returns an already completed task.
        /// </summary>
        private Task Factor_OnSumChanged(object arg1, EventArgs arg2)
        {
            using var monitor = new PerfMonitor(nameof(Factor_OnSumChanged));
            try
            {
                this.RefreshSum();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Reads back what OnSaveInstanceState wrote. A missing OrderGuid key parses to Guid.Empty
        /// before the lookup.
        /// </summary>
        private async Task RetainState(Bundle state)
        {
            using var monitor = new PerfMonitor(nameof(RetainState));
            try
            {
                if (state != null)
                {
                    Guid.TryParse(state.GetString("OrderGuid", Guid.Empty.ToString()), out var orderGuid);
                    this.Factor = await OrderBusiness.GetAsync(orderGuid);

                    Guid.TryParse(state.GetString("selectedGuid"), out this.selectedTafsilGuid);

                    this.startedForResult = state.GetBoolean("startedForResult", false);

                    this.fromCancel = state.GetBoolean("fromCancel", false);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Only closes the screen. Because fromCancel is still false, OnStop then stores the
        /// document as a draft.
        /// </summary>
        private void TempSave_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(TempSave_Click));
            try
            {
                this.Finish();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Checks run in a set order: no document, a user with AndroidPrint turned off, no print
        /// styles, and a TotalSum of zero or less each stop the print. Otherwise the document
        /// styles, plus the reception styles when the reception sum is positive, are serialized to
        /// JSON for PrintPreviewActivity.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(Print_Click));
            int line = 0;
            try
            {
                line = 1;
                if (this.Factor == null)
                    return;

                var printStyles = this.Factor?.GetFilledPrintStyles();

                line = 2;
                var user = UserInformationBusiness.Get();
                // With no user record the comparison is false, so printing goes on.
                if (user?.AndroidPrint == false)
                    return;

                line = 3;
                if (printStyles == null || !printStyles.Any())
                {
                    Toast.MakeText(this, "قالب چاپ اندرویدی تعریف نشده است", ToastLength.Long).Show();
                    return;
                }
                if (this.Factor.TotalSum <= 0)
                {
                    Toast.MakeText(this, "لطفا حداقل یک قلم کالا به فاکتور اضافه کنید", ToastLength.Long).Show();
                    return;
                }

                line = 4;
                // A null Reception makes the comparison false, so no reception styles are added.
                if (this.Factor.Reception?.Sum > 0)
                    printStyles.AddRange(this.Factor.Reception.GetFilledPrintStyles());


                line = 5;
                var intent = new Intent(this, typeof(PrintPreviewActivity));
                intent.PutExtra("Print.Styles", JsonConvert.SerializeObject(printStyles));

                line = 6;
                this.StartActivity(intent);

                // A saved document closes this screen after starting the preview; a temp one stays
                // open.
                if (!this.Factor.IsTemp)
                    this.Finish();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}");
            }
        }
        /// <summary>
        /// Opens the account report for the current customer, passing the string form of Guid.Empty
        /// when no customer is set.
        /// </summary>
        private void GardeshButton_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(GardeshButton_Click));
            try
            {
                var intent = new Intent(this, typeof(RptSanadDetActivity));
                intent.PutExtra("CustomerGuid", this.Factor.TafsilGuid.ToString());
                this.StartActivity(intent);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Empty, non-numeric or out-of-range text leaves TryParse at 0, so Id2 becomes 0. For
        /// example "12a" gives 0, while "125" gives 125.
        /// </summary>
        private void Code_TextChanged(object sender, TextChangedEventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(Code_TextChanged));
            try
            {
                Int32.TryParse(e.Text.ToString(), out Int32 id2);
                this.Factor.Id2 = id2;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Marks the exit as a cancel so that OnStop keeps no draft. A caller waiting for a result
        /// receives Canceled.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(Cancel_Click));
            try
            {
                this.fromCancel = true;
                if (!this.startedForResult)
                    this.Finish();
                else
                {
                    this.SetResult(Result.Canceled);
                    this.Finish();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Turns off clicks while the handler runs, and the finally block turns them back on as
        /// soon as it returns. UpdateBeforeAccount runs before the sum check. A positive Sum opens
        /// the warnings dialog for the document's Guid; otherwise a snackbar appears on the drawer.
        /// </summary>
        private void Done_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(Done_Click));
            try
            {
                this.done.Clickable = false;
                this.Factor?.UpdateBeforeAccount();
                this.fromCancel = true;
                if (this.Factor?.Sum > 0)
                    FactorWarningsDialogFragment.NewInstance(this.Factor.Guid).Show(this.SupportFragmentManager, "Warning");
                else
                    Snackbar.Make(FindViewById<AndroidX.DrawerLayout.Widget.DrawerLayout>(Resource.Id.CP_Drawer), "جمع فاکتور صفر و یا کمتر از صفر است", Snackbar.LengthLong).Show();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                done.Clickable = true;
            }
        }
        /// <summary>
        /// Handler for the SumChanged event of the extra and main fragments; it keeps the total
        /// label current.
        /// </summary>
        private void Frag_InventoryChanged(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(Frag_InventoryChanged));
            try
            {
                this.RefreshSum();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Only temp documents react. Text not found in SellPriceLevelReverse leaves priceType at
        /// the enum's default value. The handler is attached only when the Home button opens the
        /// left drawer.
        /// </summary>
        private void PriceLevel_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(PriceLevel_ItemSelected));
            try
            {
                if (e.Position >= 0 && this.Factor.IsTemp)
                {
                    PriceLevelHelper.SellPriceLevelReverse.TryGetValue(this.priceLevel.SelectedItem.ToString(), out EnPriceType priceType);
                    this.Factor.SetPriceType(priceType);
                    this.RefreshSum();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        private void AutoDescription_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(AutoDescription_Click));
            try
            {
                DescriptionMakerDialogFragment.NewInstance().Show(this.SupportFragmentManager, "autoDescription");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Keeps Factor.Description in step with every edit to the description field.
        /// </summary>
        private void Description_TextChanged(object sender, TextChangedEventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(Description_TextChanged));
            try
            {
                this.Factor.Description = e.Text.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #region Toolbar
        /// <summary>
        /// SetupToolbar reads action views from the menu items, so it must run after the inflate
        /// call.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            using var monitor = new PerfMonitor(nameof(OnCreateOptionsMenu));
            try
            {
                this.MenuInflater.Inflate(Resource.Menu.CP_SanadActivityMenu, menu);

                this.SetupToolbar();

                return base.OnCreateOptionsMenu(menu);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

                return false;
            }
        }
        /// <summary>
        /// Builds the customer title and, for temp documents only, the product search. A null
        /// Factor counts as not temp, so no search view is set up in that case.
        /// </summary>
        private void SetupToolbar()
        {
            using var monitor = new PerfMonitor(nameof(SetupToolbar));
            int line = 0;
            try
            {
                this.customerName = this.toolbar.Menu.FindItem(Resource.Id.CP_Sanad_Menu_CustomerTitle).ActionView.JavaCast<PersianTextView>();
                line = 1;
                if (this.Factor?.IsTemp ?? false)
                {
                    var searchIMenuItem = this.toolbar.Menu.FindItem(Resource.Id.CP_Factor_Menu_Search);
                    line = 2;
                    var searchActionView = searchIMenuItem.ActionView;
                    this.search = searchActionView.JavaCast<AndroidX.AppCompat.Widget.SearchView>();
                    line = 3;
                    this.search.QueryTextChange += this.Search_QueryTextChange;
                    line = 4;
                    this.search.QueryHint = "جستجوی کالا...";
                    line = 5;
                    this.search.FocusChange += this.Search_FocusChange;
                    line = 6;
                }
                this.toolbar.SetNavigationIcon(Resource.Drawable.ComparisonPlus);
                
                line = 8;
                // SetMaxWidth takes pixels, so 250 is a raw pixel cap that does not scale with
                // screen density.
                this.customerName.SetMaxWidth(250);
                this.customerName.SetSingleLine(true);
                this.customerName.Ellipsize = TextUtils.TruncateAt.End;
                this.PrepareCustomerName(this.customerName);
                line = 9;
                // Only saved invoices have the customer name shown as disabled.
                if (this.Factor != null && !this.Factor.IsTemp)
                    this.customerName.Enabled = false;
                line = 10;
                this.toolbar.Title = "";
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }
        }
        /// <summary>
        /// Last query typed in the search view; null when the event arguments are null.
        /// </summary>
        string searchSrtring = "";
        /// <summary>
        /// Closes the drawers and passes the query to the filter of the pager's last page. Each
        /// step uses null-conditional access, so a missing adapter or filter does nothing.
        /// </summary>
        private void Search_QueryTextChange(object sender, AndroidX.AppCompat.Widget.SearchView.QueryTextChangeEventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(Search_QueryTextChange));
            try
            {
                this.searchSrtring = e?.NewText;
                this.drawer.CloseDrawers();
                ((this.tabsContent.Adapter as FragmentPagerAdapter)
                    ?.GetItem(this.tabsContent.Adapter.Count - 1) as FactorMainFragment)
                    ?.FilterableAdapter?.Filter?.InvokeFilter(this.searchSrtring);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Closes both drawers when the search view loses focus.
        /// </summary>
        private void Search_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(Search_FocusChange));
            try
            {
                if (!e.HasFocus)
                {
                    this.drawer.CloseDrawers();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// The price item toggles the right drawer, and opens it only for temp documents. Home
        /// opens the left drawer and re-attaches the price-level handler without duplicating it.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            using var monitor = new PerfMonitor(nameof(OnOptionsItemSelected));
            try
            {
                if (item.ItemId == Resource.Id.CP_Factor_Menu_F_Tool_Price)
                {
                    if (this.drawer.IsDrawerOpen(this.rightDrawer))
                        this.drawer.CloseDrawers();
                    else if (this.Factor.IsTemp)
                        this.drawer.OpenDrawer(this.rightDrawer);
                    return true;
                }
                if (item.ItemId == Android.Resource.Id.Home)
                {
                    this.drawer.OpenDrawer(this.leftDrawer);
                    this.priceLevel.ItemSelected -= this.PriceLevel_ItemSelected;
                    this.priceLevel.ItemSelected += this.PriceLevel_ItemSelected;
                    return true;
                }

                return base.OnOptionsItemSelected(item);
            } catch(Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

                return false;
            }
        }
        /// <summary>
        /// A null Factor, or a customer Guid of Guid.Empty, shows the placeholder text. The second
        /// block styles the view even when the first one failed.
        /// </summary>
        private void PrepareCustomerName(PersianTextView customerName)
        {
            using var monitor = new PerfMonitor(nameof(PrepareCustomerName));
            try
            {
                if (this.Factor?.TafsilGuid != null && this.Factor.TafsilGuid != Guid.Empty)
                    customerName.Text = this.Factor.CustomerFullName;
                else
                    customerName.Text = "نامشخص";
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                
                customerName.Text = "نامشخص";
            }

            try
            {
                customerName.SetTextColor(Android.Graphics.Color.White);
                customerName.SetTextSize(Android.Util.ComplexUnitType.Sp, 18f);
                customerName.Click += this.CustomerName_Click;
                // Turns 10 dp into pixels for the current screen; at a density of 3.0 this gives
                // 30 px on each side.
                int padding = (int)Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, 10f, Resources.DisplayMetrics);
                customerName.SetPadding(padding, 0, padding, 0);
                customerName.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
                customerName.Gravity = GravityFlags.Center;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Reopens the customer picker so the customer can be changed.
        /// </summary>
        private void CustomerName_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(CustomerName_Click));
            try
            {
                PickEntityDialogFragment.NewInstance(PickType.Customer, Document.Invoice).Show(this.SupportFragmentManager, "customerSelection");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion

        /// <summary>
        /// Does nothing on a finishing or destroyed activity, because a fragment transaction would
        /// not be committed there. Otherwise it puts a fresh ProductGroupsFragment into the
        /// container.
        /// </summary>
        private void SetupProductGroup()
        {
            using var monitor = new PerfMonitor(nameof(SetupProductGroup));
            try
            {
                if (this.IsFinishing || this.IsDestroyed)
                    return;
                var ft = this.SupportFragmentManager.BeginTransaction();
                _ = PrdGroupBusiness.GetAll(true);
                ft.Replace(Resource.Id.CP_Factor_Fragment_Container, ProductGroupsFragment.NewInstance());
                ft.Commit();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// The view-mode buttons act on the main fragment at the last tab index. Tabs_TabSelected
        /// turns them off while any other tab is shown.
        /// </summary>
        private void SmallGridViewMode_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(SmallGridViewMode_Click));
            try
            {
                (((this.tabsContent.Adapter as ViewPagerAdapter).GetItem(this.tabs.TabCount - 1)) as FactorMainFragment)
                    .ChangeViewMode(ViewMode.GridSmall);
                this.drawer.CloseDrawers();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void ListViewMode_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(ListViewMode_Click));
            try
            {
                (((this.tabsContent.Adapter as ViewPagerAdapter).GetItem(this.tabs.TabCount - 1)) as FactorMainFragment)
                    .ChangeViewMode(ViewMode.List);
                this.drawer.CloseDrawers();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void LargeGridViewMode_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(LargeGridViewMode_Click));
            try
            {
                (((this.tabsContent.Adapter as ViewPagerAdapter).GetItem(this.tabs.TabCount - 1)) as FactorMainFragment)
                    .ChangeViewMode(ViewMode.GridLarge);
                this.drawer.CloseDrawers();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Hides the soft keyboard on every tab change and enables the view-mode buttons only on
        /// the last tab, where the main fragment sits.
        /// </summary>
        private void Tabs_TabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(Tabs_TabSelected));
            try
            {
                View view = this.CurrentFocus;
                if (view != null)
                    ((InputMethodManager)this.GetSystemService(InputMethodService)).HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
                if (e.Tab.Position != tabs.TabCount - 1)
                {
                    this.largeGridViewMode.Enabled = false;
                    this.smallGridViewMode.Enabled = false;
                    this.listViewMode.Enabled = false;
                }
                else
                {
                    this.largeGridViewMode.Enabled = true;
                    this.smallGridViewMode.Enabled = true;
                    this.listViewMode.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Posts to the UI thread and returns quietly while the pager does not exist yet or after
        /// OnDestroy has dropped it. The Sum is formatted with N0, so 1234567.8 is shown as
        /// 1,234,568 in a culture that uses comma group separators.
        /// </summary>
        private void RefreshSum()
        {
            this.RunOnUiThread(() =>
            {
                using var monitor = new PerfMonitor(nameof(RefreshSum));
                try
                {
                    if (this.tabsContent?.Adapter is null)
                        return;
                    if (this.tabsContent.Adapter is ViewPagerAdapter pageAdapter && pageAdapter.Count > 0)
                        (((pageAdapter.GetItem(this.tabs.TabCount - 1)) as FactorMainFragment)).RefreshAdapter();
                    this.totalSum.Text = (this.Factor?.Sum ?? 0).ToString("N0");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            });
        }
        /// <summary>
        /// Returns the document Guid to a waiting caller, runs Print_Click on a thread-pool task,
        /// and finishes without waiting for the print step.
        /// </summary>
        internal void SetAvtivityResult()
        {
            using var monitor = new PerfMonitor(nameof(SetAvtivityResult));
            try
            {
                if (this.startedForResult)
                {
                    var intent = new Intent();
                    intent.PutExtra("DialogResult", this.Factor.Guid.ToString());
                    this.SetResult(Result.Ok, intent);
                }

                Task.Run(() =>
                {
                    this.Print_Click(this, new EventArgs());
                });
                this.Finish();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Saves with the second flag false. On validation errors the document goes back to temp
        /// and fromCancel is cleared, so a later OnStop keeps it as a draft, and the errors are
        /// shown in a dialog. Returns true only for an error-free save; exceptions give false.
        /// </summary>
        internal async Task<bool> Save()
        {
            using var monitor = new PerfMonitor(nameof(Save));
            try
            {
                var result = await this.Factor.SaveAsync(true, false);
                if (result.HasError)
                {
                    this.Factor.IsTemp = true;
                    this.fromCancel = false;
                    ValidationErrorViewerDialogFragment.NewInstance(result).Show(this.SupportFragmentManager, "errorViewer");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

                return false;
            }
        }

        /// <summary>
        /// The item itself is not used here; only the totals and the main list are refreshed.
        /// </summary>
        public void SetCustomProduct(OrderDetModel item)
        {
            using var monitor = new PerfMonitor(nameof(SetCustomProduct));
            try
            {
                this.RefreshSum();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Both reception methods forward to pager page 0 as IReception. Any exception, including
        /// one raised when page 0 does not implement IReception, is logged and returned wrapped in
        /// ReturnedSaveFuncInfo instead of being thrown.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> EditReceptionItem(object item, int positionToEdit)
        {
            using var monitor = new PerfMonitor(nameof(EditReceptionItem));
            try
            {
                return await ((this.tabsContent.Adapter as FragmentPagerAdapter).GetItem(0) as Interfaces.IReception).EditReceptionItem(item, positionToEdit);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return new ReturnedSaveFuncInfo(e);
            }
        }

        public async Task<ReturnedSaveFuncInfo> RemoveReceptionItem(object item)
        {
            using var monitor = new PerfMonitor(nameof(RemoveReceptionItem));
            try
            {
                return await ((this.tabsContent.Adapter as FragmentPagerAdapter).GetItem(0) as Interfaces.IReception).RemoveReceptionItem(item);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return new ReturnedSaveFuncInfo(e);
            }
        }

        #region Factor Change
        /// <summary>
        /// Saves the current temp document first when both SumKala and Sum are positive. It then
        /// loads the target and rebuilds the screen through PopulateAsync with no bundle.
        /// </summary>
        private async Task ChangeFactor(Guid factorGuid)
        {
            using var monitor = new PerfMonitor(nameof(ChangeFactor));
            int line = 0;
            try
            {
                line = 1;
                var type = this.Factor?.FactorType;
                if (this.Factor != null)
                {
                    if (this.Factor.SumKala > 0 && this.Factor.Sum > 0) 
                    {
                        if (this.Factor.IsTemp)
                            await this.Factor.SaveAsync(true, true);
                    }
                }
                line = 5;
                this.Factor = await OrderBusiness.GetAsync(factorGuid);
                // When the load finds nothing, a new document is created with the previous type,
                // or PreInvoice when there was no current document.
                if (this.Factor == null)
                    this.Factor = new OrderBusiness { FactorType = type ?? Document.PreInvoice };
                line = 6;
                await this.PopulateAsync(null);
                line = 7;
                // Runs only for a non-empty target Guid and passes the Guid of the document now
                // held in Factor.
                if (!factorGuid.Equals(Guid.Empty))
                    await this.SetEntity(this.Factor?.Guid ?? Guid.Empty);
                line = 10;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }
        }

        /// <summary>
        /// Clearing Factor first means ChangeFactor has nothing to save, and the new document falls
        /// back to PreInvoice.
        /// </summary>
        private void AddFactor_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(AddFactor_Click));
            try
            {
                this.Factor = null;
                this.ChangeFactor(Guid.Empty);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Looks among same-type documents from the same calendar day with a higher Id2 and takes
        /// the one with the latest Date. With current Id2 5 and same-day documents 6 at 10:00 and 7
        /// at 11:00, it moves to 7.
        /// </summary>
        private async void ForwardFactor_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(ForwardFactor_Click));
            try
            {
                var orders = (await OrderBusiness.GetAllAsync(this.Factor.FactorType))
                                .Where(x => x.Id2 > this.Factor.Id2 && x.Date.Date == this.Factor.Date.Date)
                                .OrderByDescending(x => x.Date).ToList();
                if (orders.Count > 0)
                    await this.ChangeFactor(orders.First().Guid);
                else
                    Toast.MakeText(this, $"فاکتور دیگری با تاریخ امروز وجود ندارد", ToastLength.Long).Show();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Looks among same-day documents with a lower Id2 and takes the one with the earliest
        /// Date. With current Id2 5 and same-day 3 at 09:00 and 4 at 10:00, it moves to 3.
        /// </summary>
        private async void RewindFactor_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(RewindFactor_Click));
            try
            {
                var orders = (await OrderBusiness.GetAllAsync(this.Factor.FactorType))
                                .Where(x => x.Id2 < this.Factor.Id2 && x.Date.Date == this.Factor.Date.Date)
                                 .OrderBy(x => x.Date).ToList();
                if (orders.Any())
                    await this.ChangeFactor(orders.First().Guid);
                else
                    Toast.MakeText(this, $"فاکتور دیگری با تاریخ امروز وجود ندارد", ToastLength.Long).Show();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// A stored document (non-empty Guid) moves to the highest Id2 below its own; from Id2 5
        /// with 2 and 4 present, it goes to 4. An unsaved document jumps to the highest Id2 of its
        /// type. A null list or an empty result shows a toast instead.
        /// </summary>
        private async void PreviousFactor_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(PreviousFactor_Click));
            try
            {
                if (this.Factor.Guid != Guid.Empty)
                {
                    var orders = await OrderBusiness.GetAllAsync(this.Factor.FactorType);
                    orders = orders?.Where(x => x.Id2 < this.Factor.Id2).OrderByDescending(x => x.Id2).ToList();
                    if (orders != null && orders.Any())
                        await this.ChangeFactor(orders.First().Guid);
                    else
                        Toast.MakeText(this, $"فاکتور قبلی وجود ندارد", ToastLength.Long).Show();
                }
                else
                {
                    var orders = await OrderBusiness.GetAllAsync(this.Factor.FactorType);
                    orders = orders?.OrderByDescending(x => x.Id2).ToList();
                    if (orders != null && orders.Any())
                        await this.ChangeFactor(orders.First().Guid);
                    else
                        Toast.MakeText(this, $"هیچ فاکتوری از نوع{this.Factor.FactorType.ToFriendly()}موجود نیست", ToastLength.Long).Show();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// A stored document moves to the lowest Id2 above its own; from 5 with 6 and 8 present, it
        /// goes to 6. An unsaved document jumps to the highest Id2 of its type, the same as the
        /// previous-button branch.
        /// </summary>
        private async void NextFactor_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor(nameof(NextFactor_Click));
            try
            {
                if (this.Factor.Guid != Guid.Empty)
                {
                    var orders = (await OrderBusiness.GetAllAsync(this.Factor.FactorType));
                    orders = orders?.Where(x => x.Id2 > this.Factor.Id2).OrderBy(x => x.Id2).ToList();
                    if (orders != null && orders.Any())
                        await this.ChangeFactor(orders.First().Guid);
                    else
                        Toast.MakeText(this, $"فاکتور قبلی وجود ندارد", ToastLength.Long).Show();
                }
                else
                {
                    var orders = (await OrderBusiness.GetAllAsync(this.Factor.FactorType));
                    orders = orders?.OrderByDescending(x => x.Id2).ToList();
                    if (orders != null && orders.Any())
                        await this.ChangeFactor(orders.First().Guid);
                    else
                        Toast.MakeText(this, $"هیچ فاکتوری از نوع{this.Factor.FactorType.ToFriendly()}موجود نیست", ToastLength.Long).Show();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion Factor Change

        #region Implemantation IEntityPickable
        /// <summary>
        /// A failed customer lookup gives an empty CusCompactBusiness, which the Guid check then
        /// skips. A found customer sets the document's TafsilGuid and PriceType from the customer's
        /// default price, selects the matching spinner entry, applies the price permission and
        /// shows the family name. PopulateFragments is posted in every case.
        /// </summary>
        public async Task SetEntity(Guid entityGuid)
        {
            using var monitor = new PerfMonitor(nameof(SetEntity));
            int line = 0;
            try
            {
                CusCompactBusiness cus;

                line = 1;
                try
                {
                    cus = await CusCompactBusiness.GetAsync(entityGuid);
                    line = 2;
                }
                catch
                {
                    cus = new CusCompactBusiness();
                    line = 3;
                }

                if (cus != null && cus.Guid != Guid.Empty)
                {
                    this.Factor.TafsilGuid = cus.Guid;
                    this.Factor.PriceType = cus.DefPrice;
                    line = 4;

                    line = 5;
                    RunOnUiThread(() => this.priceLevel.SetSelection(PriceLevelHelper.GetIndexPriceTypeSell(this.Factor.PriceType)));
                    this.SetEnablePriceLevel();
                    line = 6;
                    if (this.customerName != null)
                        RunOnUiThread(() =>
                        {
                            this.customerName.Text = cus.Family;
                        });
                    line = 8;
                }
                line = 9;
                RunOnUiThread(this.PopulateFragments);
                line = 10;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}");
            }
        }
        /// <summary>
        /// Disables the price spinner when the current user lacks edit-price access for this
        /// document type. A null user or null access section fails the != true test and counts as
        /// no access. Types not listed here leave the spinner as it is.
        /// </summary>
        private void SetEnablePriceLevel()
        {
            try
            {
                if (this.Factor.FactorType == Document.Invoice && UserAccBusiness.CurrentUser?.UserAccess?.Sell?.Sell_EditPrice != true ||
                    this.Factor.FactorType == Document.BackInvoice && UserAccBusiness.CurrentUser?.UserAccess?.BackSell?.BackSell_EditPrice != true ||
                    this.Factor.FactorType == Document.BackOrder && UserAccBusiness.CurrentUser?.UserAccess?.BackBuy?.BackBuy_EditPrice != true ||
                    this.Factor.FactorType == Document.Order && UserAccBusiness.CurrentUser?.UserAccess?.Buy?.Buy_EditPrice != true ||
                    this.Factor.FactorType == Document.PreInvoice && UserAccBusiness.CurrentUser?.UserAccess?.PishFacotr?.PishFactor_EditPrice != true)
                {
                    RunOnUiThread(() =>
                    {
                        this.priceLevel.Enabled = false;
                    });
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Closes the screen only when the document still has no customer.
        /// </summary>
        public void Cancel()
        {
            using var monitor = new PerfMonitor(nameof(Cancel));
            try
            {
                if (this.Factor.TafsilGuid == Guid.Empty)
                    this.Finish();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion

        /// <summary>
        /// On the first call, builds the pager in order: reception (Invoice and BackOrder only),
        /// extras, then main. That gives two or three tabs, and the last one is selected. Later
        /// calls leave the pages as they are and pass the customer Guid to the last page through
        /// IDependsOnCustomer.
        /// </summary>
        private void PopulateFragments()
        {
            using var monitor = new PerfMonitor(nameof(PopulateFragments));
            var line = 0;
            try
            {
                var cus = CusCompactBusiness.Get(this.Factor.TafsilGuid);
                line = 1;
                if (this.tabsContent?.Adapter == null)
                {
                    line = 2;
                    this.adapter = new ViewPagerAdapter(this.SupportFragmentManager);
                    line = 3;
                    if(this.Factor.FactorType == Document.BackOrder || this.Factor.FactorType == Document.Invoice)
                    {
                        this.factorReceptionFragment = FactorReceptionFragment.NewInstance();
                        this.adapter.AddFragment(this.factorReceptionFragment, receptionFragmentName);
                    }

                    line = 4;
                    var extraFragment = FactorExtraFragment.NewInstance();
                    line = 5;
                    extraFragment.SumChanged -= this.Frag_InventoryChanged;
                    extraFragment.SumChanged += this.Frag_InventoryChanged;
                    this.adapter.AddFragment(extraFragment, "جزییات");

                    line = 6;
                    var mainFragment = FactorMainFragment.NewInstance(this.Factor);
                    line = 7;
                    mainFragment.SumChanged -= this.Frag_InventoryChanged;
                    mainFragment.SumChanged += this.Frag_InventoryChanged;
                    this.adapter.AddFragment(mainFragment, "فاکتور");
                    line = 8;
                    this.tabsContent.Adapter = this.adapter;
                    line = 9;
                    this.tabs.SetupWithViewPager(this.tabsContent);
                    line = 10;
                    // Opens on the main fragment, which is always added last.
                    this.tabs.GetTabAt(this.tabs.TabCount - 1).Select();
                    line = 11;

                    this.tabs.TabSelected -= this.Tabs_TabSelected;
                    this.tabs.TabSelected += this.Tabs_TabSelected;
                }
                else
                {
                    line = 12;
                    ((this.tabsContent.Adapter as ViewPagerAdapter)
                        .GetItem(this.tabsContent.Adapter.Count - 1) as IDependsOnCustomer).SetCustomer(cus.Guid);
                    line = 13;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}");
            }
        }

        /// <summary>
        /// Calls the base handler first, then detaches the handlers wired in PopulateAsync,
        /// SetupToolbar and OnOptionsItemSelected. Setting tabsContent to null makes any RefreshSum
        /// still posted return early.
        /// </summary>
        protected override void OnDestroy()
        {
            using var monitor = new PerfMonitor(nameof(OnDestroy));
            var line = 0;
            try
            {
                line = 1;
                base.OnDestroy();
                line = 2;
                if(this.customerName != null)
                    this.customerName.Click -= this.CustomerName_Click;
                if(this.search != null)
                    this.search.QueryTextChange -= this.Search_QueryTextChange;
                if(this.search != null)
                    this.search.FocusChange -= this.Search_FocusChange;
                if(this.priceLevel != null)
                    this.priceLevel.ItemSelected -= this.PriceLevel_ItemSelected;
                if(this.gardeshButton != null)
                    this.gardeshButton.Click -= this.GardeshButton_Click;
                if(this.nextFactor != null)
                    this.nextFactor.Click -= this.NextFactor_Click;
                if(this.previousFactor != null)
                    this.previousFactor.Click -= this.PreviousFactor_Click;
                if(this.rewindFactor != null)
                    this.rewindFactor.Click -= this.RewindFactor_Click;
                line = 15;
                if(this.forwardFactor != null)
                    this.forwardFactor.Click -= this.ForwardFactor_Click;
                if(this.addFactor != null)
                    this.addFactor.Click -= this.AddFactor_Click;
                if(this.tempSave != null)
                    this.tempSave.Click -= this.TempSave_Click;
                if(this.tabs != null)
                    this.tabs.TabSelected -= this.Tabs_TabSelected;
                line = 20;

                if (this.tabsContent != null)
                {
                    this.tabsContent = null;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }
        }

        /// <summary>
        /// Ignored unless the document is in edit mode or the last pager page is a
        /// FactorMainFragment. A null group reloads all products with Guid.Empty as the group
        /// marker; otherwise only that group's products are loaded.
        /// </summary>
        public async Task SelectedGroupChanged(PrdGroupBusiness prdGroup)
        {
            using var monitor = new PerfMonitor(nameof(SelectedGroupChanged));
            try
            {
                if (!this.Factor.IsEdit)
                    return;
                if (!(this.adapter.GetItem(this.adapter.Count - 1) is FactorMainFragment frag))
                    return;

                if (prdGroup is null)
                {
                    frag.ChangeItemSet(await ProductCompactBusiness.GetAllAsync("", default, this.Factor), Guid.Empty);
                    return;
                }

                frag.ChangeItemSet(await ProductCompactBusiness.GetAllAsync("", default, this.Factor, new List<Guid> { prdGroup.Guid }), prdGroup.Guid);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
