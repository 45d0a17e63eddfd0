/*
 * An internal sqlite-net row keyed by Guid that implements ICallingLine. It records a computer
 * name, device and line numbers as shorts, a number string and a CashierGuid.
 */
using PacketParser.Entities.Interfaces.Accounting.Crm;
using SQLite;
using System;

namespace EntityCache.Entities.Crm
{
    #region ICallingLine
    class CallingLine : ICallingLine
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public string ComputerName { get; set; }
        public short DeviceNumber { get; set; }
        public short LineNumber { get; set; }
        public string Number { get; set; }
        public bool IsCo { get; set; }
        public Guid CashierGuid { get; set; }
        public bool Status { get; set; }
        public DateTime Modified { get; set; }
    }

    #endregion
}
