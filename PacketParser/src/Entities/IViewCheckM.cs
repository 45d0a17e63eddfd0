/*
 * Describes a check row whose dates mostly come in pairs: a string, and a DateTime with an M
 * suffix. The interface keeps no rule between the two halves of a pair.
 */
using System;

namespace PacketParser.Entities
{
    public interface IViewCheckM : IHasGuid
    {
        Guid Guid { get; set; }
        string BankName { get; set; }
        decimal Price { get; set; }
        short Status { get; set; }
        string STName { get; set; }
        string DateSanad { get; set; }
        DateTime DateSanadM { get; set; }
        string DateCheck { get; set; }
        DateTime DateCheckM { get; set; }
        string DateBargashtORVosol { get; set; }
        DateTime DateBargashtORVosolM { get; set; }
        string DateToPlace { get; set; }
        string Place { get; set; }
        string Description { get; set; }
        string Number { get; set; }
        int IDSanad { get; set; }
        Guid GuidSanad { get; set; }
        Guid PardakhtGuid { get; set; }
        bool Personal { get; set; }
        string HesabNum { get; set; }
        string CustomerFullName { get; set; }
        bool Aval2re { get; set; }
        /// <summary>
        /// PoshtNomreh is a long, unlike the string Number, so it can hold only digits and cannot
        /// keep leading zeros.
        /// </summary>
        long PoshtNomreh { get; set; }
        Guid VisitorGuid { get; set; }
    }
}
