/*
 * Declares the repository contract for AdvertiseLogBusiness records, the widest interface in this
 * set. Besides the inherited members, it offers lookups by name, URL and number, an
 * expression-based query over IAdvertiseLog, date-range listings and counts, a per-IP daily count,
 * a count report and a range removal. Most queries take an AdvertiseType, a DateTime pair, or
 * both.
 */
using EntityCache.Business;
using EntityCache.Business.Advertise;
using EntityCache.Business.Advertise.NoBisunessModels;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Advertise
{
    public interface IAdvertiseLogRepository : IRepository<AdvertiseLogBusiness>, INoGuidRepository<AdvertiseLogBusiness>, IDisposable
    {
        /// <summary>
        /// advName defaults to an empty string, so a call with no argument is valid.
        /// </summary>
        Task<AdvertiseLogBusiness> GetLastAdvAsync(string advName = "");
        /// <summary>
        /// The where and orderby arguments are written against the IAdvertiseLog entity interface,
        /// not the business type. includes defaults to an empty string and takeCount to -1.
        /// </summary>
        Task<List<AdvertiseLogBusiness>> GetAllSpecialAsync(System.Linq.Expressions.Expression<Func<PacketParser.Entities.Interfaces.Advertise.IAdvertiseLog, bool>> where = null, Func<IQueryable<PacketParser.Entities.Interfaces.Advertise.IAdvertiseLog>, IOrderedQueryable<PacketParser.Entities.Interfaces.Advertise.IAdvertiseLog>> orderby = null, string includes = "", int takeCount = -1);
        Task<int> GetAllAdvInDayFromIP(string ip, AdvertiseType type);
        Task<List<AdvertiseLogBusiness>> GetAllAsync(string search, short state, AdvertiseType type, System.Threading.CancellationTokenSource token, bool getStatusFalse = false);
        /// <summary>
        /// Returns a list of ints for a date pair and a type;
        /// GetPublishedAdvCountInSpecialMounthAsync below has the same shape.
        /// </summary>
        Task<List<int>> GetAdvCountInSpecialMounthAsync(DateTime firstDate, DateTime secondDate, AdvertiseType type);
        Task<List<int>> GetPublishedAdvCountInSpecialMounthAsync(DateTime firstDate, DateTime secondDate, AdvertiseType type);
        Task<AdvertiseLogBusiness> GetAsync(string url);
        Task<ReturnedSaveFuncInfo> RemoveRangeByDateAsync(short tryCount, string tranName);
        /// <summary>
        /// Unlike the string-search overload above, this overload returns AdvertiseLogViewModel
        /// items rather than AdvertiseLogBusiness.
        /// </summary>
        Task<List<AdvertiseLogViewModel>> GetAllAsync(long number, DateTime d1, DateTime d2, AdvStatusCode statusCode, AdvertiseType type);
        Task<List<AdvertiseLogBusiness>> GetAllNotFullAsync(DateTime date1, DateTime date2);
        Task<List<AdvertiseLogBusiness>> GetAllEditNeedAsync(DateTime date1, DateTime date2);
        Task<List<AdvertiseLogBusiness>> GetAdvCountInMountAsync(DateTime date1, DateTime date2, long number);
        Task<List<AdvertiseLogBusiness>> GetPublishAdvCountInMountAsync(DateTime date1, DateTime date2, long number);
        /// <summary>
        /// Month bounds, a date and an IP are all passed as strings here, unlike the DateTime pairs
        /// the other methods take.
        /// </summary>
        Task<List<AdvCountReport>> GetAllAdvCountReportAsync(string monthStart, string monthEnd, string dateSh, string ip);
        Task<AdvertiseLogBusiness> GetLastSendAsync(long number, AdvertiseType type);
        Task<List<AdvertiseLogBusiness>> GetAllByNextUseAsync(DateTime date1);
    }
}
