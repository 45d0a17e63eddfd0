/*
 * Wraps a customer address record (location codes, contact fields, national code) and routes its
 * persistence and lookups to StaticCache.CacheRepository.ICustomerAddress. Each write method opens
 * its own transaction under a new Guid name when the caller gives none. It then commits or rolls
 * back in finally according to whether the accumulated result has an error. Exceptions are logged
 * and returned inside ReturnedSaveFuncInfo. Reads go straight to the repository without filtering.
 */
using PacketParser;
using System;
using PacketParser.BusinessLayer;
using Nito.AsyncEx;
using PacketParser.Entities;
using System.Threading.Tasks;
using System.Collections.Generic;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    public class CustomerAddressBusiness : ICustomerAddress, IHasGuid
    {
        public short Id { get; set; }
        public short State { get; set; }
        public short City { get; set; }
        public string Address { get; set; }
        public string PostalCode { get; set; }
        public string FullName { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string NationalCode { get; set; }
        /// <summary>
        /// Each new instance gets a fresh Guid, unlike CusTitleBusiness, whose Guid starts empty.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Not initialized, so it holds default(DateTime) until set.
        /// </summary>
        public DateTime Modified { get; set; }
        /// <summary>
        /// Reads the count from the repository on every access.
        /// </summary>
        static public int DbCount => StaticCache.CacheRepository.ICustomerAddress.DbCount;
        /// <summary>
        /// An instance method, yet it removes all addresses through the repository and ignores this
        /// instance's fields.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ICustomerAddress.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Commit or rollback happens only for a transaction this method began. A
                // caller-supplied tranName leaves that decision to the caller.
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Unlike CusTitleBusiness.SaveAsync, this version begins and ends its own transaction when
        /// no name is passed.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ICustomerAddress.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        // An error from the repository or from BeginTransactionAsync leads to a
                        // rollback. Its result is appended, so the caller sees both outcomes.
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }
        public ReturnedSaveFuncInfo Save(short tryCount = 10, string tranName = "")
        {
            // Blocks on SaveAsync with no try/catch of its own, relying on SaveAsync to capture
            // exceptions in its result.
            return AsyncContext.Run(() => SaveAsync(tryCount, tranName));
        }
        static public Task<List<CustomerAddressBusiness>> GetAllAsync()
        {
            return StaticCache.CacheRepository.ICustomerAddress.GetAllAsync();
        }
        static public List<CustomerAddressBusiness> GetAll()
        {
            // Calls the repository directly rather than through GetAllAsync. Both return the full
            // list with no filtering.
            return AsyncContext.Run(() => StaticCache.CacheRepository.ICustomerAddress.GetAllAsync());
        }
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // Deletes by this instance's Guid. For a freshly constructed, never-saved object
                // that Guid is a new value the repository is unlikely to hold.
                ret.AddReturnedValue(await StaticCache.CacheRepository.ICustomerAddress.RemoveAsync(Guid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }
        static public Task<CustomerAddressBusiness> GetAsync(Guid guid)
        {
            // Returns the repository's lookup task directly, with no logging or wrapping of
            // failures.
            return StaticCache.CacheRepository.ICustomerAddress.GetAsync(guid);
        }
    }
}
