/*
 * Pairs a product Guid with an AnbarGuid and holds amounts, a minimum, a price, a status and a
 * modified time; unlike most entities here it does not extend IHasGuid.
 */
using System;

namespace PacketParser.Entities
{
    public interface IPrdAnbarRelation
    {
        double Amount { get; set; }
        Guid AnbarGuid { get; set; }
        Guid PrdGuid { get; set; }
        double Min { get; set; }
        float AmountFirst { get; set; }
        decimal Price { get; set; }
        bool Status { get; set; }
        DateTime Modified { get;  set; }
    }
}
