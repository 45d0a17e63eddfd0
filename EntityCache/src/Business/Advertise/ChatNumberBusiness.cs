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
	/// Phone number found in an ad chat; IsUsed marks a number already contacted.
	/// </summary>
	public class ChatNumberBusiness : IChatNumber, IHasGuid
	{
		#region ICacheTable
		public Guid Guid { get; set; }
		public DateTime Modified { set; get; } = DateTime.Now;
		#endregion

		public string Number { get; set; }
		public DateTime DateM { get; set; }
		public string City { get; set; }
		public string Category { get; set; }
		public bool IsUsed { get; set; }
	}
}
