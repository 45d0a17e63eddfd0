/*
 * Declares a read-write contract over IHasGuid for a named level with a Tbl string, a CodeMin to
 * CodeMax range, Checked and Status flags, and a set of Moein Guids, one for each named use.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ITafsilLevel : IHasGuid
    {
        string Name { get; set; }
        string Description { get; set; }
        string Tbl { get; set; }
        /// <summary>
        /// CodeMin and CodeMax are long, the same type as ITafsil.Code and ISandogh.Code, so
        /// comparing against those codes needs no conversion.
        /// </summary>
        long CodeMin { get; set; }
        long CodeMax { get; set; }
        bool Checked { get; set; }
        bool Status { get; set; }
        Guid MoeinGuid { get; set; }
        Guid MoeinSellGuid { get; set; }
        Guid MoeinBuyGuid { get; set; }
        Guid MoeinBackSellGuid { get; set; }
        Guid MoeinBackBuyGuid { get; set; }
        Guid MoeinReceptionGuid { get; set; }
        Guid MoeinPardakhtGuid { get; set; }
        Guid MoeinAmaniMaNazdDigaranGuid { get; set; }
        Guid MoeinAmaniDigaranNazdMaGuid { get; set; }
    }
}
