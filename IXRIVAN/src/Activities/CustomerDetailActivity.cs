/*
 * Shows one customer's record, looked up from the CustomerGuid intent extra, and lets the user
 * start documents, receipts, payments and an account history for that customer, edit single
 * fields, manage phone numbers and open a map. OnCreate loads the customer and binds views through
 * Initialize. OnResume then calls Populate, which fills text, images and the number list, wires
 * each action according to the current user's access flags, and waits for layout so OnGlobalLayout
 * can size the map request to the image view. Edit dialogs report back through AfterUpdate, while
 * NotifyItemChange rebuilds the number list and saves it. Scrolling the collapsing app bar drives
 * OnOffsetChanged, which fades the header and the toolbar title using two visibility flags.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Core.Widget;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using De.Hdodenhof.CircleImageView;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using Google.Android.Material.AppBar;
using Google.Android.Material.FloatingActionButton;
using IXRIVAN.Adapters;
using IXRIVAN.Classes.Misc;
using IXRIVAN.DAL;
using IXRIVAN.Enum;
using IXRIVAN.Fragments;
using IXRIVAN.Interfaces;
using IXRIVAN.Services;
using IXRIVAN.Services.Misc;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using TicketLib.Fragments;

namespace IXRIVAN.Activities
{

    /// <summary>
    /// The activity registers itself as the app bar's offset listener and as the map image's global
    /// layout listener, so those two callbacks arrive here rather than in separate listener
    /// objects.
    /// </summary>
    [Activity(Label = "جزییات مشتری", MainLauncher = false, Theme = "@style/AppTheme")]
    class CustomerDetailActivity : AppCompatActivity, AppBarLayout.IOnOffsetChangedListener, Android.Views.ViewTreeObserver.IOnGlobalLayoutListener, IEditCustomer, Classes.ITafsilNumberSave
    {

        PersianTextView address1;
        PersianTextView address1Title;
        ImageView address1Edit;

        PersianTextView address2;
        PersianTextView address2Title;
        ImageView address2Edit;

        /// <summary>
        /// Request code passed to PermissionsHelper.CheckGpsPermission in SetLocation; InitLocation
        /// uses 100 for its own permission request, and OnRequestPermissionsResult handles both
        /// codes alike.
        /// </summary>
        private const int GpsPermissionRequestCode = 155;

        PersianTextView postal;
        PersianTextView postalTitle;
        ImageView postalEdit;

        PersianTextView description;
        PersianTextView descriptionTitle;
        ImageView descriptionEdit;

        PersianTextView email;
        ImageView emailEdit;

        PersianTextView account1;
        ImageView account1Edit;

        PersianTextView account2;
        ImageView account2Edit;

        PersianTextView card1;
        ImageView card1Edit;

        PersianTextView card2;
        ImageView card2Edit;

        AndroidX.Core.Widget.NestedScrollView scroll;
        CircleImageView customerFace;
        PersianTextView buy;
        PersianTextView backBuy;
        PersianTextView sell;
        PersianTextView backSell;
        PersianTextView daryaft;
        PersianTextView pardakht;
        PersianTextView pishfactor;
        PersianTextView cardex;

        CollapsingToolbarLayout collapseToolbar;
        AndroidX.CardView.Widget.CardView mapContainerContainer;
        ImageView mapImage;


        /// <summary>
        /// Customer loaded from the CustomerGuid extra; it may be null when the extra is missing or
        /// unparsable, which is why most reads use the null-conditional operator.
        /// </summary>
        private CusCompactBusiness customer;


        /// <summary>
        /// True while the header block and signature are shown. It starts true because the layout
        /// shows them, and HandleAlphaOnTitle animates only when this flag and the scroll threshold
        /// disagree.
        /// </summary>
        private bool isTheTitleContainerVisible = true;
        /// <summary>
        /// Starts false to match the zero-duration fade-out that OnCreate applies to titleToolbar.
        /// </summary>
        private bool isTheTitleVisible = false;

        private LinearLayout titleContainer;
        private PersianTextView titleToolbar;
        private PersianTextView title;
        private PersianTextView subTitle;
        private AppBarLayout appBarLayout;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        private CircleImageView signatureImage;
        /// <summary>
        /// Fraction of the app bar's scroll range at or above which the toolbar title fades in.
        /// </summary>
        private static readonly float PERCENTAGE_TO_SHOW_TITLE_AT_TOOLBAR = 0.8f;
        /// <summary>
        /// Fraction at or above which the header block and signature fade out. Between 0.3 and 0.8
        /// both titles are hidden.
        /// </summary>
        private static readonly float PERCENTAGE_TO_HIDE_TITLE_DETAILS = 0.3f;
        private static readonly int ALPHA_ANIMATIONS_DURATION = 200;

        /// <summary>
        /// Last known device position set by SetLocation; it stays null when every provider returns
        /// nothing.
        /// </summary>
        private Location location;
        /// <summary>
        /// Connection created on each OnStart and unbound in OnStop.
        /// </summary>
        MyServiceConnection locationConnection;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The line counter below records how far setup got, so the logged exception shows
            // which step failed.
            using var h = new PerfMonitor("OnCreate");

            int line = 0;
            try
            {


                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.CustomerDetailActivity);

                // A missing or malformed extra makes TryParse return false and leaves cusGuid as
                // Guid.Empty, which is still passed to Get.
                System.Guid.TryParse(Intent.GetStringExtra("CustomerGuid"), out Guid cusGuid);
                line = 1;
                customer = CusCompactBusiness.Get(cusGuid, "");
                line = 2;
                // Views must be bound before any listener is attached or any animation started
                // below.
                Initialize();
                DAL.Cache.AwaitForCache(this);
                line = 3;

                appBarLayout.AddOnOffsetChangedListener(this);
                line = 4;
                // Zero duration hides the toolbar title at once, so it begins in the state that
                // isTheTitleVisible already claims.
                StartAlphaAnimation(titleToolbar, 0, ViewStates.Invisible);
                line = 5;

            }
            catch (System.Threading.Tasks.TaskCanceledException) { }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}"); }


        }

        protected override void OnResume()
        {
            using var h = new PerfMonitor();
            try
            {
                base.OnResume();
                // Populate is not awaited. It runs up to its first await, loading the phone
                // numbers, and returns, so the map listener below is registered before the number
                // list is filled.
                Populate();

                // The listener is added on every resume and OnGlobalLayout removes it again, so
                // the map is requested once per resume, after the image view has been measured.
                mapImage?.ViewTreeObserver?.AddOnGlobalLayoutListener(this);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }


        }
        #region gps
        /// <summary>
        /// Checks both location permissions. If either is missing, it asks for both with request
        /// code 100 and leaves SetLocation to OnRequestPermissionsResult.
        /// </summary>
        void InitLocation()
        {
            using var h = new PerfMonitor();
            try
            {
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) != Permission.Granted ||
                    ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessCoarseLocation) != Permission.Granted)
                {
                    List<string> permissionsList = new List<string>
                {
                    Android.Manifest.Permission.AccessFineLocation,
                    Android.Manifest.Permission.AccessCoarseLocation
                };
                    ActivityCompat.RequestPermissions(this, permissionsList.ToArray(), 100);
                    return;
                }

                SetLocation();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// Calls SetLocation only if every returned result is Granted. An empty result array leaves
        /// hasAllPermissions true, so SetLocation runs and checks permission again on its own.
        /// requestCode is not consulted.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults)
        {
            bool hasAllPermissions = true;
            foreach (Permission perm in grantResults)
            {
                if (perm != Permission.Granted)
                {
                    hasAllPermissions = false;
                    break;
                }
            }
            if (hasAllPermissions)
                SetLocation();
        }
        /// <summary>
        /// Takes the last known fix from GPS, then from the network, then from the passive
        /// provider, stopping at the first non-null one. It requests no fresh fix, so location can
        /// still be null afterwards.
        /// </summary>
        void SetLocation()
        {
            using var h = new PerfMonitor();
            try
            {
                // When this helper returns false, the lookup is skipped and location keeps its
                // earlier value.
                if (!PermissionsHelper.CheckGpsPermission(this, GpsPermissionRequestCode))
                    return;

                var locationManager = (LocationManager)GetSystemService(LocationService);
                location = locationManager.GetLastKnownLocation(LocationManager.GpsProvider);
                if (location == null)
                    location = locationManager.GetLastKnownLocation(LocationManager.NetworkProvider);
                if (location == null)
                    location = locationManager.GetLastKnownLocation(LocationManager.PassiveProvider);

                // Releases the managed wrapper of the system service; the service itself is
                // unaffected.
                locationManager.Dispose();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        /// <summary>
        /// The permission check and location lookup run first, then the activity binds to
        /// LocationService, creating it if needed. A new connection object is made on every start.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            InitLocation();
            locationConnection = new MyServiceConnection();
            Intent locationServiceIntent = new Intent(this, typeof(LocationService));
            BindService(locationServiceIntent, locationConnection, Bind.AutoCreate);
        }

        protected override void OnStop()
        {
            // Unbinds the connection made in the matching OnStart. The null check covers a stop
            // that arrives without a completed start.
            base.OnStop();
            if (locationConnection != null)
                UnbindService(locationConnection);
        }
        #endregion
        /// <summary>
        /// Binds every view field to its layout id. An id absent from the layout leaves its field
        /// null, and the first later use of that field throws, which the caller's catch logs.
        /// </summary>
        private void Initialize()
        {
            using var h = new PerfMonitor();
            try
            {
                address1 = FindViewById<PersianTextView>(Resource.Id.address1);
                address1Title = FindViewById<PersianTextView>(Resource.Id.address1Title);
                address1Edit = FindViewById<ImageView>(Resource.Id.address1Edit);

                address2 = FindViewById<PersianTextView>(Resource.Id.address2);
                address2Title = FindViewById<PersianTextView>(Resource.Id.address2Title);
                address2Edit = FindViewById<ImageView>(Resource.Id.address2Edit);

                // addnumber and recyclerView are declared further down but are bound here with the
                // other views.
                addnumber = FindViewById<FloatingActionButton>(Resource.Id.addnumber);

                postal = FindViewById<PersianTextView>(Resource.Id.postal);
                postalTitle = FindViewById<PersianTextView>(Resource.Id.postalTitle);
                postalEdit = FindViewById<ImageView>(Resource.Id.postalEdit);

                description = FindViewById<PersianTextView>(Resource.Id.description);
                descriptionTitle = FindViewById<PersianTextView>(Resource.Id.descriptionTitle);
                descriptionEdit = FindViewById<ImageView>(Resource.Id.descriptionEdit);

                email = FindViewById<PersianTextView>(Resource.Id.email);
                emailEdit = FindViewById<ImageView>(Resource.Id.emailEdit);

                account1 = FindViewById<PersianTextView>(Resource.Id.account1);
                account1Edit = FindViewById<ImageView>(Resource.Id.account1Edit);

                account2 = FindViewById<PersianTextView>(Resource.Id.account2);
                account2Edit = FindViewById<ImageView>(Resource.Id.account2Edit);

                card1 = FindViewById<PersianTextView>(Resource.Id.card1);
                card1Edit = FindViewById<ImageView>(Resource.Id.card1Edit);

                card2 = FindViewById<PersianTextView>(Resource.Id.card2);
                card2Edit = FindViewById<ImageView>(Resource.Id.card2Edit);

                collapseToolbar = FindViewById<CollapsingToolbarLayout>(Resource.Id.collapseToolbar);
                toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
                appBarLayout = FindViewById<AppBarLayout>(Resource.Id.app_bar_layout);

                signatureImage = FindViewById<CircleImageView>(Resource.Id.signatureImage2);
                customerFace = FindViewById<CircleImageView>(Resource.Id.customerFace);

                titleToolbar = FindViewById<PersianTextView>(Resource.Id.titleToolbar);
                subTitle = FindViewById<PersianTextView>(Resource.Id.subTitle);
                title = FindViewById<PersianTextView>(Resource.Id.title);

                titleContainer = FindViewById<LinearLayout>(Resource.Id.parent_title_container);

                mapImage = FindViewById<ImageView>(Resource.Id.mapImage);

                buy = FindViewById<PersianTextView>(Resource.Id.buy);
                backBuy = FindViewById<PersianTextView>(Resource.Id.backBuy);
                sell = FindViewById<PersianTextView>(Resource.Id.sell);
                backSell = FindViewById<PersianTextView>(Resource.Id.backSell);
                daryaft = FindViewById<PersianTextView>(Resource.Id.daryaft);
                pardakht = FindViewById<PersianTextView>(Resource.Id.pardakht);
                pishfactor = FindViewById<PersianTextView>(Resource.Id.pishfactor);
                cardex = FindViewById<PersianTextView>(Resource.Id.cardex);

                recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
                mapContainerContainer = FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.mapContainerContainer);

                scroll = FindViewById<AndroidX.Core.Widget.NestedScrollView>(Resource.Id.scroll);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        AndroidX.RecyclerView.Widget.RecyclerView recyclerView;
        /// <summary>
        /// Phone-number rows shown in recyclerView. Populate fills it from the customer, and
        /// NotifyItemChange replaces it with the edited list.
        /// </summary>
        List<TafsilNumberBusiness> tafsinumbers;
        private FloatingActionButton addnumber;

        /// <summary>
        /// Re-run on every resume, so each handler is detached before it is attached; without the
        /// -= step, every resume would add another subscription and one click would fire the
        /// handler several times.
        /// </summary>
        private async Task Populate()
        {
            using var monitor = new PerfMonitor();
            int line = 0;
            try
            {
                addnumber.Click -= Addnumber_Click;
                addnumber.Click += Addnumber_Click;
                line = 1;
                address1.Text = customer?.Address1 ?? "";
                line = 2;
                address2.Text = customer?.Address2 ?? "";
                line = 3;
                // Field captions come from local settings and fall back to ":" when any link in
                // the settings chain is null.
                address1Title.Text = LocalSettingBusiness.Settings?.Customers?.HomeAddress ?? ":";
                line = 4;
                address2Title.Text = LocalSettingBusiness.Settings?.Customers?.WorkAddress ?? ":";
                line = 5;
                line = 7;
                line = 15;
                postal.Text = customer?.Zip ?? "";
                line = 16;
                postalTitle.Text = LocalSettingBusiness.Settings?.Customers?.Zip ?? ":";
                line = 17;
                description.Text = customer?.Description ?? "";
                descriptionTitle.Text = LocalSettingBusiness.Settings?.Customers?.Description ?? ":";


                line = 18;
                email.Text = customer?.RSTR9 ?? "";


                line = 19;
                account1.Text = customer?.RSTR2 ?? "";
                line = 20;
                account2.Text = customer?.RSTR3 ?? "";
                line = 21;
                card1.Text = customer?.RSTR4 ?? "";
                line = 22;
                card2.Text = customer?.RSTR5 ?? "";



                line = 23;
                // An empty face path loads the bundled placeholder. A non-empty path whose file is
                // missing loads nothing, leaves the previous image, and wires no click handler.
                if (!string.IsNullOrEmpty(customer?.WebFace()))
                {
                    line = 24;
                    Java.IO.File faceFile = new Java.IO.File(customer?.WebFace());
                    line = 25;
                    if (faceFile.Exists())
                    {
                        line = 26;
                        // The thumbnail loads from WebFace(), but the click handler opens
                        // PicFaceFullPath, a separate property.
                        Glide.With(this).Load(customer?.WebFace()).Into(customerFace);
                        line = 27;
                        customerFace.Click -= CustomerFace_Click;
                        line = 28;
                        customerFace.Click += CustomerFace_Click;
                        line = 29;
                    }
                    line = 30;
                }
                else
                {
                    line = 31;
                    Glide.With(this).Load(Resource.Drawable.nouser).Into(customerFace);
                    line = 32;
                }
                line = 33;
                // Same branches as the face image: placeholder resource when the path is empty,
                // and nothing at all when the file is missing.
                if (!string.IsNullOrEmpty(customer?.WebSignature()))
                {
                    line = 34;
                    Java.IO.File signatureFile = new Java.IO.File(customer?.WebSignature());
                    line = 35;

                    if (signatureFile.Exists())
                    {
                        line = 36;

                        Glide.With(this).Load(customer?.WebSignature()).Into(signatureImage);
                        line = 37;
                        signatureImage.Click -= SignatureImage_Click;
                        line = 38;
                        signatureImage.Click += SignatureImage_Click;
                        line = 39;
                    }
                    line = 40;
                }
                else
                {
                    line = 41;
                    signatureImage.SetImageResource(Resource.Drawable.sign);
                    line = 42;
                }
                line = 43;
                title.Text = customer?.FullName ?? "";
                line = 44;
                titleToolbar.Text = customer?.FullName ?? "";
                line = 45;
                // With a null customer the concatenation yields only the fixed prefix, because a
                // null string concatenates as empty.
                subTitle.Text = "کد: " + customer?.Code;

                line = 46;
                // Each action view below is enabled and wired only when the matching insert flag
                // is set. If a flag is cleared after an earlier resume wired the view, the handler
                // stays subscribed, but the disabled view does not deliver clicks.
                if (UserAccBusiness.CurrentUser.UserAccess.PishFacotr.PishFactor_Insert)
                {
                    line = 47;

                    pishfactor.Enabled = true;
                    line = 48;
                    pishfactor.Click -= Pishfactor_Click;
                    line = 49;
                    pishfactor.Click += Pishfactor_Click;
                    line = 50;
                }
                else
                {
                    line = 51;
                    pishfactor.Enabled = false;
                    line = 52;
                }
                line = 53;
                if (UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_Insert)
                {
                    line = 54;

                    sell.Enabled = true;
                    line = 55;
                    sell.Click -= Sell_Click;
                    line = 56;
                    sell.Click += Sell_Click;
                    line = 57;
                }
                else
                {
                    line = 58;
                    sell.Enabled = false;
                    line = 59;
                }
                line = 60;
                if (UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_Insert)
                {
                    line = 70;

                    backSell.Enabled = true;
                    backSell.Click -= BackSell_Click;
                    backSell.Click += BackSell_Click;
                }
                else
                {
                    line = 80;
                    backSell.Enabled = false;
                }
                line = 90;
                if (UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_Insert)
                {
                    line = 100;
                    buy.Enabled = true;
                    buy.Click -= Buy_Click;
                    buy.Click += Buy_Click;
                }
                else
                {
                    line = 110;
                    buy.Enabled = false;
                }

                line = 120;
                if (UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_Insert)
                {
                    line = 130;
                    backBuy.Enabled = true;
                    backBuy.Click -= BackBuy_Click;
                    backBuy.Click += BackBuy_Click;
                }
                else
                {
                    line = 140;
                    backBuy.Enabled = false;
                }
                line = 150;
                // The account history needs both the see-history flag and the see-detail flag.
                if (UserAccBusiness.CurrentUser.UserAccess.Customers.Customer_SeeGardesh &&
                    UserAccBusiness.CurrentUser.UserAccess.Customers.Customer_SeeGardeshDetail)
                {
                    line = 160;
                    cardex.Enabled = true;
                    cardex.Click -= Cardex_Click;
                    cardex.Click += Cardex_Click;
                }
                else
                {
                    cardex.Enabled = false;
                }

                line = 180;
                if (UserAccBusiness.CurrentUser.UserAccess.Reception.Reception_Insert)
                {
                    line = 190;
                    daryaft.Enabled = true;
                    daryaft.Click -= Daryaft_Click;
                    daryaft.Click += Daryaft_Click;
                }
                else
                {
                    daryaft.Enabled = false;
                }
                line = 200;
                if (UserAccBusiness.CurrentUser.UserAccess.Pardakht.Pardakht_Insert)
                {
                    line = 210;

                    pardakht.Enabled = true;
                    pardakht.Click -= Pardakht_Click;
                    pardakht.Click += Pardakht_Click;
                }
                else
                {
                    pardakht.Enabled = false;
                }

                line = 240;
                recyclerView.SetItemAnimator(new AndroidX.RecyclerView.Widget.DefaultItemAnimator());
                recyclerView.SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(this, AndroidX.RecyclerView.Widget.LinearLayoutManager.Vertical, false));

                // Unlike the reads above, this call is not null-conditional. A null customer
                // throws here, and the catch logs the last marker, 240, so the list and edit setup
                // below are skipped.
                tafsinumbers = await customer.TafsilNumbers();
                // A new adapter is built on every resume from the freshly loaded list.
                recyclerView.SetAdapter(new CustomerNumbersAdapter(this, recyclerView, tafsinumbers, customer.Guid));

                // Runs only after the number list has loaded, so edit icons are tinted and wired
                // after the await.
                SetupCallAndEdit();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}"); }
        }

        private void Addnumber_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the number editor with no existing item. The customer guid fills both guid
                // arguments and the last argument is 0.
                TafsilNumberEditDialogFragment tafsilNumberEditDialogFragment = TafsilNumberEditDialogFragment.NewInstance(null, this.customer.Guid, this.customer.Guid, 0);
                tafsilNumberEditDialogFragment.Show(SupportFragmentManager, "edit");
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }



        private void SignatureImage_Click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                // Opens the full-path signature image, which can be a different path from the one
                // shown in the thumbnail.
                FullScreenImgDialogFragment dialog = FullScreenImgDialogFragment.NewInstance(customer?.PicSignFullPath);
                dialog.Show(SupportFragmentManager, "SignPic");
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        private void CustomerFace_Click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                FullScreenImgDialogFragment dialog = FullScreenImgDialogFragment.NewInstance(customer?.PicFaceFullPath);
                dialog.Show(SupportFragmentManager, "CusPic");
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// Payment and receipt share ReceptionActivity. This handler sends isReception false plus
        /// paymentType 1, while Daryaft_Click sends only isReception true.
        /// </summary>
        private void Pardakht_Click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                Intent i = new Intent(this, typeof(ReceptionActivity));
                i.PutExtra("isReception", false);
                // Guid is a value type, so customer?.Guid.ToString() gives null when customer is
                // null and the extra is stored as null.
                i.PutExtra("CustomerGuid", customer?.Guid.ToString());
                i.PutExtra("paymentType", 1);
                StartActivity(i);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        private void Daryaft_Click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                Intent i = new Intent(this, typeof(ReceptionActivity));
                i.PutExtra("isReception", true);

                i.PutExtra("CustomerGuid", customer?.Guid.ToString());
                StartActivity(i);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        private void Cardex_Click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                Intent i = new Intent(this, typeof(RptSanadDetActivity));
                i.PutExtra("CustomerGuid", customer?.Guid.ToString());

                // Started with request code 0; the history screen is keyed by the same
                // CustomerGuid extra that this activity reads.
                StartActivityForResult(i, 0);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// Each document button below opens FactorActivity with its own FactorType number (7, 8, 4,
        /// 3 and 10) and passes the customer guid as SelectedGuid.
        /// </summary>
        private void BackBuy_Click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                Intent i = new Intent(this, typeof(FactorActivity));
                i.PutExtra("FactorType", 7);
                i.PutExtra("SelectedGuid", customer?.Guid.ToString());
                StartActivity(i);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        private void BackSell_Click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                Intent i = new Intent(this, typeof(FactorActivity));
                i.PutExtra("FactorType", 8);
                i.PutExtra("SelectedGuid", customer?.Guid.ToString());
                StartActivity(i);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        private void Buy_Click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                Intent i = new Intent(this, typeof(FactorActivity));
                i.PutExtra("FactorType", 4);
                i.PutExtra("SelectedGuid", customer?.Guid.ToString());
                StartActivity(i);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        private void Sell_Click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                Intent i = new Intent(this, typeof(FactorActivity));
                i.PutExtra("FactorType", 3);
                i.PutExtra("SelectedGuid", customer?.Guid.ToString());
                StartActivity(i);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        private void Pishfactor_Click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                Intent i = new Intent(this, typeof(FactorActivity));
                i.PutExtra("FactorType", 10);
                i.PutExtra("SelectedGuid", customer?.Guid.ToString());
                StartActivity(i);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// The phone number is read from the sending image's Tag. A sender that is not an
        /// ImageView, or has no Tag, throws and is logged.
        /// </summary>
        private void Call_click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                var imageView = sender as ImageView;
                string uri = "tel:" + imageView.Tag.ToString();
                // ActionDial opens the dialer with the number filled in and does not place the
                // call.
                Intent callIntent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse(uri));
                callIntent.SetFlags(ActivityFlags.ClearTop);
                StartActivity(callIntent);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        private void SetupCallAndEdit()
        {
            using var h = new PerfMonitor();
            try
            {

                SetupEdit();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }


        /// <summary>
        /// Tints all nine edit icons with the primary colour whatever the user's rights are, then
        /// wires Edit_Click to all nine only when the Customer_Update flag is set.
        /// </summary>
        private void SetupEdit()
        {
            using var h = new PerfMonitor();
            try
            {
                var colorsList = ContextCompat.GetColorStateList(this, EntityCache.Resource.Color.colorPrimary);
                ImageViewCompat.SetImageTintList(postalEdit, colorsList);
                ImageViewCompat.SetImageTintList(descriptionEdit, colorsList);
                ImageViewCompat.SetImageTintList(emailEdit, colorsList);
                ImageViewCompat.SetImageTintList(account1Edit, colorsList);
                ImageViewCompat.SetImageTintList(account2Edit, colorsList);
                ImageViewCompat.SetImageTintList(card1Edit, colorsList);
                ImageViewCompat.SetImageTintList(card2Edit, colorsList);
                ImageViewCompat.SetImageTintList(address1Edit, colorsList);
                ImageViewCompat.SetImageTintList(address2Edit, colorsList);

                // Without Customer_Update, the address, description, email, account and card icons
                // are disabled, so an Edit_Click wired on an earlier resume does not fire for
                // them.
                if (UserAccBusiness.CurrentUser.UserAccess.Customers.Customer_Update)
                {
                    postalEdit.Click -= Edit_Click;
                    postalEdit.Click += Edit_Click;

                    descriptionEdit.Click -= Edit_Click;
                    descriptionEdit.Click += Edit_Click;

                    emailEdit.Click -= Edit_Click;
                    emailEdit.Click += Edit_Click;

                    account1Edit.Click -= Edit_Click;
                    account1Edit.Click += Edit_Click;

                    account2Edit.Click -= Edit_Click;
                    account2Edit.Click += Edit_Click;

                    card1Edit.Click -= Edit_Click;
                    card1Edit.Click += Edit_Click;

                    card2Edit.Click -= Edit_Click;
                    card2Edit.Click += Edit_Click;

                    address1Edit.Click -= Edit_Click;
                    address1Edit.Click += Edit_Click;

                    address2Edit.Click -= Edit_Click;
                    address2Edit.Click += Edit_Click;

                    descriptionEdit.Enabled = true;
                    emailEdit.Enabled = true;
                    account1Edit.Enabled = true;
                    account2Edit.Enabled = true;
                    card1Edit.Enabled = true;
                    card2Edit.Enabled = true;
                    address1Edit.Enabled = true;
                    address2Edit.Enabled = true;
                }
                else
                {
                    descriptionEdit.Enabled = false;
                    emailEdit.Enabled = false;
                    account1Edit.Enabled = false;
                    account2Edit.Enabled = false;
                    card1Edit.Enabled = false;
                    card2Edit.Enabled = false;
                    address1Edit.Enabled = false;
                    address2Edit.Enabled = false;
                }
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        private void Sms_Click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                // The SMS target also comes from the sender's Tag, prefixed with the sms: scheme
                // so a messaging app opens to that number.
                string phNum = ((ImageView)sender).Tag.ToString();
                Intent smsIntent = new Intent(Intent.ActionView);
                smsIntent.SetData(Android.Net.Uri.Parse("sms:" + phNum));
                StartActivity(smsIntent);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// Finds the field by comparing the sender against each edit icon. Anything unmatched,
        /// postalEdit included, falls to PostalCode.
        /// </summary>
        private void Edit_Click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                ImageView btn = (ImageView)sender;
                TextEditDialogFragment editDialog;
                CustomerEditColumn col;
                if (btn.Equals(address1Edit))
                    col = CustomerEditColumn.Address1;
                else if (btn.Equals(address2Edit))
                    col = CustomerEditColumn.Address2;
                else if (btn.Equals(emailEdit))
                    col = CustomerEditColumn.Email;
                else if (btn.Equals(account1Edit))
                    col = CustomerEditColumn.Account1;
                else if (btn.Equals(account2Edit))
                    col = CustomerEditColumn.Account2;
                else if (btn.Equals(card1Edit))
                    col = CustomerEditColumn.Card1;
                else if (btn.Equals(card2Edit))
                    col = CustomerEditColumn.Card2;
                else if (btn.Equals(descriptionEdit))
                    col = CustomerEditColumn.Description;
                else
                    col = CustomerEditColumn.PostalCode;

                // Description and the two addresses get true as the first argument, email gets
                // false with all characters allowed, and the remaining fields (accounts, cards,
                // postal code) get false with numerical input.
                if (col == CustomerEditColumn.Description || col == CustomerEditColumn.Address1 || col == CustomerEditColumn.Address2)
                    editDialog = TextEditDialogFragment.NewInstance(true, col, this.customer, Enum.TextEditType.AllCharacters);
                else if (col == CustomerEditColumn.Email)
                    editDialog = TextEditDialogFragment.NewInstance(false, col, this.customer, Enum.TextEditType.AllCharacters);
                else
                    editDialog = TextEditDialogFragment.NewInstance(false, col, this.customer, Enum.TextEditType.Numerical);
                editDialog.Show(SupportFragmentManager, "dialog");
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// Writes an edited value back to the matching customer property and refreshes its text
        /// view. The two image columns change only the property and refresh no view, and unlisted
        /// columns are ignored. A null customer throws on the first assignment and is logged.
        /// </summary>
        public void AfterUpdate(CustomerEditColumn col, string value)
        {
            using var h = new PerfMonitor();
            try
            {
                switch (col)
                {
                    case CustomerEditColumn.FaceImage:
                        customer.PicFace = value;
                        break;
                    case CustomerEditColumn.SignatureImage:
                        customer.PicSign = value;
                        break;
                    case CustomerEditColumn.Address1:
                        customer.Address1 = value;
                        address1.Text = value;
                        break;
                    case CustomerEditColumn.Address2:
                        customer.Address2 = value;
                        address2.Text = value;
                        break;
                    case CustomerEditColumn.PostalCode:
                        customer.Zip = value;
                        postal.Text = value;
                        break;
                    case CustomerEditColumn.Email:
                        customer.RSTR9 = value;
                        email.Text = value;
                        break;
                    case CustomerEditColumn.Description:
                        customer.Description = value;
                        description.Text = value;
                        break;
                    case CustomerEditColumn.Account1:
                        customer.RSTR2 = value;
                        account1.Text = value;
                        break;
                    case CustomerEditColumn.Account2:
                        customer.RSTR3 = value;
                        account2.Text = value;
                        break;
                    case CustomerEditColumn.Card1:
                        customer.RSTR4 = value;
                        card1.Text = value;
                        break;
                    case CustomerEditColumn.Card2:
                        customer.RSTR5 = value;
                        card2.Text = value;
                        break;
                }
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        /// <summary>
        /// Empty: accepting a column without a value changes nothing here.
        /// </summary>
        public void AfterUpdate(CustomerEditColumn col)
        {
            using var h = new PerfMonitor();
            try
            { }
            finally { }
        }

        /// <summary>
        /// Turns the app bar offset into a collapse fraction. Example: a scroll range of 400 and an
        /// offset of -320 give 0.8, so the toolbar title fades in and the header (hidden since 0.3)
        /// stays hidden. With a range of 0 the float division yields NaN or infinity rather than
        /// throwing; NaN fails every comparison, so the toolbar title is hidden and the header
        /// shown.
        /// </summary>
        public void OnOffsetChanged(AppBarLayout appBarLayout, int verticalOffset)
        {
            using var h = new PerfMonitor();
            try
            {
                int maxScroll = appBarLayout.TotalScrollRange;
                float percentage = (float)Math.Abs(verticalOffset) / (float)maxScroll;

                HandleAlphaOnTitle(percentage);
                HandleToolbarTitleVisibility(percentage);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// The flag limits animation to threshold crossings; otherwise a fade would restart on
        /// every offset callback while the bar moves.
        /// </summary>
        private void HandleToolbarTitleVisibility(float percentage)
        {
            using var h = new PerfMonitor();
            try
            {
                if (percentage >= PERCENTAGE_TO_SHOW_TITLE_AT_TOOLBAR)
                {

                    if (!isTheTitleVisible)
                    {
                        StartAlphaAnimation(titleToolbar, ALPHA_ANIMATIONS_DURATION, ViewStates.Visible);
                        isTheTitleVisible = true;
                    }

                }
                else
                {

                    if (isTheTitleVisible)
                    {
                        StartAlphaAnimation(titleToolbar, ALPHA_ANIMATIONS_DURATION, ViewStates.Invisible);
                        isTheTitleVisible = false;
                    }
                }
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// Hides the header block and the signature together at 30% collapse and brings both back
        /// below it, guarded by its own flag.
        /// </summary>
        private void HandleAlphaOnTitle(float percentage)
        {
            using var h = new PerfMonitor();
            try
            {
                if (percentage >= PERCENTAGE_TO_HIDE_TITLE_DETAILS)
                {
                    if (isTheTitleContainerVisible)
                    {
                        StartAlphaAnimation(titleContainer, ALPHA_ANIMATIONS_DURATION, ViewStates.Invisible);
                        StartAlphaAnimation(signatureImage, ALPHA_ANIMATIONS_DURATION, ViewStates.Invisible);
                        isTheTitleContainerVisible = false;
                    }
                }
                else
                {

                    if (!isTheTitleContainerVisible)
                    {
                        StartAlphaAnimation(titleContainer, ALPHA_ANIMATIONS_DURATION, ViewStates.Visible);
                        StartAlphaAnimation(signatureImage, ALPHA_ANIMATIONS_DURATION, ViewStates.Visible);
                        isTheTitleContainerVisible = true;
                    }
                }
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// The requested visibility only picks the fade direction. FillAfter keeps the final alpha
        /// after the animation ends, and the view's Visibility property is never set, so a faded
        /// view keeps its layout space.
        /// </summary>
        public static void StartAlphaAnimation(View v, long duration, ViewStates visibility)
        {
            using var h = new PerfMonitor();
            try
            {
                AlphaAnimation alphaAnimation = visibility == ViewStates.Visible
                    ? new AlphaAnimation(0f, 1f)
                    : new AlphaAnimation(1f, 0f);

                alphaAnimation.Duration = duration;
                alphaAnimation.FillAfter = true;
                v.StartAnimation(alphaAnimation);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        public void OnGlobalLayout()
        {
            using var h = new PerfMonitor();
            try
            {
                // Removed first so the callback handles only one layout pass per OnResume
                // registration, even if the map request below throws.
                mapImage.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
                String url;
                double longitude, latitude;
                if (!string.IsNullOrEmpty(customer.Location))
                {
                    // The stored location is read as "first,second", with the first part as
                    // longitude and the second as latitude. Example: "51.4,35.7" produces
                    // center=35.7,51.4 in the URL.
                    string[] latLong = customer.Location.Split(',');
                    // double.Parse uses the invariant culture. A value with fewer than two
                    // comma-separated parts, or text that will not parse, throws and is logged by
                    // the catch below, so the map image is not loaded.
                    longitude = double.Parse(latLong[0], CultureInfo.InvariantCulture);
                    latitude = double.Parse(latLong[1], CultureInfo.InvariantCulture);
                }
                else
                {
                    // Fixed coordinates used when the customer has no stored location.
                    longitude = 51.389;
                    latitude = 35.6892;
                }
                string mapKey = GetString(Resource.String.mapServicekey);
                // Invariant formatting keeps a dot as the decimal separator whatever the device
                // locale. Width and height are the measured pixel size of the image view, which is
                // why this runs only after layout.
                url = Info.UserInfo.MapApiUrl + "/v2/static?key=" + mapKey + "&type=standard-day&zoom=17&center=" + latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture) + "&width=" + mapImage.Width + "&height=" + mapImage.Height + "&marker=red";
                Glide.With(this)
                             .Load(url)
                             .Into(mapImage);

                mapImage.Click -= MapImage_Click;
                mapImage.Click += MapImage_Click;
                mapImage.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        private void MapImage_Click(object sender, EventArgs e)
        {
            using var h = new PerfMonitor();
            try
            {
                // Reuses a dialog already registered under the tag. If it is already added, the
                // method returns, so a second tap does not show it twice.
                MapEditDialogFragment mapDialog = (MapEditDialogFragment)SupportFragmentManager.FindFragmentByTag("mapDialog");
                if (mapDialog == null)
                    mapDialog = MapEditDialogFragment.NewInstatnce(customer.Guid);
                if (mapDialog.IsAdded)
                    return;
                mapDialog.Show(SupportFragmentManager, "mapDialog");
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// Re-reads the customer by the intent's guid on the calling thread, then posts the view
        /// updates to the UI thread. Unlike Populate, it refreshes only the editable fields and
        /// sets null values directly instead of substituting empty strings.
        /// </summary>
        public void Reload()
        {
            using var h = new PerfMonitor();
            try
            {
                System.Guid.TryParse(Intent.GetStringExtra("CustomerGuid"), out Guid cusGuid);
                customer = CusCompactBusiness.Get(cusGuid, "");

                RunOnUiThread(() =>
                {
                    address1.Text = customer?.Address1;
                    address2.Text = customer?.Address2;
                    postal.Text = customer?.Zip;
                    email.Text = customer?.RSTR9;
                    description.Text = customer?.Description;
                    account1.Text = customer?.RSTR2;
                    account2.Text = customer?.RSTR3;
                    card1.Text = customer?.RSTR4;
                    card2.Text = customer?.RSTR5;

                });
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        /// <summary>
        /// async void, so callers cannot await it. Exceptions raised after the await are still
        /// caught by its own try. The view is updated before the save finishes, so the list shows
        /// the edits even if saving later reports errors.
        /// </summary>
        public async void NotifyItemChange(List<TafsilNumberBusiness> items, Guid customerGuid)
        {
            using var monitor = new PerfMonitor();
            try
            {
                tafsinumbers = items;
                // This local shadows the field. The save below goes through a CusBusiness record
                // fetched by customerGuid, while the adapter is built with the field's guid.
                var customer = CusBusiness.Get(customerGuid);
                tafsinumbers = items;
                recyclerView.SetAdapter(new CustomerNumbersAdapter(this, recyclerView, tafsinumbers, this.customer.Guid));
                // Saves the customer together with the edited number list. A result carrying
                // errors is shown in a validation dialog, and the list already shown is left as it
                // is.
                var result = await customer.SaveAsync(true, "", "", 60000, false, items, 10, "");
                if (result.HasError)
                    ValidationErrorViewerDialogFragment.NewInstance(result).Show(SupportFragmentManager, "Errors");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
