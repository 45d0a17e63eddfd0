/*
 * Returns the shared repository registered on ClsCache.StaticCache.CacheRepository for a requested
 * entity type: Get maps ContactUsBusiness to IContact, GetDetail maps CusBusiness to ICustomer,
 * and any other type gets null.
 */
using EntityCache.Core;
using PacketParser.Entities;

namespace EntityCache.Cache
{
    static class CacheFactory
    {
        public static IRepository<T> Get<T>() where T : class, IHasGuid, new()

        {
            if (typeof(T) == typeof(Business.ContactUsBusiness))
                return (IRepository<T>)ClsCache.StaticCache.CacheRepository.IContact;

            return null;
        }
        public static IDetailRepository<T> GetDetail<T>() where T : class, IHasGuid, new()
        {
            if (typeof(T) == typeof(Business.CusBusiness))
                return (IDetailRepository<T>)ClsCache.StaticCache.CacheRepository.ICustomer;

            return null;
        }
    }
}
