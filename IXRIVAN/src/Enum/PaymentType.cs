/*
 * Payment targets numbered 1 to 3; the default zero matches none.
 */
using System;


namespace IXRIVAN.Enum
{
    enum PaymentType
    {
        Persons = 1,
        Cost = 2,
        Withdraw = 3
    }
}
