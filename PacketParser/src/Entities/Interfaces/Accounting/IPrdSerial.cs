/*
 * Declares a read-write contract over IHasGuid recording a Serial and GarrantyCode for a PrdGuid.
 * It is tied to a detail row by DetailGuid and its Document DetailType, and also holds
 * RefrencedGuid, OrderGuid and TypeGuid links, a StartDate to EndDate span, Sms and SmsMob fields
 * and an IsKhoroj flag.
 */
using System;
using PacketParser.Settings.Accounting;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IPrdSerial : IHasGuid
    {
        Guid PrdGuid { get; set; }
        Document DetailType { get; set; }
        Guid DetailGuid { get; set; }
        Guid RefrencedGuid { get; set; }
        Guid OrderGuid { get; set; }
        Guid TypeGuid { get; set; }
        string Serial { get; set; }
        string GarrantyCode { get; set; }
        DateTime StartDate { get; set; }
        DateTime EndDate { get; set; }
        bool Sms { get; set; }
        string SmsMob { get; set; }
        string Description { get; set; }
        bool IsKhoroj { get; set; }
    }
}
