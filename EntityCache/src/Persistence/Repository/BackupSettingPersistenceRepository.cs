/*
 * Converts backup settings between the business model and the stored SQLite record, and plugs that
 * conversion into a generic repository built on an async SQLite connection. One nested mapper
 * object serves both directions and is exposed through the two mapping properties. Dispose drops
 * the mapper, so both mapping properties return null afterwards. Id, Username, Password, Startup,
 * Zip and RememberMe are copied as they are, in both directions.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities;
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Persistence.Repository;
using PacketParser.Mapping;
using EntityCache.Entities;
using SQLite;

namespace EntityCache.Persistence.Repository
{
    public class BackupSettingPersistenceRepository : PersistenceNoGuidRepository<BackupSettingsBusiness, BackupSettings>, IBackupSettingRepository
    {
        /// <summary>
        /// One instance handles both conversion directions and lives until Dispose clears it.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public BackupSettingPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
           
        }

        public bool IsDisposed { get; private set; }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // The flag is set before the base cleanup runs, so a second call returns at once,
                // even when the first call threw and was only logged.
                IsDisposed = true;

                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Both properties hand out the same object; the interface type picks which Map overload
        /// applies.
        /// </summary>
        public override IItemMapper<BackupSettings, BackupSettingsBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<BackupSettingsBusiness, BackupSettings> MapToDatabase => Mapper;

        class mapper : IItemMapper<BackupSettingsBusiness, BackupSettings>, IItemMapper<BackupSettings, BackupSettingsBusiness>
        {
            public BackupSettings Map(BackupSettingsBusiness source, BackupSettings destination = null)
            {
                try
                {
                    // A null source gives null even when the caller passed a destination, so that
                    // object is not handed back.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // A supplied destination is updated in place; otherwise a new record is
                    // created.
                    destination = destination ?? new BackupSettings();
                    destination.Id = source.Id;
                    destination.Username = source.Username;
                    destination.Password = source.Password;
                    destination.Startup = source.Startup;
                    destination.Zip = source.Zip;
                    destination.RememberMe = source.RememberMe;
                }
                catch (Exception ex)
                {
                    // The failure is logged and not rethrown, so the caller may get a destination
                    // with only some fields copied.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public BackupSettingsBusiness Map(BackupSettings source, BackupSettingsBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new BackupSettingsBusiness();
                    destination.Id = source.Id;
                    destination.Username = source.Username;
                    destination.Password = source.Password;
                    destination.Startup = source.Startup;
                    destination.Zip = source.Zip;
                    destination.RememberMe = source.RememberMe;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public List<BackupSettings> MapList(IEnumerable<BackupSettingsBusiness> source, List<BackupSettings> destination = null)
            {
                // Passes itself as the per-item mapper, so each element goes through the matching
                // Map overload above.
                return MapperUtilities.MapList<BackupSettingsBusiness, BackupSettings>(source, this, destination);
            }
            public List<BackupSettingsBusiness> MapList(IEnumerable<BackupSettings> source, List<BackupSettingsBusiness> destination = null)
            {
                return MapperUtilities.MapList<BackupSettings, BackupSettingsBusiness>(source, this, destination);
            }
        }
    }
}
