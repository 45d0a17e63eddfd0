/*
 * Records one cashier log row for sqlite-net, keyed by Guid, that points at a document through
 * SanadGuid and gives its kind in SanadType. The class implements no interface, so code written
 * against PacketParser interfaces cannot accept it as one of them.
 */
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region ICashierLogs
    public class CashierLogs
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid SanadGuid { get; set; }
        public Document SanadType { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
        public Guid CashierGuid { get; set; }
        public string Ser_OLD { get; set; }
        public string Ser_New { get; set; }
        public ENAction Action { get; set; }
        public Document Part { get; set; }
    }
    #endregion
}
