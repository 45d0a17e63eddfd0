/*
 * Adds lookups over FileInfoReTryDownloadBusiness to the shared repository contracts: a list by
 * FileManagement_Parts, a single item by name plus subDirectory plus part, and a download list
 * bounded by tryCount.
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
    public interface IFileInfoReTryDownloadRepository : IRepository<FileInfoReTryDownloadBusiness>,
                                         INoGuidRepository<FileInfoReTryDownloadBusiness>,
                                         IDisposable
    {
        Task<List<FileInfoReTryDownloadBusiness>> GetFilesByPartAsync(FileManagement_Parts part);
        Task<FileInfoReTryDownloadBusiness> GetAsync(string name, string subDirectory, FileManagement_Parts part);
        /// <summary>
        /// tryCount defaults to 10 when a caller leaves it out, and here no tranName follows it.
        /// </summary>
        Task<List<FileInfoReTryDownloadBusiness>> GetAllForDownloadAsync(short tryCount = 10);
    }
}
