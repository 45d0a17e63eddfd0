/*
 * SQLite row keyed by Guid for INoteGroup, holding a ParentGuid, a Name, a bool Status and
 * Modified. No constraint ties ParentGuid to an existing row.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting.Note;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Note
{
    public class NoteGroup : INoteGroup, IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid ParentGuid { get; set; }
        public string Name { get; set; }
        public bool Status { get; set; }
    }
}
