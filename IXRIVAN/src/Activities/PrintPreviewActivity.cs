/*
 * Shows a print preview with one tab per print style, reading the styles as JSON from the intent
 * extra "Print.Styles". The user can print the selected tab's style or share a PNG snapshot of a
 * web view. OnCreate runs Initialize (views and styles), then waits for the cache, then runs
 * Populate (tabs and click handlers). The tab adapter is set on the UI thread and read by
 * Print_Click. The web view that SharePrint stores is what Share_Click captures. Each method is
 * timed with PerfMonitor and sends exceptions to WebErrorLog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.ViewPager.Widget;

using EntityCache.Business.Accounting;

using Exception = System.Exception;
using IOException = Java.IO.IOException;

using IXRIVAN.Adapters;
using IXRIVAN.DAL;
using IXRIVAN.Fragments;
using IXRIVAN.Services;

using Newtonsoft.Json;

using PacketParser.Entities;

using AndroidX.Core.Content;
using Google.Android.Material.Tabs;

using IXRIVAN.Classes;
using IXRIVAN.Services.Misc;

using Path = System.IO.Path;
using Uri = Android.Net.Uri;
using File = Java.IO.File;
using Environment = Android.OS.Environment;
using System.Threading.Tasks;
using IXRIVAN.Interfaces;

namespace IXRIVAN.Activities
{
	[Activity(Label = "پیش نمایش چاپ", MainLauncher = false, WindowSoftInputMode = SoftInput.AdjustResize, Theme = "@style/AppTheme")]
	internal class PrintPreviewActivity : AppCompatActivity, ISharePrint
	{
		private ImageView print;
		private ImageView cancel;
		private ImageView share;

		/// <summary>
		/// Print styles deserialized from the intent; each becomes one tab and fragment.
		/// </summary>
		private List<AndroidPrintStyle> styles;
		
		private TabLayout tabs;
		private ViewPager tabsContent;

		private Printer printer;
		private MyServiceConnection locationConnection;

		/// <summary>
		/// Null until SharePrint accepts a shareable view; Share_Click returns early while it is
		/// null.
		/// </summary>
		private WebView webView;

		protected override void OnCreate(Bundle bundle)
		{
			using PerfMonitor monitor = new(nameof(OnCreate));
			try
			{
				base.OnCreate(bundle);
				SetContentView(Resource.Layout.activity_print_preview);
				Initialize();
				DAL.Cache.AwaitForCache(this);
				Populate();
			}
			catch (Exception e)
			{
				WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}

		/// <summary>
		/// Binds the location service here and unbinds it in OnStop, so the binding lasts only
		/// while the activity is visible.
		/// </summary>
		protected override void OnStart()
		{
			using PerfMonitor monitor = new(nameof(OnStart));

			try
			{
				base.OnStart();

				locationConnection = new MyServiceConnection();
				BindService(new Intent(this, typeof(LocationService)), locationConnection, Bind.AutoCreate);
			}
			catch (Exception e)
			{
				WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}
		protected override void OnStop()
		{
			using PerfMonitor monitor = new(nameof(OnStop));

			try
			{
				base.OnStop();
				if (locationConnection != null)
					UnbindService(locationConnection);
			}
			catch (Exception e)
			{
				WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}

		private void Initialize()
		{
			using PerfMonitor monitor = new(nameof(Initialize));
			try
			{
				print = FindViewById<ImageView>(Resource.Id.print);
				cancel = FindViewById<ImageView>(Resource.Id.cancel);
				share = FindViewById<ImageView>(Resource.Id.share);

				this.styles = JsonConvert.DeserializeObject<List<AndroidPrintStyle>>(Intent.GetStringExtra("Print.Styles"));

				tabs = FindViewById<TabLayout>(Resource.Id.simpleTabs);
				tabsContent = FindViewById<ViewPager>(Resource.Id.tabsContent);


				// The print button is hidden when the setting is false, or when the user or
				// settings are null, because the null result falls through to true.
				if (!UserAccBusiness.CurrentUser?.Settings?.Print.IsPrintEnable ?? true)
				{
					print.Visibility = ViewStates.Gone;
				}

			}
			catch (Exception e)
			{
				WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}
		private void Populate()
		{
			using PerfMonitor monitor = new(nameof(Populate));
			try
			{
				// Fragments are built off the UI thread; a print click before the adapter is
				// attached throws, and the catch logs it.
				Task.Run(() =>
				{
					PopulateFragmentsAsync();
				});

				print.Click += Print_Click;
				cancel.Click += Cancel_Click;
				share.Click += Share_Click;

				printer = new Printer()
				{
					Context = this
				};
			}
			catch (Exception e)
			{
				WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}

		private void Share_Click(object sender, EventArgs e)
		{
			using PerfMonitor monitor = new(nameof(Share_Click));
			try
			{
				if (webView == null) return;

				webView.ScrollTo(0, 0);

				// The bitmap height extends the web view's larger height by the difference between
				// the two; with content 1500 and view 1000 this gives 2000.
				var measuredHeight = 0;

				if (webView.ContentHeight > webView.MeasuredHeight)
				{
					measuredHeight = webView.ContentHeight + (webView.ContentHeight - webView.MeasuredHeight);
				}
				else
				{
					measuredHeight = webView.MeasuredHeight + (webView.MeasuredHeight - webView.ContentHeight);
				}

				var bitmap = Bitmap.CreateBitmap(Resources.DisplayMetrics, webView.MeasuredWidth + 10, measuredHeight, Bitmap.Config.Argb8888);
				Canvas canvas = new Canvas(bitmap);
				Paint paint = new Paint();
				int iHeight = bitmap.Height;
				canvas.DrawBitmap(bitmap, 0, iHeight, paint);
				webView.Draw(canvas);

				if (bitmap == null) return;

				string path = string.Empty;
				// Before Android Q the image goes to the public Pictures folder, and from Q onward
				// to the app's own external Pictures folder.
				if(Build.VERSION.SdkInt < BuildVersionCodes.Q)
				{
					path = Environment.GetExternalStoragePublicDirectory(Environment.DirectoryPictures).AbsolutePath;
				}
				else
				{
					path = GetExternalFilesDir(Environment.DirectoryPictures).AbsolutePath;
				}
				try
				{
					// FileMode.Create overwrites the previous snapshot, so each share reuses one
					// file name.
					using (FileStream stream = new FileStream(Path.Combine(path, "faktor.png"), FileMode.Create))
					{
						var format = Bitmap.CompressFormat.Png;
						bitmap.Compress(format, 100, stream);
						stream.Flush();
						stream.Close();
						// The bitmap is recycled after compression, so it must not be used again
						// after this block.
						bitmap.Recycle();
					}
				}
				catch (Exception exception)
				{
					// The inner catch prints the error and rethrows it to the outer catch, which
					// logs it and skips the share intent.
					System.Console.WriteLine(exception);
					throw;
				}
				
				var intent = new Intent(Intent.ActionSend);

				StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());
				// A content URI from the app's FileProvider, which the read grant opens to the
				// receiving app; a file URI to this folder is unreadable to it.
				var imageFileToShare = FileProvider.GetUriForFile(this, "ixrivan.fileprovider", new File(Path.Combine(path, "faktor.png")));

				intent.PutExtra(Intent.ExtraStream, imageFileToShare);
				intent.AddFlags(ActivityFlags.GrantReadUriPermission);
				intent.SetType("image/png");

				StartActivity(Intent.CreateChooser(intent, "اشتراک فایل"));
			}
			catch (Exception exception)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exception);
			}
		}

		/// <summary>
		/// Despite the name this is synchronous; it runs on the task that Populate starts.
		/// </summary>
		private void PopulateFragmentsAsync()
		{
			using PerfMonitor monitor = new(nameof(PopulateFragmentsAsync));
			try
			{
				var adapter = new ViewPagerAdapter(SupportFragmentManager);
				foreach (var style in styles)
				{
					var fragment = PrintFragment.NewInstance(style);
					adapter.AddFragment(fragment, style.Name);
				}

				// Attaching the adapter and tabs touches views, so it is marshalled to the UI
				// thread.
				this.RunOnUiThread(() =>
				{
					tabsContent.Adapter = adapter;
					tabs.SetupWithViewPager(tabsContent);
					// Opens on the last tab, which is the last style in the list.
					tabs.GetTabAt(tabs.TabCount - 1).Select();
				});
			}
			catch (Exception e)
			{
				WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			using PerfMonitor monitor = new(nameof(Cancel_Click));
			try
			{
				Finish();
			}
			catch (Exception exception)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exception);
			}
		}

		private async void Print_Click(object sender, EventArgs e)
		{
			using PerfMonitor monitor = new(nameof(Print_Click));

			try
			{
				var adapter = (ViewPagerAdapter)tabsContent.Adapter;
				// The fragment is looked up by the selected tab position, which matches the order
				// the fragments were added.
				var frag = (IPrintFragment)adapter.GetItem(tabs.SelectedTabPosition);

				if (frag.Style.PrintFormat == PrintFormat.Bitmap)
				{
					// The width falls back to 550 when the settings are missing or the stored
					// width is 0.
					var iWidth = UserAccBusiness.CurrentUser?.Settings?.Print?.PrintWidth ?? 550;
					if (iWidth == 0)
						iWidth = 550;
					frag.SetWebViewWidth(iWidth); //550

					// Waits a second after the width change before taking the fragment's bitmap.
					await Task.Delay(1000);

					var bitmap = frag.GetPrintBitmap();
					printer.AddImage(new PrintableImage(bitmap));

					// Printing of the queued image runs on a background task, and the handler
					// returns without awaiting it.
					Task.Run(printer.BeginPrinting);
					return;
                }
                else
                {
					// This local printer shadows the field; HTML styles are printed with a new
					// printer built from the style's markup and delay.
					Printer printer = new Printer(frag.Style.Html, this);
					Task.Run(() => printer.Print(frag.Style.Delay));
				}
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
		}

		/// <summary>
		/// Shows or hides the share button; the web view is kept only when sharing is allowed.
		/// </summary>
		public void SharePrint(WebView webView, bool isShareable)
		{
			using PerfMonitor monitor = new(nameof(SharePrint));
			try
			{
				if (!isShareable)
				{
					share.Visibility = ViewStates.Gone;
					return;
				}

				this.webView = webView;
				share.Visibility = ViewStates.Visible;
			}
			catch (Exception e)
			{
				WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}
	}
}
