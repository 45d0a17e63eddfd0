/*
 * Declares a read-write contract over IHasGuid for a titled text entry. It has DateM and
 * DateSarResidM times, a NotePirority and a NoteStatus with string PirorityName and StatusName
 * beside them, and CashierGuid, GroupGuid and HGuid links with a HesabType.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Note
{
	public interface INote : IHasGuid
	{
		Guid Guid { get; set; }
		DateTime Modified { get; set; }
		string Title { get; set; }
		string Text { get; set; }
		DateTime DateM { get; set; }
		DateTime DateSarResidM { get; set; }
		NotePirority Pirority { get; set; }
		NoteStatus Status { get; set; }
		Guid CashierGuid { get; set; }
		Guid GroupGuid { get; set; }
		Guid HGuid { get; set; }
		HesabType HType { get; set; }
		string PirorityName { get; set; }
		string StatusName { get; set; }
	}
}
