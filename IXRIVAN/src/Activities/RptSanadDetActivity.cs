/*
 * Shows one account's movement report, picked by the guid passed in the intent. It hosts a
 * GardeshFragment built for that guid and sends the sort radio buttons and the toolbar search box
 * to it. The saved sort choice is read from shared preferences before any handler is attached.
 * Initialize must run before Populate, because Populate uses the views that Initialize looks up.
 * Print renders each style's HTML in an off-screen WebView, and WebView_Picture turns each
 * finished page into a bitmap for the printer. A LocationService binding is held between OnStart
 * and OnStop.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using AndroidX.AppCompat.App;
using IXRIVAN.Classes;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Classes.ViewModels;
using IXRIVAN.Fragments;
using IXRIVAN.ViewAux;
using AndroidX.AppCompat.Widget;
using EntityCache.Business.Accounting;
using IXRIVAN.DAL;
using IXRIVAN.Services;
using IXRIVAN.Enum;
using PacketParser.Entities;
using Android.Webkit;
using IXRIVAN.Services.Misc;

namespace IXRIVAN.Activities
{
    /// <summary>
    /// The parent-activity metadata lets the toolbar's Up navigation go back to the main activity.
    /// </summary>
    [Activity(Label = "گزارش گردش اشخاص", MainLauncher = false, Theme = "@style/AppTheme")]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "ixrivan.ixrivan.ixrivan.Main_Activity")]
    public class RptSanadDetActivity : AppCompatActivity
    {
        /// <summary>
        /// Set as the support action bar in OnCreate, so it must exist before OnCreateOptionsMenu
        /// reads its menu items.
        /// </summary>
        private AndroidX.AppCompat.Widget.Toolbar _Toolbar;

        /// <summary>
        /// Created only in OnCreateOptionsMenu and null until then, which is why OnDestroy checks
        /// it before detaching the handler.
        /// </summary>
        private AndroidX.AppCompat.Widget.SearchView _Search;
        private PersianRadioButton _sortDate;
        private PersianRadioButton _sortDateDesc;
        private GardeshFragment _gardeshFragment;
        /// <summary>
        /// Stays Guid.Empty when the intent extra is missing or unparseable, because TryParse
        /// writes the default on failure. OnActivityResult can replace it.
        /// </summary>
        private Guid _guid = Guid.Empty;
        private PersianTextView detailPrint;//چاپ ریز
        private PersianTextView aggregatedPrint;//چاپ خلاصه
        /// <summary>
        /// A new connection is made on each OnStart, and OnStop unbinds that same instance.
        /// </summary>
        private MyServiceConnection locationConnection;


        protected override void OnCreate(Bundle bundle)
        {
            using var __PM = new PerfMonitor(nameof(OnCreate), @"D:\Projects\hesabyar\Hesabyar\Activities\RptSanadDetActivity.cs");
            // Holds the last step reached, so the error log shows where OnCreate failed. For
            // example, a failure in SetContentView logs step 2.
            var line = 0;
            try
            {
                line = 1;
                base.OnCreate(bundle);
                Guid.TryParse(Intent.GetStringExtra("CustomerGuid"), out _guid);

                line = 2;
                SetContentView(Resource.Layout.RptSanadDetLayout);


                line = 3;
                _Toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

                line = 4;
                SetSupportActionBar(_Toolbar);

                line = 5;
                SetupToolbar();
                

                // Runs before the guid is parsed again and before the fragment is built from it.
                DAL.Cache.AwaitForCache(this);
                line = 6;
                Guid.TryParse(this.Intent.GetStringExtra("CustomerGuid"), out _guid);

                _gardeshFragment = GardeshFragment.NewInstance(_guid);
                var fragment = SupportFragmentManager.BeginTransaction();
                // Replace removes whatever fragment was already in the container, so only one
                // report fragment is shown.
                fragment.Replace(Resource.Id.fragement, _gardeshFragment, "gradeshFrag");
                fragment.Commit();

                // Must come before Populate, which dereferences the views found here. If a lookup
                // fails, Populate's error is caught and logged.
                Initialize();

                line = 31;
                Populate();
            }
            catch (Exception exc)
            {
                // The error is logged with the step number, and the activity stays open even if it
                // is only partly set up.
                WebErrorLog.ErrorLogInstance.StartLog(exc, string.Format(":ine{0}", line));
            }
        }
        protected override void OnStart()
        {
            base.OnStart();

            locationConnection = new MyServiceConnection() { };
            // AutoCreate starts the service if it is not already running. The binding lasts until
            // OnStop.
            BindService(new Intent(this, typeof(LocationService)), locationConnection, Bind.AutoCreate);
        }
        protected override void OnStop()
        {
            base.OnStop();

            if (locationConnection != null)
            {
                this.UnbindService(locationConnection);
            }
        }
        protected override void OnDestroy()
        {
            using var __PM = new PerfMonitor(nameof(OnDestroy), @"D:\Projects\hesabyar\Hesabyar\Activities\RptSanadDetActivity.cs");
            try
            {
                base.OnDestroy();
                // Each detach has a null check because Initialize or Populate may have failed
                // before the view or its subscription existed.
                if (_sortDate != null)
                    _sortDate.CheckedChange -= Sort_CheckedChange;

                if (_sortDateDesc != null)
                    _sortDateDesc.CheckedChange -= Sort_CheckedChange;

                if (detailPrint != null)
                    detailPrint.Click -= DetailPrint_Click;


                if (aggregatedPrint != null)
                    aggregatedPrint.Click -= AggregatedPrint_Click;

                _gardeshFragment = null;
                if (_Search != null)
                    _Search.QueryTextChange -= SearchTextChanged;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
        private void Initialize()
        {
            using var __PM = new PerfMonitor(nameof(Initialize), @"D:\Projects\hesabyar\Hesabyar\Activities\RptSanadDetActivity.cs");
            try
            {
                _sortDate = FindViewById<PersianRadioButton>(Resource.Id.sortDate);
                _sortDateDesc = FindViewById<PersianRadioButton>(Resource.Id.sortDateDesc);
                detailPrint = FindViewById<PersianTextView>(Resource.Id.detailPrintButton);
                aggregatedPrint = FindViewById<PersianTextView>(Resource.Id.aggregatedPrintButton);
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
        private void Populate()
        {
            using var __PM = new PerfMonitor(nameof(Populate), @"D:\Projects\hesabyar\Hesabyar\Activities\RptSanadDetActivity.cs");
            try
            {
                var prefs = GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private);
                // Defaults to 1 when nothing is saved. A stored value that is neither Date nor
                // DateDescending leaves both buttons unchecked.
                var sort = (Sort)prefs.GetInt("gardeshSort", 1);
                if (sort == Sort.Date)
                    _sortDate.Checked = true;
                else if (sort == Sort.DateDescending)
                    _sortDateDesc.Checked = true;

                // Handlers are attached only after the saved state is restored, so restoring it
                // does not call ChangeSort on the fragment.
                _sortDate.CheckedChange += Sort_CheckedChange;
                _sortDateDesc.CheckedChange += Sort_CheckedChange;

                detailPrint.Click += DetailPrint_Click;


                aggregatedPrint.Click += AggregatedPrint_Click;



            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
        private async void AggregatedPrint_Click(object sender, EventArgs e)
        {
            using var __PM = new PerfMonitor(nameof(AggregatedPrint_Click), @"D:\Projects\hesabyar\Hesabyar\Activities\RptSanadDetActivity.cs");
            try
            {
                // Loads the account by the current guid. Bank accounts get a prefix before the
                // name.
                var tafsil = await TafsilBusiness.GetAsync(_guid);
                if (tafsil.HType == HesabType.Bank)
                {
                    var title = "بانک " + tafsil.Name;
                }
                else
                {
                    var title = tafsil.Name;
                }
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
        private async void DetailPrint_Click(object sender, EventArgs e)
        {
            using var __PM = new PerfMonitor(nameof(DetailPrint_Click), @"D:\Projects\hesabyar\Hesabyar\Activities\RptSanadDetActivity.cs");
            try
            {
                var tafsil = await TafsilBusiness.GetAsync(_guid);
                if (tafsil.HType == HesabType.Bank)
                {
                    var title = "بانک " + tafsil.Name;
                }
                else
                {
                    var title = tafsil.Name;
                }
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        /// <summary>
        /// Returns at once on a null or empty list. Each style becomes its own WebView and its own
        /// print job through WebView_Picture.
        /// </summary>
        private void Print(List<AndroidPrintStyle> styles)
        {
            using var __PM = new PerfMonitor(nameof(Print), @"D:\Projects\hesabyar\Hesabyar\Activities\RptSanadDetActivity.cs");
            try
            {
                if (styles == null || styles.Count <= 0) return;

                foreach (var style in styles)
                {
                    // Width defaults to 550 px, and printing defaults to enabled, when there is no
                    // user or no settings.
                    var width = UserAccBusiness.CurrentUser?.Settings?.Print.PrintWidth ?? 550;

                    var isPrintEnable = UserAccBusiness.CurrentUser?.Settings?.Print.IsPrintEnable ?? true;
                    // Disabled printing stops the whole loop, not just the current style.
                    if (!isPrintEnable)
                        return;

                    // Above API M, whole-document drawing is turned on so the later Draw captures
                    // the full page rather than only the visible area. Android requires this
                    // before any WebView is created.
                    if (Build.VERSION.SdkInt > BuildVersionCodes.M)
                    {
                        WebView.EnableSlowWholeDocumentDraw();
                    }
                    var webView = new WebView(this)
                    {
                        LayoutParameters = new ViewGroup.LayoutParams(width, ViewGroup.LayoutParams.WrapContent)
                    };
                    webView.Settings.LoadWithOverviewMode = true;
                    webView.Settings.UseWideViewPort = true;
                    webView.ScrollBarStyle = ScrollbarStyles.OutsideInset;
                    webView.ScrollbarFadingEnabled = false;

                    // The view is never attached to a window, so it is measured at the exact width
                    // with height capped at 1200 and laid out by hand to give it a size.
                    webView.Measure(View.MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(1200, MeasureSpecMode.AtMost));
                    webView.Layout(0, 0, webView.MeasuredWidth, webView.MeasuredHeight);

                    webView.SetInitialScale(1);

                    // Removing the handler before adding it ensures it is subscribed only once.
                    webView.Picture -= WebView_Picture;
                    webView.Picture += WebView_Picture;


                    // The asset folder as base URL lets the HTML refer to bundled files by
                    // relative path.
                    webView.LoadDataWithBaseURL("file:///android_asset/", style.Html, "text/html", "UTF-8", null);
                }
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        /// <summary>
        /// Runs when the WebView has a picture ready. It detaches itself first, so later redraws of
        /// the same view do not print again.
        /// </summary>
        private void WebView_Picture(object sender, Android.Webkit.WebView.PictureEventArgs e)
        {
            using var __PM = new PerfMonitor(nameof(WebView_Picture), @"D:\Projects\hesabyar\Hesabyar\Activities\RptSanadDetActivity.cs");
            try
            {
                var printer = new Printer();
                var wv = (Android.Webkit.WebView)sender;
                wv.Picture -= WebView_Picture;
                if (printer == null)
                    printer = new Printer();

                double webViewHeight;
                if (e.Picture.Width != 0)
                {
                    // ContentHeight is scaled from picture width to view width. For example, view
                    // width 550, picture width 1100 and content height 2000 give a 1000 px bitmap.
                    webViewHeight = (wv.Width / ((double)e.Picture.Width)) * wv.ContentHeight;
                }
                else //this should never happen, but just in case
                {
                    webViewHeight = wv.ContentHeight;
                }


                // Rgb565 uses 16 bits per pixel and has no alpha channel.
                Android.Graphics.Bitmap bitmap = Android.Graphics.Bitmap.CreateBitmap(wv.Width, (int)webViewHeight, Android.Graphics.Bitmap.Config.Rgb565);
                Android.Graphics.Canvas canvas = new Android.Graphics.Canvas(bitmap);
                wv.Draw(canvas);

                printer.AddImage(new PrintableImage(bitmap));


                // Each picture gets its own Printer, so each style is printed as a separate job.
                printer.BeginPrinting();
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
        private void Sort_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            using var __PM = new PerfMonitor(nameof(Sort_CheckedChange), @"D:\Projects\hesabyar\Hesabyar\Activities\RptSanadDetActivity.cs");
            try
            {
                var sortBy = (RadioButton)sender;
                // The event fires for both buttons, the one being unchecked and the one being
                // checked. Only the newly checked one acts, so switching makes exactly one
                // ChangeSort call.
                if (sender == _sortDate && e.IsChecked)
                {
                    _gardeshFragment.ChangeSort(Sort.Date);
                }
                else if (sender == _sortDateDesc && e.IsChecked)
                {
                    _gardeshFragment.ChangeSort(Sort.DateDescending);
                }
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
        private void SetupToolbar()
        {
            using var __PM = new PerfMonitor(nameof(SetupToolbar), @"D:\Projects\hesabyar\Hesabyar\Activities\RptSanadDetActivity.cs");
            try
            {
                // The built-in title is hidden because the account name is shown in a custom menu
                // item instead.
                SupportActionBar.SetDisplayShowTitleEnabled(false);
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
        private void SearchTextChanged(object sender, AndroidX.AppCompat.Widget.SearchView.QueryTextChangeEventArgs e)
        {
            using var __PM = new PerfMonitor(nameof(SearchTextChanged), @"D:\Projects\hesabyar\Hesabyar\Activities\RptSanadDetActivity.cs");
            try
            {
                // Filtering is done by the fragment's adapter. If the adapter is not ready yet,
                // the exception is logged and the text is ignored.
                _gardeshFragment.Adapter.Filter.InvokeFilter(e.NewText);
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

        }
        /// <summary>
        /// Inflates the menu, wires up the search box, and fills the title item with the account
        /// name, prefixed by account type for banks and cash boxes.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            using var __PM = new PerfMonitor(nameof(OnCreateOptionsMenu), @"D:\Projects\hesabyar\Hesabyar\Activities\RptSanadDetActivity.cs");
            try
            {
                MenuInflater.Inflate(Resource.Menu.SanadMenu, menu);
                // Items are found through the toolbar's menu because the toolbar is the action bar
                // that holds the inflated menu.
                var searchItem = _Toolbar.Menu.FindItem(Resource.Id.menu_search);
                _Search = searchItem.ActionView.JavaCast<AndroidX.AppCompat.Widget.SearchView>();
                _Search.QueryTextChange += SearchTextChanged;
                _Search.QueryHint = "جستجو...";

                var nameEtryBar = (LinearLayout)_Toolbar.Menu.FindItem(Resource.Id.rpt_detail_title).ActionView.JavaCast<View>();
                var mngrTafsil = TafsilBusiness.Get(_guid);
                // When the account is not found, the menu is still shown but without a name and
                // without calling the base method.
                if (mngrTafsil == null)
                    return true;
                if (mngrTafsil.HType == HesabType.Bank)
                {
                    if (!string.IsNullOrEmpty(mngrTafsil.Name))
                        nameEtryBar.FindViewById<PersianTextView>(Resource.Id.pers_txt).Text = "بانک: " + mngrTafsil.Name;
                }
                else if (mngrTafsil.HType == HesabType.Box)
                {
                    if (!string.IsNullOrEmpty(mngrTafsil.Name))
                        nameEtryBar.FindViewById<PersianTextView>(Resource.Id.pers_txt).Text = "صندوق: " + mngrTafsil.Name;
                }
                else
                {
                    if (!string.IsNullOrEmpty(mngrTafsil.Name))
                        nameEtryBar.FindViewById<PersianTextView>(Resource.Id.pers_txt).Text = mngrTafsil.Name;
                }

                return base.OnCreateOptionsMenu(menu);
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            // Reached only after an exception. Returning false means the menu is not displayed.
            return false;
        }

        protected override async void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            using var __PM = new PerfMonitor(nameof(OnActivityResult), @"D:\Projects\hesabyar\Hesabyar\Activities\RptSanadDetActivity.cs");
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                if (resultCode == Result.Ok)
                {
                    // On an Ok result for request 1, the report switches to the account returned
                    // in SelectedGuid. A parse failure makes it Guid.Empty.
                    if (requestCode == 1)
                    {

                        Guid.TryParse(data.GetStringExtra("SelectedGuid"), out _guid);

                        // The field now points to the new fragment, so later sort and search
                        // events go to it.
                        _gardeshFragment = GardeshFragment.NewInstance(_guid);

                        var fragment = SupportFragmentManager.BeginTransaction();
                        fragment.Replace(Resource.Id.fragement, _gardeshFragment, "gardeshFrag");
                        fragment.Commit();
                    }
                }
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
    }
}
