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
	/// Group of ads; ParentGuid points at the parent group.
	/// </summary>
	public class AdvGroupBusiness : IAdvGroup, IHasGuid
	{
		#region ICacheTable
		public Guid Guid { get; set; }
		public DateTime Modified { set; get; } = DateTime.Now;
		#endregion

		public string GroupName { get; set; }
		public bool Status { get; set; }
		public Guid ParentGuid { get; set; }
		public bool IsChecked { get; set; }
	}
}
