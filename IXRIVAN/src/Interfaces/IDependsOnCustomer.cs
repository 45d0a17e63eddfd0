/*
 * Implemented by parts that must be told which customer, by Guid, they work on.
 */
using System;

namespace IXRIVAN.Interfaces
{
    interface IDependsOnCustomer
    {
        void SetCustomer(Guid customerGuid);
    }
}
