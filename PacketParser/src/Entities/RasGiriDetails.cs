/*
 * Holds one detail row with a date, a price and a linked Guid. DateSH is not stored; each read
 * recomputes it from DateM through Calendar.MiladiToShamsi.
 */
using PacketParser;
using PacketParser.Entities.Interfaces;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace PacketParser.Entities
{
    public class RasGiriDetails : IRasGiriDet, IHasGuid
    {
        public int Id { get; set; }
        public DateTime DateM { get; set; }
        public string DateSH => Calendar.MiladiToShamsi(DateM);
        public Guid TafsilGuid { get; set; }
        public decimal Price { get; set; }
        private float _enheraf;
        /// <summary>
        /// As an explicit implementation, Enheraf can be reached only through an IRasGiriDet
        /// reference.
        /// </summary>
        float IRasGiriDet.Enheraf { get=>_enheraf; set=> _enheraf = value; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Description { get; set; }
    }
}
