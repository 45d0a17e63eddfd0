/*
 * Creates a customer record, or edits one when the intent carries a "SelectedGuid" extra, through
 * a form with names, code, group and title spinners, profile and signature photos, two phone
 * numbers and a map location. OnCreate finds the views, waits for the cache, fills the spinners
 * and then either copies the stored customer into the form or starts a new CusBusiness. Photos
 * taken through TakePhoto stay as full file paths in currentProfile and currentsign until Register
 * copies them to local storage and keeps only their file names on the customer. The location
 * arrives from MapActivity through OnActivityResult, and Register checks the input, saves the
 * customer with its numbers and closes the activity.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using Bumptech.Glide;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using Java.IO;
using Java.Nio.Channels;
using IXRIVAN.Classes.Misc;
using IXRIVAN.DAL;
using IXRIVAN.Fragments;
using IXRIVAN.Services;
using IXRIVAN.Services.Misc;
using IXRIVAN.ViewAux;
using Org.Welvoza.Core;
using Org.Welvoza.Layers;
using Org.Welvoza.Styles;
using Org.Welvoza.Vectorelements;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using TicketLib.Fragments;

namespace IXRIVAN.Activities
{
    [Activity(Label = "مشتری جدید", Theme = "@style/AppTheme", WindowSoftInputMode = Android.Views.SoftInput.AdjustResize)]
    class CustomerAddActivity : AppCompatActivity
    {
        /// <summary>
        /// Id of the customer being saved: a fresh Guid for a new customer, replaced by the
        /// selected Guid in InitializeEdit. Register writes it to cus.Guid and to every phone
        /// number's TafsilGuid, and it is passed to TakePhoto for the profile photo.
        /// </summary>
        Guid cusGuid = Guid.NewGuid();
        CusBusiness cus;
        /// <summary>
        /// Passed to TakePhoto for the signature photo in place of cusGuid.
        /// </summary>
        Guid signGuid = Guid.NewGuid();
        /// <summary>
        /// Spinner positions match indexes in groups and titles because each adapter is built from
        /// these lists in the same order; InitializeEdit, Populate and Register rely on this.
        /// </summary>
        List<CusGroupBusiness> groups;
        List<CusTitleBusiness> titles;
        ImageView sign;
        ImageView profile;
        ImageView addSign;
        ImageView addProfile;
        PersianEditText firstName;
        PersianEditText code;
        PersianEditText LastName;
        PersianEditText mobile;
        PersianEditText telephone;
        PersianEditText address;
        PersianEditText description;
        PersianTextView mobileTitle;
        PersianTextView telephoneTitle;
        PersianTextView addressTitle;
        PersianTextView descriptionTitle;
        string location;
        Spinner groupSpinner;
        Spinner title_spinner;
        ImageView ok;
        ImageView cancel;
        Android.Widget.ProgressBar progressBar;
        Marker marker;
        LngLat markerPosition;
        VectorElementLayer markerLayer;
        MapListener mapListener;
        AndroidX.Core.Widget.NestedScrollView scroll;
        Button map;
        /// <summary>
        /// Location string returned by MapActivity; Register copies it to cus.Location only when it
        /// is non-empty, so an edit with no new map pick keeps the stored location.
        /// </summary>
        string customerLocation;
        /// <summary>
        /// Lets OnActivityResult tell the map result apart from the results forwarded to TakePhoto.
        /// </summary>
        readonly int mapRequestCode = 440;
        /// <summary>
        /// Full path of a newly taken profile photo; null before any photo and set to "" by a long
        /// click, and both cases make Register skip it.
        /// </summary>
        string currentProfile;
        string currentsign;
        MyServiceConnection locationConnection;
        bool isEdit;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    base.OnCreate(savedInstanceState);
                    Window.AddFlags(Android.Views.WindowManagerFlags.TranslucentStatus);
                    SetContentView(Resource.Layout.activity_new_customer);
                    // Initialize must come before Populate, which attaches handlers to the views
                    // found there and reads the spinners.
                    Initialize();
                    // The cache is awaited before Populate reads groups, titles and user
                    // information.
                    DAL.Cache.AwaitForCache(this);
                    Populate();
                    // A missing or unparsable extra leads to the new-customer branch; an extra
                    // that parses to Guid.Empty shows an error toast and loads nothing.
                    if (Guid.TryParse(Intent.GetStringExtra("SelectedGuid"), out Guid guidResult))
                    {
                        if (guidResult != Guid.Empty)
                            InitializeEdit(guidResult);
                        else
                            Toast.MakeText(this, "خطایی در بارگذاری داده ها رخ داده است لطفا این صفحه را بسته و مجددا باز نمایید", ToastLength.Long).Show();
                    }
                    else
                    {
                        cus = new CusBusiness();
                        // Removing before adding keeps exactly one subscription even if this runs
                        // again.
                        groupSpinner.ItemSelected -= GroupSpinner_ItemSelected;
                        groupSpinner.ItemSelected += GroupSpinner_ItemSelected;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        private async void GroupSpinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
           
        }

        /// <summary>
        /// The location service is bound each time the activity becomes visible and unbound in
        /// OnStop, so binds and unbinds stay paired.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            locationConnection = new MyServiceConnection();
            BindService(new Intent(this, typeof(LocationService)), locationConnection, Bind.AutoCreate);
            InitializeMap();
        }


        protected override void OnStop()
        {
            base.OnStop();
            // The connection is created in OnStart, so it is null only if OnStart has not run.
            if (locationConnection != null)
                UnbindService(locationConnection);
        }

        /// <summary>
        /// Loads the customer by Guid and copies its fields into the form. The line counter records
        /// the last step reached, and is logged with any exception so the failing step can be
        /// found.
        /// </summary>
        private void InitializeEdit(Guid guidResult)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                int line = 0;
                try
                {
                    // Keeping the selected Guid means Register writes the same Guid back to
                    // cus.Guid and the phone numbers.
                    cusGuid = guidResult;
                    cus = CusBusiness.Get(cusGuid);
                    line = 1;
                    if (!string.IsNullOrEmpty(cus.PicFace))
                    {
                        // Images.ImagePath builds the path from the stored file name;
                        // Thumbnail(0.1f) shows a tenth-size version while the full image loads.
                        Glide.With(this).Load(new File(Images.ImagePath(FileManagement_Parts.Profile, cus.PicFace, this))).Thumbnail(0.1f).Into(profile);
                    }
                    line = 1;
                    if (!string.IsNullOrEmpty(cus.PicSign))
                    {
                        Glide.With(this).Load(new File(Images.ImagePath(FileManagement_Parts.Sign, cus.PicSign, this))).Thumbnail(0.1f).Into(sign);
                    }
                    line = 2;
                    if (groups.Any())
                    {
                        // The group is found by Guid, and its list index is its spinner position;
                        // when no group matches, the spinner is left as set by Populate.
                        CusGroupBusiness group = groups.FirstOrDefault(w => w.Guid == cus.GroupGuid);
                        line = 3;
                        if (group != null)
                        {
                            groupSpinner.SetSelection(groups.IndexOf(group));
                        }
                        line = 4;
                    }
                    code.Text = cus.Code;
                    line = 5;
                    if (titles.Any())
                    {
                        line = 6;
                        CusTitleBusiness title = titles.FirstOrDefault(w => w.Guid == cus.TitleGuid);
                        line = 7;
                        if (title != null)
                        {
                            title_spinner.SetSelection(titles.IndexOf(title));
                        }
                        line = 8;
                    }
                    firstName.Text = cus.Name;
                    LastName.Text = cus.Family;
                    description.Text = cus.Description;
                    address.Text = cus.Address1;
                    line = 9;
                    if (!string.IsNullOrEmpty(cus.Location))
                    {
                        // Location is stored as two numbers separated by ','. For example,
                        // "51.4,35.7" gives 51.4 as the first LngLat argument and 35.7 as the
                        // second. double.Parse uses the invariant culture, as the value is written.
                        string[] arr = cus.Location.Split(',');
                        line = 10;
                        marker.SetPos(new LngLat(double.Parse(arr[0], CultureInfo.InvariantCulture), double.Parse(arr[1], CultureInfo.InvariantCulture)));
                        line = 11;
                    }
                    isEdit = true;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp, $"line:{line}");
                }
            }
        }

        /// <summary>
        /// Looks up every view the form uses; if a lookup throws, the error is logged and the views
        /// after it stay null.
        /// </summary>
        void Initialize()
        {
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    sign = FindViewById<ImageView>(Resource.Id.ivSign);
                    profile = FindViewById<ImageView>(Resource.Id.profile);
                    addSign = FindViewById<ImageView>(Resource.Id.addSign);
                    addProfile = FindViewById<ImageView>(Resource.Id.addProfile);
                    code = FindViewById<PersianEditText>(Resource.Id.code);
                    ok = FindViewById<ImageView>(Resource.Id.ok);
                    cancel = FindViewById<ImageView>(Resource.Id.cancel);
                    firstName = FindViewById<PersianEditText>(Resource.Id.firstName);
                    LastName = FindViewById<PersianEditText>(Resource.Id.LastName);
                    mobileTitle = FindViewById<PersianTextView>(Resource.Id.mobileTitle);
                    telephone = FindViewById<PersianEditText>(Resource.Id.telephone);
                    mobile = FindViewById<PersianEditText>(Resource.Id.mobile);
                    telephoneTitle = FindViewById<PersianTextView>(Resource.Id.telephoneTitle);
                    address = FindViewById<PersianEditText>(Resource.Id.address);
                    addressTitle = FindViewById<PersianTextView>(Resource.Id.addressTitle);
                    description = FindViewById<PersianEditText>(Resource.Id.description);
                    descriptionTitle = FindViewById<PersianTextView>(Resource.Id.descriptionTitle);
                    progressBar = FindViewById<Android.Widget.ProgressBar>(Resource.Id.progressBar);
                    scroll = FindViewById<AndroidX.Core.Widget.NestedScrollView>(Resource.Id.scrollView);
                    groupSpinner = FindViewById<Spinner>(Resource.Id.groupSpinner);
                    title_spinner = FindViewById<Spinner>(Resource.Id.title_spinner);
                    map = FindViewById<Button>(Resource.Id.map);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        /// <summary>
        /// Attaches click handlers, loads groups and titles into the spinners and picks the
        /// starting group. Handlers are removed before they are added so each fires once per click.
        /// </summary>
        void Populate()
        {
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    ok.Click -= Ok_Click;
                    cancel.Click -= Cancel_Click;
                    addProfile.Click -= AddProfile_Click;
                    addSign.Click -= AddSign_Click;
                    sign.LongClick -= Sign_LongClick;
                    profile.LongClick -= Profile_LongClick;
                    ok.Click += Ok_Click;
                    cancel.Click += Cancel_Click;
                    addProfile.Click += AddProfile_Click;
                    addSign.Click += AddSign_Click;
                    sign.LongClick += Sign_LongClick;
                    profile.LongClick += Profile_LongClick;
                    map.Click += Map_Click;
                    // Hidden until Register shows it.
                    progressBar.Visibility = Android.Views.ViewStates.Invisible;
                    groups = CusGroupBusiness.GetAll();
                    titles = CusTitleBusiness.GetAll();
                    // Group names in list order, so spinner position i stands for groups[i].
                    ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Resource.Layout.spinner_item, groups.Select(p => p.Name)?.ToList());
                    adapter.SetDropDownViewResource(Resource.Layout.spinner_dropdown_item);
                    groupSpinner.Adapter = adapter;
                    // A missing user record or an absent default gives Guid.Empty, and no default
                    // group is selected.
                    Guid defaultGroup = UserInformationBusiness.Get()?.DefaultCusGroup ?? Guid.Empty;
                    if (defaultGroup != Guid.Empty)
                    {
                        // SingleOrDefault throws if two groups share the Guid; if none match,
                        // IndexOf(null) gives -1.
                        CusGroupBusiness group = groups.SingleOrDefault(w => w.Guid == defaultGroup);
                        int position = groups.IndexOf(group);
                        groupSpinner.SetSelection(position);
                    }
                    // A group passed in the intent is applied after the user default, so it takes
                    // precedence. Guid.Parse throws on a malformed value; the catch below logs it
                    // and the steps after it, including the title adapter, do not run.
                    string supply = Intent.GetStringExtra("SelectedGroupGuid ");
                    if (!string.IsNullOrEmpty(supply))
                    {
                        defaultGroup = Guid.Parse(supply);
                        if (defaultGroup != Guid.Empty)
                        {
                            CusGroupBusiness group = groups.SingleOrDefault(w => w.Guid == defaultGroup);
                            int position = groups.IndexOf(group);
                            groupSpinner.SetSelection(position);
                        }
                    }

                    // Title names in list order, so spinner position i stands for titles[i].
                    adapter = new ArrayAdapter<string>(this, Resource.Layout.spinner_item, titles.Select(p => p.Name)?.ToList());
                    adapter.SetDropDownViewResource(Resource.Layout.spinner_dropdown_item);
                  
                    title_spinner.Adapter = adapter;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        /// <summary>
        /// Opens MapActivity for a result; the chosen location comes back in OnActivityResult under
        /// mapRequestCode.
        /// </summary>
        void Map_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(MapActivity));
            StartActivityForResult(intent, mapRequestCode);
        }
        public void InitializeMap()
        {
        }

        /// <summary>
        /// Remembers the tapped map point and redraws the marker there.
        /// </summary>
        private void MapListener_MapClicked(object sender, LngLat e)
        {

            markerPosition = e;
            AddMarker(e);
        }

        /// <summary>
        /// Clearing the layer first keeps at most one marker on the map; the marker uses the
        /// ic_location drawable at size 20.
        /// </summary>
        void AddMarker(LngLat position)
        {
            markerLayer.Clear();
            MarkerStyleCreator markStCr = new MarkerStyleCreator();
            markStCr.Size = 20f;
            markStCr.Bitmap = Org.Welvoza.Utils.BitmapUtils
                    .CreateBitmapFromAndroidBitmap(Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.ic_location));
            MarkerStyle markSt = markStCr.BuildStyle();
            marker = new Marker(position, markSt);
            markerLayer.Add(marker);
        }

        /// <summary>
        /// Removes the profile photo: the pending path is cleared, the placeholder image is shown
        /// and cus.PicFace is blanked, so the next save stores no face picture.
        /// </summary>
        private void Profile_LongClick(object sender, View.LongClickEventArgs e)
        {
            currentProfile = "";
            profile.SetImageResource(Resource.Drawable.msg_contacts);
            if (cus != null)
            {
                if (!string.IsNullOrEmpty(cus.PicFace))
                {
                    cus.PicFace = "";
                }
            }
        }
        /// <summary>
        /// Removes the signature the same way as Profile_LongClick, blanking cus.PicSign.
        /// </summary>
        private void Sign_LongClick(object sender, View.LongClickEventArgs e)
        {
            currentsign = "";
            sign.SetImageResource(Resource.Drawable.contacts_item);
            if (cus != null)
            {
                if (!string.IsNullOrEmpty(cus.PicSign))
                {
                    cus.PicSign = "";
                }
            }
        }

        /// <summary>
        /// Async void so the click event can await the photo dialog.
        /// </summary>
        private async void AddSign_Click(object sender, EventArgs e)
        {
            await TakeSignImage();
        }

        private async void AddProfile_Click(object sender, EventArgs e)
        {
            await TakePrfileImage();
        }

        /// <summary>
        /// Closes the form without saving anything.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    Finish();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        /// <summary>
        /// Register logs its own exceptions; this catch covers anything thrown outside its try
        /// block.
        /// </summary>
        private async void Ok_Click(object sender, EventArgs e)
        {
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    await Register();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }


        /// <summary>
        /// Copies the form into cus, stores photo file names and location, copies the photos,
        /// builds the phone number list, rejects duplicate numbers, runs business validation, saves
        /// and closes. The progress bar is shown first and hidden in the finally block, so it is
        /// hidden after every early return or exception.
        /// </summary>
        async System.Threading.Tasks.Task Register()
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                RunOnUiThread(() => { progressBar.Visibility = Android.Views.ViewStates.Visible; });
                int line = 0;
                try
                {
                    cus.Address1 = address.Text.FixString();
                    cus.Description = description.Text.FixString();
                    line = 1;
                    cus.Name = firstName.Text.FixString();
                    cus.Family = LastName.Text.FixString();
                    line = 2;
                    int position = groupSpinner.SelectedItemPosition;
                    // SelectedItemPosition is -1 when nothing is selected; an out-of-range
                    // position leaves the customer's current group Guid unchanged.
                    if (position > -1 && position < groups.Count)
                    {
                        cus.GroupGuid = (groups[position]).Guid;

                    }
                    position = title_spinner.SelectedItemPosition;
                    if (position > -1 && position < titles.Count)
                    {
                        cus.TitleGuid = (titles[position]).Guid;
                    }
                    line = 3;
                    cus.Status = true;
                    cus.Guid = cusGuid;
                    // The code is stored as typed, without FixString.
                    cus.Code = code.Text;
                    line = 4;
                    if (!string.IsNullOrEmpty(currentProfile))
                    {
                        // Only the last path segment is kept: "/data/photos/abc.jpg" gives
                        // "abc.jpg". CopyToLocal below puts the file under that same name.
                        string[] arr = currentProfile.Split("/");
                        line = 5;
                        cus.PicFace = arr[arr.Length - 1];
                        line = 6;
                    }
                    if (!string.IsNullOrEmpty(currentsign))
                    {
                        string[] arr = currentsign.Split("/");
                        line = 7;
                        cus.PicSign = arr[arr.Length - 1];
                        line = 8;
                    }
                    // The stored location is overwritten only when the map returned a value.
                    if (!string.IsNullOrEmpty(customerLocation))
                    {
                        cus.Location = customerLocation;
                    }
                    // The photos are copied before the duplicate and validation checks below run.
                    if (!string.IsNullOrEmpty(currentProfile))
                    {
                        CopyToLocal(FileManagement_Parts.Profile, currentProfile);
                    }
                    if (!string.IsNullOrEmpty(currentsign))
                    {
                        CopyToLocal(FileManagement_Parts.Sign, currentsign);
                    }
                    line = 9;
                    // The cleaned mobile text is written back to the field and then parsed as a
                    // number.
                    mobile.Text = mobile.Text.FixString();
                    List<TafsilNumberBusiness> listNumbers = new List<TafsilNumberBusiness>();
                    if (!string.IsNullOrEmpty(mobile.Text))
                        listNumbers.Add(new TafsilNumberBusiness() { TafsilGuid = cusGuid, OriginalNumber = long.Parse(mobile.Text), Title = mobileTitle.Text ?? "موبایل" });
                    if (!string.IsNullOrEmpty(telephone.Text))
                        listNumbers.Add(new TafsilNumberBusiness() { TafsilGuid = cusGuid, OriginalNumber = long.Parse(telephone.Text.FixString()), Title = telephoneTitle.Text ?? "تلفن" });
                    // Numbers are grouped by value; a mobile of 9121234567 and a telephone of
                    // 9121234567 form one group of two, so an error dialog is shown and nothing is
                    // saved.
                    if (listNumbers.GroupBy(g => g.OriginalNumber).Count(g => g.Count() > 1) > 0)
                    {
                        ValidationErrorViewerDialogFragment.NewInstance(new ReturnedSaveFuncInfo(ReturnedState.SavingError, "شماره های وارد شده تکراری است")).Show(SupportFragmentManager, "errorViewer");
                        return;
                    }
                    // CheckValidation reports problems through HasError, and the returned object
                    // itself is shown in the error dialog.
                    var returnedValue = await cus.CheckValidation();
                    line = 10;
                    if (returnedValue.HasError)
                    {
                        ValidationErrorViewerDialogFragment.NewInstance(returnedValue).Show(SupportFragmentManager, "errorViewer");
                        return;
                    }
                    // Saves the customer with the built number list; the activity closes only
                    // after the save completes.
                    await cus.SaveAsync(true, "", "", 60000, false, listNumbers);
                    Finish();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line{line}");
                }
                finally
                {
                    // Runs on every path, including the early returns, so the progress bar never
                    // stays visible.
                    RunOnUiThread(() => { progressBar.Visibility = Android.Views.ViewStates.Gone; });
                }
            }
        }
        /// <summary>
        /// Copies a photo into local storage under its own file name, in the folder for the given
        /// part. An empty path does nothing, and any failure is logged rather than thrown.
        /// </summary>
        void CopyToLocal(FileManagement_Parts part, string path)
        {
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    if (string.IsNullOrEmpty(path))
                        return;
                    string[] arr = path.Split("/");
                    // Destination comes from FileInfoBusiness using the last path segment:
                    // "/cache/x/abc.jpg" with Sign gives the Sign part's full path for "abc.jpg".
                    string destPath = new FileInfoBusiness() { FileName = arr[arr.Length - 1], Part = part }.FullPath;
                    File source = new File(path);
                    File destination = new File(destPath);
                    // A missing destination is created; an existing one is opened by
                    // FileOutputStream without append, which truncates it before writing.
                    if (!destination.Exists())
                        destination.CreateNewFile();
                    FileChannel sourceChannel = null;
                    FileChannel destinationChannel = null;
                    try
                    {
                        sourceChannel = new FileInputStream(source).Channel;
                        destinationChannel = new FileOutputStream(destination).Channel;
                        // Transfers the whole source, from position 0 up to its size, in one call.
                        destinationChannel.TransferFrom(sourceChannel, 0, sourceChannel.Size());
                    }
                    finally
                    {
                        // The null checks cover a stream that failed to open before its channel
                        // was assigned.
                        sourceChannel?.Close();
                        destinationChannel?.Close();
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }
        /// <summary>
        /// If the camera permission is missing it is requested with code 1020 and this returns;
        /// OnRequestPermissionsResult calls it again once granted. A null file leaves the current
        /// photo unchanged.
        /// </summary>
        async System.Threading.Tasks.Task TakePrfileImage()
        {
            if (!CheckCameraPermission(1020))
                return;
            File file = await TakePhoto.Instance.ShowDialog(this, cusGuid);
            if (file == null)
                return;
            currentProfile = file.Path;
            Glide.With(this).Load(file).Thumbnail(0.1f).Into(profile);
        }
        /// <summary>
        /// Same flow as the profile photo, using request code 1021 and signGuid.
        /// </summary>
        async System.Threading.Tasks.Task TakeSignImage()
        {
            if (!CheckCameraPermission(1021))
                return;
            File file = await TakePhoto.Instance.ShowDialog(this, signGuid);
            if (file == null)
                return;
            currentsign = file.Path;
            Glide.With(this).Load(file).Thumbnail(0.1f).Into(sign);
        }

        /// <summary>
        /// Returns true only when the camera permission is already granted; otherwise it starts a
        /// request and returns false. The request code comes back in OnRequestPermissionsResult to
        /// show which photo to resume.
        /// </summary>
        bool CheckCameraPermission(int requestCode)
        {
            if ((int)ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Camera) == (int)Android.Content.PM.Permission.Granted)
            {
                return true;
            }
            AndroidX.Core.App.ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.Camera }, requestCode);
            return false;
        }
        /// <summary>
        /// For codes 1020 and 1021, a single granted result restarts the matching photo; a denial
        /// or an empty result shows a dialog that cannot be cancelled and has one dismiss button.
        /// Other codes go to the base class.
        /// </summary>
        public override async void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == 1020 || requestCode == 1021)

            {
                if (grantResults.Length == 1 && grantResults[0] == Android.Content.PM.Permission.Granted && requestCode == 1020)
                {
                    await TakePrfileImage();
                }
                else if (grantResults.Length == 1 && grantResults[0] == Android.Content.PM.Permission.Granted && requestCode == 1021)
                {
                    await TakeSignImage();
                }
                else
                {
                    // Declared before the builder so the button lambda can reach the dialog, which
                    // is assigned after Create.
                    AndroidX.AppCompat.App.AlertDialog dialog = null;
                    var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(this, Resource.Style.AlertDialogTheme);
                    builder.SetCancelable(false);
                    builder.SetMessage("بدون مجوز استفاده از دوربین امکان استفاده از ان وجود ندارد");
                    builder.SetNeutralButton("خب", (o, e) =>
                    {
                        dialog?.Dismiss();
                    });
                    dialog = builder.Create();
                    dialog.Show();
                }
            }
            else
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        /// <summary>
        /// A successful map result stores the location for Register, while a cancelled one changes
        /// nothing. Results with any other request code are forwarded to TakePhoto.Instance.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == mapRequestCode)
            {
                if (resultCode == Result.Ok)
                {
                    // Only stored here; it reaches cus.Location when Register runs.
                    customerLocation = data.GetStringExtra("CustomerLocation");
                    return;
                }
            }
            else
                TakePhoto.Instance.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// An exception from the base teardown is logged instead of thrown.
        /// </summary>
        protected override void OnDestroy()
        {
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    base.OnDestroy();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }
    }
}
