using EntityCache.Core;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Advertise;
using PacketParser.Settings.Advertise;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Advertise
{
	/// <summary>
	/// Sign-in token of one SIM card number on one ad site.
	/// </summary>
	public class AdvTokensBusiness : IAdvTokens, IHasGuid
	{
		#region ICacheTable
		public Guid Guid { get; set; }
		public DateTime Modified { set; get; } = DateTime.Now;
		#endregion

		public long Number { get; set; }
		public AdvertiseType Type { get; set; }
		public string Token { get; set; }

		/// <summary>
		/// Token of a SIM card number on the given ad site; null when it has none.
		/// </summary>
		public static Task<AdvTokensBusiness> GetToken(long simCardNumber, AdvertiseType type)
		{
			return StaticCache.CacheRepository.IAdvTokensRepository.GetBySimCardAsync(simCardNumber, type);
		}
	}
}
