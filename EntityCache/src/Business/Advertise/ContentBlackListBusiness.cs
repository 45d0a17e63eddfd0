/*
 * Serves the content blacklist entries held in the cache repository: plain lookups, batch save and
 * batch removal, and a search that returns a filtered, sorted list. Both batch methods follow one
 * pattern. An empty transaction name makes the method open its own transaction under a fresh GUID
 * name and commit or roll it back in the finally block. A supplied name only enlists each
 * repository call in the caller's transaction. The search loads the whole list first and then
 * narrows it in memory.
 */
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Advertise;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Advertise
{
	public class ContentBlackListBusiness : IContentBlackList, IHasGuid
	{
		#region ICacheTable
		public Guid Guid { set; get; }
		public DateTime Modified { set; get; }
		#endregion

		public string Words { get; set; }
		public bool Is_Checked { get; set; }

		public static async Task<List<ContentBlackListBusiness>> GetAllAsync()
		{
			// The cast selects the parameterless GetAllAsync from the INoGuidRepository interface,
			// which returns every stored entry.
			return await ((INoGuidRepository<ContentBlackListBusiness>)StaticCache.CacheRepository.IContentBlackList).GetAllAsync();
		}

		public static async Task<ContentBlackListBusiness> GetAsync(Guid guid)
		{
			return await StaticCache.CacheRepository.IContentBlackList.GetAsync(guid);
		}

		public async Task<ReturnedSaveFuncInfo> SaveList(List<ContentBlackListBusiness> lst, short tryCount = 10, string tranName = "")
		{
			// A null or empty tranName means this call owns the transaction; with a supplied name
			// the caller must commit or roll back itself.
			bool autoTran = string.IsNullOrEmpty(tranName);
			if (autoTran)
				tranName = Guid.NewGuid().ToString();
			var ret = new ReturnedSaveFuncInfo();
			try
			{
				if (autoTran)
					await StaticCache.DatabaseManager.BeginTransactionAsync
						(tranName);
				foreach (var m in lst)
				{
					ret.AddReturnedValue(await StaticCache.CacheRepository.IContentBlackList.SaveAsync(m, tryCount, tranName));
					// Stops at the first failed save; the early return still runs the finally
					// block, which rolls back the whole batch when the method owns the
					// transaction.
					if (ret.HasError)
						return ret;
				}

			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exp, "");
				ret.AddReturnedValue(exp);
			}
			finally
			{
				// Commit and rollback outcomes are merged into ret, so a failed commit also
				// reaches the caller as an error.
				if (autoTran && StaticCache?.DatabaseManager != null)
				{
					if (ret.HasError)
						ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
					else
						ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
				}
			}

			return ret;
		}
		
		public static async Task<ReturnedSaveFuncInfo> RemoveListAsync(List<Guid> lst, short tryCount = 10, string tranName = "")
		{
			bool autoTran = string.IsNullOrEmpty(tranName);
			if (autoTran)
				tranName = Guid.NewGuid().ToString();
			var ret = new ReturnedSaveFuncInfo();
			try
			{
				if (autoTran)
					await StaticCache.DatabaseManager.BeginTransactionAsync
						(tranName);
				foreach (var m in lst)
				{
					ret.AddReturnedValue(await StaticCache.CacheRepository.IContentBlackList.RemoveAsync(m, tryCount, tranName));
					if (ret.HasError)
						return ret;
				}

			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exp, "");
				ret.AddReturnedValue(exp);
			}
			finally
			{
				if (autoTran && StaticCache?.DatabaseManager != null)
				{
					if (ret.HasError)
						ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
					else
						ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
				}
			}

			return ret;
		}

		/// <summary>
		/// بازیابی تمامی
		/// </summary>
		/// <returns></returns>
		public static async Task<List<ContentBlackListBusiness>> GetAllAsync
			(string search, CancellationTokenSource token,
			bool getStatusFalse = false)
		{
			PerfMonitor p = new PerfMonitor("GetAllAsync");
			try
			{
				if (string.IsNullOrEmpty(search))
					search = "";
				token.Token.ThrowIfCancellationRequested();
				List<ContentBlackListBusiness> Result = null;
				Result = await GetAllAsync();
				// Each non-blank word narrows the list further, so every word must appear: a
				// search of "red car" keeps only entries whose Words contains both "red" and
				// "car", compared case-sensitively.
				var words = Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
				if (words?.Count > 0)
				{
					foreach (var item in words)
					{
						token.Token.ThrowIfCancellationRequested();
						if (!string.IsNullOrEmpty(item) && item.Trim() != "")
						{
							token.Token.ThrowIfCancellationRequested();
							// An entry with null Words throws here; the general catch then logs
							// the error and the method returns an empty list.
							Result = Result.Where(x => x.Words.ToString().Contains(item))?.ToList();
							token.Token.ThrowIfCancellationRequested();
						}
						token.Token.ThrowIfCancellationRequested();
					}
				}

				token.Token.ThrowIfCancellationRequested();
				Result = Result?.OrderBy(o => o.Words)?.ToList();
				token.Token.ThrowIfCancellationRequested();
				return Result;
			}
			catch (OperationCanceledException)
			{
				// Cancellation yields null while other failures yield an empty list, so callers
				// can tell the two apart.
				return null;
			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exp, "");
				return new List<ContentBlackListBusiness>();
			}
			finally
			{
				p.Dispose();
			}
		}

	}
}
