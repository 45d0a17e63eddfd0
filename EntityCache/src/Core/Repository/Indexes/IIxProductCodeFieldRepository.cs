using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by Code.
    /// </summary>
    public interface IIxProductCodeFieldRepository : IIxRepository
    {
    }
}
