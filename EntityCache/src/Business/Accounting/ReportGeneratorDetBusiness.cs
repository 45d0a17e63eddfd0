using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace EntityCache.Business.Accounting
{
    /// <summary>
    /// One parameter of a report definition, in Order.
    /// </summary>
    public class ReportGeneratorDetBusiness : Serializable<ReportGeneratorDetBusiness>, IReportGeneratorDet, IHasGuid
    {
        public Guid RepGuid { get; set; }
        public string ParameterName { get; set; }
        public Int16 Order { get; set; }
        public bool Status { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
    }
}
