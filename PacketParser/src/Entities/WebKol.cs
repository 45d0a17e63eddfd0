using System;
using System.Diagnostics.CodeAnalysis;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;
using Newtonsoft.Json;

namespace PacketParser.Entities
{
    /// <summary>
    /// Accounting ledger record; St, System and Account follow the Persian labels above each
    /// property.
    /// </summary>
    public class WebKol : IKol, IHasGuid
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
        /// عضویت در گروه
        /// </summary>
        public Guid GroupGuid { get; set; }

        /// <summary>
        /// کد مبنا
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// حسابی
        /// </summary>
        public bool St { get; set; }

        /// <summary>
        /// توضیحات
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// سیستمی
        /// </summary>
        public bool System { get; set; }

        /// <summary>
        /// مانده اولیه
        /// </summary>
        public decimal Account { get; set; }

        /// <summary>
        /// تاریخ ایجاد
        /// </summary>
        public DateTime DateM { get; set; }

        /// <summary>
        /// تاریخ اصلاح
        /// </summary>
        public DateTime Modified { get; set; }
    }
}
