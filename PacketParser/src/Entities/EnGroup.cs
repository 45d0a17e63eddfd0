/*
 * Short group codes 0 to 14, each tagged with a PersianName label that mostly repeats the member
 * name.
 */
using static PacketParser.PersianNameAttribute;
using System;

namespace PacketParser.Entities
{
    public enum EnGroup : short
    {
        /// <summary>
        /// None is 1 and Connection is 0, so default(EnGroup) reads as Connection, not None.
        /// </summary>
        [PersianName("None")]
        None = 1,

        [PersianName("Connection")]
        Connection = 0,
        [PersianName("Order")]
        Order = 2,
        [PersianName("CalleId")]
        CalleId = 3,
        [PersianName("Gps")]
        Gps = 4,
        [PersianName("Product")]
        Product = 5,
        [PersianName("Lk")]
        Lk = 6,
        [PersianName("Backup")]
        Backup = 7,
        [PersianName("Exception")]
        Exception = 8,
        [PersianName("InternetUpdater")]
        InternetUpdater = 9,
        [PersianName("Sell")]
        Sell = 10,
        [PersianName("Sell")]
        Customer = 11,
        [PersianName("scaleTcp")]
        scaleTcp = 12,
        [PersianName("File")]
        File = 13,
        [PersianName("SqlContextMonitor")]
        SqlContextMonitor = 14
    }
}
