/*
 * Plain IWooMapping property bag holding a DepId, a WooEntityType, a local Id and Guid, two Int64
 * CRC values and MetaData text, with no logic.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebWooMapping : IWooMapping
    {
        #region Properties

        public int DepId { get; set; }
        public WooEntityType WooEntityType { get; set; }
        public int Id { get; set; }
        public Guid Guid { get; set; }
        public Int64 Crc { get; set; }
        public Int64 CrcProcessFields { get; set; }
        public string MetaData { get; set; }

        #endregion
    }
}
