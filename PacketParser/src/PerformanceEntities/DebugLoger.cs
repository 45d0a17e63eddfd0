using PacketParser.Entities;

namespace PerformanceEntities
{
    /// <summary>
    /// The debug logging settings of the running app: its source, whether debug logging is on,
    /// and the area it logs for.
    /// </summary>
    public class DebugLoger
    {
        public static DebugLoger DebugLogerInstance { get; } = new DebugLoger();

        public ENSource Source { get; private set; }
        public bool DebugMode { get; private set; }
        public string AreaName { get; private set; }

        public void init(ENSource source, bool debugMode, string areaName)
        {
            Source = source;
            DebugMode = debugMode;
            AreaName = areaName;
        }
    }
}
