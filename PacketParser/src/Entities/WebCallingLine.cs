using PacketParser.Entities.Interfaces.Accounting.Crm;
using System;

namespace PacketParser.Entities
{

    /// <summary>
    /// Plain data object implementing ICallingLine: computer name, device and line numbers, a
    /// number string, an IsCo flag, a cashier guid, and a Status flag that defaults to false,
    /// unlike WebBank's.
    /// </summary>
    public class WebCallingLine : ICallingLine, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string ComputerName { get; set; }
        public short DeviceNumber { get; set; }
        public short LineNumber { get; set; }
        public string Number { get; set; }
        public bool IsCo { get; set; }
        public Guid CashierGuid { get; set; }
        public bool Status { get; set; }
    }
}
