/*
 * Data holder implementing IChequeBook and IHasGuid, storing values as assigned.
 */
using Entities.Interfaces.Accounting.Cheque;
using PacketParser.Entities;
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebChequeBook : IChequeBook, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// SerialNumber is free text, null until assigned, and never parsed here.
        /// </summary>
        public string SerialNumber { get; set; }
        public Guid BankGuid { get; set; }
        public bool IsSaderShode { get; set; }
    }
}
