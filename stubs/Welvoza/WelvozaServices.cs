// Stand-in for the map SDK's service factory: makes the map's layers (base map, traffic, vector
// elements). Tiles are neither fetched nor cached.
using Org.Welvoza.Layers;

namespace Org.Welvoza.Services
{
    public enum WelvozaMapStyle
    {
        StandardDay,
    }

    public static class WelvozaServices
    {
        public static Layer CreateBaseMap(WelvozaMapStyle style) => new TileLayer("base:" + style);

        public static Layer CreateBaseMap(WelvozaMapStyle style, string cacheDir, int cacheSize) => new TileLayer("base:" + style);

        public static Layer CreateTrafficLayer() => new TileLayer("traffic");

        public static VectorElementLayer CreateVectorElementLayer() => new ElementLayer();
    }
}
