/*
 * Mutable data holder implementing ICashier and IHasGuid; every member is a public auto-property
 * with no validation or logic.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Collections.Generic;


namespace PacketParser.Entities
{
    public class WebCashier : ICashier, IHasGuid
    {
        public Guid Guid { get; set; }
        public Guid UserGuid { get; set; }
        public DateTime Modified { get; set; }
        public string Name { get; set; }
        public string UserName { get; set; }
        public String Pass { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }
        public bool Status { get; set; }
        /// <summary>
        /// Starts null; callers must assign a list before adding CashierTime entries.
        /// </summary>
        public List<CashierTime> CashierTime { get; set; }
    }
}
