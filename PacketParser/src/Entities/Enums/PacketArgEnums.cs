namespace PacketParser.Entities
{
    /// <summary>
    /// Codes that read requests put in Args[0] ahead of their serialized read args; the receiver
    /// reads the args from index 1.
    /// </summary>
    public enum Parameters : short
    {
        Modified = 0,
    }

    public enum ReadKind : short
    {
        WebWithModified = 0,
    }

    public enum PrdVahedFieldsList : short
    {
        Id = 0,
    }

    public static class DataStructures
    {
        public enum WebBarcodePart : short
        {
            BarcodeTable = 0,
        }

        public enum enVisitorTableParts : short
        {
            Customer = 0,
        }
    }

    /// <summary>
    /// Passed in the part / total-parts places of a single request packet: part 0 of 1.
    /// </summary>
    public enum PacketDirection : short
    {
        ToServer = 0,
    }

    public enum PacketStatus : short
    {
        Request = 1,
    }

    /// <summary>
    /// Action codes of requests sent under a shared packet type; the product group read request
    /// is answered by WebPrdGroup as its ReadRequest action.
    /// </summary>
    public enum EventType : short
    {
        PrdGroup = (short)PrdGroupActions.ReadRequest,
    }
}
