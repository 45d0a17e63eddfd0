/*
 * Holds one upload-file record and sends its storage and lookups to the IUploadFile repository of
 * StaticCache.CacheRepository. SaveAsync, RemoveAsync and RemoveAllAsync share one transaction
 * pattern. With no transaction name, each method makes a name from a new Guid, begins that
 * transaction, and commits or rolls it back in its finally block. With a name given, the caller
 * must begin and end the transaction. The lookup methods call the repository directly and have no
 * transaction handling.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    public class UploadFileBusiness : Serializable<UploadFileBusiness>, IUploadFile, IHasGuid, IDisposable
    {
        public DateTime Modified { get; set; } = DateTime.Now;
        public DateTime InsertTime { get; set; } = DateTime.Now;

        public Guid Id { get; set; }

        /// <summary>
        /// This is separate from Id, and RemoveAsync passes this value, not Id, as the key to
        /// delete.
        /// </summary>
        public Guid Guid { get; set; }

        public string Name { get; set; }

        public long Crc { get; set; }

        public FileManagement_Parts FileManagementParts { get; set; }

        public int MinChunk { get; set; }

        public int MaxChunk { get; set; }

        public string UrlPath { get; set; }

        public int PartCount { get; set; }

        /// <summary>
        /// تعداد پارت ارسال شده است که اگر به تعدادی برابر شوند به این معناست
        /// که پیغام رسیده است و نیزاری به ارسال مجدد نیست
        /// </summary>
        public int PartSent { get; set; }

        public string SubDirectory { get; set; }

        public short RetryCount { get; set; }

        /// <summary>
        /// Calendar.MiladiToShamsi recomputes this on every read, so it follows any later change to
        /// InsertTime.
        /// </summary>
        public string DateSh => Calendar.MiladiToShamsi(this.InsertTime);

        public Guid EntityGuid { get; set; }


        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            // Both a null and an empty name mean this method owns the transaction. A non-empty
            // name means it joins the caller's transaction and neither begins nor ends it.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if(autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {   
                // Begin sits inside the try block, so a failure to start the transaction is logged
                // and recorded in the result instead of escaping the method.
                if (autoTran)
                   await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IUploadFile.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                // The exception is added to the result rather than rethrown, so callers must check
                // the returned info for errors.
                ret.AddReturnedValue(exception);
            }
            finally 
            {
                // Commit or rollback runs only for a transaction this method created. The choice
                // follows ret.HasError, so an error reported in the repository's result rolls back
                // just as a caught exception does. The commit or rollback outcome is then added to
                // the same result.
                if (autoTran && StaticCache?.DatabaseManager!=null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        /// <summary>
        /// This matches the record by its crc value and has no transaction wrapping.
        /// </summary>
        public static Task<UploadFileBusiness> GetAsync(long crc) => StaticCache.CacheRepository.IUploadFile.GetAsync(crc);

        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if(autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                   await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // The whole current instance is passed, so all property values at call time are
                // what gets saved.
                ret.AddReturnedValue(await StaticCache.CacheRepository.IUploadFile.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                ret.AddReturnedValue(exception);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager!=null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        /// <summary>
        /// This looks up by file id through the repository's own query, which differs from
        /// GetFileAsync's lookup by guid.
        /// </summary>
        public static Task<UploadFileBusiness> GetByFileIdAsync(Guid fileid) =>
            StaticCache.CacheRepository.IUploadFile.GetByFileIdAsync(fileid);

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if(autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                   await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IUploadFile.RemoveAsync(Guid, tryCount, tranName));
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                ret.AddReturnedValue(exception);
            }
            finally 
            {
                if (autoTran && StaticCache?.DatabaseManager!=null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        /// <summary>
        /// The call goes through the generic IRepository GetAsync overload that takes a Guid key.
        /// </summary>
        public static Task<UploadFileBusiness> GetFileAsync(Guid guid)
        {
            IRepository<UploadFileBusiness> repository = StaticCache.CacheRepository.IUploadFile;
            return repository.GetAsync(guid);
        }

        /// <summary>
        /// The repository decides completion. PartSent reaching the part count is the condition
        /// described on that property.
        /// </summary>
        public static Task<bool> IsSentCompleteAsync(Guid fileId) =>
            StaticCache.CacheRepository.IUploadFile.IsSentCompleteAsync(fileId);

        public static async Task<string> GetSubDirectoryAsync(Guid fileId)
        {
            UploadFileBusiness file = await StaticCache.CacheRepository.IUploadFile.GetByFileIdAsync(fileId);
            // Returns an empty string when no record matches or its SubDirectory is null, so
            // callers never receive null.
            return file?.SubDirectory ?? "";
        }

        public static Task<List<UploadFileBusiness>> GetAllAsync() => StaticCache.CacheRepository.IUploadFile.GetAllAsync();

        #region Dispose

        /// <summary>
        /// This only sets the disposed flag the first time it runs. Later calls change nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
            }
        }

        private bool disposed = false;

        /// <summary>
        /// Dispose runs the dispose logic and then removes the instance from finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
