using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using EntityCache;
using EntityCache.Business;
using IXRIVAN.Info;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.DAL
{
    internal partial class Cache
    {
        /// <summary>
        /// How long the cache keeps loaded entities, in seconds.
        /// </summary>
        const int CachingTimeSeconds = 60;

        /// <summary>
        /// The cache made by GetInstance, or null before the first one.
        /// </summary>
        public static ClsCache StaticCache => instance;

        /// <summary>
        /// Makes the cache of the last login once: its database file (named by the login) and its
        /// Images folder are in the app data folder. Later calls return the same instance until it
        /// is disposed. The hub connection of a login with a password is started in the
        /// background; SoftReset and the connectivity receivers reconnect with its configs.
        /// </summary>
        private static async Task<ClsCache> GetInstance_(Context context)
        {
            using var monitor = new PerfMonitor();
            await getSem.WaitAsync();
            try
            {
                if (instance != null && !instance.IsDisposed)
                    return instance;

                var dataDir = context.ApplicationContext.ApplicationInfo.DataDir;
                UserInfo.ImagePath = Path.Combine(dataDir, "Images");
                Directory.CreateDirectory(UserInfo.ImagePath);
                var dbPath = Path.Combine(dataDir, UserInfo.DbName);

                instance = await Task.Run(() => new ClsCache(dbPath, UserInfo.ImagePath, CachingTimeSeconds, ENSource.wsISysMobile));
                if (!string.IsNullOrEmpty(UserInfo.Password))
                {
                    // Dispose drops the login token with the cache it served, so a new cache takes a new one.
                    _loginToken ??= new System.Threading.CancellationTokenSource();
                    var token = _loginToken.Token;
                    var cache = instance;
                    _ = Task.Run(async () => await cache.Buffer.ConnectAsync(UserInfo.configs, token, await LocalSettingBusiness.GetDbGuidAsync()));
                }
                return instance;
            }
            catch (Exception e)
            {
                e.StartLog();
                return null;
            }
            finally
            {
                getSem.Release();
            }
        }
    }
}
