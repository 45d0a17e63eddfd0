/*
 * Draws a route through points passed as JSON in the "RoutingList" extra and tracks the device on
 * top of it. Initialize parses the points and finds the views. Populate then runs PopulateMap,
 * which sets up the layers, centres the map, starts location updates and wires the traffic toggle.
 * After that it fetches the directions, draws the decoded line and markers on lineLayer, and
 * attaches the needle and zoom handlers. Location updates are removed in OnPause and requested
 * again in OnResume. Each update replaces the current-position marker, drawn as an arrow rotated
 * to the bearing when one is known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Gms.Location;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Newtonsoft.Json;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Classes.Welvoza;
using IXRIVAN.DAL;
using Org.Welvoza.Core;
using Org.Welvoza.Geometry;
using Org.Welvoza.Layers;
using Org.Welvoza.Services;
using Org.Welvoza.Styles;
using Org.Welvoza.UI;
using Org.Welvoza.Utils;
using Org.Welvoza.Vectorelements;
using PacketParser.Entities;
using Color = Android.Graphics.Color;
using Environment = Android.OS.Environment;
using Path = System.IO.Path;

namespace IXRIVAN.Activities
{
    [Activity(Label = "مسیریابی نقشه", Theme = "@style/AppTheme", WindowSoftInputMode = SoftInput.AdjustResize)]
    class MapRoutingActivity : AppCompatActivity
    {
        MapView map;
        ImageView needle;
        ImageButton userZoom;
        VectorElementLayer lineLayer;
        Marker currentPos;
        Layer trafficLayer;
        private AndroidX.AppCompat.Widget.Toolbar _Toolbar;
        /// <summary>
        /// The base map sits at index 0 and lineLayer is added after it at index 1. Inserting the
        /// traffic layer here therefore pushes lineLayer above it, so the route stays drawn over
        /// the traffic.
        /// </summary>
        private readonly int trafficLayerIndex = 1;
        private readonly int lineLayerIndex = 2;

        Bitmap currentImage;

        Bitmap currentWithArrowImage;

        /// <summary>
        /// Each entry is a pair that DrawPathMarkers reads as [latitude, longitude]. BuildUrl sends
        /// the pairs in that same order.
        /// </summary>
        private List<double[]> routingPoints;

        /// <summary>
        /// Becomes true on the first request. From then on, every new request first removes the
        /// previous callback.
        /// </summary>
        private bool locationRequested;

        private LocationCallback locationCallback;

        private ToggleButton trafficToggle;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            var monitor = new PerfMonitor();
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.maps_routing_activity);

                Initialize();
                SetSupportActionBar(_Toolbar);
                DAL.Cache.AwaitForCache(this);
                Populate();
            }
            catch (Exception ex)
            {
                // Setup failures are logged rather than rethrown. The monitor is disposed in
                // finally so it ends even when setup throws.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Decoded again on every resume. ResetAndAddCurrentLocation uses these images for each
            // location update.
            currentImage = BitmapFactory.DecodeResource(Resources, Resource.Drawable.current);
            currentWithArrowImage = BitmapFactory.DecodeResource(Resources, Resource.Drawable.current_with_arrow);
            // On the first resume the callback is usually still null because PopulateMap has not
            // yet requested updates, so only later resumes restart them here.
            if (locationCallback != null)
                _ = RequestLocationUpdates(2000);
        }

        protected override void OnPause()
        {
            // The callback field is kept after removal so that OnResume can tell updates had been
            // started.
            if (locationCallback != null)
                LocationServices.GetFusedLocationProviderClient(this).RemoveLocationUpdates(locationCallback);
            base.OnPause();
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return base.OnCreateOptionsMenu(menu);
        }

        private void Initialize()
        {
            // Without this extra, routingPoints stays null, and BuildUrl and DrawPathMarkers need
            // it to hold at least one point.
            if (Intent.HasExtra("RoutingList"))
                routingPoints = JsonConvert.DeserializeObject<List<double[]>>(Intent.GetStringExtra("RoutingList"));

            map = FindViewById<MapView>(Resource.Id.map);
            needle = FindViewById<ImageView>(Resource.Id.needle);
            userZoom = FindViewById<ImageButton>(Resource.Id.userZoom);

            trafficToggle = FindViewById<ToggleButton>(Resource.Id.trafficToggle);
        }

        private async void Populate()
        {
            // The map layers must exist before the route is drawn onto lineLayer, so the two steps
            // are awaited in order.
            await PopulateMap();
            await GetPathAndDrawLines();

            needle.Click -= Needle_Click;
            needle.Click += Needle_Click;

            userZoom.Click -= UserZoom_Click;
            userZoom.Click += UserZoom_Click;
        }

        private async Task PopulateMap()
        {
            var monitor = new PerfMonitor();
            try
            {
                // The last-location lookup is started first so it runs while the layers are being
                // created, and it is awaited later.
                var currentLocationTask = LocationServices.GetFusedLocationProviderClient(this).GetLastLocationAsync();

                var cacheDir = Path.Combine(GetExternalFilesDir(null).AbsolutePath, "welvozaCache");

                lineLayer = WelvozaServices.CreateVectorElementLayer();
                trafficLayer = WelvozaServices.CreateTrafficLayer();
                map.Layers.Insert(0, WelvozaServices.CreateBaseMap(Org.Welvoza.Services.WelvozaMapStyle.StandardDay, cacheDir, 20));
                map.Layers.Add(lineLayer);

                var mapEvent = new CustomerMapEventListener();
                mapEvent.Moved += MapEvents_Moved;
                map.MapEventListener = mapEvent;



                Location currentLocation = await currentLocationTask;

                LngLat location_result;

                // When no fix is cached, the map is centred on a fixed fallback coordinate
                // instead.
                if (currentLocation == null)
                    location_result = new LngLat(51.3890, 35.6892);
                else
                    location_result = new LngLat(currentLocation.Longitude, currentLocation.Latitude);

                map.SetFocalPointPosition(location_result, 0);

                map.SetZoom(14, 0);

                // This first request sets locationCallback, which is what lets OnResume restart
                // updates later.
                await RequestLocationUpdates(2000);

                SetupToolbar();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        private void SetupToolbar()
        {
            trafficToggle.CheckedChange += TrafficToggle_CheckedChange;
        }

        private void TrafficToggle_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Checking inserts the traffic layer at index 1, between the base map and the route
            // line. Unchecking removes it again.
            if (e.IsChecked)
                map.Layers.Insert(trafficLayerIndex, trafficLayer);
            else
                map.Layers.Remove(trafficLayer);
        }
        private async Task GetPathAndDrawLines()
        {
            RoutingResponse path = await GetRoute();
            var pathPoints = GetPath(path);
            DrawLineGeom(pathPoints);
            DrawPathMarkers(path);
        }

        private void Needle_Click(object sender, EventArgs e)
        {
            map.SetBearing(0, 0.5f);
        }

        private async void UserZoom_Click(object sender, EventArgs e)
        {
            var location = await LocationServices.GetFusedLocationProviderClient(this).GetLastLocationAsync();
            if (location != null)
                map.SetFocalPointPosition(new LngLat(location.Longitude, location.Latitude), 0.25f);
        }

        private void MapEvents_Moved(object sender, EventArgs e)
        {
            // Keeps the compass needle in line with the map's bearing after each move. It only
            // writes the value when the two differ.
            if (needle.Rotation != map.Bearing)
                needle.Rotation = map.Bearing;
        }

        private void DrawPathMarkers(RoutingResponse path)
        {
            // With no routes there are no legs to mark, so even the end-point marker is skipped.
            if (path.Routes == null || !path.Routes.Any())
                return;


            foreach (var leg in path.Routes[0].Legs)
            {
                // Adds one marker where each leg's first step starts. StartLocation is read with
                // longitude at index 0.
                AddMarker(new LngLat(leg.Steps[0].StartLocation[0], leg.Steps[0].StartLocation[1]), Resource.Drawable.number_marker, lineLayer);
            }

            var lastPoint = routingPoints.Last();
            // The route's final point comes from routingPoints, whose pairs are [latitude,
            // longitude], so the indices are swapped to build the LngLat.
            AddMarker(new LngLat(lastPoint[1], lastPoint[0]), Resource.Drawable.number_marker, lineLayer);
        }

        private async Task<RoutingResponse> GetRoute()
        {
            string url = BuildUrl();
            // The token is never cancelled. A non-success HTTP status raises a WebException from
            // MakeWelvozaHttpRequest, and that exception is not caught here.
            string response = await MakeWelvozaHttpRequest(url, new CancellationToken(false));
            return JsonConvert.DeserializeObject<RoutingResponse>(response);
        }

        private List<LngLat> GetPath(RoutingResponse response)
        {
            List<LngLat> path = new List<LngLat>();

            // An empty list is returned when there is no route. DrawLineGeom then adds an empty
            // line and leaves the map where it is.
            if (response.Routes == null || !response.Routes.Any())
                return path;

            // Only the first route is used. The decoded polylines of all its steps, leg by leg,
            // are joined into one continuous list of points.
            foreach (var leg in response.Routes[0].Legs)
            {
                foreach (var step in leg.Steps)
                {
                    var steppedPolyLinePath = PathOperations.Decode(step.PolyLine);
                    path.AddRange(steppedPolyLinePath);
                }
            }
            return path;
        }

        private string BuildUrl()
        {
            StringBuilder url = new StringBuilder();
            url.Append(Info.UserInfo.MapApiUrl + "/v2/direction?");

            // The first pair becomes the origin and the last pair the destination. With a single
            // point, both are the same pair.
            var start = routingPoints.First();
            var end = routingPoints.Last();
            url.Append("origin=" + start[0] + "," + start[1]);
            url.Append("&destination=" + end[0] + "," + end[1]);

            // Only the points between the first and the last become waypoints. For example, with
            // four points, indices 1 and 2 give "&waypoints=a,b|c,d|", and the trailing pipe is
            // then removed. With two points, no waypoints parameter is added.
            if (routingPoints.Count > 2)
            {
                var viaPoints = routingPoints.Skip(1).Take(routingPoints.Count - 2);
                url.Append("&waypoints=");
                foreach (var viaPoint in viaPoints)
                    url.Append(viaPoint[0] + "," + viaPoint[1] + "|");
                url.Remove(url.Length - 1, 1);
            }

            return url.ToString();
        }

        private async Task<string> MakeWelvozaHttpRequest(string url, CancellationToken can)
        {
            string apiKey = GetString(Resource.String.api_key);
            var client = new HttpClient();

            using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, url))
            {
                // The key read from resources is sent as the Api-Key header on every request.
                requestMessage.Headers.Add("Api-Key", apiKey);

                var response = await client.SendAsync(requestMessage, can);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsStringAsync();
                }
                else
                {
                    // For example, a 401 reply throws "Response status: 401" instead of returning
                    // a body.
                    throw new WebException("Response status: " + (int)response.StatusCode);
                }
            }
        }

        public async Task RequestLocationUpdates(int interval)
        {
            var monitor = new PerfMonitor();
            try
            {
                var client = LocationServices.GetFusedLocationProviderClient(this);
                if (locationRequested)
                {
                    // Removes the callback from the previous request so that only one callback
                    // receives updates at a time.
                    await client.RemoveLocationUpdatesAsync(locationCallback);
                }
                else
                {
                    locationRequested = true;
                }
                var request = new LocationRequest()
                          .SetPriority(LocationRequest.PriorityHighAccuracy)
                          .SetInterval(interval)
                          .SetFastestInterval(interval / 3);
                locationCallback = new LocationCallback();
                locationCallback.LocationResult += LocationCallback_LocationResult;
                client = LocationServices.GetFusedLocationProviderClient(this);
                await client.RequestLocationUpdatesAsync(request, locationCallback, null);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        private void LocationCallback_LocationResult(object sender, LocationCallbackResultEventArgs e)
        {
            ResetAndAddCurrentLocation(e.Result.LastLocation, lineLayer);
        }

        private void ResetAndAddCurrentLocation(Location position, VectorElementLayer layer)
        {
            var markStCr = new MarkerStyleCreator
            {
                Size = 20f
            };
            Bitmap imageToUse;
            // When the fix carries a bearing, the arrow image is rotated by that bearing.
            // Otherwise the plain position image is used.
            if (position.HasBearing)
            {
                imageToUse = currentWithArrowImage.RotateBimap(position.Bearing);
            }
            else
            {
                imageToUse = currentImage;
            }
            markStCr.Bitmap = BitmapUtils.CreateBitmapFromAndroidBitmap(imageToUse);
            MarkerStyle st = markStCr.BuildStyle();

            // Removes only the previous position marker, so the route line and other markers on
            // the same layer stay.
            if (currentPos != null)
                layer.Remove(currentPos);
            currentPos = new Marker(new LngLat(position.Longitude, position.Latitude), st);
            layer.Add(currentPos);
        }

        private void AddMarker(LngLat position, int resourceId, VectorElementLayer layer)
        {
            var markStCr = new MarkerStyleCreator
            {
                Size = 20f,
                Bitmap = BitmapUtils.CreateBitmapFromAndroidBitmap(BitmapFactory.DecodeResource(Resources, resourceId)),
            };
            var markSt = markStCr.BuildStyle();

            var mark = new Marker(position, markSt);
            layer.Add(mark);
        }

        public LineGeom DrawLineGeom(List<LngLat> paths)
        {
            LngLatVector lngLatVector = new LngLatVector();
            foreach (var path in paths)
                lngLatVector.Add(path);

            LineGeom geometry = new LineGeom(lngLatVector);

            Line line = new Line(geometry, GetLineStyle());
            lineLayer.Add(line);
            // With a non-empty path, the map is centred on the route's first point at zoom 18.
            if (paths.Any())
                MapSetPosition(paths.First());
            return geometry;
        }

        LineStyle GetLineStyle()
        {
            var styleCreator = new LineStyleCreator();
            styleCreator.Color = new Org.Welvoza.Graphics.ARGB(2, 119, 189, 190);
            styleCreator.Width = 10;
            styleCreator.StretchFactor = 0;

            return styleCreator.BuildStyle();
        }

        private void MapSetPosition(LngLat startPos)
        {
            map.SetFocalPointPosition(startPos, 0.5f);
            map.SetZoom(18, 0.5f);
        }
    }
}
