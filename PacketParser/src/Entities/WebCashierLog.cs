/*
 * Plain record implementing ICashierLog and IHasGuid, with public auto-properties and no
 * behaviour.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;


namespace PacketParser.Entities
{
    public class WebCashierLog : ICashierLog, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid SanadGuid { get; set; }
        /// <summary>
        /// SanadType and Part share the Document type but are set separately.
        /// </summary>
        public  Document SanadType { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
        public Guid CashierGuid { get; set; }
        /// <summary>
        /// Ser_OLD and Ser_New start null and are never compared here.
        /// </summary>
        public string Ser_OLD { get; set; }
        public string Ser_New { get; set; }
        public ENAction Action { get; set; }
        public Document Part { get; set; }
    }
}
