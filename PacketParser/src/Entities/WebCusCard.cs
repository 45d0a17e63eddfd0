/*
 * Plain data record with no behavior, exposing a Guid, a Modified stamp, a CusGuid link, and card,
 * date and status fields for its ICusCard and IHasGuid contracts.
 */
using Entities.Interfaces;
using PacketParser.Entities;
using System;

namespace PacketParser.Entities
{
	public class WebCusCard : ICusCard, IHasGuid
	{

		public Guid Guid { get; set; }

		public DateTime Modified { get; set; }

		public Guid CusGuid { get; set; }
		public string CardName { get; set; }

		public string CardNO { get; set; }
		public bool ST { get; set; }
		public string STDesc { get; set; }
		public string STName { get; set; }

		public string CusCode { get; set; }

		public string CusName { get; set; }

		public string Pass { get; set; }
		public DateTime DateStart { get; set; }
		public DateTime DateExpire { get; set; }
		public string Description { get; set; }

	}
}
