/*
 * Observer pair whose names match System's IObservable and IObserver, so code importing both
 * namespaces must qualify them. Subjects notify single items or batches, and observers handle both
 * cases asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IXRIVAN.Interfaces
{
    public interface IObservable<T>
    {
        void Subscribe(IObserver<T> observer);
        void UnSubscribe(IObserver<T> observer);

        void Notify(T item);
        void Notify(IEnumerable<T> items);
    }

    public interface IObserver<T>
    {
        Task ValueUpdated(T item);
        Task ValueUpdated(IEnumerable<T> items);
    }
}
