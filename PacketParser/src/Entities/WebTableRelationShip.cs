/*
 * Row of values that refers to a sanad by SanadGuid and a Document type, with price, sum, code and
 * description fields.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    /// <summary>
    /// Unlike its neighbours, this class does not implement IHasGuid and has no Guid or Modified of
    /// its own.
    /// </summary>
    public class WebTableRelationShip : ITableRelationShip
    {
        #region Implementation of ITableRelationShip

        public decimal SPrice1 { get; set; }
        public decimal SPrice2 { get; set; }
        public Guid SanadGuid { get; set; }
        public Document SanadType { get; set; }
        /// <summary>
        /// DateSh is stored text here, not derived from a date as it is in WebSanad.
        /// </summary>
        public string DateSh { get; set; }
        public string CustomerFullName { get; set; }
        public decimal Sum { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public decimal SanadPrice { get; set; }

        #endregion
    }
}
