using System.Collections.Generic;
using Org.Welvoza.Core;

namespace IXRIVAN.Classes.Welvoza
{
    /// <summary>
    /// Turns an encoded polyline (the common 5-decimal encoding: each coordinate as a zig-zag
    /// delta from the previous one, in 5-bit groups offset by 63) into map points.
    /// </summary>
    static class PathOperations
    {
        public static List<LngLat> Decode(string polyline)
        {
            var points = new List<LngLat>();
            if (string.IsNullOrEmpty(polyline))
                return points;

            int index = 0, lat = 0, lng = 0;
            while (index < polyline.Length)
            {
                lat += NextValue(polyline, ref index);
                lng += NextValue(polyline, ref index);
                points.Add(new LngLat(lng / 1e5, lat / 1e5));
            }
            return points;
        }

        private static int NextValue(string polyline, ref int index)
        {
            int result = 0, shift = 0, b;
            do
            {
                b = polyline[index++] - 63;
                result |= (b & 0x1f) << shift;
                shift += 5;
            } while (b >= 0x20 && index < polyline.Length);
            return (result & 1) != 0 ? ~(result >> 1) : result >> 1;
        }
    }
}
