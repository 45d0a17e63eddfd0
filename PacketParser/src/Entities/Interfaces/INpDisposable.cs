using System;

namespace SharedPerformanceEntites.Entities.Interfaces
{
    /// <summary>
    /// A disposable that tells whether it was already disposed.
    /// </summary>
    public interface INpDisposable : IDisposable
    {
        bool IsDisposed { get; }
    }
}
