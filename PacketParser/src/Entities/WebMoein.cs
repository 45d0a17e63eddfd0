using System;
using System.Diagnostics.CodeAnalysis;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;
using Newtonsoft.Json;

namespace PacketParser.Entities
{
    /// <summary>
    /// Sub-ledger account under a Kol account; Code is a long while CodeKol holds the parent's int
    /// code.
    /// </summary>
    public class WebMoein : IMoein, IHasGuid
    {
        /// <summary>
        /// کد یکتای سرتاسری
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// نام
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// حسابی
        /// </summary>
        public bool St { get; set; }

        /// <summary>
        /// توضیحات
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// ماهیت
        /// </summary>
        public ENMahiat Mahiat { get; set; }

        /// <summary>
        /// سیستمی
        /// </summary>
        public bool System { get; set; }

        /// <summary>
        /// پیگیری
        /// </summary>
        public bool Peygiri { get; set; } = false;

        /// <summary>
        /// دارای تعدادی
        /// </summary>
        public bool Tedadi { get; set; } = false;

        /// <summary>
        /// مانده اولیه
        /// </summary>
        public decimal Account { get; set; }

        /// <summary>
        /// کد مبنا
        /// </summary>
        public long Code { get; set; }

        /// <summary>
        /// کد مبنا
        /// </summary>
        public int CodeKol { get; set; }

        /// <summary>
        /// Links to the parent WebKol through its Guid.
        /// </summary>
        public Guid KolGuid { get; set; }

        /// <summary>
        ///تاریخ ایجاد
        /// </summary>
        public DateTime DateM { get; set; }

        /// <summary>
        /// تاریخ اصلاح
        /// </summary>
        public DateTime Modified { get; set; }
    }
}
