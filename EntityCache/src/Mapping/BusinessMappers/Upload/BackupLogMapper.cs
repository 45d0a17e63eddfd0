/*
 * Copies backup log records field by field between BackupLogBusiness and the web service form
 * WebBackupLog, in three directions: business to web, business to business, and web to business.
 * Each Map either fills a destination supplied by the caller or creates a new one. Each MapList
 * passes its sequence to MapperUtilities.MapList with this mapper as the item mapper. The mapper
 * holds no fields, so the shared Instance can serve every caller.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Net.Mail;

namespace EntityCache.Mapping.BusinessMappers.Upload
{
    /// <summary>
    /// Implements IItemMapper once per direction, so one object can act as the item mapper for any
    /// of the three type pairs. The static types of the arguments decide which Map overload runs.
    /// </summary>
    public class BackupLogMapper :
        IItemMapper<BackupLogBusiness, WebBackupLog>,
        IItemMapper<BackupLogBusiness, BackupLogBusiness>,
        IItemMapper<WebBackupLog, BackupLogBusiness>
    {


        static BackupLogMapper()
        {

        }
        public BackupLogMapper()
        {

        }
        /// <summary>
        /// Created when the type is first used. The setter is private, so outside code cannot
        /// replace it.
        /// </summary>
        public static BackupLogMapper Instance { get; private set; } = new BackupLogMapper();

        #region Map Web Service
        /// <summary>
        /// A null source returns null even when a destination was passed in, so callers must use
        /// the return value and not the object they supplied. All three Map overloads copy the same
        /// fourteen properties, so a new property has to be added to each of them.
        /// </summary>
        public WebBackupLog Map(BackupLogBusiness source, WebBackupLog destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebBackupLog();
                destination.Id = source.Id;
                destination.DPId = source.DPId;
                destination.FileId = source.FileId;
                destination.LastBackup = source.LastBackup;
                destination.Status = source.Status;
                destination.Path = source.Path;
                destination.LastStateChange = source.LastStateChange;
                destination.Message = source.Message;
                destination.RetryCount = source.RetryCount;
                destination.TotalCrc = source.TotalCrc;
                destination.URL = source.URL;
                destination.FileName = source.FileName;
                destination.BackupType = source.BackupType;
                destination.IsDelete = source.IsDelete;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. The method then returns the
                // destination as far as it was filled, so a failure shows only in the log.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        /// <summary>
        /// Passes this mapper as the item mapper for the business-to-web element pair. The optional
        /// destination list is passed through as given.
        /// </summary>
        public List<WebBackupLog> MapList(IEnumerable<BackupLogBusiness> source, List<WebBackupLog> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        #endregion Map WebService
        #region ِMap Business Business
        /// <summary>
        /// Copies into another BackupLogBusiness. There is no version check, so a non-null source
        /// always overwrites the destination's fields.
        /// </summary>
        public BackupLogBusiness Map(BackupLogBusiness source, BackupLogBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new BackupLogBusiness();
                destination.Id = source.Id;
                destination.DPId = source.DPId;
                destination.FileId = source.FileId;
                destination.LastBackup = source.LastBackup;
                destination.Status = source.Status;
                destination.Path = source.Path;
                destination.LastStateChange = source.LastStateChange;
                destination.Message = source.Message;
                destination.RetryCount = source.RetryCount;
                destination.TotalCrc = source.TotalCrc;
                destination.URL = source.URL;
                destination.FileName = source.FileName;
                destination.BackupType = source.BackupType;
                destination.IsDelete = source.IsDelete;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        public List<BackupLogBusiness> MapList(IEnumerable<BackupLogBusiness> source, List<BackupLogBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion Map Business
        #region ِMap WebService Business
        /// <summary>
        /// Reverse of the web service map. It copies the same fourteen fields from WebBackupLog
        /// back into a business object.
        /// </summary>
        public BackupLogBusiness Map(WebBackupLog source, BackupLogBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new BackupLogBusiness();
                destination.Id = source.Id;
                destination.DPId = source.DPId;
                destination.FileId = source.FileId;
                destination.LastBackup = source.LastBackup;
                destination.Status = source.Status;
                destination.Path = source.Path;
                destination.LastStateChange = source.LastStateChange;
                destination.Message = source.Message;
                destination.RetryCount = source.RetryCount;
                destination.TotalCrc = source.TotalCrc;
                destination.URL = source.URL;
                destination.FileName = source.FileName;
                destination.BackupType = source.BackupType;
                destination.IsDelete = source.IsDelete;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Uses the web-to-business Map above as the item mapper for each element.
        /// </summary>
        public List<BackupLogBusiness> MapList(IEnumerable<WebBackupLog> source, List<BackupLogBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion Map Business
    }
}
