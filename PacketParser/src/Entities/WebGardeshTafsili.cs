/*
 * Models one accounting detail row (amounts, quantities, account codes, product and document
 * identifiers) and carries the packet exchange for lists of such rows. The static Generate methods
 * build outgoing packets of type PacketType.GardeshTafsili, each tagged with an action code from
 * GardeshTafsiliActions. DataReceived takes an incoming packet, switches on that code and awaits
 * the matching event, so subscribers do the real work. A read request carries its
 * GardeshTafsiliReadEventArgs as packet argument index 1, and DataReceived parses it back from
 * that same index. The display properties are computed from stored values and ignore writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

using Newtonsoft.Json;
using PacketParser.EventArgs;
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities {

	/// <summary>
	/// Description of WebGardeshTafsili.
	/// </summary>
	[Serializable]
	public class WebGardeshTafsili : Serializable<WebGardeshTafsili>, IReceiver, IGardeshTafsil, IHasGuid {
		#region constans
		private const int ChunckSizeKB =100;
		#endregion constans

		/// <summary>
		/// تاریخ اسنادگردشی تفصیلی برای تشخیص تاریخ اصلی عملیات
		/// </summary>
    [XmlIgnore, JsonIgnore]
		private DateTime _Date = DateTime.Now; /* Do not use _Date */

		/// <summary>
		/// تاریخ اسنادگردشی تفصیلی برای تشخیص تاریخ اصلی عملیات
		/// </summary>
		public DateTime Date {
			// Clamps the stored value on read and writes the result back. Anything before
			// 1900-01-01 becomes 2000-01-01, and anything after 2100-01-01 becomes the current
			// time. For example, setting DateTime.MinValue makes the first read return 2000-01-01
			// and also changes the field.
			get {
				#region check date min and max is valid
				if (_Date < new DateTime(1900, 1, 1)) {
					_Date = new DateTime(2000, 1, 1);
				} else if (_Date > new DateTime(2100, 1, 1)) {
					_Date = DateTime.Now;
				}
				#endregion check date min and max is valid

				return _Date;
			}
			set {
				_Date = value;
			}
		}

		/// <summary>
		/// تاریخ اسناد گردشی تفصیلی به شمس برای تشخیص تاریخ اصلی عملیات.
		/// </summary>
		[JsonIgnore]
		public string DateSh {
			// Derived from Date, so the clamping has already been applied. The empty setter
			// discards any assigned text, which lets serializers write the property without
			// effect.
			get {
				return Calendar.MiladiToShamsi(Date);
			}
			set { }
		}

		public short DepotId { get; set; }

		public Guid DepotGuid { get; set; }

		/// <summary>
		/// توضیحات
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// کد عملیات
		/// </summary>
		public Guid AsGuid { get; set; }
		public int ASID { get; set; }
		public short AsType { get; set; }
    [JsonIgnore, XmlIgnore]
    public Document EnAsType
    {
      get
      {
        // Reduces AsType to a Document value. Over 99 keeps the first two digits, and a result
        // over 90 then takes the second character of the original number. For example, 123 gives
        // 12, 95 gives 5, and 953 gives 95 and then 5. Any exception is logged and yields
        // Document.Unknown.
        try
        {
          var type = AsType;
          if (AsType > 99)
            type = short.Parse(AsType.ToString().Substring(0, 2));
          if (type> 90)
            type = short.Parse(AsType.ToString().Substring(1,1));

          return (Document)type;
        }
        catch (Exception ex) { ex.Log(); }
        return PacketParser.Entities.Document.Unknown;
      }
      set { }
    }
    public DocumentDet AsTypeEnum { get; set; }

		/// <summary>
		/// بدهکار برای سند
		/// </summary>
		public decimal Debit { get; set; }

		/// <summary>
		/// بستانکار برای سند
		/// </summary>
		public decimal Credit { get; set; }

		/// <summary>
		/// کد کاربر
		/// </summary>
		public  short UId { get; set; }

		/// <summary>
		/// شماره سند
		/// </summary>
		public int SanadNO { get; set; }

		/// <summary>
		/// وضعیت سند
		/// </summary>
		public int SanadSt { get; set; }

		/// <summary>
		/// کد کل
		/// </summary>
		public int KolId { get; set; }

		/// <summary>
		/// کد معین
		/// </summary>
		public int MoeinId { get; set; }

		/// <summary>
		/// کد تفضیل
		/// </summary>
		public int TafsilId { get; set; }

		/// <summary>
		/// سریال سند
		/// </summary>
		public string Serial { get; set; }

		/// <summary>
		/// قیمت برای سند
		/// </summary>
		public decimal Price { get; set; }

		/// <summary>
		/// تخفیف برای سند
		/// </summary>
		public decimal Discount { get; set; }
		[JsonIgnore]
		public float DiscountPercent {
			get {
				// Returns a fraction, not a percentage. For example, Discount 50, QT 2 and Price
				// 100 give 50 / 200 = 0.25. When the quantity times price is zero or negative, it
				// returns 0 instead of dividing.
				if (QT * (float)Price <= 0)
					return 0;
				return (float)Discount / (QT * (float)Price);
			}
			set { }
		}

		/// <summary>
		/// کد ای دی برای سند
		/// </summary>
		public int Id2 { get; set; }

		/// <summary>
		/// تعداد برای سند
		/// </summary>
		public float QT { get; set; }

		/// <summary>
		/// تعداد مازاد برای سند
		/// </summary>
		public float QT2 { get; set; }

		/// <summary>
		/// بازاریاب
		/// </summary>
		public decimal Bazaryab { get; set; }

		/// <summary>
		/// گروه کالا
		/// </summary>
		public Guid VGuid { get; set; }
		public short VId { get; set; }

		/// <summary>
		/// کد کالا
		/// </summary>
		public int PrdId { get; set; }
		public Guid PrdGuid { get; set; }

		/// <summary>
		/// نوع کالای برای سند
		/// </summary>
		public Guid TypeGuid { get; set; }
		public short TypeId { get; set; }

		/// <summary>
		/// توضیحات سند
		/// </summary>
		public string SanadDesc { get; set; }

		/// <summary>
		/// Reads and writes SanadDesc, so both names always hold the same text.
		/// </summary>
		public string y {
			get { return SanadDesc; }
			set { SanadDesc = value; }
		}
		public WebServices ServiceInfo { get; set; }
    /// <summary>
		/// تاریخ مستند
		/// </summary>
    [XmlIgnore, JsonIgnore]
		private DateTime _DateMoaser =DateTime.Now;

		/// <summary>
		/// تاریخ مستند
		/// </summary>
		public DateTime DateMoaser {
			// Follows the same clamp-and-store rule as Date: before 1900-01-01 becomes 2000-01-01,
			// and after 2100-01-01 becomes the current time.
			get {
				#region check date min and max is valid
				if (_DateMoaser < new DateTime(1900, 1, 1)) {
					_DateMoaser = new DateTime(2000, 1, 1);
				} else if (_DateMoaser > new DateTime(2100, 1, 1)) {
					_DateMoaser = DateTime.Now;
				}
				#endregion check date min and max is valid

				return _DateMoaser;
			}
			set {
				_DateMoaser = value;
			}
		}

		/// <summary>
		/// تاریخ مستند به شمس
		/// </summary>
		[JsonIgnore]
		public string DateMoaserSh {
			get {
				return Calendar.MiladiToShamsi(DateMoaser);
			}
			set { }
		}

		/// <summary>
		/// مانده برای سند
		/// </summary>
		public decimal Rem { get; set; }

		public Guid DecimalGuid { get; set; }
		public int DecimalId { get; set; }
		/// <summary>
		/// گداشت ردیف
		/// </summary>
		public string RowDesc { get; set; }
		public Guid TafsilGuid { get; set; }
		public Guid MoeinGuid { get; set; }
		public Guid KolGuid { get; set; }
		public Guid UGuid { get; set; }
    [XmlIgnore, JsonIgnore]
		public string RemForDisplay { get {
				// Shows the magnitude only and drops the sign. For example, Rem -1234 displays as
				// 1,234 in a culture that groups with commas. Use Tashkhis when the sign matters.
				decimal p = Rem;
				if (p < 0)
					p *= -1;
				return p.ToString("N0");
			} set { }}

    [XmlIgnore, JsonIgnore]
		public string CreditForDisplay { get { return Credit.ToString("N0"); } set { } }

    [XmlIgnore, JsonIgnore]
		public string DebitForDisplay { get { return Debit.ToString("N0"); } set { } }

    [XmlIgnore, JsonIgnore]
		public string DiscountForDisplay { get { return Discount.ToString("N0"); } set { }}

    [XmlIgnore, JsonIgnore]
		public string PriceForDisplay { get { return Price.ToString("N0"); } set { } }

		public string DescForDisplay { get; set; }

    [XmlIgnore, JsonIgnore]
		public string Tashkhis { get {
				// Returns one label when Credit exceeds Debit, the other when Debit exceeds
				// Credit, and an empty string when they are equal.
				if (Credit - Debit>0)
					return "بس";
				if (Credit - Debit<0)
					return "بد";
				return "";
			} set {}}

		public DateTime Modified { get; set; }

		public Guid Guid { get; set; } = Guid.NewGuid();

		/// <summary>
		/// Every handler returns a Task, so DataReceived can await subscribers through
		/// Utilities.RaiseEvent under the connection's cancellation token.
		/// </summary>
		public event Func<object, GardeshTafsiliReadEventArgs, Task> OnReadRequest;
		public event Func<object, ConnectionEventArgs<WebGardeshTafsili>, Task> OnReadResponse;
		public event Func<object, ConnectionEventArgs<WebGardeshTafsili>, Task> OnSaveRequest;
		public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
		public event Func<object, ConnectionEventArgs<WebGardeshTafsili>, Task> OnSync;

		/// <summary>
		/// درخواست خواندن گردش تفصیلی از تاریخ تغییرات داده شده
		/// </summary>
		public static Packet GenerateReadRequest(DateTime modified) {
			// Builds a single packet asking for rows changed since the given time. Failures are
			// logged and rethrown, and the PerfMonitor is disposed either way.
			var monitor = new PerfMonitor();
			try {
				// Argument order matters: index 0 holds the action code and index 1 holds the
				// serialized read arguments. DataReceived reads index 1 with Json.FromJson.
				var args = new List<string> { ((short)GardeshTafsiliActions.ReadRequest).ToString() };
				args.Add(new GardeshTafsiliReadEventArgs { Modified = modified }.ToString());
				return new Packet(PacketType.GardeshTafsili, (short)GardeshTafsiliActions.ReadRequest, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0);
			} catch (Exception ex) {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				throw;
			} finally {
				monitor.Dispose("");
			}
		}

		public static List<Packet> GenerateReadResponse(IEnumerable<WebGardeshTafsili> items, bool isSync = false) {
			// Null or empty input throws before any packet is built. Errors during generation are
			// only logged and produce null, unlike the save generators, which rethrow.
			if (items == null || items.Count() <= 0)
				throw new NullReferenceException();
			var monitor = new PerfMonitor();
			try {
				// isSync is handed to packet generation. On receipt, DataReceived sends
				// ReadResponse packets with IsSynced set to OnSync when it has subscribers.
				return items != null ? Utilities.GeneratePackets(items, PacketType.GardeshTafsili, (short)GardeshTafsiliActions.ReadResponse, null, isSync, null, 0) : null;
			} catch (Exception ex) {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				return null;
			} finally {
				monitor.Dispose("");
			}
		}

		public static List<Packet> GenerateSaveRequest(IEnumerable<WebGardeshTafsili> gardeshes) {
			var monitor = new PerfMonitor();
			try {
				// Null input returns null rather than throwing. Generation errors are logged and
				// rethrown.
				return gardeshes != null ? Utilities.GeneratePackets(gardeshes, PacketType.GardeshTafsili, (short)GardeshTafsiliActions.SaveRequest, null, false, null, 0) : null;
			} catch (Exception ex) {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				throw;
			} finally {
				monitor.Dispose("");
			}
		}

		public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses) {
			var monitor = new PerfMonitor();
			try {
				// Packs SaveResponse items under the SaveResponse action with the same null and
				// error rules as GenerateSaveRequest.
				return responses != null ? Utilities.GeneratePackets(responses, PacketType.GardeshTafsili, (short)GardeshTafsiliActions.SaveResponse, null, false, null, 0) : null;
			} catch (Exception ex) {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				throw;
			} finally {
				monitor.Dispose("");
			}
		}

		/// <summary>
		/// Dispatches on the packet's action code. Unknown or unmatched codes fall through and do
		/// nothing. Any exception from parsing or from a handler is logged here and not passed to
		/// the caller.
		/// </summary>
		public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection) {
			var monitor = new PerfMonitor();
			try {
				switch ((GardeshTafsiliActions)pack.PacketActions) {
					case GardeshTafsiliActions.SaveRequest:
						// With no subscribers the packet is dropped without building any event
						// arguments.
						if (OnSaveRequest == null)
							return;
						var saveRequestArgs = new ConnectionEventArgs<WebGardeshTafsili>(pack, ConnectionUniqueId, connection);
						await Utilities.RaiseEvent(OnSaveRequest, this, saveRequestArgs, connection.cancellationToken, 60);
						return;
					case GardeshTafsiliActions.SaveResponse:
						if (OnSaveResponse == null)
							return;
						var saveResponseArgs = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
						await Utilities.RaiseEvent(OnSaveResponse, this, saveResponseArgs, connection.cancellationToken, 60);
						return;
					case GardeshTafsiliActions.ReadRequest:
						if (OnReadRequest == null)
							return;
						// Rebuilds the request arguments from packet argument index 1. The
						// connection id and connection are then attached so the handler can reply
						// on the same connection.
						var readRequestArgs = Json.FromJson<GardeshTafsiliReadEventArgs>(pack.Args[1], true);
						readRequestArgs.ConnectionUniqueId = ConnectionUniqueId;
						readRequestArgs.Connection = connection;
						await Utilities.RaiseEvent(OnReadRequest, this, readRequestArgs, connection.cancellationToken, 60);
						return;
					case GardeshTafsiliActions.ReadResponse:
						// Handled when either OnReadResponse or OnSync has subscribers.
						if (OnReadResponse == null && OnSync == null)
							return;
						var readResponseArgs = new ConnectionEventArgs<WebGardeshTafsili>(pack, ConnectionUniqueId, connection);
						// A synced packet goes only to OnSync. If OnSync has no subscribers, the
						// synced packet falls through to OnReadResponse.
						if (pack.IsSynced && OnSync != null) {
							await Utilities.RaiseEvent(OnSync, this, readResponseArgs, connection.cancellationToken, 60);
							return;
						}
						if (OnReadResponse != null)
							await Utilities.RaiseEvent(OnReadResponse, this, readResponseArgs, connection.cancellationToken, 60);
						return;
				}
			} catch (Exception ex) {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			} finally {
				monitor.Dispose("");
			}
		}

		private class NestedWebGardeshTafsili {
			/// <summary>
			/// Holds one shared instance, built when the nested class's static fields are
			/// initialized.
			/// </summary>
			internal static readonly WebGardeshTafsili instance = new WebGardeshTafsili();
		}

		/// <summary>
		/// The numeric values travel in packets as short codes, so changing them breaks exchange
		/// with the other side. Values 3 and 4 are not assigned.
		/// </summary>
		public enum GardeshTafsiliActions {
			[PersianName("نامشخص")]
			Unknown = 0,
			[PersianName("درخواست ذخیره")]
			SaveRequest = 1,
			[PersianName("پاسخ به درخواست ذخیره")]
			SaveResponse = 2,
			[PersianName("درخواست خواندن")]
			ReadRequest = 5,
			[PersianName("سینک")]
			ReadResponse = 6,
		}
	}
}
