/*
 * Serves the city records kept in the cache repository: a full listing, batch save, batch removal
 * and a word search over city names. The batch methods open and finish their own transaction under
 * a fresh GUID name when tranName is empty. With a supplied name, they only enlist each repository
 * call in the caller's transaction. The search loads all cities, filters them in memory by every
 * search word and sorts them by name.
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
	public class DivarCityBusiness : IDivarCities, IHasGuid
	{
		#region ICacheTable
		public Guid Guid { get; set; }
		public DateTime Modified { set; get; }
		#endregion

		public string CityName { get; set; }

		public static async Task<List<DivarCityBusiness>> GetAllAsync()
		{
			// The cast picks the parameterless GetAllAsync of the INoGuidRepository interface,
			// which returns every stored city.
			return await ((INoGuidRepository<DivarCityBusiness>)StaticCache.CacheRepository.IDivarCityRepository).GetAllAsync();
		}

		public async Task<ReturnedSaveFuncInfo> SaveAsync(List<DivarCityBusiness> lst, short tryCount = 10, string tranName = "")
		{
			// A null or empty tranName makes this call own the transaction; otherwise the caller
			// commits or rolls back.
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
					ret.AddReturnedValue(await StaticCache.CacheRepository.IDivarCityRepository.SaveAsync(m, tryCount, tranName));
					// The first failed save ends the loop; finally then rolls back the earlier
					// saves if the transaction is owned here.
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
				// Commit and rollback outcomes are merged into ret, so a failed commit is reported
				// as an error.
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
		
		public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(List<DivarCityBusiness> lst, short tryCount = 10, string tranName = "")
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
					// Removal is keyed only by each item's Guid; other fields of the items play no
					// part.
					ret.AddReturnedValue(await StaticCache.CacheRepository.IDivarCityRepository.RemoveAsync(m.Guid, tryCount, tranName));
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
		public static async Task<List<DivarCityBusiness>> GetAllAsync
			(string search, CancellationTokenSource token,
			bool getStatusFalse = false)
		{
			PerfMonitor p = new PerfMonitor("GetAllAsync");
			try
			{
				if (string.IsNullOrEmpty(search))
					search = "";
				token.Token.ThrowIfCancellationRequested();
				List<DivarCityBusiness> Result = null;
				Result = await GetAllAsync();
				// Words are ANDed: searching "new city" keeps only names containing both "new" and
				// "city", case-sensitively, and an empty search keeps all cities.
				var words = Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
				if (words?.Count > 0)
				{
					foreach (var item in words)
					{
						token.Token.ThrowIfCancellationRequested();
						if (!string.IsNullOrEmpty(item) && item.Trim() != "")
						{
							token.Token.ThrowIfCancellationRequested();
							// A city with null CityName throws here; the general catch logs it and
							// an empty list is returned.
							Result = Result.Where(x => x.CityName.ToString().Contains(item))?.ToList();
							token.Token.ThrowIfCancellationRequested();
						}
						token.Token.ThrowIfCancellationRequested();
					}
				}

				token.Token.ThrowIfCancellationRequested();
				Result = Result?.OrderBy(o => o.CityName)?.ToList();
				token.Token.ThrowIfCancellationRequested();
				return Result;
			}
			catch (OperationCanceledException)
			{
				// Cancellation returns null, distinct from the empty list returned on other
				// errors.
				return null;
			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exp, "");
				return new List<DivarCityBusiness>();
			}
			finally
			{
				p.Dispose();
			}
		}

	}
}
