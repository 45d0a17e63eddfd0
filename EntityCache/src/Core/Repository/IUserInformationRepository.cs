/*
 * Holds UserInformationBusiness through INoGuidRepository, with a parameterless read, a read by
 * username and password, and save and update calls; UpdateAsync takes username and password as
 * well as the item.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace EntityCache.Core.Repository
{
    public interface IUserInformationRepository:INoGuidRepository<UserInformationBusiness>,
                                         IDisposable
    {
        Task<UserInformationBusiness> GetAsync();

        Task<UserInformationBusiness> GetByCredentialAsync(string username, string password);

        Task<ReturnedSaveFuncInfo> UpdateAsync(UserInformationBusiness item, string username,string password, short tryCount, string tranName);

        /// <summary>
        /// SaveAsync takes a CancellationToken, which UpdateAsync does not.
        /// </summary>
        Task<ReturnedSaveFuncInfo> SaveAsync(UserInformationBusiness item, CancellationToken token, short tryCount, string tranName);
    }
}
