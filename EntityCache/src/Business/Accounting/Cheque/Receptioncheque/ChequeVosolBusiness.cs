/*
 * Holds a record with GuidCheque, document number, status and dates, keyed by Guid, and passes its
 * reads and writes to ClsCache.StaticCache.CacheRepository.IChequeVosol. GetAsync and GetAllAsync
 * are static and return the repository's task directly. SaveAsync and RemoveAsync each make one
 * repository call inside a transaction. They open and close that transaction themselves only when
 * tranName is empty, and they return any error in a ReturnedSaveFuncInfo rather than throwing it.
 */
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Business.Accounting.Cheque.Receptioncheque
{
    public class ChequeVosolBusiness : PacketParser.Entities.Serializable<ChequeVosolBusiness>, IChequeVosol, IHasGuid
    {
        #region Constructors

        #endregion


        #region Properties
        public Guid GuidCheque { get; set; }

        /// <summary>
        /// DateM, Modified and DateSabt start at the local time of construction unless the caller
        /// assigns them.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;

        public Guid UserGuid { get; set; }

        public int SanadNO { get; set; }

        public short SanadSt { get; set; }

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; } = DateTime.Now;

        public DateTime DateSabt { get; set; } = DateTime.Now;



        #endregion

        #region Methodes

        /// <summary>
        /// Static and unawaited: the repository's task goes straight back, so lookup failures are
        /// neither caught nor logged here.
        /// </summary>
        public static Task<ChequeVosolBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IChequeVosol.GetAsync(guid);
        }

        public static Task<List<ChequeVosolBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IChequeVosol.GetAllAsync();
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            // No tranName means this call owns the transaction; a given name means the caller will
            // commit or roll back.
            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {

                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // Deletes the record whose key equals this object's Guid property.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeVosol.RemoveAsync(this.Guid, tryCount, tranName));


            }
            catch (Exception es)
            {
                // WebErrorLog comes from PacketParser.Entities through the using directive. The
                // exception is logged and kept in ret rather than rethrown.
                WebErrorLog.ErrorLogInstance.StartLog(es);
                ret.AddReturnedValue(es);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        // A recorded error rolls back the call's own transaction, otherwise it
                        // commits, and the commit or rollback result joins ret.
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));

                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));

                    }
                }

            }

            return ret;
        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {

                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // The whole object is saved as currently set, under whichever transaction tranName
                // names.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeVosol.SaveAsync(this, tryCount, tranName));


            }
            catch (Exception es)
            {
                WebErrorLog.ErrorLogInstance.StartLog(es);
                ret.AddReturnedValue(es);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));

                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));

                    }
                }

            }

            return ret;
        }

        #endregion
    }
}
