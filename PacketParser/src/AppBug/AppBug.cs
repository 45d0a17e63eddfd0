/*
 * Holds one bug record: its source, a numeric version, a has-bug flag with a description, and two
 * timestamps; each new instance gets a fresh Guid.
 */
using System;
using PacketParser.Entities;

namespace PacketParser.AppBug
{
    [Serializable]
   public class AppBug:Serializable<AppBug>
    {
        public ENSource EnSource { get; set; }
        public long Version { get; set; }
        public bool HasBug { get; set; } 
        public string BugDesc { get; set; }
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; }
        public DateTime DateInsert { get; set; }
    }
}
