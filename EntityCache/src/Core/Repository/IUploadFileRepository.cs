/*
 * Adds lookups for UploadFileBusiness to the shared repository contracts by a long crc and by a
 * file id Guid, plus a bool check on a file id.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface IUploadFileRepository : IRepository<UploadFileBusiness>,INoGuidRepository<UploadFileBusiness>,IDisposable
    {
        Task<UploadFileBusiness> GetAsync(long crc);

        Task<UploadFileBusiness> GetByFileIdAsync(Guid fileid);

        Task<bool> IsSentCompleteAsync(Guid fileId);
    }
}
