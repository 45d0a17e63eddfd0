/*
 * Treats two LocalSettingBusiness items as equal when their Key matches and hashes on Key, so
 * entries with the same key collapse in hashed collections.
 */
using EntityCache.Business;
using System.Collections.Generic;

namespace EntityCache
{
    class LocalSettingComparer : IEqualityComparer<LocalSettingBusiness>
    {
        public bool Equals(LocalSettingBusiness x, LocalSettingBusiness y)
        {
            return x.Key == y.Key;
        }

        public int GetHashCode(LocalSettingBusiness obj)
        {
            return obj.Key.GetHashCode();
        }
    }
}
