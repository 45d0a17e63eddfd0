/*
 * Describes a check row with a string DateSarresid and a DateTime twin, DateSarresidM. No rule
 * here ties the two, so an implementer must keep them in step.
 */
using System;

namespace PacketParser.Entities
{
    public interface IViewCheckSh : IHasGuid
    {
        Guid Guid { get; set; }
        string Number { get; set; }
        decimal Price { get; set; }
        short Status { get; set; }
        string DateSarresid { get; set; }
        string BankName { get; set; }
        string ST { get; set; }
        string CustomerFullName { get; set; }
        string PardakhtDate { get; set; }
        int IDSanad { get; set; }
        Guid GuidSanad { get; set; }
        bool Aval2re { get; set; }
        DateTime DateSarresidM { get; set; }
        string PardakhtDesc { get; set; }
    }
}
