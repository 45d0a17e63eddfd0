using System;
using EntityCache.Core;
using EntityCache.Business.Accounting;

namespace EntityCache.Core.Repository.Accounting
{
    /// <summary>
    /// Decimal documents.
    /// </summary>
    public interface IDecimalRepository : IRepository<DecimalBusiness>, INoGuidRepository<DecimalBusiness>, IDisposable
    {
    }
}
