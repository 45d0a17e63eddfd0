using System;
using EntityCache.Core;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    /// <summary>
    /// Customer addresses.
    /// </summary>
    public interface ICustomerAddressRepository : IRepository<CustomerAddressBusiness>, INoGuidRepository<CustomerAddressBusiness>, IDisposable
    {
    }
}
