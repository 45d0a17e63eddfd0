using EntityCache.Core;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Advertise;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Advertise
{
	/// <summary>
	/// State (province) that cities belong to.
	/// </summary>
	public class StateBusiness : IState, IHasGuid
	{
		#region ICacheTable
		public Guid Guid { get; set; }
		public DateTime Modified { set; get; } = DateTime.Now;
		#endregion

		public string StateName { get; set; }
		public bool isChecked { get; set; }

		public static Task<StateBusiness> GetAsync(Guid guid)
		{
			return ((IRepository<StateBusiness>)StaticCache.CacheRepository.IState).GetAsync(guid);
		}

		public static StateBusiness Get(Guid guid)
		{
			return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(guid));
		}
	}
}
