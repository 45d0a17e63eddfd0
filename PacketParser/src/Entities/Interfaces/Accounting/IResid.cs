/*
 * Declares a read-write contract over IHasGuid for a record with a long ID2, a ResidState State, a
 * Price, a float Qt, Beyane and Mandeh amounts, item fields by PrdGuid and strings, and a
 * TafsilGuid with its HesabType.
 */
using System;
using PacketParser.Settings.Accounting;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IResid : IHasGuid
    {
        long ID2 { get; set; }
        DateTime DateM { get; set; }
        string Description { get; set; }
        DateTime Date1 { get; set; }
        DateTime Date2 { get; set; }
        Guid GuidVahed { get; set; }
        ResidState State { get; set; }
        decimal Price { get; set; }
        /// <summary>
        /// Qt is float while Price, Beyane and Mandeh are decimal, so combining them needs a cast,
        /// e.g. (decimal)Qt * Price.
        /// </summary>
        float Qt { get; set; }
        decimal Beyane { get; set; }
        decimal Mandeh { get; set; }
        Guid PrdGuid { get; set; }
        string PrdModel { get; set; }
        string PrdColor { get; set; }
        string PrdSerial { get; set; }
        Guid TafsilGuid { get; set; }
        HesabType HType { get; set; }
        string Problems { get; set; }
        string Darkhast { get; set; }
    }
}
