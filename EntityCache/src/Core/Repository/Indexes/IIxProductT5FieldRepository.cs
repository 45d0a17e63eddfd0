using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by T5.
    /// </summary>
    public interface IIxProductT5FieldRepository : IIxRepository
    {
    }
}
