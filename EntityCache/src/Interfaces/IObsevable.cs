/*
 * Declares subscribe and unsubscribe for IObserver instances, plus an asynchronous
 * DisposeObservers.
 */
using EntityCache.Interfaces;
using System;
using System.Threading.Tasks;

namespace EntityCache.Interfaces
{
    public interface IObsevable
    {
        void Subscribe(IObserver observer);
        void UnSubscribe(IObserver observer);
        Task DisposeObservers();
    }
}
