using System;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
	/// <summary>
	/// One row of a selected-customer list; HGuid points at a row of the source table named by
	/// HType, and MasterGuid points at the parent list.
	/// </summary>
	public class WebCusSelectedDetList : ICusSelectedDetList, IHasGuid
	{

		public Guid Guid { get; set; }

		public DateTime Modified { get; set; }

		/// <summary>
		/// مشخصات شمارنده سطرهای جدول منبع
		/// </summary>
		public Guid HGuid { get; set; }

		/// <summary>
		/// نوع جدول منبع
		/// 0:تشخص فری و پت و ... ونوع خودروی آخرین خدمت مشتری
		/// 1:گزارشات گردش مشتری ثبت شده با برنامه دلیوری
		/// </summary>
		public short HType { get; set; }

		/// <summary>
		/// مشخصات شمارنده جدول والد
		/// (معاادل شمارنده جدول مشتریان انتخاب شده)
		/// </summary>
		public Guid MasterGuid { get; set; }

		/// <summary>
		/// توضیحات اضافی برای اطلاع رسانی به مشتریان ثبت شده در لیست
		/// </summary>
		public string Description { get; set; }

	}
}
