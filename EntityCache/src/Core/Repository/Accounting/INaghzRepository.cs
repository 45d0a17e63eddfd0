/*
 * Repository contract for NaghzBusiness records that adds a parameterless GetAsync returning one
 * record.
 */
using EntityCache.Business.Accounting;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface INaghzRepository : IRepository<NaghzBusiness>, INoGuidRepository<NaghzBusiness>
    {
        Task<NaghzBusiness> GetAsync();
    }
}
