using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by NameAndCode.
    /// </summary>
    public interface IIxProductNameAndCodeFieldRepository : IIxRepository
    {
    }
}
