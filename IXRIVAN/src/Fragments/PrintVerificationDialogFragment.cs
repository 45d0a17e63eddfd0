/*
 * Shows a centered confirmation dialog that asks whether to print an entry's detailed movement,
 * and prints it when the user confirms. NewInstance keeps the entry in a field and puts the
 * account Guid in the arguments, and OnCreate parses that Guid back. OnCreateView inflates the
 * layout, then Initialize finds the views and Populate wires the buttons and message, in that
 * order. The confirm button runs Print, which loads each print style's HTML into an off-screen
 * WebView. WebView_Picture later draws each loaded view into a bitmap and hands it to a new
 * Printer, and OnDestroyView detaches the button handlers.
 */
using System;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Webkit;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;

using EntityCache.Business;
using EntityCache.Business.Accounting;
using IXRIVAN.DAL;
using IXRIVAN.Classes;
using PacketParser.Entities;
using PacketParser.Entities.Accounting;
using IXRIVAN.ViewAux;

namespace IXRIVAN.Fragments
{
    class PrintVerificationDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        /// <summary>
        /// Account Guid read from the arguments; it stays Guid.Empty when there are no arguments,
        /// and TryParse also sets it to Guid.Empty when the text does not parse.
        /// </summary>
        private Guid _Guid = Guid.Empty;
        private GardeshHesabBusiness gardesh;
        private PersianTextView done;
        private PersianTextView cancel;
        private PersianTextView message;

        public override void OnCreate(Bundle savedInstanceState)
        {
            using PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                base.OnCreate(savedInstanceState);
                try
                {
                    // The default value makes a missing key parse as Guid.Empty instead of
                    // throwing; TafsilBusiness.Get is later called with whatever value results.
                    if (Arguments != null) Guid.TryParse(Arguments.GetString("SelectedGuid", Guid.Empty.ToString()), out _Guid);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // A failed read closes the dialog before any view is created.
                    Dismiss();
                    return;
                }

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            using PerfMonitor perfMonitor = new PerfMonitor();
            // Records the last step reached, so the logged error shows where dialog setup stopped.
            int line = 0;

            try
            {
                // A translucent theme with no title bar lets the layout's own background form the
                // dialog, and the window is then sized to its content and centered.
                Dialog dialog = new Dialog(Activity, Android.Resource.Style.ThemeTranslucentNoTitleBar);
                line = 1;
                WindowManagerLayoutParams attributes = dialog.Window.Attributes;
                line = 2;
                attributes.Width = ViewGroup.LayoutParams.WrapContent;
                line = 3;
                attributes.Height = ViewGroup.LayoutParams.WrapContent;
                line = 4;
                attributes.Gravity = GravityFlags.Center;
                line = 5;
                return dialog;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }

            // Reached only when building the custom dialog threw, so a plain default dialog is
            // used instead.
            return base.OnCreateDialog(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                View viewRoot = inflater.Inflate(Resource.Layout.print_verification_dialog, container, false);
                // Initialize must run before Populate, because Populate uses the three views that
                // Initialize finds.
                Initialize(viewRoot);
                Populate();
                return viewRoot;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Returning null leaves the fragment with no view after the failure has been
                // logged.
                return null;
            }
        }

        public static PrintVerificationDialogFragment NewInstance(GardeshHesabBusiness gardesh, Guid guid)
        {
            using PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                PrintVerificationDialogFragment printVerificationDialogFragment = new PrintVerificationDialogFragment();
                Bundle args = new Bundle();
                // gardesh is held only in a field and is not put in the Bundle, so it is null
                // after the fragment is recreated. Populate copes with that through ?., and Print
                // then tells the user instead of printing.
                printVerificationDialogFragment.gardesh = gardesh;
                args.PutString("SelectedGuid", guid.ToString());
                printVerificationDialogFragment.Arguments = args;
                return printVerificationDialogFragment;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Callers get null on failure and have to check for it before showing the dialog.
                return null;
            }
        }

        private void Initialize(View view)
        {
            using PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                done = view.FindViewById<PersianTextView>(Resource.Id.printVerification_done);
                cancel = view.FindViewById<PersianTextView>(Resource.Id.printVerification_cancel);
                message = view.FindViewById<PersianTextView>(Resource.Id.printVerification_message);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void Populate()
        {
            using PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                done.Click += Done_Click;
                cancel.Click += Cancel_Click;
                // When gardesh is null the ?. gives null, which string concatenation treats as
                // empty, so the question appears without an entry description.
                message.Text = "آیا از چاپ گردش تفصیلی " + gardesh?.AutoDescriptionShort + " اطمینان دارید؟";
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            using PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                Dismiss();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void Done_Click(object sender, EventArgs e)
        {
            using PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                // Print only starts loading the pages, and the printer receives them later in
                // WebView_Picture, so the dialog is dismissed before printing takes place.
                Print();
                Dismiss();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void Print()
        {
            using PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                var prefs = Activity.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private);
                // Width in pixels of the rendered page, 550 when not set; PrintEnabled defaults to
                // true.
                var printWidth = prefs.GetInt("PrintWidth", 550);
                var printEnabled = prefs.GetBoolean("PrintEnabled", true);

                // With printing switched off the method returns and the dialog closes without any
                // message.
                if (!printEnabled) return;

                TafsilBusiness tafsil = TafsilBusiness.Get(_Guid);

                // Without the entry (lost when the fragment is recreated) or its account there is
                // nothing to print, so the user is told rather than the dialog closing silently.
                if (this.gardesh == null || tafsil == null)
                {
                    Toast.MakeText(Context, "اطلاعات گردش یا حساب برای چاپ یافت نشد", ToastLength.Long).Show();
                    return;
                }

                // Debit and Credit are cast to int, which drops any fractional part; for example,
                // 1500.75 becomes 1500.
                var printStyles = SanadDetTemp.GetTafsilPrintStyle(new System.Collections.Generic.List<GardeshHesabBusiness>() { this.gardesh }, (int)this.gardesh.Debit, (int)this.gardesh.Credit, tafsil.Name);
                if (printStyles?.Count > 0)
                {
                    foreach (var printStyle in printStyles)
                    {
                        // Above API level 23 whole-document drawing has to be enabled, or only the
                        // visible part of the page would reach the bitmap.
                        if ((int)Android.OS.Build.VERSION.SdkInt > 23)
                            WebView.EnableSlowWholeDocumentDraw();

                        var webView = new WebView(Activity)
                        {
                            LayoutParameters = new ViewGroup.LayoutParams(printWidth, ViewGroup.LayoutParams.WrapContent)
                        };

                        webView.Settings.LoadWithOverviewMode = true;
                        webView.Settings.UseWideViewPort = true;
                        webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
                        webView.ScrollbarFadingEnabled = false;
                        // The view is never attached to a window, so it is measured and laid out
                        // by hand: exactly printWidth wide and at most 1200 pixels high.
                        webView.Measure(View.MeasureSpec.MakeMeasureSpec(printWidth, MeasureSpecMode.Exactly),
                            View.MeasureSpec.MakeMeasureSpec(1200, MeasureSpecMode.AtMost));
                        webView.Layout(0, 0, webView.MeasuredWidth, webView.MeasuredHeight);
                        webView.SetInitialScale(1);
                        // Removing the handler before adding it keeps at most one handler on this
                        // view.
                        webView.Picture -= new EventHandler<WebView.PictureEventArgs>(WebView_Picture);
                        webView.Picture += new EventHandler<WebView.PictureEventArgs>(WebView_Picture);

                        // Using the asset folder as the base URL lets relative references in the
                        // HTML resolve to the app's bundled assets.
                        webView.LoadDataWithBaseURL("file:///android_asset/", printStyle.Html, "text/html", "UTF-8", null);
                    }
                }
                else
                    Toast.MakeText(Context, "قالب چاپ تعریف نشده یا پریننت فعال نیست", ToastLength.Long).Show();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void WebView_Picture(object sender, WebView.PictureEventArgs e)
        {
            using PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                Printer printer = new Printer();
                WebView view = (WebView)sender;
                // Unsubscribing first means each view becomes a bitmap only once, even if more
                // picture events arrive.
                view.Picture -= new EventHandler<WebView.PictureEventArgs>(WebView_Picture);

                double newHeight;
                if (e.Picture != null && e.Picture.Width != 0)
                {
                    // Scales the content height by the ratio of view width to picture width; for
                    // example, a view 550 wide, a picture 1100 wide and content 2000 high give
                    // 1000.
                    newHeight = (double)view.Width / (double)e.Picture.Width * (double)view.ContentHeight;
                }
                else
                {
                    newHeight = view.ContentHeight;
                }

                // Rgb565 stores two bytes per pixel and has no alpha channel.
                var bitmap = Bitmap.CreateBitmap(view.Width, (int)newHeight, Bitmap.Config.Rgb565);

                var canvas = new Canvas(bitmap);
                view.Draw(canvas);

                // Each WebView gets its own Printer, so every print style is printed separately.
                printer.AddImage(new PrintableImage(bitmap));

                printer.BeginPrinting();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override void OnDestroyView()
        {
            using PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                // The null checks cover views that were never found; detaching the handlers stops
                // the old views from referencing this fragment.
                if (done != null)
                    done.Click -= Done_Click;
                if (cancel != null)
                    cancel.Click -= Cancel_Click;
            }
            catch { }
            finally
            {
                // The finally block makes sure base.OnDestroyView runs even if detaching the
                // handlers threw.
                base.OnDestroyView();
            }
        }
    }
}
