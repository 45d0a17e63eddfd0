using System;

namespace EntityCache.Core.Repository.Indexes
{
    /// <summary>
    /// Index of products by AllFields.
    /// </summary>
    public interface IIxProductAllFieldsFieldRepository : IIxRepository
    {
    }
}
