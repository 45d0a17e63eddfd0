/*
 * Repository contract for ReceptionHavaleBusiness that adds a bool check of a peygiri number
 * against a record Guid.
 */
using EntityCache.Business;
using System;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting.Details
{
    public interface IReceptionHavaleRepository : IPersistenceMasterRepository<ReceptionHavaleBusiness>
    {
        Task<Boolean> IsPeygiriNumberTekrariAsync(String number, Guid guid);
    }
}
