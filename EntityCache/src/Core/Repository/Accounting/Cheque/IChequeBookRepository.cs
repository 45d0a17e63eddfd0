/*
 * Repository contract for ChequeBookBusiness records with reads and writes scoped to a bank Guid:
 * listing, lookup by serial, bulk removal, next serial and saving a numeric range.
 */
using EntityCache.Business.Accounting.Cheque;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting.Cheque
{
    public interface IChequeBookRepository : IRepository<ChequeBookBusiness>, INoGuidRepository<ChequeBookBusiness>
    {
        Task<List<ChequeBookBusiness>> GetAllAsync(Guid? bankGuid = null);
        Task<ChequeBookBusiness> GetAsync(String serialNumber, Guid bankGuid);
        /// <summary>
        /// bankGuid is nullable here but required in NextSerialAsync and SaveRangeAsync.
        /// </summary>
        Task<ReturnedSaveFuncInfo> RemoveAllAsync(Guid? bankGuid, short tryCount, string tranName);
        Task<string> NextSerialAsync(Guid BankGuid);
        Task<ReturnedSaveFuncInfo> SaveRangeAsync(long number1, long number2, Guid bankGuid, bool isSadershode, short tryCount, string tranName);
    }
}
