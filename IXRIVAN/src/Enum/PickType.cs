/*
 * Lists the kinds of entity a pick can target, numbered Customer 0, Product 1, Cost 2 and Withdraw
 * 3.
 */
using System;

namespace IXRIVAN.Enum
{
    enum PickType
    {
        Customer,
        Product,
        Cost,
        Withdraw
    }
}
