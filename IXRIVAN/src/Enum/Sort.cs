/*
 * Sort orders numbered from 1, so Date is 1 and PriceDescending is 4, and 0 matches no member.
 */
using System;

namespace IXRIVAN.Enum
{
    enum Sort
    {
        Date = 1,
        DateDescending,
        Price,
        PriceDescending,
    }
}
