/*
 * Holds one Sanad report row whose display names are computed when read.
 */
using System;
using PacketParser;
using PacketParser.Entities;

namespace EntityCache.Business.Accounting
{
    public class SanadReportBusiness
    {
        public DateTime DateM { get; set; }
        public string DateSh { get; set; }
        public string Description { get; set; }
        public int SanadNo { get; set; }
        public SanadSt SanadSt { get; set; }
        /// <summary>
        /// Recomputed from the enum on every read through Utilities.GetDisplay.
        /// </summary>
        public string SanadStName => Utilities.GetDisplay(SanadSt);
        public Document SanadType { get; set; }
        public string SanadTypeName => Utilities.GetDisplay(SanadType);

        public Guid UserGuid { get; set; }
        /// <summary>
        /// Each read calls CashierBussiness.Get; a null result or a null Name gives an empty
        /// string.
        /// </summary>
        public string UserName => CashierBussiness.Get(UserGuid)?.Name ?? "";

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public decimal Sum { get; set; }
        public bool IsChecked { get; set; }
    }
}
