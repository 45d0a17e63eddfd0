/*
 * Picture categories with implicit values 0 to 3, customers first.
 */
using System;

namespace IXRIVAN.Enum
{
    public enum PicType
    {
        customers,
        customer_sign,
        products,
        productsgroup
    }
}
