/*
 * Referenced ID plus an optional accounting ID and date. Because ToString is redeclared here, the
 * ToString every object inherits already satisfies it.
 */
using System;

namespace IXRIVAN.Interfaces
{
    public interface IPishfactorDelivery
    {
        int RefrencedID { get; set; }

        int? AccountingID { get; set; }
        DateTime? AccountingDateM { get; set; }
        string ToString();
    }
}
