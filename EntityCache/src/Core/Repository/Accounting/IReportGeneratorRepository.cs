using System;
using EntityCache.Core;
using EntityCache.Business.Accounting;

namespace EntityCache.Core.Repository.Accounting
{
    /// <summary>
    /// Report definitions.
    /// </summary>
    public interface IReportGeneratorRepository : IRepository<ReportGeneratorBusiness>, INoGuidRepository<ReportGeneratorBusiness>, IDisposable
    {
    }
}
