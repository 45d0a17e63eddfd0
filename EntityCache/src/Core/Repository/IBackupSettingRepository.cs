using System;
using EntityCache.Core;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    /// <summary>
    /// Backup settings; keyed by number, not by guid.
    /// </summary>
    public interface IBackupSettingRepository : INoGuidRepository<BackupSettingsBusiness>, IDisposable
    {
    }
}
