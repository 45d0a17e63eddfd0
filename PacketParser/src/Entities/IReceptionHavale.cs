/*
 * Describes a detail row extending IParDarDet with an ENHavaleType, terminal and transaction
 * reference strings, a DateTasviye date, a quantity and a header link through MasterGuid;
 * FullDescription and DateSh have only a getter.
 */
using System;

namespace PacketParser.Entities
{
    public interface IReceptionHavale:Entities.Interfaces.IParDarDet, IHasGuid
    {
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        string Number { get; set; }
        ENHavaleType Type { get; set; }
        string TerminalId { get; set; }
        string PAN { get; set; }        
        string STAN { get; set; }
        string RRN { get; set; }
        string MerchantId { get; set; }
        string MessageId { get; set; }
        DateTime DateTasviye { get; set; }
        string FullDescription { get; }
        double Qt { get; set; }
        Guid DecimalGuid { get; set; }
        DateTime Date { get; set; }
        string DateSh { get; }
        Guid MasterGuid { get; set; }
    }
}
