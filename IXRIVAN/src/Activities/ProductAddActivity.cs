/*
 * Shows a form for creating a product or editing an existing one, and saves the result through the
 * business layer. OnCreate finds the views in Initialize and then runs PopulateAsync on a
 * thread-pool thread. PopulateAsync loads the group and unit lists and fills both spinners, and,
 * when the launching intent carries a parsable SelectedGuid, it also loads that product into the
 * fields, sending every view change through RunOnUiThread. Click handlers are attached only at the
 * end of PopulateAsync. Photos come from TakePhoto after a camera permission check. The done
 * button builds a ProductBusiness from the fields, copies any new photo into local storage and
 * saves, then closes the screen on success or shows the validation errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Bumptech.Glide;
using EntityCache.Business;
using Nito.AsyncEx;
using IXRIVAN.Classes.Misc;
using IXRIVAN.DAL;
using IXRIVAN.Fragments;
using IXRIVAN.Services;
using IXRIVAN.Services.Misc;
using IXRIVAN.ViewAux;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using TicketLib.Fragments;

namespace IXRIVAN.Activities {
    /// <summary>
    /// Registered as a non-launcher activity, and the PARENT_ACTIVITY metadata names MainActivity
    /// as its parent for up navigation.
    /// </summary>
    [Android.App.Activity(
        Label = "افزودن کالا",
        Theme = "@style/AddPrd",
        MainLauncher = false)]
    [Android.App.MetaData(name: "android.support.PARENT_ACTIVITY",
        Value = "ixrivan.ixrivan.ixrivan.MainActivity")]
    public class ProductAddActivity : AppCompatActivity
    {
        private ImageView imgv_product;
        private ImageView imgv_camera;
        private Spinner sp_groups;
        private Spinner sp_units;
        private PersianEditText pet_code;
        private PersianEditText pet_name;
        private PersianEditText pet_discounted;
        private PersianEditText pet_description;
        private PersianEditText pet_level1;
        private PersianEditText pet_level2;
        private PersianEditText pet_level3;
        private PersianEditText pet_level4;
        private PersianEditText pet_level5;
        private PersianEditText pet_level6;
        private PersianEditText pet_level7;
        private PersianEditText pet_level8;
        private PersianTextView lbl_Level1;
        private PersianTextView lbl_Level2;
        private PersianTextView lbl_Level3;
        private PersianTextView lbl_Level4;
        private PersianTextView lbl_Level5;
        private PersianTextView lbl_Level6;
        private PersianTextView lbl_Level7;
        private PersianTextView lbl_Level8;
        private ImageView imgv_done;
        private ImageView imgv_cancel;
        /// <summary>
        /// Full path of a photo taken on this screen, or empty when no new photo was taken. Save
        /// and CopyToLocal both treat empty as "nothing to copy".
        /// </summary>
        private string prdImagePath = "";
        /// <summary>
        /// Set by a long press on the image so that save writes an empty Pic. A photo taken later
        /// still wins, because save checks prdImagePath first.
        /// </summary>
        private bool prdImageRemoved;
        /// <summary>
        /// A fresh id for a new product. PopulateAsync replaces it with the SelectedGuid extra in
        /// edit mode, and save always writes this value to the product's Guid.
        /// </summary>
        private Guid prdGuid = Guid.NewGuid();
        /// <summary>
        /// Null in add mode and set by PopulateAsync in edit mode. Save uses it to decide between
        /// creating a product and reloading the stored one.
        /// </summary>
        private ProductCompactBusiness _product;
        /// <summary>
        /// Filled on a background thread by PopulateAsync and read on the UI thread. Item order
        /// matches the spinner rows, so a spinner position is used directly as an index into this
        /// list.
        /// </summary>
        private List<PrdGroupBusiness> prdGroupBusinesses;
        private List<PrdVahedBusiness> prdVahedBusinesses;
        /// <summary>
        /// Cancelled in OnDestroy. PopulateAsync checks it after its awaits so that it stops
        /// touching the activity once it is gone.
        /// </summary>
        private CancellationTokenSource cancellationToken = new CancellationTokenSource();
        /// <summary>
        /// Replaced on every OnStart, so OnStop always unbinds the connection from the latest bind.
        /// </summary>
        private MyServiceConnection locationConnection;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            using (new PerfMonitor(nameof(OnCreate)))
            {
                try
                {
                    base.OnCreate(savedInstanceState);

                    // Enables hardware acceleration for this window before the content view is
                    // set.
                    Window?.AddFlags(Android.Views.WindowManagerFlags.HardwareAccelerated);
                    SetContentView(Resource.Layout.ProductAdd);
                    // Initialize must run before PopulateAsync, because PopulateAsync uses the
                    // view fields it assigns.
                    Initialize();
                    DAL.Cache.AwaitForCache(this);
                    // Not awaited. Loading runs on a thread-pool thread, so OnCreate returns at
                    // once, and PopulateAsync logs its own errors.
                    Task.Run(PopulateAsync);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e).ConfigureAwait(false);
                }
            }
        }

        /// <inheritdoc />
        protected override void OnStart()
        {
            base.OnStart();

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    // Binds with AutoCreate, so the location service is created if it is not
                    // running while this screen is visible.
                    this.locationConnection = new MyServiceConnection();
                    this.BindService(new Android.Content.Intent(this, typeof(LocationService)), locationConnection,
                        Android.Content.Bind.AutoCreate);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e).ConfigureAwait(false);
                }
            }
        }

        /// <inheritdoc />
        protected override void OnStop()
        {
            base.OnStop();

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    if (this.locationConnection != null)
                        this.UnbindService(this.locationConnection);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e).ConfigureAwait(false);
                }
            }
        }

        protected override void OnDestroy()
        {
            try
            {
                // Signals PopulateAsync to stop at its next cancellation check. The token is only
                // checked and is never passed into the awaited calls.
                cancellationToken.Cancel();
                base.OnDestroy();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e).ConfigureAwait(false);
            }
        }

        private async Task PopulateAsync()
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                // Breadcrumb of the last step reached, sent with any logged exception to tell
                // which part failed. The UI-thread lambdas also write to it.
                int line = 0;
                try
                {
                    // Detached while the adapters are replaced and the selections are set. It is
                    // attached again only in the final UI block, once the groups have loaded.
                    sp_groups.ItemSelected -= Sp_groups_ItemSelected;

                    line = 1;
                    // ConfigureAwait(false) keeps the rest of the method off the UI thread, which
                    // is why every view update below goes through RunOnUiThread.
                    prdGroupBusinesses = await PrdGroupBusiness.GetAllAsync(false).ConfigureAwait(false);
                    if (cancellationToken.IsCancellationRequested) return;

                    line = 2;
                    prdVahedBusinesses = await PrdVahedBusiness.GetAllAsync().ConfigureAwait(false);
                    if (cancellationToken.IsCancellationRequested) return;

                    line = 3;
                    if (prdGroupBusinesses != null)
                    {
                        var groupNames = prdGroupBusinesses.Select(s => s.Name).ToList();
                        if (cancellationToken.IsCancellationRequested) return;

                        line = 4;
                        var dataAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, groupNames);
                        RunOnUiThread(() =>
                            {
                                this.sp_groups.Adapter = dataAdapter;
                            }
                        );

                        if (cancellationToken.IsCancellationRequested) return;
                        // Proposes a code from the first group, since a freshly set adapter starts
                        // on position 0. The text is later overwritten in edit mode.
                        var nextCode = await ProductBusiness.GetNextCodeAsync(prdGroupBusinesses[0].Guid).ConfigureAwait(false);
                        RunOnUiThread(() => { this.pet_code.Text = $"{nextCode}"; });
                        if (cancellationToken.IsCancellationRequested) return;
                        line = 5;
                    }

                    line = 6;
                    if (prdVahedBusinesses != null)
                    {
                        line = 7;
                        var unitNames = prdVahedBusinesses.Select(s => s.Name).ToList();
                        if (cancellationToken.IsCancellationRequested) return;

                        line = 8;
                        var dataAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, unitNames);

                        line = 9;
                        RunOnUiThread(() =>
                        {
                            this.sp_units.Adapter = dataAdapter;
                        }
                        );
                        line = 10;
                    }

                    line = 11;
                    // A missing or malformed SelectedGuid extra fails to parse, and the screen
                    // stays in add mode.
                    var hasSelectedGuid = Guid.TryParse(Intent.GetStringExtra("SelectedGuid"), out Guid selectedGuid);
                    if (hasSelectedGuid)
                    {
                        line = 12;
                        // From here on, save writes back to the edited product's id instead of the
                        // fresh Guid.
                        prdGuid = selectedGuid;

                        line = 13;
                        _product = await ProductCompactBusiness.GetAsync(prdGuid).ConfigureAwait(false);
                        if (cancellationToken.IsCancellationRequested) return;

                        line = 14;
                        // Glide loads a 10% size thumbnail first. When no picture path is set, the
                        // layout's default image stays.
                        if (!string.IsNullOrEmpty(_product.PicFullPath))
                            RunOnUiThread(() => Glide.With(this).Load(_product.PicFullPath).Thumbnail(.1f)
                                .Into(imgv_product));

                        line = 15;
                        // If no loaded group matches the product's group, the group spinner keeps
                        // its current row.
                        var group = prdGroupBusinesses?.SingleOrDefault(w => w.Guid == _product.GuidGroup);

                        line = 16;
                        if (group != null)
                        {
                            RunOnUiThread(() =>
                            {
                                // The list index equals the spinner row, because the adapter was
                                // built from this list in the same order.
                                sp_groups.SetSelection(prdGroupBusinesses.IndexOf(group));
                            }
                            );
                        }

                        line = 17;
                        var vahed = prdVahedBusinesses?.SingleOrDefault(w => w.Guid == _product.GuidVahed);
                        line = 18;
                        if (vahed != null)
                        {
                            RunOnUiThread(
                                () =>
                                {
                                    sp_units.SetSelection(prdVahedBusinesses.IndexOf(vahed));
                                }
                            );
                        }

                        line = 19;
                        RunOnUiThread(() =>
                        {
                            this.pet_name.Text = _product.Name;

                            line = 20;
                            // Shows the numeric Code at first. The delayed post below replaces it
                            // with IdProduct after 300 ms, so IdProduct is the final text, and
                            // save writes that text back to IdProduct.
                            this.pet_code.Text = _product.Code.ToString();

                            line = 21;
                            this.pet_description.Text = _product.Description;

                            line = 22;
                            this.pet_discounted.Text = _product.DiscountPercent.ToString();

                            line = 23;
                            this.pet_level1.Text = _product.Sell1.ToString();

                            line = 24;
                            this.pet_level2.Text = _product.Sell2.ToString();

                            line = 25;
                            this.pet_level3.Text = _product.Sell3.ToString();

                            line = 26;
                            this.pet_level4.Text = _product.Sell4.ToString();

                            line = 27;
                            this.pet_level5.Text = _product.Sell5.ToString();

                            line = 28;
                            this.pet_level6.Text = _product.Sell6.ToString();

                            line = 29;
                            this.pet_level7.Text = _product.Sell7.ToString();

                            line = 30;
                            this.pet_level8.Text = _product.Sell8.ToString();

                            line = 40;

                            this.pet_code.PostDelayed(() => { this.pet_code.Text = _product.IdProduct; }, 300);
                        });

                        line = 41;
                    }

                    line = 43;
                    RunOnUiThread(() =>
                    {
                        // Each handler is removed before it is added, so running this block again
                        // never attaches a second copy. Until this block runs, taps on these views
                        // do nothing.
                        this.imgv_camera.Click -= this.Imgv_camera_Click;
                        this.imgv_camera.Click += this.Imgv_camera_Click;

                        this.imgv_product.Click -= this.Imgv_product_Click;
                        this.imgv_product.Click += this.Imgv_product_Click;
                        
                        this.imgv_product.LongClick -= this.Imgv_product_LongClick;
                        this.imgv_product.LongClick += this.Imgv_product_LongClick;

                        this.imgv_done.Click -= this.Imgv_done_Click;
                        this.imgv_done.Click += this.Imgv_done_Click;

                        this.imgv_cancel.Click -= this.Imgv_cancel_Click;
                        this.imgv_cancel.Click += this.Imgv_cancel_Click;

                        line = 42;
                        // The handler is attached only when groups exist, because it indexes
                        // prdGroupBusinesses.
                        if (prdGroupBusinesses != null)
                        {
                            sp_groups.ItemSelected += Sp_groups_ItemSelected;
                        }

                        // Each price label takes its caption from the local settings and adds a
                        // colon. For example, a Sell1Name of "Retail" shows "Retail:".
                        this.lbl_Level1.Text = LocalSettingBusiness.Settings.Products.Sell1Name + ":";
                        this.lbl_Level2.Text = LocalSettingBusiness.Settings.Products.Sell2Name + ":";
                        this.lbl_Level3.Text = LocalSettingBusiness.Settings.Products.Sell3Name + ":";
                        this.lbl_Level4.Text = LocalSettingBusiness.Settings.Products.Sell4Name + ":";
                        this.lbl_Level5.Text = LocalSettingBusiness.Settings.Products.Sell5Name + ":";
                        this.lbl_Level6.Text = LocalSettingBusiness.Settings.Products.Sell6Name + ":";
                        this.lbl_Level7.Text = LocalSettingBusiness.Settings.Products.Sell7Name + ":";
                        this.lbl_Level8.Text = LocalSettingBusiness.Settings.Products.Sell8Name + ":";
                    }
                    );
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, $"line:{line}").ConfigureAwait(false);
                }
            }
        }

        private void Imgv_cancel_Click(object sender, EventArgs e)
        {
            this.Finish();
        }

		private async void Imgv_done_Click(object sender, EventArgs e) {
			using (PerfMonitor monitor = new PerfMonitor()) {
				try {
					ProductBusiness newProduct;
					// In edit mode, the full stored product is reloaded, so fields this form does
					// not show keep their saved values. The await keeps the UI context, so reading
					// the views below is still done on the UI thread.
					if (_product == null)
						newProduct = new ProductBusiness();
					else
						newProduct = await ProductBusiness.GetAsync(_product.Guid);
					newProduct.Guid = prdGuid;
					// The selected spinner row indexes the list that filled the spinner. A null
					// item there falls back to Guid.Empty.
					newProduct.GuidGroup = prdGroupBusinesses[sp_groups.SelectedItemPosition]?.Guid ?? Guid.Empty;
					newProduct.GuidVahed = prdVahedBusinesses[sp_units.SelectedItemPosition]?.Guid ?? Guid.Empty;
					newProduct.IdProduct = this.pet_code.Text;
					newProduct.Name = this.pet_name.Text;
					newProduct.Description = this.pet_description.Text;
					// Pic stores only the file name after the last '/'; for example "/x/y/p.jpg"
					// gives "p.jpg". With no new photo, Pic keeps whatever the reloaded product
					// already had, unless the picture was removed.
					if (!string.IsNullOrEmpty(prdImagePath)) {
						var pathParts = prdImagePath.Split("/");
						newProduct.Pic = pathParts[pathParts.Length - 1];
					}
					else if (prdImageRemoved)
						newProduct.Pic = "";
					// An empty box saves 0. Text that does not parse throws, and the catch below
					// shows it in the error dialog without saving.
					newProduct.DiscountPercent = string.IsNullOrEmpty(pet_discounted.Text)
						? 0
						: float.Parse(pet_discounted.Text);
					// Each of the eight price levels follows the same rule. For example, "" gives
					// 0 and "1500" gives 1500m.
					newProduct.Sell1 = string.IsNullOrEmpty(pet_level1.Text) ? Decimal.Zero : decimal.Parse(pet_level1.Text);
					newProduct.Sell2 = string.IsNullOrEmpty(pet_level2.Text) ? Decimal.Zero : decimal.Parse(pet_level2.Text);
					newProduct.Sell3 = string.IsNullOrEmpty(pet_level3.Text) ? Decimal.Zero : decimal.Parse(pet_level3.Text);
					newProduct.Sell4 = string.IsNullOrEmpty(pet_level4.Text) ? Decimal.Zero : decimal.Parse(pet_level4.Text);
					newProduct.Sell5 = string.IsNullOrEmpty(pet_level5.Text) ? Decimal.Zero : decimal.Parse(pet_level5.Text);
					newProduct.Sell6 = string.IsNullOrEmpty(pet_level6.Text) ? Decimal.Zero : decimal.Parse(pet_level6.Text);
					newProduct.Sell7 = string.IsNullOrEmpty(pet_level7.Text) ? Decimal.Zero : decimal.Parse(pet_level7.Text);
					newProduct.Sell8 = string.IsNullOrEmpty(pet_level8.Text) ? Decimal.Zero : decimal.Parse(pet_level8.Text);
					// The copy runs before the product save and logs its own failures, so a failed
					// copy does not stop the save.
					if (!string.IsNullOrEmpty(prdImagePath))
						await CopyToLocal();
					// ConfigureAwait(true) brings the continuation back to the UI thread, which
					// showing the dialog and calling Finish need.
					var ret = await newProduct.SaveAsync().ConfigureAwait(true);
					if (ret.HasError) {
						ValidationErrorViewerDialogFragment.NewInstance(ret)
							.Show(SupportFragmentManager, "errorViewer");
						return;
					}
					Finish();
				}
				catch (Exception exception) {
					WebErrorLog.ErrorLogInstance.StartLog(exception).ConfigureAwait(false);
					// Any exception, including a number parse failure, is wrapped as a save result
					// so the same dialog shows it. The screen stays open.
					ValidationErrorViewerDialogFragment.NewInstance(new ReturnedSaveFuncInfo(exception))
						.Show(SupportFragmentManager, "errorViewer");
				}
			}
		}

        /// <summary>
        /// Copies the new photo into the local file store under its own file name and records it as
        /// a product image. It returns quietly when there is no path or the source file is gone,
        /// and it logs any other failure.
        /// </summary>
        private async Task CopyToLocal()
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    if (string.IsNullOrEmpty(this.prdImagePath)) return;
                    var pathParts = this.prdImagePath.Split("/");

                    // The stored name is the last path segment, the same value save puts into Pic,
                    // so both refer to one file.
                    FileInfoBusiness fileInfo = new FileInfoBusiness
                    {
                        FileName = pathParts[pathParts.Length - 1],
                        Part = FileManagement_Parts.Product_image
                    };
                    Java.IO.File sourceFile = new Java.IO.File(this.prdImagePath);
                    if (!sourceFile.Exists()) return;


                    // The destination path comes from the file record, not from the source path.
                    Java.IO.File destFile = new Java.IO.File(fileInfo.LocalFullPath);
                    if(!destFile.Exists())
                        destFile.CreateNewFile();

                    Java.Nio.Channels.FileChannel source = null;
                    Java.Nio.Channels.FileChannel destination = null;
                    try
                    {
                        source = new Java.IO.FileInputStream(sourceFile).Channel;
                        destination = new Java.IO.FileOutputStream(destFile).Channel;
                        // Copies the whole source, from position 0 for source.Size() bytes. The
                        // file record is saved only after the copy returns.
                        destination.TransferFrom(source, 0, source.Size());
                        await fileInfo.SaveAsync();
                    }
                    finally
                    {
                        // Both channels are closed even when the copy or the record save throws.
                        source?.Close();
                        destination?.Close();
                    }
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, "imagePath:" + prdImagePath).ConfigureAwait(false);
                }
            }
        }

        private void Sp_groups_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            // Callbacks with a negative row id are ignored, and so are callbacks that arrive
            // before the groups have loaded.
            if (e.Id < 0)  return;
            if (prdGroupBusinesses == null) return;

            // AsyncContext.Run blocks the UI thread until the call for the selected group
            // completes.
            AsyncContext.Run(() => ProductBusiness.GetNextCodeAsync(prdGroupBusinesses[e.Position].Guid));
        }

        /// <summary>
        /// Returns true only when the camera permission is already held. Otherwise it asks for it
        /// under request code 1020 and returns false, and the answer arrives in
        /// OnRequestPermissionsResult.
        /// </summary>
        private bool CheckCameraPermission()
        {
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Camera) ==
                Android.Content.PM.Permission.Granted)
            {
                return true;
            }

            ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.Camera }, 1020);
            return false;
        }

        private void Imgv_product_LongClick(object sender, View.LongClickEventArgs e)
        {
            // Shows the camera placeholder drawable in place of the old picture.
            imgv_product.SetImageResource(Resource.Drawable.icons8_camera_187);
            // Clearing the path means save copies no file, and the flag makes save clear Pic.
            prdImagePath = "";
            prdImageRemoved = true;
            // Also clears Pic on the loaded compact product. Save reloads a separate copy, so it
            // is prdImageRemoved that actually clears the saved Pic.
            if (_product != null)
                _product.Pic = "";
        }
        private async void Imgv_product_Click(object sender, EventArgs e)
        {
            await TakeImage();
        }
        private async void Imgv_camera_Click(object sender, EventArgs e)
        {
            await TakeImage();
        }
        /// <summary>
        /// Shared by both image taps and by a granted permission result. Without permission it only
        /// starts the request and returns.
        /// </summary>
        private async Task TakeImage()
        {
            if (!CheckCameraPermission())
                return;

            // The photo dialog is given prdGuid. A null result means no photo came back, and
            // nothing changes.
            var photo = await TakePhoto.Instance.ShowDialog(this, prdGuid).ConfigureAwait(true);
            if (photo == null) return;
            prdImagePath = photo.Path;
            // The await above keeps the UI context, so Glide is called on the UI thread here.
            Glide.With(this).Load(photo).Thumbnail(.1f).Into(imgv_product);
        }

        private void Initialize()
        {
            using (PerfMonitor monitor= new PerfMonitor())
            {
                try
                {
                    // Assigns every view field used elsewhere. It must run after SetContentView,
                    // since the ids are looked up in that layout.
                    imgv_cancel = FindViewById<ImageView>(Resource.Id.imgv_cancel);
                    imgv_done = FindViewById<ImageView>(Resource.Id.imgv_done);
                    this.pet_level1 = FindViewById<PersianEditText>(Resource.Id.pet_level1);
                    this.pet_level2 = FindViewById<PersianEditText>(Resource.Id.pet_level2);
                    this.pet_level3 = FindViewById<PersianEditText>(Resource.Id.pet_level3);
                    this.pet_level4 = FindViewById<PersianEditText>(Resource.Id.pet_level4);
                    this.pet_level5 = FindViewById<PersianEditText>(Resource.Id.pet_level5);
                    this.pet_level6 = FindViewById<PersianEditText>(Resource.Id.pet_level6);
                    this.pet_level7 = FindViewById<PersianEditText>(Resource.Id.pet_level7);
                    this.pet_level8 = FindViewById<PersianEditText>(Resource.Id.pet_level8);
                    this.pet_discounted = FindViewById<PersianEditText>(Resource.Id.pet_discounted);
                    this.pet_description = FindViewById<PersianEditText>(Resource.Id.pet_description);
                    this.pet_name = FindViewById<PersianEditText>(Resource.Id.pet_name);
                    this.pet_code = FindViewById<PersianEditText>(Resource.Id.pet_code);
                    this.sp_groups = FindViewById<Spinner>(Resource.Id.sp_groups);
                    this.sp_units = FindViewById<Spinner>(Resource.Id.sp_units);
                    this.imgv_camera = FindViewById<ImageView>(Resource.Id.imgv_camera);
                    this.imgv_product = FindViewById<ImageView>(Resource.Id.imgv_product);
                    this.lbl_Level1 = FindViewById<PersianTextView>(Resource.Id.lbl_Level1);
                    this.lbl_Level2 = FindViewById<PersianTextView>(Resource.Id.lbl_Level2);
                    this.lbl_Level3 = FindViewById<PersianTextView>(Resource.Id.lbl_Level3);
                    this.lbl_Level4 = FindViewById<PersianTextView>(Resource.Id.lbl_Level4);
                    this.lbl_Level5 = FindViewById<PersianTextView>(Resource.Id.lbl_Level5);
                    this.lbl_Level6 = FindViewById<PersianTextView>(Resource.Id.lbl_Level6);
                    this.lbl_Level7 = FindViewById<PersianTextView>(Resource.Id.lbl_Level7);
                    this.lbl_Level8 = FindViewById<PersianTextView>(Resource.Id.lbl_Level8);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e).ConfigureAwait(false);
                }
            }
        }

        public override async void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == 1020)
            {
                // Retries TakeImage only when exactly one result came back and it is Granted. A
                // denial does nothing.
                if (grantResults.Length == 1 && grantResults[0] == Android.Content.PM.Permission.Granted)
                    await TakeImage();
            }
            else
            {
                // Other request codes are left to the base class.
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            
            // Forwards every activity result, whatever its request code, to the shared TakePhoto
            // instance.
            IXRIVAN.Classes.Misc.TakePhoto.Instance.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
