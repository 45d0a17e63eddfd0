/*
 * Holds one note: title, text, dates, priority, status, and the Guids of its cashier, group and
 * HGuid with that HesabType. PirorityName and StatusName are plain settable text, not derived from
 * the enums.
 */
using PacketParser.Entities.Interfaces.Accounting.Note;
using System;

namespace PacketParser.Entities
{
    public class WebNote : INote
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public DateTime DateM { get; set; }
        public DateTime DateSarResidM { get; set; }
        public NotePirority Pirority { get; set; }
        public NoteStatus Status { get; set; }
        public Guid CashierGuid { get; set; }
        public Guid GroupGuid { get; set; }
        public Guid HGuid { get; set; }
        public HesabType HType { get; set; }
        public string PirorityName { get; set; }
        public string StatusName { get; set; }
    }
}
