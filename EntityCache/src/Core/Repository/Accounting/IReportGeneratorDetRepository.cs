using System;
using EntityCache.Core;
using EntityCache.Business.Accounting;

namespace EntityCache.Core.Repository.Accounting
{
    /// <summary>
    /// Report definition columns.
    /// </summary>
    public interface IReportGeneratorDetRepository : IRepository<ReportGeneratorDetBusiness>, INoGuidRepository<ReportGeneratorDetBusiness>, IDisposable
    {
    }
}
