using System;
using EntityCache.Core;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    /// <summary>
    /// Backup schedules.
    /// </summary>
    public interface IBackupScheduleRepository : IRepository<BackupScheduleBusiness>, INoGuidRepository<BackupScheduleBusiness>, IDisposable
    {
    }
}
