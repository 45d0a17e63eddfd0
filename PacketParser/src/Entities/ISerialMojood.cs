/*
 * Describes a serial entry linked to a product by PrdGuid, with start and end dates, an IsMojod
 * flag and SMS settings; it does not extend IHasGuid and carries the integer DetID and TypeID
 * instead.
 */
using System;

namespace PacketParser.Entities
{
    public interface ISerialMojood
    {        
        string Description { get; set; }
        int DetID { get; set; }
        DateTime EndDate { get; set; }
        string GNCode { get; set; }
        bool IsMojod { get; set; }
        Guid PrdGuid { get; set; }
        string Serial { get; set; }
        bool SMS { get; set; }
        string SMSMob { get; set; }
        DateTime StartDate { get; set; }
        short Type { get; set; }
        int TypeID { get; set; }
    }
}
