// Stand-in for the map SDK's MapView: an Android view that keeps the map's layers and camera (focal
// point, zoom, bearing) as plain state and passes map clicks from the host to its listener. No tiles
// are drawn and camera animations end at once.
using System;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Org.Welvoza.Core;
using Org.Welvoza.Services;
using Org.Welvoza.Vectorelements;

namespace Org.Welvoza.UI
{
    [Register("org/welvoza/ui/MapView", DoNotGenerateAcw = true)]
    public class MapView : View
    {
        public MapView(Context context) : base(context)
        {
        }

        public MapView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Org.Welvoza.Components.Layers Layers { get; } = new MapLayers();

        public MapEventListener MapEventListener { get; set; }

        public LngLat FocalPointPosition { get; private set; }

        public float Zoom { get; private set; }

        public float Bearing { get; private set; }

        public void SetFocalPointPosition(LngLat pos, float durationSeconds)
        {
            FocalPointPosition = pos;
            MapEventListener?.OnMapMoved();
        }

        public void SetZoom(float zoom, float durationSeconds)
        {
            Zoom = zoom;
            MapEventListener?.OnMapMoved();
        }

        public void SetBearing(float bearing, float durationSeconds)
        {
            Bearing = bearing;
            MapEventListener?.OnMapMoved();
        }

        /// <summary>
        /// A tap, long press or double tap of the user at a map position (for the host).
        /// </summary>
        public void PerformMapClick(ClickType clickType, double lng, double lat)
        {
            MapEventListener?.OnMapClicked(new MapClickData(clickType, new LngLat(lng, lat)));
        }

        /// <summary>
        /// The map on the host's screen: camera and, layer by layer, the tile layers and the markers and lines.
        /// </summary>
        protected override string Describe()
        {
            string At(LngLat p) => p == null ? "-" : p.GetX() + "," + p.GetY();
            var layers = ((MapLayers)Layers).All.Select(l => l is ElementLayer e
                ? "[" + string.Join(" ", e.Elements.Select(el => el is Marker m ? "marker " + At(m.Pos) : "line")) + "]"
                : (l as TileLayer)?.Kind);
            return base.Describe() + " center " + At(FocalPointPosition) + " zoom " + Zoom + " bearing " + Bearing + " layers: " + string.Join(" ", layers);
        }
    }

    /// <summary>
    /// Receives the map's events; the app overrides the ones it needs.
    /// </summary>
    [Register("org/welvoza/ui/MapEventListener", DoNotGenerateAcw = true)]
    public class MapEventListener : Java.Lang.Object
    {
        public virtual void OnMapClicked(ClickData mapClickInfo)
        {
        }

        public virtual void OnMapMoved()
        {
        }
    }

    class MapClickData : ClickData
    {
        readonly ClickType clickType;
        readonly LngLat clickPos;

        public MapClickData(ClickType clickType, LngLat clickPos) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            this.clickType = clickType;
            this.clickPos = clickPos;
        }

        public override ClickType ClickType => clickType;

        public override LngLat ClickPos => clickPos;
    }
}
