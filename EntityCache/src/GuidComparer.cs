/*
 * Treats two IHasGuid items as equal when their Guid values match and hashes on that Guid, so
 * hashed sets and Distinct compare items by identity key.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;

namespace EntityCache
{
    class GuidComparer<T> : IEqualityComparer<T>
        where T : IHasGuid
    {
        public bool Equals(T x, T y)
        {
            return x.Guid == y.Guid;
        }

        public int GetHashCode(T obj)
        {
            return obj.Guid.GetHashCode();
        }
    }
}
