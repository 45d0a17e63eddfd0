/*
 * Holds two DateTime values with no validation or ordering between them.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;


namespace PacketParser.Entities
{
    public class CashierTime 
    {
        public DateTime DTime1 { get; set; }
        public DateTime DTime2 { get; set; }
    }
}
