/*
 * Keys LocalSettingBusiness by a name string, with a save, a removal and a read that returns the
 * value as a string; INoGuidRepository is its only repository base.
 */
using PacketParser.BusinessLayer;
using System;
using System.Threading.Tasks;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    public interface ILocalSettingRepository : INoGuidRepository<LocalSettingBusiness>,
                                               IDisposable
    {
        Task<ReturnedSaveFuncInfo> RemoveAsync(string name, short tryCount, string tranName);
        Task<ReturnedSaveFuncInfo> SaveAsync(string name, string value, short tryCount, string tranName);
        Task<string> GetAsync(string name);

    }
}
