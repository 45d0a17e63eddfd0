using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by Name.
    /// </summary>
    public interface IIxProductNameFieldRepository : IIxRepository
    {
    }
}
