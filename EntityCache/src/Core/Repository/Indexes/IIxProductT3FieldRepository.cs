using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by T3.
    /// </summary>
    public interface IIxProductT3FieldRepository : IIxRepository
    {
    }
}
