using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by T6.
    /// </summary>
    public interface IIxProductT6FieldRepository : IIxRepository
    {
    }
}
