/*
 * A record with a Guid key, related Guids, a date, a timestamp and a flag, loaded, listed, saved
 * and removed through the shared StaticCache repository. Save and remove follow one transaction
 * pattern: with no transaction name they open their own under a fresh Guid name, call the
 * repository, then roll back if the result has an error or commit otherwise. With a caller's name
 * they join that transaction and leave commit or rollback to the caller. Exceptions are logged and
 * added to the returned result instead of being thrown.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using Entities.Interfaces.Accounting.Cheque.Pardakhtcheque;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting.Cheque.Pardakhtcheque
{
    public class PardakhtChequeSHA2reBusiness : Serializable<PardakhtChequeSHA2reBusiness>, IPardakhtChequeSHA2re, IHasGuid
    {
		public Guid Guid{get; set;}
		public Guid TafsilGuid{get; set;}
		public Guid MoeinGuid{get; set;}
		public Guid UserGuid{get; set;}
		/// <summary>
		/// Both dates default to the moment of construction, not of saving.
		/// </summary>
		public DateTime PardakhtDate{get; set;} = DateTime.Now;
		public DateTime Modified{get; set;} = DateTime.Now;
		public bool Is_Enteghali{get; set;}

        public static Task<PardakhtChequeSHA2reBusiness> GetAsync(Guid guid)
        {
			return StaticCache.CacheRepository.IPardakhtChequeShA2Re.GetAsync(guid);
        }

		public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
		{
			// An empty name means this call owns the transaction and must finish it.
			bool autoTran = string.IsNullOrEmpty(tranName);
			if(autoTran) tranName = Guid.NewGuid().ToString();
			
			ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
			try
			{
				ReturnedSaveFuncInfo m;
				if(autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
				ret.AddReturnedValue(m = await StaticCache.CacheRepository.IPardakhtChequeShA2Re.RemoveAsync(this.Guid, tryCount, tranName));
			}
			catch (Exception exc) 
			{ 
				WebErrorLog.ErrorLogInstance.StartLog(exc);
				ret.AddReturnedValue(exc); 
			}
			finally
			{
				// If DatabaseManager is null, the transaction is neither committed nor rolled
				// back.
				if(autoTran && StaticCache?.DatabaseManager != null)
				{
					ReturnedSaveFuncInfo m;
					// HasError covers both errors reported by the repository and a caught
					// exception added above.
					if (ret.HasError)
						ret.AddReturnedValue(m = await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
					else
						ret.AddReturnedValue(m = await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Uses the same owned-or-joined transaction handling as RemoveAsync.
		/// </summary>
		public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
		{
			bool autoTran = string.IsNullOrEmpty(tranName);
			if(autoTran) tranName = Guid.NewGuid().ToString();

			ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
			try
			{
				ReturnedSaveFuncInfo m;
				if(autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
				ret.AddReturnedValue(m = await StaticCache.CacheRepository.IPardakhtChequeShA2Re.SaveAsync(this, tryCount, tranName));
			}
			catch (Exception exc) 
			{ 
				WebErrorLog.ErrorLogInstance.StartLog(exc);
				ret.AddReturnedValue(exc); 
			}
			finally
			{
				if(autoTran && StaticCache?.DatabaseManager != null)
				{
					ReturnedSaveFuncInfo m;
					if (ret.HasError)
						ret.AddReturnedValue(m = await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
					else
						ret.AddReturnedValue(m = await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
				}
			}
			return ret;
		}

		public static Task<List<PardakhtChequeSHA2reBusiness>> GetAllAsync()
		{
			return StaticCache.CacheRepository.IPardakhtChequeShA2Re.GetAllAsync();
		}
    }
}
