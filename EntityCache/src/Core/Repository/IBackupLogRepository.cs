 /*
  * Adds lookup of a BackupLogBusiness by file id and crc value.
  */
 using EntityCache.Business;
 using EntityCache.Core;
 using System;
 using System.Threading.Tasks;

 namespace EntityCache.Core.Repository
 {
     public interface IBackupLogRepository : INoGuidRepository<BackupLogBusiness>
     {
         Task<BackupLogBusiness> GetAsync(Guid fileId, long crc);
     }
 }
