/*
 * Repository contract for ShortCutBusiness records, looked up by form name and name together.
 */
using EntityCache.Business.Accounting;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IShortCutRepository : IRepository<ShortCutBusiness>, INoGuidRepository<ShortCutBusiness>
    {
        Task<ShortCutBusiness> GetAsync(string formName, string name);
    }
}
