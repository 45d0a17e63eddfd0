using System.Collections.Generic;
using Newtonsoft.Json;

namespace IXRIVAN.Classes.Welvoza
{
    /// <summary>
    /// The direction service's answer: routes, each made of legs between consecutive points, each
    /// made of steps. Locations are [longitude, latitude]; a step's path is an encoded polyline
    /// (see PathOperations.Decode).
    /// </summary>
    class RoutingResponse
    {
        [JsonProperty("routes")]
        public List<Route> Routes { get; set; }

        public class Route
        {
            [JsonProperty("legs")]
            public List<Leg> Legs { get; set; }
        }

        public class Leg
        {
            [JsonProperty("steps")]
            public List<Step> Steps { get; set; }
        }

        public class Step
        {
            [JsonProperty("start_location")]
            public double[] StartLocation { get; set; }

            [JsonProperty("polyline")]
            public string PolyLine { get; set; }

            [JsonProperty("maneuver"), JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
            public Maneuver? Maneuver { get; set; }
        }
    }
}
