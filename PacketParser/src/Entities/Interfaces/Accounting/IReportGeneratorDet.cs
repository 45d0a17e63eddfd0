/*
 * Declares a row contract over IHasGuid that attaches a ParameterName, an Int16 Order and a Status
 * flag to a RepGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IReportGeneratorDet : IHasGuid
    {
        Guid RepGuid { get; set; }
        string ParameterName { get; set; }
        Int16 Order { get; set; }
        bool Status { get; set; }
    }
}
