/*
 * Describes a detail row extending IParDarDet with a number, due and payment dates, a short
 * status, a bank link and a header link through MasterGuid.
 */
using System;

namespace PacketParser.Entities
{
    public interface IPardakhtCheckSh : Entities.Interfaces.IParDarDet, IHasGuid
    {
        
        DateTime DateSaresid { get; set; }
        string Number { get; set; }
        short Status { get; set; }
        Guid Guidbank { get; set; }
        Guid MasterGuid { get; set; }
        DateTime PardakhtDate { get; set; }
        bool Aval2re { get; set; }
        Guid GirandeHTreeGuid { get; set; }
    }
}
