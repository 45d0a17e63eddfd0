/*
 * Routes incoming last-price packets to event handlers and builds outgoing last-price packets.
 * DataReceived casts the packet's action code to LastPriceActions, wraps the packet with its
 * connection in event args, and awaits Utilities.RaiseEvent with the connection's cancellation
 * token. The static Generate methods turn collections into packets tagged PacketType.WebLastPrice
 * and the matching action code. One shared instance is exposed through a nested holder class.
 * Dispose clears handlers once, guarded by IsDisposed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public partial class WebLastPrice : Serializable<WebLastPrice>, ILastPrice, IReceiver
    {
        public bool IsDisposed { get; set; }

        public int PartitionId { get; set; }

        public DateTime Date { get; set; }

        public decimal Price { get; set; }

        public Guid PrdGuid { get; set; }

        public Guid TafsilGuid { get; set; }

        public DateTime Modified { get; set; }

        public bool Invalidated { get; set; }

        #region Imp_IReceiver

        /// <summary>
        /// Info: بسته های دریافت شده در این قسمت پردازش میشوند
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebLastPrice>, Task> OnReadResponse;

        /// <summary>
        /// Info: در حالتی که کاربر بسته جدیدی اضافه، ویرایش یا حذف کند این بسته به دیتابیس بک اند ارسال می شود و در آن قسمت ذخیره میشود
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebLastPrice>, Task> OnSaveRequest;

        /// <summary>
        /// Info: بسته های دریافت شده در این قسمت پردازش میشوند
        /// </summary>
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        /// <summary>
        /// Info: در رخدادی که نیاز به همگام سازی اطلاعات بین دو کاربر باشد از بسته های رخداد داده شده در این قسمت استفاده میکنیم
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebLastPrice>, Task> OnSync;

        /// <summary>
        /// Info: بسته های دریافت شده در این قسمت پردازش میشوند
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            // The monitor is disposed in the finally block, so it ends on every path, including
            // the early return and a rethrown cancellation.
            PerfMonitor pn = new PerfMonitor();
            try
            {
                // Codes with no case here, such as Unknown, ReadRequest, Reset or any undefined
                // number, fall through the switch and the call does nothing.
                switch ((LastPriceActions)pack.PacketActions)
                {
                    case LastPriceActions.SaveRequest:
                        ConnectionEventArgs<WebLastPrice> e = new ConnectionEventArgs<WebLastPrice>(pack, ConnectionUniqueId, Connection);
                        await Utilities.RaiseEvent(OnSaveRequest, this, e, Connection.cancellationToken);
                        break;
                    case LastPriceActions.SaveResponse:
                        SaveResponseEventArgs se = new SaveResponseEventArgs(pack, ConnectionUniqueId, Connection);
                        await Utilities.RaiseEvent(OnSaveResponse, this, se, Connection.cancellationToken);
                        break;
                    case LastPriceActions.ReadResponse:
                        // With no read or sync handler attached, the method returns before
                        // building event args; the finally block still runs.
                        if (OnReadResponse == null && OnSync == null) return;
                        ConnectionEventArgs<WebLastPrice> e2 = new ConnectionEventArgs<WebLastPrice>(pack, ConnectionUniqueId, Connection);
                        // Any exception from the read or sync handlers is logged and swallowed
                        // here, including OperationCanceledException, which the outer handler
                        // would otherwise rethrow.
                        try
                        {
                            // The packet's IsSynced flag picks exactly one event: OnSync for
                            // synced packets, OnReadResponse otherwise.
                            if (pack.IsSynced)
                                await Utilities.RaiseEvent(OnSync, this, e2, Connection.cancellationToken);
                            else
                                await Utilities.RaiseEvent(OnReadResponse, this, e2, Connection.cancellationToken);
                        }
                        catch (Exception ex)
                        {
                            WebErrorLog.ErrorLogInstance.StartLog(ex);
                        }
                        break;
                }
            } catch (OperationCanceledException) { throw; }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
            finally {pn.Dispose(); }
        }

        #endregion

        #region Singletone
        /// <summary>
        /// The instance is created by the nested class's static field initializer, which the
        /// runtime runs once per application domain.
        /// </summary>
        public static WebLastPrice WebLastPriceInstance => Nested.Instance;
        #endregion

        #region Methods
        /// <summary>
        /// Null or empty input throws NullReferenceException before the try, so it reaches the
        /// caller. Any failure inside the try is logged and null is returned. partitionId and
        /// isSync are passed to GeneratePackets.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebLastPrice> items, int partitionId, bool isSync=false)
        {
            if (items == null || items.Count() <= 0) throw new NullReferenceException();
            PerfMonitor pn = new PerfMonitor();
            try
            {
                if (items == null || (items != null && items.Count() == 0)) throw new NullReferenceException("جنریت لیست تهی در  LastPriceActions readresponse");
                else return items?.GeneratePackets(PacketType.WebLastPrice, (short)LastPriceActions.ReadResponse, isSync: isSync, partitionId: partitionId);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
            finally {pn.Dispose(); }
        }

        /// <summary>
        /// Unlike the read-response builder, the null or empty check is inside the try, so the
        /// exception is logged and then rethrown, as is any other failure.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebLastPrice> prices, int partitionId)
        {
            PerfMonitor pn = new PerfMonitor();
            try
            {
                if (prices == null || prices.Count() <= 0) throw new NullReferenceException();
                return prices?.GeneratePackets(PacketType.WebLastPrice, (short)LastPriceActions.SaveRequest,partitionId:partitionId);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
            finally {pn.Dispose(); }
        }

        /// <summary>
        /// A null collection throws before the try. An empty one throws inside it, is logged, and
        /// yields null. The request id is passed to GeneratePackets, and no partition id is given.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses, Guid RequestId)
        {
            if (responses == null) throw new NullReferenceException();
            PerfMonitor pn = new PerfMonitor();
            try
            {
                if (responses == null || (responses != null && responses.Count() == 0)) throw new NullReferenceException();
                else return responses?.GeneratePackets(PacketType.WebLastPrice, (int)LastPriceActions.SaveResponse, RequestId: RequestId);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
            finally {pn.Dispose(); }
        } 
        #endregion

        #region Destroy
        /// <summary>
        /// Info: Dispose all Events
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Repeat calls return here, so handlers are cleared only on the first call.
                if (IsDisposed == true) return;
                else IsDisposed = true;
                if (OnSaveRequest != null) OnSaveRequest = null;
                if (OnSaveResponse != null) OnSaveResponse = null;
                if (OnSync != null) OnSync = null;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        #endregion
    }

    public partial class WebLastPrice
    {
        #region Singolton Pattern
        private class Nested
        {
            internal static readonly WebLastPrice Instance = new WebLastPrice();
        }
        #endregion

        #region Enum
        /// <summary>
        /// Packet Actions Definition
        /// </summary>
        internal enum LastPriceActions : int
        {
            /// <summary> کد هویتی نامشخص</summary>
            [PersianName("نامشخص")]
            Unknown = 0,
            [PersianName("درخواست ذخیره")]
            SaveRequest = 1,
            [PersianName("پاسخ به درخواست ذخیره")]
            SaveResponse = 2,
            [PersianName("درخواست خواندن")]
            ReadRequest = 5,
            /// <summary>
            /// This is the only read-side action that DataReceived handles, for both plain reads
            /// and sync.
            /// </summary>
            [PersianName("سینک")]
            ReadResponse = 6,
            /// <summary>
            /// DataReceived has no case for Reset, so an incoming Reset packet is ignored.
            /// </summary>
            [PersianName("ریست")]
            Reset = 7,
        } 
        #endregion
    }
}
