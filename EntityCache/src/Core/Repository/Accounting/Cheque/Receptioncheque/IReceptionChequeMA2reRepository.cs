/*
 * Repository contract for ReceptionChequeMA2reBusiness records that adds one lookup of a record by
 * its cheque Guid.
 */
using EntityCache.Business.Accounting.Cheque.Receptioncheque;
using System;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting.Cheque.Receptioncheque
{
    public interface IReceptionChequeMA2reRepository : IRepository<ReceptionChequeMA2reBusiness>, INoGuidRepository<ReceptionChequeMA2reBusiness>
    {
        Task<ReceptionChequeMA2reBusiness> GetByGuidChequeAsync(Guid GuidCheque);
    }
}
