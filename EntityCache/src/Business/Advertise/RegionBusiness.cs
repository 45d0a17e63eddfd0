/*
 * Reads regions from the cache repository by id, in full, or by city and advertise type, and
 * replaces all regions of one advertise type. SaveAsync first removes every region of the given
 * type, in all cities, and then saves each item of lst, so lst must hold the complete new set for
 * that type. Both write methods use the same pattern keyed on tranName: own the transaction or
 * join the caller's.
 */
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Advertise;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Advertise
{
	public class RegionBusiness : IRegion, IHasGuid
	{
		#region ICacheTable
		public Guid Guid { set; get; }
		#endregion

		public Guid CityGuid { set; get; }
		public string Name { set; get; }
		public AdvertiseType Type { set; get; }
		public DateTime Modified { set; get; }
		public static async Task<RegionBusiness> GetAsync(Guid guid)
		{
			return await StaticCache.CacheRepository.IRegion.GetAsync(guid);
		}
		public static async Task<List<RegionBusiness>> GetAllAsync()
		{
			return await ((INoGuidRepository<RegionBusiness>)StaticCache.CacheRepository.IRegion).GetAllAsync();
		}
		public static async Task<List<RegionBusiness>> GetAllAsync(Guid cityGuid, AdvertiseType type)
		{
			return await StaticCache.CacheRepository.IRegion.GetAllAsync(cityGuid, type);
		}

		public static async Task<ReturnedSaveFuncInfo> SaveAsync(List<RegionBusiness> lst, AdvertiseType type, short tryCount = 10, string tranName = "")
		{
			bool autoTran = string.IsNullOrEmpty(tranName);
			if (autoTran)
				tranName = Guid.NewGuid().ToString();
			var result = new ReturnedSaveFuncInfo();
			try
			{
				if (autoTran)
					await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

				// The non-empty tranName makes RemoveByTypeAsync join this transaction instead of
				// committing on its own, so the removal is undone if a later save fails.
				result.AddReturnedValue(await RemoveByTypeAsync(type, tryCount, tranName));
				if (result.HasError)
					return result;

				// Items are saved as given; their Type is not checked against type.
				foreach (var item in lst)
				{
					result.AddReturnedValue(await StaticCache.CacheRepository.IRegion.SaveAsync(item, tryCount, tranName));
					if (result.HasError)
						return result;
				}

			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exp, "");
				result.AddReturnedValue(exp);
			}
			finally
			{
				if (autoTran)
				{
					// Without a DatabaseManager, neither commit nor rollback runs, and result
					// holds only the earlier outcomes.
					if (StaticCache?.DatabaseManager != null)
					{
						if (result.HasError)
							result.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
						else
							result.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
					}
				}
			}

			return result;
		}


		public static async Task<ReturnedSaveFuncInfo> RemoveByTypeAsync(AdvertiseType type, short tryCount = 10, string tranName = null)
		{
			// tranName defaults to null here; IsNullOrEmpty treats null like an empty string, so a
			// direct call owns its own transaction.
			bool autoTran = string.IsNullOrEmpty(tranName);
			if (autoTran)
				tranName = Guid.NewGuid().ToString();
			var ret = new ReturnedSaveFuncInfo();
			try
			{
				if (autoTran)
					await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
				ret.AddReturnedValue(await StaticCache.CacheRepository.IRegion.RemoveByTypeAsync(type, tryCount, tranName));
			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exp, "");
				ret.AddReturnedValue(exp);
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
	}
}
