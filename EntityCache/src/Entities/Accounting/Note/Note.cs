/*
 * SQLite row keyed by Guid for INote. It stores Title and Text, two dates, the Pirority and Status
 * enums, CashierGuid, GroupGuid and HGuid references, and an HType.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting.Note;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Note
{
    public class Note : INote, IHasGuid
    {
        [PrimaryKey]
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
        /// <summary>
        /// PirorityName and StatusName are separate text columns. They keep whatever text was
        /// assigned and do not change when Pirority or Status is reassigned.
        /// </summary>
        public string PirorityName { get; set; }
        public string StatusName { get; set; }
    }
}
