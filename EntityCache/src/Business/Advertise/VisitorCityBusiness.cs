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
	/// City assigned to a visitor.
	/// </summary>
	public class VisitorCityBusiness : IVisitorCity, IHasGuid
	{
		#region ICacheTable
		public Guid Guid { get; set; }
		public DateTime Modified { set; get; } = DateTime.Now;
		#endregion

		public Guid VisitorGuid { get; set; }
		public Guid CityGuid { get; set; }
		public bool IsChecked { get; set; }

		public CityBusiness City => CityBusiness.Get(CityGuid);

		/// <summary>
		/// Cities of one visitor.
		/// </summary>
		public static Task<List<VisitorCityBusiness>> GetAllAsync(Guid visitorGuid)
		{
			return StaticCache.CacheRepository.IVisitorCity.GetAllAsync(visitorGuid);
		}

		/// <summary>
		/// Removes every city row of one visitor, inside the caller's transaction when tranName is given.
		/// </summary>
		public static Task<ReturnedSaveFuncInfo> RemoveByVisitorGuidAsync(Guid visitorGuid, short tryCount = 10, string tranName = "")
		{
			return StaticCache.CacheRepository.IVisitorCity.RemoveByVisitorGuidAsync(visitorGuid, tryCount, tranName);
		}
	}
}
