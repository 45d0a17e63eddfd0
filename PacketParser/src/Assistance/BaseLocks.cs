/*
 * Hands out one SemaphoreSlim per string key, each created with a count of one so only one holder
 * enters at a time, and keeps them in a TimingCache whose entry times are refreshed through
 * UpdateTime. A single private lock object serializes the lookup-or-create step, so two callers
 * asking for the same key at the same moment get the same semaphore.
 */
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Assistance
{
    public class BaseLocks
    {
        /// <summary>
        /// Keyed by the caller's string, with each value wrapping one semaphore; protected so
        /// subclasses can reach the cache directly.
        /// </summary>
        protected TimingCache<string, MapperItemContainer<SemaphoreSlim>> _locks;
        private readonly object _semaphoreSync = new object();

        public BaseLocks()
        {
            _locks =
                new TimingCache<string, MapperItemContainer<SemaphoreSlim>>(
                    new MapperItemContainer<SemaphoreSlim>());
            _locks.OnCollect += _locks_OnCollect;
        }
        private async Task _locks_OnCollect(object arg1, List<string> arg2)
        {
        }
        /// <summary>
        /// Callers wait on and release the returned semaphore themselves. If the lookup throws, the
        /// key's entry is removed and the error is logged unless its message mentions a disposed
        /// semaphore; the method then returns the semaphore built before the throw, or null.
        /// </summary>
        public virtual SemaphoreSlim GetSemaphore(string guid)
        {
            MapperItemContainer<SemaphoreSlim> semaphore = null;
            try
            {
                lock (_semaphoreSync)
                {
                    // A missing entry and a stored null entry both lead to a fresh semaphore.
                    if (!_locks.TryGetValue(guid, out semaphore) || semaphore == null)
                    {
                        semaphore = new MapperItemContainer<SemaphoreSlim> { Value = new SemaphoreSlim(1, 1) };
                        _locks.UpdateTime(guid, semaphore);
                    }
                    else
                    {
                        return semaphore.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                _locks.TryRemove(guid, out _);
                if (!ex.Message.Contains("The semaphore has been disposed"))
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return semaphore?.Value;
        }
    }
}
