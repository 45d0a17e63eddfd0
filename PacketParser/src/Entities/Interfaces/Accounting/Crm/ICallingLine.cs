/*
 * Declares a read-write contract over IHasGuid for a line entry with a ComputerName, Int16
 * DeviceNumber and LineNumber (up to 32767), a string Number, a CashierGuid and two flags.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Crm
{
    public interface ICallingLine :IHasGuid
    {
       string ComputerName { get; set; }
       Int16 DeviceNumber { get; set; }
 Int16 LineNumber { get; set; }
 string Number { get; set; }
 bool IsCo { get; set; }
 Guid CashierGuid { get; set; }
bool Status { get; set; }


    }

    
}
