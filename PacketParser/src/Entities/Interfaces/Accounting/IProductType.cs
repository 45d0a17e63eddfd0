/*
 * Declares a read-write contract over IHasGuid for a titled entry keyed by PRDGuid and DPTGuid,
 * with a float RemQT, decimal AvgPrice and RemTotalPrice, and a Status; mixing RemQT with the
 * prices needs a decimal cast.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IProductType : IHasGuid
    {
        Guid Guid { get; set; }
        Guid PRDGuid { get; set; }
        Guid DPTGuid { get; set; }
        float RemQT { get; set; }
        decimal AvgPrice { get; set; }
        decimal RemTotalPrice { get; set; }
        string Title { get; set; }
        string Description { get; set; }
        bool Status { get; set; }
    }
}
