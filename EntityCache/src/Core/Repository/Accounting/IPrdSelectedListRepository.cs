/*
 * Repository contract for PrdSelectedBusiness records whose added query takes a title and a
 * description, each defaulting to an empty string.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IPrdSelectedListRepository : IRepository<PrdSelectedBusiness>, INoGuidRepository<PrdSelectedBusiness>
    {
        Task<List<PrdSelectedBusiness>> GetAllAsync(string title = "", string description = "");
    }
}
