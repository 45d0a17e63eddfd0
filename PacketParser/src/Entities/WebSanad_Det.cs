using System;

using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
	/// <summary>
	/// Description of WebSanad_Det.
	/// </summary>
	[Serializable]
	public class WebSanad_Det : ISanad_Det, IHasGuid {
		/// <summary>
		/// بدهکاری
		/// </summary>
		public decimal Debit { get; set; }
		/// <summary>
		/// A3, A4 and A7 are aliases for Debit, Credit and Guid.
		/// </summary>
		public decimal A3 {
			get { return Debit; }
			set { Debit = value; }
		}
		
		/// <summary>
		/// بستانکاری
		/// </summary>
		public decimal Credit { get; set; }
		public decimal A4 {
			get { return Credit; }
			set { Credit = value; }
		}
		
		/// <summary>
		/// توصیحات
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// آخرین زمان تغییر
		/// </summary>
		public DateTime Modified { get; set; }

    /// <summary>
		/// گوید ردیف سند تفصیل دار
		/// </summary>
		public Guid Guid { get; set; }

		public Guid A7 {
			get { return Guid; }
			set { Guid = value; }
		}
		
		/// <summary>
		/// تعداد
		/// </summary>
    public double Qt { get; set; }
    /// <summary>
    /// Excluded from JSON, so it must be set again after deserializing.
    /// </summary>
    [JsonIgnore]
		public Guid MasterGuid { get; set; }
		
		/// <summary>
		/// شماره سند
		/// </summary>
		public int SanadNo { get; set; }
		
		/// <summary>
		/// کد معین
		/// </summary>
		public string CodeMoein { get; set; }
		
		/// <summary>
		/// کد تفصیل
		/// </summary>
		public string CodeTafsil { get; set; }
		
		/// <summary>
		/// کدحواله پرداخت
		/// </summary>
		public Guid SanadGuid { get; set; }
		
		/// <summary>
		/// کد رکوردمعین
		/// </summary>
		public Guid MoeinGuid { get; set; }
		
		/// <summary>
		/// کد تفصیل
		/// </summary>
		public Guid TafsilGuid { get; set; }
		
		/// <summary>
		/// کد تمیز
		/// </summary>
		public Guid DecimalGuid { get; set; }
		
		/// <summary>
		/// کد رکوردسند فاکتورازاصلی
		/// </summary>
		public Guid MasterSanad { get; set; }
		
		/// <summary>
		/// نوع فاکتور
		/// </summary>
		public Document MasterType { get; set; }
  }
}
