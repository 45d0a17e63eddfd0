using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by all fields.
    /// </summary>
    public interface IIxProductAllFieldsRepository : IIxRepository
    {
    }
}
