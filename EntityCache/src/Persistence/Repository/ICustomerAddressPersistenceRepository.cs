/*
 * Declares a disposable contract that redeclares Equals against CustomerAddressBusiness, plus
 * GetHashCode and ToString.
 */
using EntityCache.Business;
using System;

namespace EntityCache.Persistence.Repository
{
    public interface ICustomerAddressPersistenceRepository : IDisposable
    {
       bool Equals(CustomerAddressBusiness item);
       int GetHashCode();
       string ToString();
    }
}
