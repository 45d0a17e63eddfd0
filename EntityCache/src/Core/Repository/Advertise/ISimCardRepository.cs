/*
 * Declares the repository contract for SimCardBusiness, the second widest here. It adds number
 * selection under caps, list saving, status changes, and lookups by number, owner, username or
 * expression. It also covers a delete count and a bulk block update.
 */
using EntityCache.Business;
using EntityCache.Business.Advertise;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Advertise
{
    public interface ISimCardRepository : IRepository<SimCardBusiness>, INoGuidRepository<SimCardBusiness>, IDisposable
    {
        /// <summary>
        /// Takes the advertise type as Int16, separate daily and monthly caps for two types, an IP,
        /// and a per-IP daily cap for each type, and returns one long.
        /// </summary>
        Task<long> GetNextNumberAsync(Int16 advType, Int16 maxDailyCountDivar, Int16 maxDailyCountSheypoor, string IP, Int16 maxMountlyCountDivar, Int16 maxMountlyCountSheypoor, Int32 maxAdvCountInIpInDayDivar, Int32 maxAdvCountInIpInDaySheypoor);
        Task<List<long>> GetSimCardsForSendAdvAsync();
        Task<string> GetOwnerNameAsync(long simCardNumber);
        Task<ReturnedSaveFuncInfo> SaveAsync(List<SimCardBusiness> lst, short tryCount, string tranName);
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, Boolean status, short tryCount, string tranName);
        Task<List<SimCardBusiness>> GetAllAsync(string search, Guid ownerGuid, System.Threading.CancellationTokenSource token, bool getStatusFalse = false);
        Task<SimCardBusiness> GetAsync(Int64 number);
        /// <summary>
        /// Both checks take a Guid beside the value being checked; GetAsync above looks up by the
        /// same Int64 number alone.
        /// </summary>
        Task<bool> CheckNumberAsync(Int64 number,Guid guid);
        Task<bool> CheckUserNameAsync(String username,Guid guid);
        /// <summary>
        /// The where argument targets the ISimCard entity interface and defaults to null.
        /// </summary>
        Task<List<SimCardBusiness>> GetAllSpecialAsync(System.Linq.Expressions.Expression<Func<PacketParser.Entities.Interfaces.Advertise.ISimCard, bool>> where = null);
        Task<List<SimCardBusiness>> GetAllAsync(Guid OwnerGuid);
        Task<int> DeleteCountAsync();
        Task<ReturnedSaveFuncInfo> UpdateAllSheypoorBlocks(bool state, short tryCount, string tranName);
        Task<List<SimCardBusiness>> GetAllBySpAsync();
    }
}
