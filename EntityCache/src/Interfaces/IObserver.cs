using System;

namespace EntityCache.Interfaces
{
    /// <summary>
    /// A subscriber of an Obsevable; it is disposed when the observable releases its observers.
    /// </summary>
    public interface IObserver : IDisposable
    {
    }
}
