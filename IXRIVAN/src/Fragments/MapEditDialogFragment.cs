/*
 * Lets the user pick a customer's location on a map and saves it as an "x,y" string. NewInstatnce
 * stores the customer id, OnCreate loads the customer, and OnCreateView finds the views, wires the
 * buttons and builds the map. The map opens at the stored location or at a fallback point and
 * shows a single marker. Each map tap moves the marker and updates markerPosition. OK writes that
 * position to the customer and saves it while a progress panel is shown, then closes the dialog.
 * OnDestroyView detaches the click and map handlers.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using EntityCache.Business;

using IXRIVAN.ViewAux;
using Org.Welvoza.Core;
using Org.Welvoza.Layers;
using Org.Welvoza.Services;
using Org.Welvoza.Styles;
using Org.Welvoza.UI;
using Org.Welvoza.Utils;
using Org.Welvoza.Vectorelements;
using Fragment = AndroidX.Fragment.App.Fragment;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Activities;
using PersianTextView = IXRIVAN.ViewAux.PersianTextView;
using PacketParser.Entities;

namespace IXRIVAN.Fragments
{
    internal class MapEditDialogFragment : DialogFragment
    {
        private RelativeLayout progressContainer;
        private CusBusiness customer;
        private PersianTextView cancel;
        private PersianTextView ok;
        private MapView map;
        private VectorElementLayer markerLayer;
        private VectorElementLayer currentPositionLayer;
        private MapListener mapListener;
        /// <summary>
        /// The last marker added. Ok_Click treats null as "no point chosen"; it is non-null once
        /// PopulateMap reaches AddMarker.
        /// </summary>
        private Marker marker;
        /// <summary>
        /// The position that OK saves. It starts at the focal point and is replaced on each map
        /// tap.
        /// </summary>
        private LngLat markerPosition;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using (PerfMonitor monitor = new PerfMonitor("OnCreateView", CodeInfo.FilePath))
            {
                try
                {
                    var view = inflater.Inflate(Resource.Layout.mapEditDialogLayout, container, false);

                    // The views must be found before Populate, which subscribes to their clicks
                    // and builds the map inside map.
                    Inititalize(view);

                    Populate();

                    return view;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "OnCreateView", CodeInfo.FilePath, CodeInfo.LineNumber);
                    return null;
                }
            }
        }

        /// <summary>
        /// Stores the id under "customerId", the key OnCreate reads.
        /// </summary>
        public static MapEditDialogFragment NewInstatnce(Guid customerId)
        {
            using (PerfMonitor monitor = new PerfMonitor("NewInstatnce", CodeInfo.FilePath))
            {
                try
                {
                    Bundle args = new Bundle();
                    args.PutString("customerId", customerId.ToString());
                    var fragment = new MapEditDialogFragment();
                    fragment.Arguments = args;
                    return fragment;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "NewInstatnce", CodeInfo.FilePath, CodeInfo.LineNumber);
                    return null;
                }
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            using (PerfMonitor monitor = new PerfMonitor("OnCreate", CodeInfo.FilePath))
            {
                try
                {
                    base.OnCreate(savedInstanceState);
                    if (Arguments != null)
                    {
                        // A missing key gives the Guid.Empty string. Guid.Parse throws
                        // FormatException on a malformed string, which is logged here and leaves
                        // customer null; PopulateMap then fails at customer.Location, and Populate
                        // logs that.
                        var strId = Arguments.GetString("customerId", Guid.Empty.ToString());
                        customer = CusBusiness.Get(Guid.Parse(strId));
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "OnCreate", CodeInfo.FilePath, CodeInfo.LineNumber);
                }
            }
        }

        private void Inititalize(View view)
        {
            using (PerfMonitor monitor = new PerfMonitor("Inititalize", CodeInfo.FilePath))
            {
                try
                {
                    ok = view.FindViewById<PersianTextView>(Resource.Id.ok);
                    cancel = view.FindViewById<PersianTextView>(Resource.Id.cancel);
                    progressContainer = view.FindViewById<RelativeLayout>(Resource.Id.progress_node);
                    map = view.FindViewById<MapView>(Resource.Id.mapview);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Inititalize", CodeInfo.FilePath, CodeInfo.LineNumber);
                }
            }
        }

        private void Populate()
        {
            using (PerfMonitor monitor = new PerfMonitor("Populate", CodeInfo.FilePath))
            {
                try
                {
                    cancel.Click += Cancel_Click;
                    ok.Click += Ok_Click;
                    // The progress panel starts hidden; UpdateCustomerAsync shows it only while a
                    // save runs.
                    progressContainer.Visibility = ViewStates.Invisible;
                    // Map errors are logged separately here, so the click handlers above stay
                    // attached and Cancel still works when the map cannot be built.
                    try
                    {
                        PopulateMap();
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Populate", CodeInfo.FilePath, CodeInfo.LineNumber);
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Populate", CodeInfo.FilePath, CodeInfo.LineNumber);
                }
            }
        }

        public void PopulateMap()
        {
            //به دست آورندن موقعیت مورد قصد
            string customerLoc = customer.Location;
            //ایجاد لایه مارکر 
            markerLayer = WelvozaServices.CreateVectorElementLayer();
            //ایجاد لایه موقعیت کاربر
            currentPositionLayer = WelvozaServices.CreateVectorElementLayer();
            // Focal point used when the customer has no stored location. If OK is pressed without
            // tapping the map, this point is what gets saved.
            LngLat point = new LngLat(51.389, 35.6892);
            //اگر با از قبل موقعیت وارد شده باشد به نقطه مورد نظر می پردازیم
            if (!string.IsNullOrEmpty(customerLoc))
            {
                // The stored format is "x,y" as written by UpdateCustomerAsync, e.g.
                // "51.389,35.6892". Parsing uses the invariant culture so the value reads the same
                // whatever the device culture.
                String[] locations = customerLoc.Split(',');
                // A value without a comma makes locations[1] throw IndexOutOfRangeException, and a
                // non-numeric part makes double.Parse throw FormatException. Either one ends
                // PopulateMap before the layers, listener and marker are set, so marker stays null
                // and OK shows the toast.
                point = new LngLat(double.Parse(locations[0], CultureInfo.InvariantCulture), double.Parse(locations[1], CultureInfo.InvariantCulture));
            }
            // The view is centred and zoomed before the layers are added.
            map.SetFocalPointPosition(point, 0);
            map.SetZoom(15, 0);
            //افزودن نقشه سطح خیابان
            map.Layers.Insert(0, WelvozaServices.CreateBaseMap(WelvozaMapStyle.StandardDay));
            //افزودن لایه های مارکر و موقعیت کاربر به نقشه
            map.Layers.Add(markerLayer);
            map.Layers.Add(currentPositionLayer);
            //ایجاد شنونده نقشه و افزودن آن به نقشه
            mapListener = new MapListener();
            map.MapEventListener = mapListener;
            // Removing the handler before adding it leaves exactly one subscription of this
            // handler on the listener.
            mapListener.MapClicked -= MapListener_MapClicked;
            mapListener.MapClicked += MapListener_MapClicked;
            // Seeding markerPosition with the focal point means OK saves that point when the user
            // never taps the map.
            this.markerPosition = point;
            AddMarker(point);
        }

        private void MapListener_MapClicked(object sender, LngLat e)
        {
            // Each tap replaces the saved position, so only the last tap before OK is stored.
            markerPosition = e;
            //ایجاد مارکر جدید با موقعیت کلیک شده 
            AddMarker(e);
        }

        /// <summary>
        /// Clearing first keeps one marker on the layer at a time. The style and bitmap are rebuilt
        /// on every call, and the new marker replaces the field that Ok_Click checks.
        /// </summary>
        private void AddMarker(LngLat position)
        {
            //پاک کردن تمام مارکر های تنظیم شده جهت قرار گیری یک مارکر جدید
            markerLayer.Clear();
            //ایجاد استایل مارکر قبل از ایجاد مارکر مورد نظر
            MarkerStyle markerStyle = new MarkerStyleCreator
            {
                Size = 20f,
                Bitmap = BitmapUtils.CreateBitmapFromAndroidBitmap(BitmapFactory.DecodeResource(Resources, Resource.Drawable.map_marker))
            }.BuildStyle();
            //ایجاد مارکر جدید
            marker = new Marker(position, markerStyle);
            //افزودن مارکر جدید به لایه مخصوص آن
            markerLayer.Add(marker);
        }

        /// <summary>
        /// The method is async void because it is an event handler; exceptions after the await
        /// still reach this try block. UpdateCustomerAsync catches and logs its own save errors, so
        /// Dismiss runs even when the save failed.
        /// </summary>
        private async void Ok_Click(object sender, EventArgs e)
        {
            //در صورتی که مشتری مارکر خود را بر روی نقشه مشخص کرده باشد این 
            //مارکر در داخل پایگاه داده بروزرسانی می شود
            using PerfMonitor monitor = new PerfMonitor("Ok_Click", CodeInfo.FilePath);
            {
                try
                {
                    if (marker != null)
                    {
                        await UpdateCustomerAsync(CustomerEditColumn.Location, markerPosition);
                        Dismiss();
                    }
                    else
                        Toast.MakeText(Activity, "نقطه ای بر روی نقشه مشخص نشده است.", ToastLength.Long).Show();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Ok_Click", CodeInfo.FilePath, CodeInfo.LineNumber);
                }
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            using (PerfMonitor monitor = new PerfMonitor("Cancel_Click", CodeInfo.FilePath))
            {
                try
                {
                    Dismiss();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Cancel_Click", CodeInfo.FilePath, CodeInfo.LineNumber);
                }
            }
        }

        /// <summary>
        /// RequestFeature has to run before the dialog's content is set, which the base
        /// DialogFragment does after OnCreateDialog returns, so the title is removed here rather
        /// than in OnCreateView.
        /// </summary>
        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            using (PerfMonitor monitor = new PerfMonitor("OnCreateDialog", CodeInfo.FilePath)) 
            {
                try
                {
                    var dialog = base.OnCreateDialog(savedInstanceState);
                    //deleting the title section
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    return dialog;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "OnCreateDialog", CodeInfo.FilePath, CodeInfo.LineNumber);
                    return null;
                }
            }
        }

        private async Task UpdateCustomerAsync(CustomerEditColumn col, LngLat loc)
        {
            using (PerfMonitor monitor = new PerfMonitor("UpdateCustomerAsync", CodeInfo.FilePath)) 
            {
                try
                {
                    // Post queues the visibility change on the view's UI thread, so it works
                    // whichever thread the method resumes on after an await.
                    progressContainer.Post(() =>
                    {
                        progressContainer.Visibility = ViewStates.Visible;
                    });

                    try
                    {
                        // Joins x and y with a comma using the invariant culture, the same order
                        // and culture PopulateMap parses. For example, x 51.4 and y 35.7 become
                        // "51.4,35.7" and not "51,4,35,7", as a culture with decimal commas would
                        // give.
                        customer.Location = loc.GetX().ToString(CultureInfo.InvariantCulture) + "," + loc.GetY().ToString(CultureInfo.InvariantCulture);
                        // Location is changed in memory before the save. If SaveAsync throws, the
                        // catch logs it and the new Location remains on this object.
                        await customer.SaveAsync(true);
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex, "", "UpdateCustomerAsync", CodeInfo.FilePath, CodeInfo.LineNumber);
                    }
                    finally
                    {
                        //بسته شدن پنل نمایش پراگرس بار 
                        //یا موفقیت
                        progressContainer.Post(() =>
                        {
                            progressContainer.Visibility = ViewStates.Invisible;
                        });
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "UpdateCustomerAsync", CodeInfo.FilePath, CodeInfo.LineNumber);
                }
            }
        }

        public override void OnDestroyView()
        {
            //در صورت خروج و یا بستن صفحه دیالوگ باید 
            //خالی کردن حافظه را انجام دهیم
            //و لزوما حافظه ها پس از خالی شدن رفرنس آنها
            //به ما برگردانده نمی شوند
            //که باعث نزدیک شدن به سقف میزان حافظه اختصاص داده شده به برنامه میشود
            using (PerfMonitor monitor = new PerfMonitor("OnDestroyView", CodeInfo.FilePath))
            {
                try
                {
                    // Detaches the handlers attached in Populate and PopulateMap. A null field
                    // from a failed Inititalize or map setup throws here, the empty catch ignores
                    // it, and base.OnDestroyView below still runs.
                    cancel.Click -= Cancel_Click;
                    ok.Click -= Ok_Click;
                    mapListener.MapClicked -= MapListener_MapClicked;
                }
                catch (Exception)
                {

                }
            }
            base.OnDestroyView();
        }
    }
}
