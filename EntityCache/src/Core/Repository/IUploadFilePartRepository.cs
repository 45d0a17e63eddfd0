/*
 * Handles UploadFilePartBusiness rows grouped by a file id Guid: total and sent part counts, part
 * order, marking parts as sent, retry times, and part bytes, which are saved and read apart from
 * the item.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
	 public interface IUploadFilePartRepository : IRepository<UploadFilePartBusiness>,INoGuidRepository<UploadFilePartBusiness>,IDisposable
    {
        Task<List<UploadFilePartBusiness>> GetLastFilePartAsync(int top);

        Task ResetSentAsync(Guid fileId, short tryCount, string tranName);

        Task<int> GetTotalPartCountAsync(Guid fileId);

        Task<int> GetPartSentCountAsync(Guid fileId);

        Task<List<string>> GetFileOrderAsync(Guid fileId);

        Task<ReturnedSaveFuncInfo> RemoveAllAsync(Guid fileid, short tryCount, string tranName);

        Task<ReturnedSaveFuncInfo> SetSentAsync(Guid filePart, short tryCount, string tranName);

        Task<Guid> GetFileIdAsync(Guid filePart);

        /// <summary>
        /// The bytes travel beside the item in this call and come back only through GetBytesAsync
        /// by Guid.
        /// </summary>
        Task<ReturnedSaveFuncInfo> SaveAsync(UploadFilePartBusiness item, byte[] bytes, short tryCount, string tranName);

        Task<byte[]> GetBytesAsync(Guid guid);

        /// <summary>
        /// Takes a DateTime and returns a bare Task with no tryCount or tranName.
        /// </summary>
        Task SetRetryAsync(DateTime addMinutes, Guid guid);
    }
}
