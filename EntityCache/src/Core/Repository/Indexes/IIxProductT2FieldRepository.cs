using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by T2.
    /// </summary>
    public interface IIxProductT2FieldRepository : IIxRepository
    {
    }
}
