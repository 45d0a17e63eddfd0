/*
 * Describes a header with a date, number, SanadSt, user and temp flag; Debit and Credit have only
 * a getter, so their values come from the implementation.
 */
using System;

namespace PacketParser.Entities
{
    public interface ISanad : IHasGuid
    {
        DateTime DateM { get; set; }
        string DateSh { get;  }
        string Description { get; set; }
        int SanadNo { get; set; }
        string SanadStName { get; }
        SanadSt SanadSt { get; set; }
        Guid UserGuid { get; set; }
        bool IsTemp { get; set; }
        decimal Debit { get; }
        decimal Credit { get; }
    }
}
