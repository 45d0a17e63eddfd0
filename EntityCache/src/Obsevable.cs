/*
 * Keeps a concurrent list of IObserver subscribers and disposes all of them in one pass when
 * DisposeObservers is called. The isDisposed flag allows only that one pass, and the list is then
 * replaced with an empty one.
 */
using EntityCache.Interfaces;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache
{
    public class Obsevable : IObsevable
    {
        private bool isDisposed;
        private ConcurrentList<IObserver> observers = new ConcurrentList<IObserver>();

        public async Task DisposeObservers()
        {
            try
            {
                // Once isDisposed is true it is never reset, so observers subscribed after
                // disposal land in the new list and are not disposed by later calls.
                if (isDisposed != true && observers != null)
                {
                    isDisposed = true;
                    foreach (var item in observers)
                    {
                        // Null entries are skipped, so a null passed to Subscribe does not stop
                        // the loop.
                        item?.Dispose();
                    }
                    observers = new ConcurrentList<IObserver>();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }


        public void Subscribe(IObserver observer)
        {
            try
            {
                // Failures in Subscribe and UnSubscribe are logged and swallowed, so callers never
                // see an exception.
                observers.Add(observer);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public void UnSubscribe(IObserver observer)
        {
            try
            {
                observers.Remove(observer);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }


}
