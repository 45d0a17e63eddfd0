/*
 * Ties an order's document type, detail Guid and referenced Guid to shape data and a list of
 * AbadDet details.
 */
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using PacketParser.Entities;
using PacketParser.EventArgs;
using SQLite;
using PacketParser.Entities.Interfaces;
using EntityCache.Entities;

namespace EntityCache.Entities
{
    public class OrderAbad : IOrderAbad, IHasGuid
    {
        public Document OrderType { get; set; }
        public Guid DetailGuid { get; set; }
        public Guid RefrencedGuid { get; set; }
        public ShapeInfo ShapeInfo { get; set; }
        /// <summary>
        /// Not stored in the table. New instances start with an empty list, so details can be added
        /// without a null check.
        /// </summary>
        [Ignore]
        public List<AbadDet> DetList { get; set; } = new List<AbadDet>();
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }
    }
}
