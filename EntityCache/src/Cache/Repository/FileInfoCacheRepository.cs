/*
 * Caches file records by Guid and answers part-based and name-based queries for web and Android
 * clients. GetFilesByPartAsync does the core work: it filters all cached items by part and active
 * status, and only when nothing matches does it query the database and load the results into
 * TimingCache. The icon, logo, banner and slider methods all go through it, then pick files whose
 * name contains a fixed substring. GetAsync by name, subdirectory and part goes straight to the
 * database repository.
 */
using EntityCache.Business;
using EntityCache.Cache.Repository;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class FileInfoCacheRepository : CacheRepository<FileInfoBusiness>, IFileInfoRepository
    {
        #region Constructor
        public FileInfoCacheRepository(IRepository<FileInfoBusiness> dbRepository,int CachingTime)
           : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // Throws InvalidCastException unless the repository also implements
            // IFileInfoRepository.
            this.dbRepository = ((IFileInfoRepository)dbRepository);
            TimingCache = new TimingCache<Guid, FileInfoBusiness>(Mapper, CachingTime);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Typed database handle used by GetAsync. Dispose sets it to null.
        /// </summary>
        private IFileInfoRepository dbRepository;

        protected override TimingCache<Guid, FileInfoBusiness> TimingCache { get; set; }
        #endregion

        #region GetFilesByPartAsync
        public async Task<List<FileInfoBusiness>> GetFilesByPartAsync(FileManagement_Parts part)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    // GetAllAsync comes from the base class. Only items of the requested part
                    // whose Status is true count, so a part whose cached files are all inactive
                    // still triggers the database query.
                    var res = (await GetAllAsync()).Where(x => x.Part == part && x.Status).ToList();
                    // An empty cached result counts as a miss, so a part with no active files is
                    // queried from the database on every call.
                    if (res.Any()) return res;
                    else
                    {
                        // This call goes through the base class's DbRepository cast to
                        // IFileInfoRepository, not through the dbRepository field.
                        res = await ((IFileInfoRepository)DbRepository).GetFilesByPartAsync(part);
                        if (res != null)
                            foreach (var item in res)
                                TimingCache.UpdateTime(item.Guid, item);
                        return res;
                    }
                }
                catch (Exception ex)
                { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
            }
        }
        #endregion

        #region ****************  Web ********************

        #region GetAsync
        public Task<FileInfoBusiness> GetAsync(string name, string subDirectory, FileManagement_Parts part)
        {
            // No caching happens here; the call goes straight to the database repository.
            return dbRepository.GetAsync(name, subDirectory, part);
        }
        #endregion

        #region GetIconSiteUrlAsync
        public async Task<FileInfoBusiness> GetIconSiteUrlAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    // If GetFilesByPartAsync logged an error and returned null, FirstOrDefault
                    // throws. This catch then logs it and returns null.
                    var files = await GetFilesByPartAsync(FileManagement_Parts.WebManagementFiles);
                    // Contains is case-sensitive and ordinal: "favicon.ico" matches, "Favicon.ico"
                    // does not. The first match in list order wins.
                    return files.FirstOrDefault(x => x.FileName.Contains("favicon"));
                }
                catch (Exception ex)
                { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
            }
        }
        #endregion

        #region GetLogoSiteUrlAsync
        public async Task<FileInfoBusiness> GetLogoSiteUrlAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    var files = await GetFilesByPartAsync(FileManagement_Parts.WebManagementFiles);
                    // Returns the first file whose name contains "logo", for example
                    // "site-logo.png", in the order of the returned list.
                    return files.FirstOrDefault(x => x.FileName.Contains("logo"));
                }
                catch (Exception ex)
                { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
            }
        }
        #endregion

        #region GetBannerSiteUrlAsync
        public async Task<FileInfoBusiness> GetBannerSiteUrlAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // There is no try/catch here, so an exception from the filter, including a null list
            // from GetFilesByPartAsync, reaches the caller.
            var res = await GetFilesByPartAsync(FileManagement_Parts.WebManagementFiles);
            return res.FirstOrDefault(x => x.FileName.Contains("banner"));
        }
        #endregion

        #region GetListSliderSiteAsync
        public Task<List<FileInfoBusiness>> GetListSliderSiteAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // Sliders come from the WebSliders part, and the whole active list is returned.
            return GetFilesByPartAsync(FileManagement_Parts.WebSliders);
        }
        #endregion

        #endregion

        #region **********************  Android ************************

        #region GetIconAndroidUrlAsync
        public async Task<FileInfoBusiness> GetIconAndroidUrlAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // The Android lookups read the same WebManagementFiles part, with the same name
            // matching as the web ones.
            var files = await GetFilesByPartAsync(FileManagement_Parts.WebManagementFiles);
            return files.FirstOrDefault(x => x.FileName.Contains("favicon"));
        }
        #endregion

        #region GetLogoAndroidUrlAsync
        public async Task<FileInfoBusiness> GetLogoAndroidUrlAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            var res = await GetFilesByPartAsync(FileManagement_Parts.WebManagementFiles);
            return res.FirstOrDefault(x => x.FileName.Contains("logo"));
        }
        #endregion

        #region GetBannerAndroidUrlAsync
        public async Task<List<FileInfoBusiness>> GetBannerAndroidUrlAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // Returns every file whose name contains "banner" rather than only the first. The list
            // is empty when nothing matches.
            return (await GetFilesByPartAsync(FileManagement_Parts.WebManagementFiles))
                .Where(x => x.FileName.Contains("banner")).ToList();
        }
        #endregion

        #region GetListSliderAndroidAsync
        public Task<List<FileInfoBusiness>> GetListSliderAndroidAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return GetFilesByPartAsync(FileManagement_Parts.WebSliders);
        }
        #endregion

        #endregion

        #region Mapping
        public override IItemMapper<FileInfoBusiness, FileInfoBusiness> Mapper { get { return FileInfoMapper.Instance; } }
        #endregion

        #region DisposeMethod
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        #endregion
    }
}
