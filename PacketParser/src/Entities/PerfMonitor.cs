using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PerformanceEntities.Entities;

namespace PacketParser.Entities
{
    /// <summary>
    /// Measures one block of code from construction to Dispose. While IsAvtive is set, each
    /// measurement is added to a shared buffer keyed by class and function; once SendCount entries
    /// are buffered and SendDelay minutes have passed since the last hand-over, the buffer is
    /// handed to OnBufferFull of PerfMonitorInstance and cleared.
    /// </summary>
    public class PerfMonitor : IDisposable
    {
        public static bool IsAvtive { get; set; }
        public static short SendCount { get; set; }
        public static short SendDelay { get; set; }
        public static PerfMonitor PerfMonitorInstance { get; } = new PerfMonitor(nameof(PerfMonitorInstance));

        public event Func<object, PerfMonitorEventArg, Task> OnBufferFull;

        private static readonly ConcurrentDictionary<string, WebPerfMonitor> _buffer = new ConcurrentDictionary<string, WebPerfMonitor>();
        private static DateTime _lastSend = DateTime.Now;

        private readonly Stopwatch _watch;
        private readonly DateTime _start;
        private readonly long _startMemory;
        private readonly string _funcName;
        private readonly string _className;
        private bool _disposed;

        public PerfMonitor([CallerMemberName] string funcName = "", [CallerFilePath] string sourceFilePath = "")
        {
            _funcName = funcName;
            _className = Path.GetFileNameWithoutExtension(sourceFilePath?.Replace('\\', '/') ?? "");
            _start = DateTime.Now;
            if (IsAvtive)
            {
                _startMemory = GC.GetTotalMemory(false);
            }
            _watch = Stopwatch.StartNew();
        }

        public static string GetCallerFile([CallerFilePath] string sourceFilePath = "")
        {
            return sourceFilePath;
        }

        public void Dispose()
        {
            Dispose("");
        }

        public void Dispose(string userDescription)
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            _watch.Stop();
            if (!IsAvtive)
            {
                return;
            }
            try
            {
                var duration = _watch.ElapsedMilliseconds;
                var memory = GC.GetTotalMemory(false) - _startMemory;
                _buffer.AddOrUpdate(_className + "." + _funcName,
                    k => new WebPerfMonitor { ClassName = _className, FuncName = _funcName, UserDescription = userDescription, Start = _start, Duration = duration, Max = duration, Min = duration, ExcuteCount = 1, MemoryUsage = memory, MaxMemory = memory, MinMemory = memory },
                    (k, m) =>
                    {
                        lock (m)
                        {
                            m.Duration += duration;
                            m.Max = Math.Max(m.Max, duration);
                            m.Min = Math.Min(m.Min, duration);
                            m.ExcuteCount++;
                            m.MemoryUsage += memory;
                            m.MaxMemory = Math.Max(m.MaxMemory, memory);
                            m.MinMemory = Math.Min(m.MinMemory, memory);
                        }
                        return m;
                    });
                if (_buffer.Count >= SendCount && (DateTime.Now - _lastSend).TotalMinutes >= SendDelay)
                {
                    _lastSend = DateTime.Now;
                    var monitors = new List<WebPerfMonitor>();
                    foreach (var key in _buffer.Keys)
                    {
                        if (_buffer.TryRemove(key, out var monitor))
                            monitors.Add(monitor);
                    }
                    _ = PerfMonitorInstance.OnBufferFull.RaiseEvent(PerfMonitorInstance, new PerfMonitorEventArg { PerfMonitors = monitors }, default);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
