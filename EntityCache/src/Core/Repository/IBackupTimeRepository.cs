using System;
using EntityCache.Core;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    /// <summary>
    /// Backup times.
    /// </summary>
    public interface IBackupTimeRepository : IRepository<BackupTimeBusiness>, INoGuidRepository<BackupTimeBusiness>, IDisposable
    {
    }
}
