/*
 * Shows the user name and, for seven cached data categories, how long ago each was last synced as
 * a coloured text. It also lets the user reset the cache and switch performance monitoring on or
 * off. Four paths call Populate: view creation, OnStart, a one-minute Timer and the sync-done
 * event of Sync.SyncInstance. Each path cancels the shared CancellationTokenSource and installs a
 * new one, so only the newest Populate call gets past its cancellation checks. Start and resume
 * subscribe the handlers and rebuild the timer; pause cancels, disposes and unsubscribes.
 */
using System;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using Com.Bumptech.Glide;
using EntityCache;
using EntityCache.Business;
using IXRIVAN.DAL;
using PacketParser;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PerformanceEntities.Monitor;

namespace IXRIVAN.Fragments.Main
{
	public class UpdateFragment : Fragment
	{
		private ViewAux.PersianTextView productDate;
		private ViewAux.PersianTextView customerDate;
		private ViewAux.PersianTextView prdGroupDate;
		private ViewAux.PersianTextView cusGroupDate;
		private ViewAux.PersianTextView accountsDate;
		private ViewAux.PersianTextView picturesDate;
		private ViewAux.PersianTextView depotsDate;
		private ViewAux.PersianTextView username;
		/// <summary>
		/// Its text names the action a tap will take, so it works as a toggle button for
		/// monitoring.
		/// </summary>
		private ViewAux.PersianTextView enableMonitor;
		private ImageView refresh;

		private ConstraintLayout parentContainer;

		public UpdateFragment()
		{
			// Starts refreshing at construction, before any view exists. A due time of 0 fires the
			// first tick at once, then every 60,000 ms. Populate's Activity check makes these
			// early ticks return without touching views.
			timer = new Timer((o) => Timer_Tick(), null, 0, 60 * 1000);
		}


		/// <summary>
		/// Runs from the Timer callback, off the UI thread. Replacing the token makes any Populate
		/// still pending give up, so each tick supersedes the previous one. Cancellation is
		/// swallowed and other failures are logged.
		/// </summary>
		private async void Timer_Tick()
		{
			PerfMonitor monitor = new PerfMonitor("Timer_Tick");
			try
			{
				token?.Cancel();
				token = new CancellationTokenSource();
				await Populate(token.Token);
			}
			catch (System.OperationCanceledException) { }
			catch (Exception exception)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exception);
			}
			finally
			{
				monitor.Dispose();
			}


		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			PerfMonitor monitor = new PerfMonitor("OnCreateView");
			try
			{
				View view = inflater.Inflate(Resource.Layout.update_frag, container, false);
				Initialize(view);
				this.token?.Cancel();
				token = new CancellationTokenSource();


                // The label reflects the current monitor state when the view is built, matching
                // what EnableMonitor_Click sets after each toggle.
                if (PerfMonitor.IsAvtive)
                {
                    enableMonitor.Text = "غیر فعال کردن مانیتور";
                }
                else
                {
                    enableMonitor.Text = "فعال کردن مانیتور";
                }

                // Removing before adding keeps exactly one handler if this fragment instance
                // inflates its view again.
                this.enableMonitor.Click -= EnableMonitor_Click;
                this.enableMonitor.Click += EnableMonitor_Click;

				// The task is discarded. Populate catches its own exceptions, so nothing escapes
				// unobserved.
				_ = this.Populate(token.Token);
				return view;

			}
			catch (Exception exception)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exception);
				// On failure the fragment gets no view; the error has already been logged.
				return null;
			}
			finally
			{
				monitor.Dispose();
			}

		}

		private void EnableMonitor_Click(object sender, EventArgs e)
		{
			try
			{

                string Version = IXRIVAN.Info.Application.AppVersion.ToString();
                string VersionName = IXRIVAN.Info.Application.VersionName;

                // Switching off happens at once, while switching on goes through the confirmation
                // dialog.
                if (PerfMonitor.IsAvtive)
				{
					MonitorLog.DisableMonitor();
					enableMonitor.Text = "فعال کردن مانیتور";
				}
				else
				{
					// The variable is declared first so both button lambdas can capture it and
					// dismiss the dialog they belong to.
					AlertDialog dialog = null;
					dialog = new AlertDialog.Builder(Context, Resource.Style.AlertDialogTheme)
						.SetTitle("هشدار")
						.SetMessage("مانیتورینگ جهت بررسی سرعت کد های نوشته شده مورد استفاده قرار میگیرد.فعال بودن این گزینه منجر به کندی برنامه خواهد شد. آیا میخواهید مانیتورینگ را فعال کنید؟")
						.SetNegativeButton("خیر", (_, _) =>
						{
							dialog?.Dismiss();
						})
						.SetPositiveButton("بله", (_, _) =>
						{
							MonitorLog.EnableMonitor();
							enableMonitor.Text = "غیر فعال کردن مانیتور";
							dialog.Dismiss();
						}).Create();
					dialog.Show();
				}
			}
			catch (Exception exception)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exception);
			}
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			PerfMonitor monitor = new PerfMonitor("OnCreate");
			try
			{
				base.OnCreate(savedInstanceState);
			}
			catch (Exception exception)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exception);
			}
			finally
			{
				monitor.Dispose();
			}
		}

		public override async void OnStart()
		{
			PerfMonitor monitor = new PerfMonitor("OnStart");
			try
			{
				base.OnStart();
				// Added without a prior removal here. OnResume, which follows OnStart, removes and
				// re-adds it, so the net result is one subscription.
				this.refresh.Click += this.Refresh_Click;
				token?.Cancel();
				token = new CancellationTokenSource();
				timer?.Dispose();
				// Disposing first replaces the constructor's timer, or an earlier one, so two
				// timers never tick together.
				timer = new Timer((o) => Timer_Tick(), null, 0, 60 * 1000);
				Sync.SyncInstance.OnSyncDoneResponse += this.SyncInstance_OnSyncDoneResponse;
				await this.Populate(token.Token);
			}
			catch (Exception exception)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exception);
			}
			finally
			{
				monitor.Dispose();
			}
		}

		/// <summary>
		/// Returns Task to fit the event's handler type. Nothing here is awaited, so Populate runs
		/// detached and this catch only sees synchronous failures.
		/// </summary>
		private async Task SyncInstance_OnSyncDoneResponse(object sender, SyncDoneResponseEventArgs e)
		{
			PerfMonitor monitor = new PerfMonitor("SyncInstance_OnSyncDoneResponse");
			try
			{
				token?.Cancel();
				token = new CancellationTokenSource();
				_ = this.Populate(token.Token);
			}
			catch (System.OperationCanceledException) { }
			catch (Exception exception)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exception);
			}
			finally
			{
				monitor.Dispose();
			}
		}

		public override void OnPause()
		{
			PerfMonitor monitor = new PerfMonitor("OnPause");
			try
			{
				base.OnPause();
				this.refresh.Click -= this.Refresh_Click;
				// Cancelling makes a Populate still inside its one-second delay return without
				// drawing onto a paused screen.
				token?.Cancel();
				token = new CancellationTokenSource();
				// The timer is disposed here and rebuilt in OnResume. While paused, the only
				// refresh is the one already cancelled.
				timer?.Dispose();
				// Sync completions while paused no longer trigger a redraw; OnResume subscribes
				// again.
				Sync.SyncInstance.OnSyncDoneResponse -= SyncInstance_OnSyncDoneResponse;
			}
			catch (Exception exception)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exception);
			}
			finally
			{
				monitor.Dispose();
			}
		}

		public override void OnResume()
		{
			try
			{
				base.OnResume();
				this.refresh.Click -= this.Refresh_Click;
				this.refresh.Click += this.Refresh_Click;
				// Remove-then-add keeps a single handler across repeated pause and resume cycles.
				Sync.SyncInstance.OnSyncDoneResponse -= SyncInstance_OnSyncDoneResponse;
				Sync.SyncInstance.OnSyncDoneResponse += SyncInstance_OnSyncDoneResponse;
				timer?.Dispose();
				// The new timer fires immediately, so coming back to the screen refreshes it at
				// once. It replaces the timer OnPause disposed.
				timer = new Timer((o) => Timer_Tick(), null, 0, 60 * 1000);
			}
			catch (Exception exception)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exception);
			}
		}

		/// <summary>
		/// Factory that logs and returns null if construction throws.
		/// </summary>
		public static UpdateFragment NewInstance()
		{
			PerfMonitor monitor = new PerfMonitor("NewInstance");
			try
			{
				return new UpdateFragment();
			}
			catch (Exception exception)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exception);
				return null;
			}
			finally
			{
				monitor.Dispose();
			}

		}

		/// <summary>
		/// Binds the view fields. A failure is logged and leaves the later fields null.
		/// </summary>
		private void Initialize(View view)
		{
			PerfMonitor monitor = new PerfMonitor("Initialize");
			try
			{
				this.productDate = view.FindViewById<ViewAux.PersianTextView>(Resource.Id.product_date);
				this.prdGroupDate = view.FindViewById<ViewAux.PersianTextView>(Resource.Id.prd_group_date);
				this.customerDate = view.FindViewById<ViewAux.PersianTextView>(Resource.Id.customer_date);
				this.depotsDate = view.FindViewById<ViewAux.PersianTextView>(Resource.Id.depots_date);
				this.cusGroupDate = view.FindViewById<ViewAux.PersianTextView>(Resource.Id.cus_group_date);
				this.accountsDate = view.FindViewById<ViewAux.PersianTextView>(Resource.Id.accounts_date);
				this.picturesDate = view.FindViewById<ViewAux.PersianTextView>(Resource.Id.pictures_date);
				this.refresh = view.FindViewById<ImageView>(Resource.Id.refresh);
				this.username = view.FindViewById<ViewAux.PersianTextView>(Resource.Id.username);
				this.enableMonitor = view.FindViewById<ViewAux.PersianTextView>(Resource.Id.info_enable_monitor);
				this.parentContainer = view.FindViewById<ConstraintLayout>(Resource.Id.topContainer);
				this.parentContainer.Click -= this.ParentContainer_Click;
				this.parentContainer.Click += this.ParentContainer_Click;
			}
			catch (Exception exception)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exception);
			}
			finally
			{
				monitor.Dispose();
			}
		}

		private void ParentContainer_Click(object sender, EventArgs e)
		{
		}

		

		/// <summary>
		/// Waits one second, then stops early on cancellation, a missing or finishing Activity, an
		/// uninitialized cache, or a user without sync info. Otherwise it posts the text and colour
		/// updates to the UI thread.
		/// </summary>
		private async Task Populate(System.Threading.CancellationToken token)
		{
			// Each step stores a marker in line so logged errors show how far Populate got. For
			// example, a failure while setting the depot text logs "Line:25".
			int line = 0;
			try
			{
				// The delay is not tied to the token, so a superseded call still waits the full
				// second before the check below makes it return.
				await Task.Delay(1000);
				if (token.IsCancellationRequested)
				{
					return;
				}

				line = 100;
				if (this.Activity == null || this.Activity.IsFinishing || this.Activity.IsDestroyed)
				{//حتما ترتیب شروطم این طوری باشه
					return;
				}
				line = 101;
				ClsCache cache = await DAL.Cache.GetInstance(this.Context, 20000);
				line = 102;
				if (!cache.Initialized)
				{//حتما ترتیب شروطم این طوری باشه
					return;
				}
				line = 103;
				UserInformationBusiness user = await UserInformationBusiness.GetAsync();
				line = 2;
				// Checks the token again because a newer trigger may have cancelled it during the
				// awaits above.
				if (user?.SyncInfo?.SyncInfo == null || this.Activity == null || token.IsCancellationRequested)
				{
					return;
				}

				line = 7;
				// Timer and sync callbacks can run off the UI thread, so view changes are posted.
				// The posted lambda runs later, which is why it checks the token once more.
				this.Activity.RunOnUiThread(() =>
				{
					try
					{
						line = 10;
						this.username.Text = "نام کاربری:" + user.UserName;
						line = 15;
						if (token.IsCancellationRequested)
						{
							return;
						}

						// Each category gets its text and colour from the same sync record. The
						// colour string goes through Color.ParseColor, and a value it rejects
						// throws into the catch below with the current marker.
						productDate.Text = user.SyncInfo.SyncInfo.Product.TimeDifferenceToString();
						productDate.SetTextColor(Android.Graphics.Color.ParseColor(user.SyncInfo.SyncInfo.Product.TimeDifferenceToHexColor()));
						line = 20;
						prdGroupDate.Text = user.SyncInfo.SyncInfo.ProductGroup.TimeDifferenceToString();
						prdGroupDate.SetTextColor(Android.Graphics.Color.ParseColor(user.SyncInfo.SyncInfo.ProductGroup.TimeDifferenceToHexColor()));

						line = 21;
						customerDate.Text = user.SyncInfo.SyncInfo.Customer.TimeDifferenceToString();
						customerDate.SetTextColor(Android.Graphics.Color.ParseColor(user.SyncInfo.SyncInfo.Customer.TimeDifferenceToHexColor()));
						line = 25;
						depotsDate.Text = user.SyncInfo.SyncInfo.Depot.TimeDifferenceToString();
						depotsDate.SetTextColor(Android.Graphics.Color.ParseColor(user.SyncInfo.SyncInfo.Depot.TimeDifferenceToHexColor()));
						line = 30;
						cusGroupDate.Text = user.SyncInfo.SyncInfo.CustomerGroup.TimeDifferenceToString();
						cusGroupDate.SetTextColor(Android.Graphics.Color.ParseColor(user.SyncInfo.SyncInfo.CustomerGroup.TimeDifferenceToHexColor()));
						line = 35;
						accountsDate.Text = user.SyncInfo.SyncInfo.HesabTree.TimeDifferenceToString();
						accountsDate.SetTextColor(Android.Graphics.Color.ParseColor(user.SyncInfo.SyncInfo.HesabTree.TimeDifferenceToHexColor()));
						line = 40;
						picturesDate.Text = user.SyncInfo.SyncInfo.FileInfo.TimeDifferenceToString();
						picturesDate.SetTextColor(Android.Graphics.Color.ParseColor(user.SyncInfo.SyncInfo.FileInfo.TimeDifferenceToHexColor()));
						line = 45;
					}
					catch (System.OperationCanceledException) { }
					catch (Exception exception)
					{
						// Exceptions here occur on the UI thread after Populate has returned, so
						// the outer catch never sees them and this one logs them instead.
						WebErrorLog.ErrorLogInstance.StartLog(exception, $"Line:{line}");
					}
				});
				line = 50;
			}
			catch (System.OperationCanceledException) { }
			catch (Exception exception)
			{
				// The "2222" prefix separates failures outside the posted lambda from those logged
				// inside it.
				WebErrorLog.ErrorLogInstance.StartLog(exception, $"2222//Line:{line}");
			}
		}

		Timer timer;
		/// <summary>
		/// Shared by every Populate caller, and replaced on each trigger so that cancelling it
		/// abandons only older calls.
		/// </summary>
		private CancellationTokenSource token;
		/// <summary>
		/// async void is used because this is an event handler. An exception from SoftReset is
		/// caught and logged here.
		/// </summary>
		private async void Refresh_Click(object sender, EventArgs e)
		{
			try
			{
				// Nothing here redraws the dates. The screen updates on the next timer tick,
				// sync-done event or lifecycle refresh.
				await DAL.Cache.SoftReset(this.Activity.ApplicationContext);
			}
			catch (Exception exception)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exception);
			}
		}
	}
}
