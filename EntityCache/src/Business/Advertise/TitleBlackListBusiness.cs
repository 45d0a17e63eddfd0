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
	/// Words an ad title must not hold.
	/// </summary>
	public class TitleBlackListBusiness : ITitleBlackList, IHasGuid
	{
		#region ICacheTable
		public Guid Guid { get; set; }
		public DateTime Modified { set; get; } = DateTime.Now;
		#endregion

		public string Words { get; set; }
		public bool Is_Checked { get; set; }
	}
}
