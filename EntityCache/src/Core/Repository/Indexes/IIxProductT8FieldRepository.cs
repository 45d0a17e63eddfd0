using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by T8.
    /// </summary>
    public interface IIxProductT8FieldRepository : IIxRepository
    {
    }
}
