/*
 * Lets the user pick a point by tapping a map and returns it to the caller, while a second marker
 * follows the device's position. OnCreate must run Initialize before PopulateMap and Populate,
 * because both use the views it looks up. A tap stores the point in markerPosition and redraws the
 * single marker on markerLayer. Fused location updates start in OnStart and stop in OnStop, and
 * each update replaces the marker on currentPositionLayer. Done returns the stored point as a
 * "CustomerLocation" string extra with an Ok result, or a Canceled result if nothing was tapped.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Location;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Newtonsoft.Json;
using Org.Welvoza.Core;
using Org.Welvoza.Layers;
using Org.Welvoza.Services;
using Org.Welvoza.Styles;
using Org.Welvoza.UI;
using Org.Welvoza.Utils;
using Org.Welvoza.Vectorelements;
using IXRIVAN.Classes.Misc;
using IXRIVAN.DAL;
using PacketParser.Entities;
using Color = Android.Graphics.Color;
using Environment = Android.OS.Environment;
using Path = System.IO.Path;

namespace IXRIVAN.Activities
{
    [Activity(Label = "نقشه", Theme = "@style/AppTheme", WindowSoftInputMode = SoftInput.AdjustResize)]
    class MapActivity : AppCompatActivity
    {
        MapView map;
        VectorElementLayer markerLayer;
        VectorElementLayer currentPositionLayer;
        private int requestCode = 123123;
        private MapListener mapListener;

        /// <summary>
        /// Last tapped point. It stays null until the first map click, and Done_Click uses that
        /// null to choose a Canceled result.
        /// </summary>
        LngLat markerPosition;
        /// <summary>
        /// Shared by AddMarker and UpdateCurrentPositionMarker, so it holds whichever of the two
        /// markers was created last.
        /// </summary>
        Marker marker;
        private FusedLocationProviderClient fusedLocationClient;
        private LocationCallback locationCallback;
        private SettingsClient settingsClient;
        private LocationRequest locationRequest;
        private LocationSettingsRequest locationSettingsRequest;
        private ImageButton userZoom;
        private ImageView done;
        private ImageView cancel;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Window.AddFlags(WindowManagerFlags.TranslucentStatus);
            SetContentView(Resource.Layout.maps_activity);

            Initialize();
            DAL.Cache.AwaitForCache(this);
            PopulateMap();
            Populate();
        }

        protected override void OnStart()
        {
            base.OnStart();
            InitializeLocation();
        }

        protected override void OnStop()
        {
            // The callback is null before OnStart has run and after a previous stop, so it is only
            // removed when it exists. Clearing it afterwards stops a second stop from removing it
            // again.
            if (locationCallback != null)
            {
                fusedLocationClient.RemoveLocationUpdates(locationCallback);
                locationCallback = null;
            }
            base.OnStop();
        }

        public void Initialize()
        {
            map = FindViewById<MapView>(Resource.Id.map);
            userZoom = FindViewById<ImageButton>(Resource.Id.userZoom);
            done = FindViewById<ImageView>(Resource.Id.done);
            cancel = FindViewById<ImageView>(Resource.Id.cancel);
        }

        public void Populate()
        {
            // Removing each handler before adding it keeps a repeated call to Populate from
            // attaching the same handler twice.
            userZoom.Click -= UserZoom_Click;
            userZoom.Click += UserZoom_Click;

            done.Click -= Done_Click;
            done.Click += Done_Click;

            cancel.Click -= Cancel_Click;
            cancel.Click += Cancel_Click;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            SetResult(Result.Canceled);
            Finish();
        }

        private void Done_Click(object sender, EventArgs e)
        {
            if (markerPosition != null)
            {
                // Writes X, then Y, joined by a comma and formatted with the invariant culture so
                // the decimal separator is a dot on any device locale. For example, 51.4 and 35.7
                // become "51.4,35.7". The extra is added to the activity's own Intent, which is
                // then returned as the result.
                Intent.PutExtra("CustomerLocation", markerPosition.GetX().ToString(CultureInfo.InvariantCulture) + "," + markerPosition.GetY().ToString(CultureInfo.InvariantCulture));
                SetResult(Result.Ok, Intent);
            }
            else
                SetResult(Result.Canceled);

            Finish();
        }

        private async void UserZoom_Click(object sender, EventArgs e)
        {
            fusedLocationClient = LocationServices.GetFusedLocationProviderClient(this);
            var location = await fusedLocationClient.GetLastLocationAsync();

            // GetLastLocationAsync can yield null when no fix is cached, and in that case the map
            // does not move.
            if (location != null)
                map.SetFocalPointPosition(new LngLat(location.Longitude, location.Latitude), 0.25f);
        }

        public async Task InitializeLocation()
        {
            fusedLocationClient = LocationServices.GetFusedLocationProviderClient(this);
            settingsClient = LocationServices.GetSettingsClient(this);

            locationRequest = new LocationRequest();
            // Asks for updates every 2000 ms, but accepts them as often as every 1000 ms, at
            // balanced power accuracy.
            locationRequest.SetInterval(2000);
            locationRequest.SetFastestInterval(1000);
            locationRequest.SetPriority(LocationRequest.PriorityBalancedPowerAccuracy);

            locationCallback = new LocationCallback();
            locationCallback.LocationResult += Callback_LocationResult;
            await fusedLocationClient.RequestLocationUpdatesAsync(locationRequest, locationCallback, null);
        }

        private void Callback_LocationResult(object sender, LocationCallbackResultEventArgs e)
        {
            UpdateCurrentPositionMarker(new LngLat(e.Result.LastLocation.Longitude, e.Result.LastLocation.Latitude));
        }

        public void PopulateMap()
        {
            // Starts from the network provider's cached fix. If there is none, it falls back to
            // the fixed coordinate below.
            Location location = ((LocationManager)GetSystemService(LocationService)).GetLastKnownLocation("network");

            markerLayer = WelvozaServices.CreateVectorElementLayer();
            currentPositionLayer = WelvozaServices.CreateVectorElementLayer();
            LngLat location_result;

            if (location == null)
                location_result = new LngLat(51.3890, 35.6892);
            else
                location_result = new LngLat(location.Longitude, location.Latitude);

            map.SetFocalPointPosition(location_result, 0);

            map.SetZoom(14, 0);

            // The base map goes in at index 0 so it sits under the marker and current-position
            // layers added after it.
            map.Layers.Insert(0, WelvozaServices.CreateBaseMap(Org.Welvoza.Services.WelvozaMapStyle.StandardDay));
            map.Layers.Add(markerLayer);
            map.Layers.Add(currentPositionLayer);

            mapListener = new MapListener();
            map.MapEventListener = mapListener;

            mapListener.MapClicked -= MapListener_MapClicked;
            mapListener.MapClicked += MapListener_MapClicked;
        }

        private void MapListener_MapClicked(object sender, LngLat e)
        {
            markerPosition = e;
            AddMarker(e);
        }

        private void AddMarker(LngLat position)
        {
            MarkerStyle markStCr = new MarkerStyleCreator
            {
                Size = 20f,
                Bitmap = BitmapUtils.CreateBitmapFromAndroidBitmap(Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.number_marker)),
            }.BuildStyle();


            marker = (Marker)new Marker(position, markStCr);
            // Clearing first keeps at most one picked marker on the layer, so each tap moves the
            // marker instead of adding another.
            markerLayer.Clear();
            markerLayer.Add(marker);
        }

        private void UpdateCurrentPositionMarker(LngLat position)
        {
            MarkerStyle markStCr = new MarkerStyleCreator
            {
                Size = 20f,
                Bitmap = BitmapUtils.CreateBitmapFromAndroidBitmap(Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.current)),
            }.BuildStyle()
            ;


            marker = (Marker)new Marker(position, markStCr);
            // Only the newest position is shown: each location update empties the layer before
            // adding the new marker.
            currentPositionLayer.Clear();
            currentPositionLayer.Add(marker);
        }

        private bool CheckInternet()
        {
            // Returns false when the service lookup does not yield a ConnectivityManager.
            // Otherwise it reports true whenever some active network info exists.
            if (!(GetSystemService(ConnectivityService) is ConnectivityManager connectivityManager))
            {
                return false;
            }

            return connectivityManager.ActiveNetworkInfo != null;
        }
    }
}
