using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by Desc.
    /// </summary>
    public interface IIxProductDescFieldRepository : IIxRepository
    {
    }
}
