/*
 * Plain data record holding a Price with its DateM under a DecimalGuid reference, plus its own
 * Guid and Modified stamp.
 */
using Entities.Interfaces;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{
	public class WebDecimalUpdates : IDecimalUpdates, IHasGuid
	{

		public Guid Guid { get; set; }

		public DateTime Modified { get; set; }

		public Guid DecimalGuid { get; set; }

		public DateTime DateM { get; set; }

		public decimal Price { get; set; }
	}
}
