/*
 * Fronts a customer-address database repository with a Guid-keyed timed cache whose items go
 * through the customer-address mapper. Querying and saving come entirely from CacheRepository.
 */
using EntityCache.Core;
using EntityCache.Business;
using EntityCache.Core.Repository;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;

namespace EntityCache.Cache.Repository
{
    public class CustomerAddressCacheRepository: CacheRepository<CustomerAddressBusiness>, ICustomerAddressRepository
    {
        /// <summary>
        /// Any IRepository of CustomerAddressBusiness is accepted, not only
        /// ICustomerAddressRepository, and no method here calls beyond that interface.
        /// </summary>
        public CustomerAddressCacheRepository(IRepository<CustomerAddressBusiness> dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            TimingCache = new TimingCache<Guid, CustomerAddressBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, CustomerAddressBusiness> TimingCache { get; set; }
        
        public override IItemMapper<CustomerAddressBusiness, CustomerAddressBusiness> Mapper
        {
            get
            {
                return Mapping.BusinessMappers.Customer.CustomerAddressMapper.Instance;
            }
        }

        public override void Dispose()
        {
            try
            {
                // The disposed check makes a second Dispose a no-op, and exceptions from
                // base.Dispose are logged rather than rethrown.
                if (IsDisposed)
                {
                    return;
                }
                base.Dispose();
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }

    }
}
