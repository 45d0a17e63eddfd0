/*
 * Holds a record with GuidCheque, document number, BeforeSt and SanadSt status fields and dates,
 * keyed by Guid. Its reads and writes go to ClsCache.StaticCache.CacheRepository.IChequeMBargasht.
 * Reads return the repository's tasks directly. SaveAsync and RemoveAsync follow the transaction
 * pattern shared by the other cheque records: an empty tranName makes the call own its
 * transaction, a given one joins the caller's, and all results and errors are collected in a
 * ReturnedSaveFuncInfo.
 */
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Business.Accounting.Cheque.Receptioncheque
{
    public class ChequeMBargashtBusiness : PacketParser.Entities.Serializable<ChequeMBargashtBusiness>, IChequeMBargasht, PacketParser.Entities.IHasGuid
    {

        #region Constructors

        #endregion


        #region Properties
        public Guid GuidCheque { get; set; }

        /// <summary>
        /// Unlike DateM in the other cheque records, this has no initializer, so it stays
        /// DateTime.MinValue unless set.
        /// </summary>
        public DateTime DateM { get; set; }

        public Guid UserGuid { get; set; }

        public int SanadNO { get; set; }

        public short BeforeSt { get; set; }

        public short SanadSt { get; set; }

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; } = DateTime.Now;

        public DateTime DateSabt { get; set; } = DateTime.Now;


        #endregion

        #region Methodes

        /// <summary>
        /// An instance method even though it reads no instance state, so a caller needs some object
        /// to reach it. The repository's task is returned without being awaited.
        /// </summary>
        public Task<ChequeMBargashtBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IChequeMBargasht.GetAsync(guid);
        }

        public static Task<List<ChequeMBargashtBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IChequeMBargasht.GetAllAsync();
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            // An empty tranName makes this call begin and end its own transaction; a supplied name
            // only joins the caller's.
            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {

                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // Removal is keyed on this object's Guid property alone.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeMBargasht.RemoveAsync(this.Guid, tryCount, tranName));


            }
            catch (Exception es)
            {
                // The exception is logged and put into ret, so the method always returns normally
                // from the try block and the finally decides commit or rollback.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(es);
                ret.AddReturnedValue(es);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        // HasError on ret picks rollback over commit for the call's own
                        // transaction, and the transaction result is added to ret too.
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

                // Hands the whole object to the repository under tranName, so a caller-supplied
                // name groups this write with the caller's other work.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeMBargasht.SaveAsync(this, tryCount, tranName));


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
