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
	/// City as named on the Sheypoor site.
	/// </summary>
	public class SheypoorCityBusiness : ISheypoorCity, IHasGuid
	{
		#region ICacheTable
		public Guid Guid { get; set; }
		public DateTime Modified { set; get; } = DateTime.Now;
		#endregion

		public string CityName { get; set; }
	}
}
