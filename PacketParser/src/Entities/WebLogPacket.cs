using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace PacketParser.Entities
{
    /// <summary>
    /// Log line of one packet: who sent it, its type, action, reference and size.
    /// </summary>
    public class WebLogPacket
    {
        public string ConnectionUniqueId { get; set; }
        public DateTime Date { get; set; }
        public int DepId { get; set; }
        public int HashId { get; set; }
        public short PacketType { get; set; }
        public short PacketAction { get; set; }
        public string PacketRefrenced { get; set; }
        public int PacketLengh { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public WebContextHolder Context { get; set; }
    }
}
