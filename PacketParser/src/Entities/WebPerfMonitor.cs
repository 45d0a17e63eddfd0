using System;

namespace PacketParser.Entities
{
    /// <summary>
    /// One aggregated measurement as it is sent to the monitor service: totals over ExcuteCount
    /// runs of ClassName.FuncName (times in milliseconds, memory in bytes).
    /// </summary>
    public class WebPerfMonitor
    {
        public string ClassName { get; set; }
        public string FuncName { get; set; }
        public long Max { get; set; }
        public long Min { get; set; }
        public string UserDescription { get; set; }
        public long Duration { get; set; }
        public DateTime Start { get; set; }
        public long ExcuteCount { get; set; }
        public long MinMemory { get; set; }
        public long MaxMemory { get; set; }
        public long MemoryUsage { get; set; }
    }
}
