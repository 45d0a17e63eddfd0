using System.Collections.Generic;
using PacketParser.Entities;

namespace PerformanceEntities.Entities
{
    /// <summary>
    /// The buffered measurements handed to PerfMonitor.OnBufferFull.
    /// </summary>
    public class PerfMonitorEventArg : System.EventArgs
    {
        public List<WebPerfMonitor> PerfMonitors { get; set; }
    }
}
