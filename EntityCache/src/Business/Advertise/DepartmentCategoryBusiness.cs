/*
 * Reads department categories from the cache repository and replaces the whole category set of one
 * department. SaveRangeAsync deletes every category stored for the given department and then saves
 * the new list, both in one transaction. On success the stored set equals the list, and on error
 * an owned transaction is rolled back so the old set stays.
 */
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Advertise;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Advertise
{
	public class DepartmentCategoryBusiness : Serializable<DepartmentCategoryBusiness>, IDepartmentCategory, IHasGuid
	{
		#region ICacheTable
		public Guid Guid { get; set; }
		public DateTime Modified { set; get; }
		#endregion

		#region IDepartmentCategory
		public Guid DepartmentGuid { get; set; }
		public string FirstLevel { get; set; }
		public string SecondLevel { get; set; }
		public string ThirdLevel { get; set; }
		#endregion

		public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync
			(List<DepartmentCategoryBusiness> list, Guid depGuid, short tryCount = 10, string tranName = "")
		{
			bool autoTran = string.IsNullOrEmpty(tranName);
			if (autoTran)
				tranName = Guid.NewGuid().ToString();
			var result = new ReturnedSaveFuncInfo();
			try
			{
				if (autoTran)
					await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
				// Existing rows are found through depGuid, but the method does not set
				// DepartmentGuid on the items in list, so callers must set it.
				var existing = await GetAllAsync(depGuid);
				if(existing.Count > 0)
				{
					// Delete runs only when rows exist; if it fails, the method returns before
					// saving and finally rolls back an owned transaction.
					result.AddReturnedValue(await StaticCache.CacheRepository.IDepartmentCategory.DeleteRangeAsync(existing.Select(q => q.Guid), tryCount, tranName));
					if(result.HasError)
						return result;
				}
				// Saving runs in the same named transaction as the delete, so both take effect
				// together or not at all when this method owns it.
				result.AddReturnedValue(await StaticCache.CacheRepository.IDepartmentCategory.SaveRangeAsync(list, tryCount, tranName));
			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exp, "");
				result.AddReturnedValue(exp);
			}
			finally
			{
				// Unlike the other batches, the rollback result is not merged into
				// result.
				if (autoTran)
				{
					if (result.HasError)
						await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);
					else
						result.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
				}
			}
			return result;
		}

		public static async Task<List<DepartmentCategoryBusiness>> GetAllAsync(Guid depGuid)
		{
			return await StaticCache.CacheRepository.IDepartmentCategory.GetAllAsync(depGuid);
		}
		public static async Task<DepartmentCategoryBusiness> GetAsync(Guid guid)
		{
			return await StaticCache.CacheRepository.IDepartmentCategory.GetAsync(guid);
		}
		public static async Task<List<DepartmentCategoryBusiness>> GetAllAsync()
		{
			return await ((INoGuidRepository<DepartmentCategoryBusiness>)StaticCache.CacheRepository.IDepartmentCategory).GetAllAsync();
		}

	}
}
