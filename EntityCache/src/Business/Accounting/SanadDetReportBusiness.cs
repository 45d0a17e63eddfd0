/*
 * Carries one row of a Sanad detail report as plain settable properties with no behaviour or
 * validation; whatever fills it decides every value.
 */
using System;

namespace EntityCache.Business.Accounting
{
    public class SanadDetReportBusiness
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid KolGuid { get; set; }
        public long CodeKol { get; set; }
        public long CodeMoein { get; set; }
        public long CodeTafsil { get; set; }
        public Guid MoeinGuid { get; set; }
        public string MoeinName { get; set; }
        public Guid TafsilGuid { get; set; }
        public string TafsilName { get; set; }
        public Guid UserGuid { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Debit and Credit are independent fields; nothing here derives one from the other or from
        /// Rem.
        /// </summary>
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public Guid DecimalGuid { get; set; }
        public string Description { get; set; }
        public float Qt { get; set; }
        public Guid MasterGuid { get; set; }
        public int SanadNo { get; set; }
        public short AsType { get; set; }
        public Guid AsGuid { get; set; }
        public decimal Rem { get; set; }
        public bool IsChecked { get; set; }
        public string DateSh { get; set; }
        /// <summary>
        /// RowCount and CurrentTafsilAccount are also plain storage and are not computed from other
        /// rows.
        /// </summary>
        public long RowCount { get; set; }
        public decimal CurrentTafsilAccount { get; set; }
        
    }
}
