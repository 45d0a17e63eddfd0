using System;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
	/// <summary>
	/// Header of a saved customer list; Type tells which source table the list was built from, per
	/// the values in its summary.
	/// </summary>
	public class WebCusSelected : ICusSelected, IHasGuid
	{

		public Guid Guid { get; set; }

		public DateTime Modified { get; set; }

		/// <summary>
		/// کد
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// عنوان
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// 0:تشخص فری و پت و ... ونوع خودروی آخرین خدمت مشتری
		/// 1:گزارشات گردش مشتری ثبت شده با برنامه دلیوری
		/// </summary>
		public short? Type { get; set; }

		/// <summary>
		/// مشخصات شمارنده کاربر ایجاد کتنده لیست
		/// </summary>
		public Guid UGuid { get; set; }

		/// <summary>
		/// توضیحات اضافی برای اطلاع رسانی به مشتریان ثبت شده در لیست
		/// </summary>
		public string Description { get; set; }

	}
}
