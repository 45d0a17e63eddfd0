using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.Entities;

namespace PacketParser.EventArgs
{
    /// <summary>
    /// Header shared by the packet events: the connection a packet came on and the message and
    /// part it belongs to. ToString gives the JSON that request packets carry in their Args; the
    /// connection stays local and is not serialized.
    /// </summary>
    public class BaseEventArgs : Serializable<BaseEventArgs>
    {
        public BaseEventArgs()
        {

        }

        /// <summary>
        /// Takes the header fields from the packet the event is raised for.
        /// </summary>
        public BaseEventArgs(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            ConnectionUniqueId = connectionUniqueId;
            Connection = connection;
            if (pack == null)
                return;
            PacketReferenceId = pack.PacketReferenceId;
            Part = pack.Part;
            TotalParts = pack.TotalParts;
            PartitionId = pack.PartitionId;
        }

        public string ConnectionUniqueId { get; set; }
        public Guid PacketReferenceId { get; set; }
        public short Part { get; set; }
        public short TotalParts { get; set; } = 1;
        public int PartitionId { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public ConnectionData Connection { get; set; }

        /// <summary>
        /// Same key as Packet.UniqueKey: the reference id followed by the part number.
        /// </summary>
        public string UniqueKey()
        {
            return PacketReferenceId.ToString() + Part.ToString();
        }
    }

    /// <summary>
    /// A packet's items: the contents are the JSON list the generator wrote.
    /// </summary>
    public class ConnectionEventArgs<T> : BaseEventArgs
    {
        public ConnectionEventArgs()
        {

        }

        public ConnectionEventArgs(Packet pack, string connectionUniqueId, ConnectionData connection) : base(pack, connectionUniqueId, connection)
        {
            using (var perfMon = new PerfMonitor())
            {
                try
                {
                    if (pack?.PacketContents != null && pack.PacketContents.Length > 0)
                        ConnectionData = Json.FromJson<List<T>>(pack.PacketContents, true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        [XmlIgnore]
        [JsonIgnore]
        public List<T> ConnectionData { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public bool IsTcpEvent { get; set; }
    }

    /// <summary>
    /// The results the other side sent back for saved items.
    /// </summary>
    public class SaveResponseEventArgs : BaseEventArgs
    {
        public SaveResponseEventArgs()
        {

        }

        public SaveResponseEventArgs(Packet pack, string connectionUniqueId, ConnectionData connection) : base(pack, connectionUniqueId, connection)
        {
            using (var perfMon = new PerfMonitor())
            {
                try
                {
                    if (pack?.PacketContents != null && pack.PacketContents.Length > 0)
                        SaveResponses = Json.FromJson<List<SaveResponse>>(pack.PacketContents, true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public List<SaveResponse> SaveResponses { get; set; }
    }

    /// <summary>
    /// One item's save result.
    /// </summary>
    public class SaveResponse
    {
        public Guid Guid { get; set; }
        public bool SaveResultStatus { get; set; }
        public string Message { get; set; }
        public string Shortmessage { get; set; }
        public int ReferencedId { get; set; }
        public DateTime Date { get; set; }
        public string HostRefrenced { get; set; }
    }
}
