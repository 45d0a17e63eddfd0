/*
 * Pairs a user with a print type, title and short Count.
 */
using System;

namespace PacketParser.Entities
{
    public class WebPrintMapingOrder : Serializable<WebPrintMapingOrder>
    {
        public int UserId { get; set; }
        public string StrUserName { get; set; }
        public PrintType PrintType { get; set; }
        /// <summary>
        /// Computed on each read from PrintType via Utilities.GetDisplay; it has no setter.
        /// </summary>
        public string StrPrintType { get { return PacketParser.Utilities.GetDisplay(PrintType); } }
        public string Title { get; set; }
        public short Count { get; set; }
    }
}
