/*
 * A bounded FIFO over ConcurrentQueue that, when full, drops the oldest item to make room for each
 * new one. The constructor and methods catch exceptions, log them through WebErrorLog, and return
 * false or null instead of throwing.
 */
using PacketParser.Entities;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace ClientHub
{
	internal class CircularConcurrentQueue<T> : IEnumerable<T>
    {

        #region Fields

        private ConcurrentQueue<T> items;

        #endregion

        #region Properties

        /// <summary>
        /// This is checked only when adding. Lowering it never trims existing items, and each
        /// enqueue removes at most one item, so Count can stay above Capacity.
        /// </summary>
        public int Capacity { get; set; }

		public int Count { get { return items.Count; } }

		#endregion

		#region Constructors

		public CircularConcurrentQueue(int capacity)
        {
			var mon = new PerfMonitor();
			try
			{
				this.items = new ConcurrentQueue<T>();
				Capacity = capacity;
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				mon.Dispose();
			}
		}
		#endregion

		#region Methods

		public IEnumerator<T> GetEnumerator()
		{
			var mon = new PerfMonitor();
			try
			{
				// The ConcurrentQueue enumerator walks a snapshot, so changes made during
				// iteration are not seen.
				return items.GetEnumerator();
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				return null;
			}
			finally
			{
				mon.Dispose();
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			var mon = new PerfMonitor();
			try
			{
				return GetEnumerator();
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				return null;
			}
			finally
			{
				mon.Dispose();
			}
		}

		public bool TryEnqueue(T item)
		{
			try
			{
				//check capacity
				if (items.Count >= Capacity)
				{
					T tempItem;
					// With Capacity 3 holding A, B, C, enqueuing D removes A and leaves B, C, D.
					// If the queue was emptied first, nothing is added and false is returned.
					if (items.TryDequeue(out tempItem))
					{
						items.Enqueue(item);
					}
					else
					{
						return false;
					}
				}
				else
				{
					items.Enqueue(item);
				}
				return true;
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}

			return false;
		}

		public bool TryDequeue(out T result)
		{
			var mon = new PerfMonitor();
			try
			{
				return items.TryDequeue(out result);
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				result = default(T);
				return false;
			}
			finally
			{
				mon.Dispose();
			}
		}

		#endregion

	}
}
