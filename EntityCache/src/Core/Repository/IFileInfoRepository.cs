/*
 * Gives FileInfoBusiness the same two lookups as the retry-download interface, a list by
 * FileManagement_Parts and a single item by name, subDirectory and part, but with no download-list
 * member.
 */
using EntityCache.Business;
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface IFileInfoRepository : IRepository<FileInfoBusiness>,
                                         INoGuidRepository<FileInfoBusiness>,
                                         IDisposable
    {
        Task<List<FileInfoBusiness>> GetFilesByPartAsync(FileManagement_Parts part);
        /// <summary>
        /// A single file needs all three keys together.
        /// </summary>
        Task<FileInfoBusiness> GetAsync(string name, string subDirectory, FileManagement_Parts part);
    }
}
