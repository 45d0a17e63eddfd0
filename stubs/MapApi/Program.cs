// Stand-in for the map vendor's web API (api.welvoza.org) that the app calls: the direction
// service (MapRoutingActivity) and the static map image (CustomerDetailActivity). The real service
// is not available here; this small ASP.NET Core server on 127.0.0.1 answers the two calls the app
// makes. /v2/direction draws a straight line through origin, waypoints and destination (one leg per
// pair of points, distance by haversine, duration at a fixed speed); /v2/static returns a plain
// grey PNG of the requested size (no map is rendered). The Api-Key header / key parameter is not
// checked: the map service is a tile/routing service, not a licence check, and the app's keys are
// left empty.
// Start: dotnet run --project stubs/MapApi -- [--urls http://127.0.0.1:8041]
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace MapApi
{
    public static class MapApiServer
    {
        public const string DefaultUrl = "http://127.0.0.1:8041";
        const double EarthRadius = 6371000; // metres
        const double Speed = 40 / 3.6;       // metres per second (40 km/h)

        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
                builder.WebHost.UseUrls(DefaultUrl);
            var app = builder.Build();
            app.MapGet("/v2/direction", (string origin, string destination, string waypoints) =>
            {
                // Points come as "latitude,longitude"; waypoints are joined by "|".
                var texts = new List<string> { origin };
                if (!string.IsNullOrEmpty(waypoints))
                    texts.AddRange(waypoints.Split('|'));
                texts.Add(destination);
                var points = new List<double[]>();
                foreach (var text in texts)
                {
                    var parts = text.Split(',');
                    if (parts.Length != 2
                        || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double lat)
                        || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double lng))
                        return Results.BadRequest("bad point: " + text);
                    points.Add(new[] { lat, lng });
                }
                var legs = new List<object>();
                for (int i = 0; i + 1 < points.Count; i++)
                {
                    double distance = Haversine(points[i], points[i + 1]);
                    legs.Add(new
                    {
                        distance = Math.Round(distance),
                        duration = Math.Round(distance / Speed),
                        steps = new[]
                        {
                            new
                            {
                                // Locations go out as [longitude, latitude].
                                start_location = new[] { points[i][1], points[i][0] },
                                polyline = Encode(points[i], points[i + 1]),
                                maneuver = "straight",
                            }
                        }
                    });
                }
                return Results.Json(new { routes = new[] { new { legs } } });
            });
            app.MapGet("/v2/static", (int width, int height) =>
                width < 1 || height < 1
                    ? Results.BadRequest("width and height must be positive")
                    : Results.File(Png(width, height), "image/png"));
            app.Run();
        }

        static double Haversine(double[] a, double[] b)
        {
            double rad = Math.PI / 180;
            double dLat = (b[0] - a[0]) * rad, dLng = (b[1] - a[1]) * rad;
            double h = Math.Pow(Math.Sin(dLat / 2), 2)
                + Math.Cos(a[0] * rad) * Math.Cos(b[0] * rad) * Math.Pow(Math.Sin(dLng / 2), 2);
            return 2 * EarthRadius * Math.Asin(Math.Sqrt(h));
        }

        // The common 5-decimal polyline encoding: latitude then longitude of each point as a
        // zig-zag delta from the previous point, in 5-bit groups offset by 63.
        static string Encode(params double[][] points)
        {
            var sb = new StringBuilder();
            long prevLat = 0, prevLng = 0;
            foreach (var p in points)
            {
                long lat = (long)Math.Round(p[0] * 1e5), lng = (long)Math.Round(p[1] * 1e5);
                EncodeValue(sb, lat - prevLat);
                EncodeValue(sb, lng - prevLng);
                prevLat = lat;
                prevLng = lng;
            }
            return sb.ToString();
        }

        static void EncodeValue(StringBuilder sb, long value)
        {
            long v = value < 0 ? ~(value << 1) : value << 1;
            while (v >= 0x20)
            {
                sb.Append((char)((0x20 | (v & 0x1f)) + 63));
                v >>= 5;
            }
            sb.Append((char)(v + 63));
        }

        // A plain light grey 8-bit greyscale PNG.
        static byte[] Png(int width, int height)
        {
            var raw = new byte[(width + 1) * height];
            for (int y = 0; y < height; y++)
                Array.Fill(raw, (byte)0xE0, y * (width + 1) + 1, width); // filter byte 0, then pixels
            var compressed = new MemoryStream();
            using (var zs = new ZLibStream(compressed, CompressionLevel.Optimal, true))
                zs.Write(raw);
            var ihdr = new byte[13];
            WriteInt(ihdr, 0, width);
            WriteInt(ihdr, 4, height);
            ihdr[8] = 8; // bit depth; colour type 0 (grey), compression, filter, interlace all 0
            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A });
            Chunk(png, "IHDR", ihdr);
            Chunk(png, "IDAT", compressed.ToArray());
            Chunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var buf = new byte[12 + data.Length];
            WriteInt(buf, 0, data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, buf, 4);
            data.CopyTo(buf, 8);
            WriteInt(buf, 8 + data.Length, (int)Crc32(buf.AsSpan(4, 4 + data.Length)));
            s.Write(buf);
        }

        static void WriteInt(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }

        static uint Crc32(ReadOnlySpan<byte> data)
        {
            uint c = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                c ^= b;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            }
            return ~c;
        }
    }
}
