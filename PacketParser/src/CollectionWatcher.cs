/*
 * Buffers keyed items and hands them out in batches through the DataReady event. Add stores an
 * item under its key. A batch is raised when the count passes the limit, when a timed loop wakes,
 * or when FlushAsync is called. Each batch is drained from the shared concurrent dictionary, so an
 * item goes to at most one batch. The timed loop runs while items are waiting and ends once the
 * dictionary is empty, and Add restarts it through the TimeOutEnable flag.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser
{
    public class CollectionWatcher<K,T> : IDisposable where T : class, new()
    {
        private ConcurrentDictionary<K,T> _dic;
        private readonly int _timeOutMiliSeconds;
        private readonly short _maxCollections;
        /// <summary>
        /// True while the timed loop is running; Add reads it to decide whether a new loop must be
        /// started.
        /// </summary>
        private bool TimeOutEnable;
        public CollectionWatcher(int TimeOutMiliSeconds, short MaxCollections, IItemMapper<T, T> defaultMapping)
        {
            try
            {

                _timeOutMiliSeconds = TimeOutMiliSeconds;
                _maxCollections = MaxCollections;
                Task.Run(async () => { await TimeOutTask(); });
                _dic = new ConcurrentDictionary<K, T>();
            }
            catch (Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex);}
        }
        public event Func<object, List<T>, Task> DataReady;
        [XmlIgnore, JsonIgnore]
        public bool IsDisposed { get; private set; }
         
        /// <summary>
        /// Waits _timeOutMiliSeconds, raises whatever is pending, and repeats while Count() is
        /// above zero, so once a batch drains everything the loop ends and clears the flag.
        /// </summary>
        private async Task TimeOutTask()
        {
            while (Count() > 0)
            {
                try
                {
                    TimeOutEnable = true;
                    await Task.Delay(_timeOutMiliSeconds);
                    await RaiseDataReadyAsync();
                }
                catch (Exception ex)
                { WebErrorLog.ErrorLogInstance.StartLog(ex); }
             
            }
            TimeOutEnable = false;

        }

        public async Task Add(K key,T item)
        {
            var step = 0;
            try
            {
                step = 1;
                if (item != null)
                {
                    // A key already present keeps its first item, and a later item with the same
                    // key is dropped.
                    if(!_dic.ContainsKey(key))
                       _dic.TryAdd(key,item);
                   
                }


                // For example, with MaxCollections 100 the 101st stored item starts a batch; the
                // raise runs on the thread pool and Add does not wait for it.
                if (_dic.Count() > _maxCollections)
                {
                    step = 4;
                    Task.Run(() => RaiseDataReadyAsync());
                }


                if (Count() > 0 && !TimeOutEnable)
                {
                    step = 5;
                    Task.Run(async () => { await TimeOutTask(); });
                }
          
            }
            catch(Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex, $"add(IEnumerable<T> items) Line:{step}"); }
        }
        private async Task RaiseDataReadyAsync()
        {
            List<T> lst;
            try
            {
                if (IsDisposed)
                    return;
                if (DataReady == null)
                    return;
                if (_dic == null || _dic.Count() <= 0)
                    return;

                lst = new List<T>();
                // Each value is kept only if this call removed its key, so a key taken by a
                // concurrent raise is skipped rather than sent twice.
                foreach (var key in _dic.Keys)
                {
                    T value;
                    if (_dic.TryRemove(key, out value))
                        lst.Add(value);
                }
                // Handlers run on the thread pool with the drained list, and this method returns
                // without awaiting them.
                Task.Run(() => DataReady(this, lst));
         

            }
            catch(Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        public int Count()
        {
            // A disposed watcher, whose dictionary is null, reports zero.
            return _dic?.Count()??0;
        }
        public async Task FlushAsync()
        {
            await RaiseDataReadyAsync();
        }


        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                IsDisposed = true;

                // Items still waiting are discarded here, not raised to DataReady.
                _dic?.Clear();
                _dic = null;

            }
            catch (Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
    }
}
