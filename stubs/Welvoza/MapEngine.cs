// Stand-in for the map SDK's native engine behind the Org.Welvoza bindings: it answers the Java calls the
// app makes on bound objects (a LngLat keeps the x/y it was made with). Everything else stays
// unanswered and returns defaults.
using System.Runtime.CompilerServices;
using Java.Interop;

namespace Org.Welvoza.Core
{
    static unsafe class MapEngine
    {
        static readonly ConditionalWeakTable<IJavaPeerable, double[]> lngLats = new ConditionalWeakTable<IJavaPeerable, double[]>();

        [ModuleInitializer]
        internal static void Start()
        {
            JniPeerMembers.Backend += Answer;
        }

        static object Answer(string jniType, string id, IJavaPeerable self, JniArgumentValue* args)
        {
            if (jniType != "org/welvoza/core/LngLat" || self == null)
                return null;
            switch (id)
            {
                case "<init>(DD)V":
                    lngLats.AddOrUpdate(self, new[] { args[0].d, args[1].d });
                    return null;
                case "getX.()D":
                    return lngLats.TryGetValue(self, out var x) ? x[0] : null;
                case "getY.()D":
                    return lngLats.TryGetValue(self, out var y) ? y[1] : null;
            }
            return null;
        }
    }
}
