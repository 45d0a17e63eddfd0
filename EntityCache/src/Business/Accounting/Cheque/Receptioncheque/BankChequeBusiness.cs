/*
 * Holds a record with GuidCheque, GuidBank, document number and status fields and several dates,
 * keyed by Guid. Its reads and writes go to ClsCache.StaticCache.CacheRepository.IBankCheque.
 * GetAsync and GetAllAsync return the repository's task directly. SaveAsync and RemoveAsync each
 * run one repository call inside a transaction and report success or failure through
 * ReturnedSaveFuncInfo rather than exceptions.
 */
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Business.Accounting.Cheque.Receptioncheque
{
    public class BankChequeBusiness : PacketParser.Entities.Serializable<BankChequeBusiness>, IBankCheque, PacketParser.Entities.IHasGuid
    {

        #region Constructors

        #endregion


        #region Properties

        public Guid GuidCheque { get; set; }

        public Guid GuidBank { get; set; }

        /// <summary>
        /// DateM, Modified and DateSabt each start at the local time of construction, so an object
        /// saved without setting them carries that moment.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;

        public Guid UserGuid { get; set; }

        public int SanadNO { get; set; }

        public short SanadSt { get; set; }

        public Guid Guid { get; set; }

        public bool Avale2re_Transfer { get; set; }

        public DateTime Modified { get; set; } = DateTime.Now;

        public DateTime DateSabt { get; set; } = DateTime.Now;



        #endregion

        #region Methodes

        /// <summary>
        /// Returns the repository's task without awaiting it. A failing lookup therefore reaches
        /// the caller when awaited and is not logged here the way the write methods log their
        /// failures.
        /// </summary>
        public static Task<BankChequeBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IBankCheque.GetAsync(guid);
        }

        public static Task<List<BankChequeBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IBankCheque.GetAllAsync();
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            // With no tranName, this call creates, commits or rolls back its own transaction; with
            // a name, it only joins the caller's transaction.
            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {

                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // Deletes by this object's Guid property, so Guid must already identify the stored
                // record.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IBankCheque.RemoveAsync(this.Guid, tryCount, tranName));


            }
            catch (Exception es)
            {
                // Failures are logged and stored in ret rather than rethrown, so callers must
                // check ret.HasError.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(es);
                ret.AddReturnedValue(es);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        // A recorded error rolls back the call's own transaction, otherwise it
                        // commits, and that outcome is also added to ret.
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

                // Passes the whole object, so every property goes to the repository as currently
                // set, including dates left at their construction time.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IBankCheque.SaveAsync(this, tryCount, tranName));


            }
            catch (Exception es)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(es);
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
