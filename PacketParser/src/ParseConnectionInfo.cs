/*
 * Holds one parse input: the raw bytes, their source and the connection's identifiers, with the
 * unique id and IP defaulting to empty strings.
 */
using PacketParser.Entities;


namespace PacketParser
{ 
    class ParseConnectionInfo
    {
        public byte[] Bytes { get; set; }
        public ENSource Source { get; set; }

        public short DepId{ get; set; }
        public int UId { get; set; }
        public long LkSerial { get; set; }
        public string ConnectionUniqueId { get; set; } =  "";
        public string Ip { get; set; } = "";
    }
}
