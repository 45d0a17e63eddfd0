/*
 * Holds a named note group with a boolean status, its own Guid, a ParentGuid and a Modified time.
 */
using PacketParser.Entities.Interfaces.Accounting.Note;
using System;

namespace PacketParser.Entities
{
    public class WebNoteGroup : INoteGroup
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid ParentGuid { get; set; }
        public string Name { get; set; }
        public bool Status { get; set; }
    }
}
