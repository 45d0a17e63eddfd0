/*
 * Plain data header record with a number, dates, text fields and a user guid, carrying its detail
 * rows in Items.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Collections.Generic;

namespace PacketParser.Entities
{
    public class WebDepEnteghal : IDepEnteghal, IHasGuid
    {
        /// <summary>
        /// Items is not initialized here, so it is null until something assigns a list.
        /// </summary>
        public List<WebDepEnteghalDet> Items { get; set; }
        public Guid Guid { get; set; }
        public Guid UserGuid { get; set; }
        public int No { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }
        public string DateSh { get; }
        public DateTime ModifiedM { get; set; }
        public string MashinNo { get; set; }
        public string GirandeName { get; set; }
        public string RanandehName { get; set; }
        public DateTime Modified { get; set; }
    }
}
