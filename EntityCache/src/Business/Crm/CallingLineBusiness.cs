/*
 * Represents one calling line, identified by computer name, device number and line number, and
 * forwards lookups, saves and status changes to the ICallingLine repository in
 * ClsCache.StaticCache. GetAsync with those three identifiers acts as get-or-create, saving a new
 * active line when none exists. Saves and status changes open their own transaction when no name
 * is passed and commit or roll back based on ret.HasError; with a name they run inside the
 * caller's transaction. The search method filters on cashier name and number and checks a
 * cancellation source throughout.
 */
using EntityCache.Core;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces.Accounting.Crm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Business.Crm
{
    public class CallingLineBusiness : ICallingLine
    {

        #region Property

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; } = DateTime.Now;

        public string Number { get; set; } = "";

        /// <summary>
        /// Taken from the current cashier when the object is constructed, or Guid.Empty when no
        /// cashier is set.
        /// </summary>
        public Guid CashierGuid { get; set; } = Accounting.CashierBussiness.CurrentCashier?.Guid ?? Guid.Empty;

        public bool Status { get; set; } = true;

        public string ComputerName { get; set; }

        public short DeviceNumber { get; set; }

        public short LineNumber { get; set; }

        public bool IsCo { get; set; }

        /// <summary>
        /// Recomputed on every read by a blocking cashier lookup; an unknown cashier gives an empty
        /// string.
        /// </summary>
        public string CashierName => Accounting.CashierBussiness.Get(CashierGuid)?.Name ?? "";
        #endregion

        #region Calling Function
        public static async Task<CallingLineBusiness> GetAsync(string computerName, short deviceNumber, short lineNumber)
        {
            // This repository call sits outside the try, so its exceptions reach the caller.
            var ret = await ClsCache.StaticCache.CacheRepository.ICallingLine.GetAsync(computerName, deviceNumber, lineNumber);

            try
            {
                if (ret != null)
                    return ret;

                // A new line starts with IsCo and Status set to true and a fresh Guid.
                ret = new CallingLineBusiness
                {
                    IsCo = true,
                    ComputerName = computerName,
                    DeviceNumber = deviceNumber,
                    LineNumber = lineNumber,
                    Guid = Guid.NewGuid(),
                    Status = true
                };

                // Saved in its own transaction; the new instance is returned whatever the save
                // reports.
                await ret.SaveAsync();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return ret;

        }


        public static Task<CallingLineBusiness> GetAsync(Guid guid) => ClsCache.StaticCache.CacheRepository.ICallingLine.GetAsync(guid);


        public static CallingLineBusiness Get(Guid guid) => Nito.AsyncEx.AsyncContext.Run(() => GetAsync(guid));


        /// <summary>
        /// Sets the status of the line with the given guid without loading it first. Transaction
        /// handling matches SaveAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICallingLine.ChangeStatusAsync(guid, status, tryCount, tranName));

            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError) ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }

            }
            return ret;
        }

        /// <summary>
        /// Returns the unfiltered list from the repository for the search overload.
        /// </summary>
        private static Task<List<CallingLineBusiness>> GetAllAsync() => ClsCache.StaticCache.CacheRepository.ICallingLine.GetAllAsync();

        public static async Task<List<CallingLineBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            using var monitor = new PacketParser.Entities.PerfMonitor(nameof(GetAllAsync));
            try
            {
                if (string.IsNullOrEmpty(search)) search = "";

                // Checks the passed source for cancellation on every step; an OperationCanceledException gives
                // null, any other error gives an empty list.
                token.Token.ThrowIfCancellationRequested();

                List<CallingLineBusiness> items = null;

                items = await GetAllAsync();

                // Every non-blank term must appear in CashierName or Number. Each filter reads
                // CashierName, so every item triggers a cashier lookup for each term.
                var searchItems = PacketParser.Text.SplitString(search);
                if (searchItems?.Count > 0)
                    foreach (var item in searchItems)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                        {
                            token.Token.ThrowIfCancellationRequested();
                            items = items?.Where(x => x.CashierName.Contains(item) || x.Number.Contains(item)).ToList();
                            token.Token.ThrowIfCancellationRequested();
                        }
                        token.Token.ThrowIfCancellationRequested();
                    }

                token.Token.ThrowIfCancellationRequested();
                // Sorted by CashierName ascending, which again resolves the cashier for each item.
                items = items?.OrderBy(o => o.CashierName)?.ToList();
                token.Token.ThrowIfCancellationRequested();

                return items;
            }
            catch (OperationCanceledException)
            {
                return null;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new List<CallingLineBusiness>();
            }
        }
        /// <summary>
        /// Synchronous wrapper that blocks on GetAllAsync through AsyncContext.Run, with the same
        /// null-on-cancel and empty-on-error results.
        /// </summary>
        public static List<CallingLineBusiness> GetAll(string search, CancellationTokenSource token, bool getStatusFalse = false) => Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync(search, token, getStatusFalse));

        /// <summary>
        /// With an empty tranName this opens, commits or rolls back its own transaction. With a
        /// given name it saves inside the caller's transaction and leaves it open.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICallingLine.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError) ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));

                }

            }
            return ret;
        }


        /// <summary>
        /// Looks up a line by its Number alone.
        /// </summary>
        public static async Task<CallingLineBusiness> GetAsync(string number) => await ClsCache.StaticCache.CacheRepository.ICallingLine.GetAsync(number);

        #endregion
    }
}
