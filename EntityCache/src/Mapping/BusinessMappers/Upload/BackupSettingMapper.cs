/*
 * Moves backup settings between the business type and the web type, and copies a business instance
 * onto another, using three matching Map overloads. Each overload treats a null source as a null
 * result. For any other source it assigns Id, Username, Password, Startup, Zip and RememberMe onto
 * the supplied destination or a newly created one. Failures are logged through WebErrorLog and the
 * partly built destination is still returned. The MapList methods pass this shared instance to
 * MapperUtilities.MapList for whole sequences.
 */
namespace EntityCache.Mapping.BusinessMappers.Upload
{
    using System;
    using System.Collections.Generic;
    using EntityCache.Business;
    using PacketParser.Entities;
    using PacketParser.Mapping;

    public class BackupSettingMapper : IItemMapper<BackupSettingsBusiness, WebBackupSetting>
        , IItemMapper<BackupSettingsBusiness, BackupSettingsBusiness>
        , IItemMapper<WebBackupSetting, BackupSettingsBusiness>
    {
        /// <summary>
        /// Single shared instance, created on first use of the type. No per-call data is stored on
        /// it.
        /// </summary>
        public static BackupSettingMapper Instance { get; private set; } = new BackupSettingMapper();

        public WebBackupSetting Map(BackupSettingsBusiness source, WebBackupSetting destination = null)
        {
            try
            {
                if (source == null)
                {
                    // A destination passed alongside a null source is ignored and left as it was.
                    destination = null;
                    return destination;
                }

                // Reusing a supplied destination means only the six properties below are
                // overwritten.
                destination = destination ?? new WebBackupSetting();

                destination.Id = source.Id;
                destination.Username = source.Username;
                // Password is assigned like every other property here, with no transformation in
                // this method.
                destination.Password = source.Password;
                destination.Startup = source.Startup;
                destination.Zip = source.Zip;
                destination.RememberMe = source.RememberMe;
            }
            catch (Exception ex)
            {
                // Logged and not rethrown. Because the assignments run in order, a throw at
                // Startup leaves Id, Username and Password copied and Zip and RememberMe
                // untouched.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<WebBackupSetting> MapList(IEnumerable<BackupSettingsBusiness> source, List<WebBackupSetting> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Business-to-business overload, used for cloning into a new instance or overwriting an
        /// existing one. Because the source is checked first, it never creates an instance for a
        /// null source.
        /// </summary>
        public BackupSettingsBusiness Map(BackupSettingsBusiness source, BackupSettingsBusiness destination = null)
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

        public List<BackupSettingsBusiness> MapList(IEnumerable<BackupSettingsBusiness> source, List<BackupSettingsBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This overload reads from the web type and follows the same null, reuse and logging rules
        /// as the other two.
        /// </summary>
        public BackupSettingsBusiness Map(WebBackupSetting source, BackupSettingsBusiness destination = null)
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

        public List<BackupSettingsBusiness> MapList(IEnumerable<WebBackupSetting> source,
            List<BackupSettingsBusiness> destination = null)
        {
            // The WebBackupSetting element type of the source makes this call go through the
            // web-to-business Map above.
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
