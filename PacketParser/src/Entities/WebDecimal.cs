/*
 * Plain data record with no behavior: a Guid and Modified stamp, name, country and text fields, a
 * status flag, and a last price with its update time.
 */
using Entities.Interfaces;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{
	public class WebDecimal : IDecimal, IHasGuid
	{

		public Guid Guid { get; set; }

		public string Name { get; set; }

		public string Country { get; set; }

		public string Description { get; set; }

		public bool Status { get; set; }

		public string Abstract { get; set; }

		public DateTime LastUpdate { get; set; }

		public decimal LastPrice { get; set; }

		public short IconIndex { get; set; }

		public DateTime Modified { get; set; }
	}
}
