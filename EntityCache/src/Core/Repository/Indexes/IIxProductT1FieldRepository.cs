using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by T1.
    /// </summary>
    public interface IIxProductT1FieldRepository : IIxRepository
    {
    }
}
