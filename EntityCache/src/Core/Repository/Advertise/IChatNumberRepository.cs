/*
 * Declares the repository contract for ChatNumberBusiness. It adds a check on a number passed as a
 * string, a separate list-returning method, and string lists of cities and categories.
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
    public interface IChatNumberRepository : IRepository<ChatNumberBusiness>, INoGuidRepository<ChatNumberBusiness>, IDisposable
    {
        Task<bool> CheckNumber(string number);
        Task<List<ChatNumberBusiness>> GetAllAsyncBySp();
        Task<List<string>> GetAllCities();
        Task<List<string>> GetAllCategories();
    }
}
