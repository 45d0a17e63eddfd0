/*
 * Repository contract for CusSelectedBusiness records whose one added query takes a title and a
 * description, each defaulting to an empty string.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface ICusSelectedListRepository : IRepository<CusSelectedBusiness>, INoGuidRepository<CusSelectedBusiness>
    {
        Task<List<CusSelectedBusiness>> GetAllAsync(string title = "", string description = "");
    }
}
