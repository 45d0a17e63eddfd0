using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by T7.
    /// </summary>
    public interface IIxProductT7FieldRepository : IIxRepository
    {
    }
}
