/*
 * Holds one received transfer record: account, bank and ledger codes, amount, date, card-terminal
 * fields and GUIDs. Each stored property has a short-named alias (A1–A9, B1–B9, b–e) whose getter
 * and setter go straight to it, so both names always hold the same value. FullDescription
 * assembles a single text from the description and the non-empty reference fields. DateSh,
 * MasterGuid, FullDescription and ShortDescription are marked JsonIgnore and stay out of JSON.
 */
using System;
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Entities {
	/// <summary>
	/// Description of WebReceptionHavale.
	/// </summary>
	[Serializable]
	public class WebReceptionHavale : IReceptionHavale, IParDarDet, IHasGuid {
		/// <summary>
		/// کدحساب/صندوق
		/// </summary>
		public int HTreeId { get; set; }
		/// <summary>
		/// Alias for HTreeId; writing either name changes both.
		/// </summary>
		public int A1 {
			get { return HTreeId; }
			set { HTreeId = value; }
		}
		
		/// <summary>
		/// شماره
		/// </summary>
		public string Number { get; set; } = "";
		public string A2 {
			get { return Number; }
			set { Number = value; }
		}
		
		/// <summary>
		/// کدبانک
		/// </summary>
		public int IdBank { get; set; }
		public int A3 {
			get { return IdBank; }
			set { IdBank = value; }
		}
		
		/// <summary>
		/// نوع حساب
		/// </summary>
		public HesabType HType { get; set; } = HesabType.Other;
		/// <summary>
		/// The DefaultValue matches HType's initializer HesabType.Other, so keep the two in step if
		/// either changes.
		/// </summary>
		[DefaultValue(HesabType.Other)]
		public HesabType A4 {
			get { return HType; }
			set { HType = value; }
		}
		
		/// <summary>
		/// توضیحات
		/// </summary>
		public string Description { get; set; } = "";
		public string A5 {
			get { return Description; }
			set { Description = value; }
		}
		
		/// <summary>
		/// تاریخ
		/// </summary>
		public DateTime Date { get; set; } = DateTime.Now;
		public DateTime A6 {
			get { return Date; }
			set { Date = value; }
		}
		
		/// <summary>
		/// مبلغ
		/// </summary>
		public decimal Price { get; set; }
		public decimal A7 {
			get { return Price; }
			set { Price = value; }
		}
		/// <summary>
		/// Converted through Calendar.MiladiToCalture on every read, and read-only.
		/// </summary>
		[JsonIgnore]
		public string DateSh {
			get {
				return Calendar.MiladiToCalture(Date);
			}
		}
		
		/// <summary>
		/// Not written to JSON, so it must be set again after the object is deserialized.
		/// </summary>
		[JsonIgnore]
		public Guid MasterGuid { get; set; }
		
		/// <summary>
		/// کدتفصیل
		/// </summary>
		public int TafsilId { get; set; }
		public int A8 {
			get { return TafsilId; }
			set { TafsilId = value; }
		}
		
		/// <summary>
		/// کدمعین
		/// </summary>
		public int MoeinId { get; set; }
		public int A9 {
			get { return MoeinId; }
			set { MoeinId = value; }
		}
		
		/// <summary>
		/// نوع حواله
		/// </summary>
		public ENHavaleType Type { get; set; }
		[DefaultValue(ENHavaleType.Normal)]
		public ENHavaleType B1 {
			get { return Type; }
			set { Type = value; }
		}
		
		public Guid Guid { get; set; } = Guid.NewGuid();
		public Guid B2 {
			get { return Guid; }
			set { Guid = value; }
		}
		
		/// <summary>
		/// آخرین تاریخ تغییرات حواله
		/// </summary>
		public DateTime Modified { get; set; }
		
		/// <summary>
		/// شماره ترمینال روی دستگاه
		/// </summary>
		[PersianName("پایانه")]
		public string TerminalId { get; set; } = "";
		public string B3 {
			get { return TerminalId; }
			set { TerminalId = value; }
		}
		
		/// <summary>
		/// شماره کارت
		/// </summary>
		[PersianName("شماره کارت")]
		public string PAN { get; set; } = "";
		public string B4 {
			get { return PAN; }
			set { PAN = value; }
		}
		
		/// <summary>
		/// شماره پیگیری
		/// </summary>
		[PersianName("پیگیری")]
		public string STAN { get; set; } = "";
		public string B5 {
			get { return STAN; }
			set { STAN = value; }
		}
		
		/// <summary>
		/// شماره مرجع
		/// </summary>
		[PersianName("مرجع")]
		public string RRN { get; set; } = "";
		public string B6 {
			get { return RRN; }
			set { RRN = value; }
		}
		
		/// <summary>
		/// شماره پاکت تراکنش
		/// </summary>
		public string MerchantId { get; set; } = "";
		public string B7 {
			get { return MerchantId; }
			set { MerchantId = value; }
		}
		
		/// <summary>
		/// شماره پیگیری پیام تراکنش
		/// </summary>
		public string MessageId { get; set; } = "";
		public string B8 {
			get { return MessageId; }
			set { MessageId = value; }
		}
		
		/// <summary>
		/// تاریخ تصفیه تراکنش
		/// </summary>
		public DateTime DateTasviye { get; set; }
		public DateTime B9 {
			get { return DateTasviye; }
			set { DateTasviye = value; }
		}
		/// <summary>
		/// توضیحات تولید شده برای تراکنش
		/// </summary>
		[JsonIgnore]
		public string FullDescription {
			// Starts from Description and then appends labelled Number, STAN, RRN, TerminalId and
			// PAN in that order, skipping any that equal "". A comma is added only when text
			// already precedes. For example, an empty Description with Number 12 and RRN 9 gives
			// ش.سند:12,ش.ارجاع:9.
			get {
				string DescToSave="";

				DescToSave=Description;
				// The checks compare against "", the value these string properties are initialized
				// to.
				if (Number != "" )
				{
					if (DescToSave == "")
						DescToSave +="ش.سند:"+Number;
					else
						DescToSave +=",ش.سند:"+Number;
					
				}
				if (STAN != "" )
				{
					if (DescToSave == "")
						DescToSave +="ش.پیگیری:"+STAN;
					else
						DescToSave +=",ش.پیگیری:"+STAN;
					
				}
				if (RRN != "" )
				{
					if (DescToSave == "")
						DescToSave +="ش.ارجاع:"+RRN;
					else
						DescToSave +=",ش.ارجاع:"+RRN;
					
				}
				if (TerminalId != "" )
				{
					if (DescToSave == "")
						DescToSave +="ش.پایانه:"+TerminalId;
					else
						DescToSave +=",ش.پایانه:"+TerminalId;
					
				}
				if (PAN != "" )
				{
					if (DescToSave == "")
						DescToSave +="پردازنده:"+PAN;
					else
						DescToSave +=",پردازنده:"+PAN;
					
				}

				return DescToSave;
			}
		}
		public Guid MoeinGuid { get; set; }
		/// <summary>
		/// Alias for MoeinGuid; b, c, d and e each map onto the property just above them.
		/// </summary>
		public Guid b {
			get { return MoeinGuid; }
			set { MoeinGuid = value; }
		}
		public double Qt { get; set; }
		public double c {
			get { return Qt; }
			set { Qt = value; }
		}
		public Guid DecimalGuid { get; set; }
		public Guid d {
			get { return DecimalGuid; }
			set { DecimalGuid = value; }
		}
		public Guid TafsilGuid { get; set; }
		public Guid e {
			get { return TafsilGuid; }
			set { TafsilGuid = value; }
		}
    [JsonIgnore]
    public string ShortDescription
    {
			// Formats Price with default number formatting after a fixed prefix.
			get { return String.Format("حواله- {0}", Price); }
    }
	}
}
