/*
 * Exposes SumChanged, a plain EventHandler event with no extra data.
 */
using System;

namespace IXRIVAN.Interfaces
{
    interface ITotalSum
    {
        event EventHandler SumChanged;
    }
}
