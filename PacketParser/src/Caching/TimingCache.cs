using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Connection;
using PacketParser.Entities;
using PacketParser.Mapping;
using SharedPerformanceEntites.Entities.Interfaces;

namespace PacketParser.Caching
{
    /// <summary>
    /// Cache whose entries are dropped after CachingTime seconds without access. A background sweep
    /// runs while entries exist and raises OnCollect with the keys it removed.
    /// </summary>
    public class TimingCache<Key, T> : INpDisposable where T : class, new()
    {
        readonly object loc = new object();
        ConcurrentDictionary<Key, T> Entities = new ConcurrentDictionary<Key, T>();
        ConcurrentDictionary<Key, DateTime> timeDic = new ConcurrentDictionary<Key, DateTime>();
        IItemMapper<T, T> _defaiultMapping;
        public event Func<object, List<Key>, Task> OnCollect;
        Task _CollectEntity;
        private bool isRunning;
        private bool isNewable;

        /// <summary>
        /// Never throws: a failure, including a null mapping, is only logged and the cache is still
        /// built.
        /// </summary>
        public TimingCache(IItemMapper<T, T> defaultMapping, int CachingTimeSecends = 60)
        {
            // The step counter is written to the log to show where a failure happened.
            var line = 0;
            try
            {
                line = 1;
                if (defaultMapping == null)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(string.Format("defaultMapping is null!!//Line:{0}", line));
                }
                line = 2;
                _defaiultMapping = defaultMapping;
                line = 3;
                CachingTime = CachingTimeSecends;
                line = 4;
                // T must be a class, so only string can match this list; for string the stored
                // item is replaced rather than mapped into.
                if (typeof(T) == typeof(Guid) ||
                    typeof(T) == typeof(DateTime) ||
                    typeof(T) == typeof(string) ||
                    typeof(T) == typeof(short) ||
                    typeof(T) == typeof(int) ||
                    typeof(T) == typeof(long) ||
                    typeof(T) == typeof(decimal) ||
                    typeof(T) == typeof(double) ||
                    typeof(T) == typeof(float) ||
                    typeof(T) == typeof(bool) ||
                    typeof(T) == typeof(byte))
                {
                    isNewable = false;
                }
                else
                {
                    isNewable = true;
                }
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp, string.Format("Line:{0}", line));
            }
        }

        public int Count()
        {
            return this.Entities.Count;
        }

        public int CachingTime { get; set; }

        /// <summary>
        /// The timestamp is refreshed even for a null item, but only a non-null item is stored and
        /// starts the sweep.
        /// </summary>
        public void UpdateTime(Key key, T item)
        {
            var line = 0;
            try
            {
                line = 1;
                if (!timeDic.TryGetValue(key, out var oldtime))
                {
                    line = 2;
                    timeDic.TryAdd(key, DateTime.Now);
                }
                else
                {
                    line = 3;
                    // If another thread changed the time since it was read, this update is skipped
                    // and that thread's time stays.
                    timeDic.TryUpdate(key, DateTime.Now, oldtime);
                }

                line = 4;
                if (item != null && !item.Equals(default(T)))
                {
                    line = 5;
                    // Between this removal and the add below, readers do not find the key.
                    this.Entities.TryRemove(key, out var defaultItem);
                    line = 6;
                    if (defaultItem != null && !defaultItem.Equals(default(T)))
                    {
                        line = 7;
                        if (defaultItem != item)
                        {
                            line = 8;
                            if (isNewable)
                            {
                                // Copying into the instance already cached keeps references held
                                // elsewhere pointing at current data.
                                _defaiultMapping.Map(item, defaultItem); // keep default item & copy data to it => to keep data in another part of programm
                            }
                            else
                            {
                                defaultItem = item;
                            }
                        }

                        line = 10;
                    }
                    else
                    {
                        defaultItem = item;
                    }
                    line = 11;
                    // If another thread added the key after the removal above, this add fails and
                    // that thread's value stays.
                    this.Entities.TryAdd(key, defaultItem); // change existing key added by another thread or updated key value

                    line = 12;
                    // Checked again under the lock so that only one sweep task starts.
                    if (!isRunning)
                    {
                        lock (loc)
                        {
                            line = 13;
                            if (!isRunning)
                            {
                                line = 14;
                                isRunning = true;
                                line = 15;
                                _CollectEntity = new Task(CollectEntity); // work in back ground
                                line = 16;
                                _CollectEntity.Start();
                            }
                            line = 17;
                        }
                    }
                    line = 20;
                }
                line = 21;
            }
            catch (ThreadAbortException)
            {
                // whatever, no problem 
            }
            catch (System.NullReferenceException exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp, string.Format("Line:{0} item:{1}", line, item?.ToString() ?? "Null"));
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp, string.Format("Line:{0} item:{1}", line, item?.ToString() ?? "Null"));
            }
        }

        /// <summary>
        /// Stops once the cache is empty; the next UpdateTime with an item starts it again. Sweeps
        /// run every 30 seconds, so with CachingTime 60 an entry goes 60 to about 90 seconds after
        /// its last access.
        /// </summary>
        private async void CollectEntity()
        {
            try
            {
                isRunning = true;
                while (this.Entities?.Count > 0)
                {
                    // Keys is taken as a snapshot; keys added during the loop wait for the next
                    // sweep.
                    var timeKeys = timeDic.Keys;// to avoid lock on ConcurrentDictionary
                    var removeKeys = new List<Key>();
                    foreach (var key in timeKeys)
                    {
                        if (timeDic.TryGetValue(key, out var timeRet))
                        {
                            // Strictly greater: an entry exactly CachingTime seconds old is kept.
                            if (DateTime.Now.Subtract(timeRet).TotalSeconds > CachingTime)
                            {
                                removeKeys.Add(key);
                            }
                        }
                    }
                    if (removeKeys?.Count > 0)
                    {
                        Clear(removeKeys);
                    }

                    await Task.Delay(TimeSpan.FromSeconds(30)); // to avoid high consumption on CPU
                }
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
            finally
            {
                isRunning = false;
            }
        }

        /// <summary>
        /// Only the value is removed; its timestamp stays until a sweep or Clear drops it.
        /// </summary>
        public bool TryRemove(Key key, out T item)
        {
            return this.Entities.TryRemove(key, out item);
        }

        /// <summary>
        /// Only keys that still have a timestamp are removed. OnCollect is raised, even with an
        /// empty list, only when some timestamp existed.
        /// </summary>
        public void Clear(IEnumerable<Key> items)
        {
            try
            {
                if (timeDic?.Count > 0)
                {
                    var removedKeys = new List<Key>();
                    if (items != null && items.Count() > 0)
                    {
                        foreach (var key in items)
                        {
                            if (key != null && timeDic.ContainsKey(key))
                            {
                                timeDic.TryRemove(key, out var d);// to avoid lock on ConcurrentDictionary
                                this.Entities.TryRemove(key, out var v);// to avoid lock on ConcurrentDictionary
                                removedKeys.Add(key);
                            }
                        }
                    }

                    // The returned Task is not awaited, so handlers do not hold up the sweep.
                    OnCollect?.Invoke(this, removedKeys);
                }
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }

        /// <summary>
        /// A hit refreshes the entry's time; a null key returns false without a lookup.
        /// </summary>
        public bool TryGetValue(Key key, out T ret)
        {
            if (key == null)
            {
                ret = null;
                return false;
            }
            var tryRet = this.Entities.TryGetValue(key, out ret);
            if (tryRet)
            {
                timeDic.TryRemove(key, out var d);
                timeDic.TryAdd(key, DateTime.Now);
            }
            return tryRet;
        }

        internal void Remove(Key item)
        {
            timeDic.TryRemove(item, out var t);
            this.Entities.TryRemove(item, out var r);
        }

        /// <summary>
        /// OnCollect receives every key before both maps are emptied.
        /// </summary>
        public void ClearAll()
        {
            using (var perf = new PerfMonitor())
            {
                try
                {
                    if (this.OnCollect != null)
                    {
                        if (timeDic?.Count > 0)
                        {
                            List<Key> remKeys = timeDic.Keys?.ToList();
                            this.OnCollect?.Invoke(this, remKeys);
                        }
                    }

                    timeDic.Clear(); // to avoid lock on ConcurrentDictionary
                    this.Entities.Clear(); // to avoid lock on ConcurrentDictionary
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                }
            }
        }

        /// <summary>
        /// Every entry's time is refreshed, so reading all keeps all alive.
        /// </summary>
        public List<T> GetAll()
        {
            foreach (var key in timeDic.Keys)
            {
                if (timeDic.TryGetValue(key, out var oldTime))
                {
                    timeDic.TryUpdate(key, DateTime.Now, oldTime);
                }
            }
            return this.Entities.Values?.ToList();
        }

        /// <summary>
        /// Only empties the maps; a running sweep ends on its own once it sees the cache empty.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                IsDisposed = true;
                timeDic.Clear(); // to avoid lock on ConcurrentDictionary
                this.Entities.Clear(); // to avoid lock on ConcurrentDictionary
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }

        public bool IsDisposed { get; private set; }
    }
}
