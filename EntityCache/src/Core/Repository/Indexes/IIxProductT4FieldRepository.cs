using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by T4.
    /// </summary>
    public interface IIxProductT4FieldRepository : IIxRepository
    {
    }
}
