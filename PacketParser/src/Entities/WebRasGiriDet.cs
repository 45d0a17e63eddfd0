/*
 * Plain data holder that keeps a Price, an Enheraf value, a Description and a DateM, alongside the
 * Guid key and Modified time. It has no logic of its own.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebRasGiriDet : IRasGiriDet, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public decimal Price { get; set; }
        public float Enheraf { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }
    }
}
