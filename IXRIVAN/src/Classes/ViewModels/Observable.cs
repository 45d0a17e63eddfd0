using System;
using System.Collections.Generic;
using System.Linq;
using IXRIVAN.Interfaces;
using PacketParser.Entities;

namespace IXRIVAN.Classes.ViewModels
{
    /// <summary>
    /// Keeps the subscribed observers and tells each of them about changed values. A failing
    /// observer is logged and does not stop the others.
    /// </summary>
    public abstract class Observable<T> : Interfaces.IObservable<T>
    {
        private readonly List<Interfaces.IObserver<T>> observers = new List<Interfaces.IObserver<T>>();

        public void Subscribe(Interfaces.IObserver<T> observer)
        {
            lock (observers)
                if (observer != null && !observers.Contains(observer))
                    observers.Add(observer);
        }

        public void UnSubscribe(Interfaces.IObserver<T> observer)
        {
            lock (observers)
                observers.Remove(observer);
        }

        public void Notify(T item)
        {
            foreach (var observer in Snapshot())
                Run(() => observer.ValueUpdated(item));
        }

        public void Notify(IEnumerable<T> items)
        {
            foreach (var observer in Snapshot())
                Run(() => observer.ValueUpdated(items));
        }

        private List<Interfaces.IObserver<T>> Snapshot()
        {
            lock (observers)
                return observers.ToList();
        }

        private static async void Run(Func<System.Threading.Tasks.Task> update)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    await update();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
    }
}
