/*
 * One GardeshTafsil row that extends IHasGuid. It combines document data (AsGuid, AsType, SanadNO,
 * Serial), amounts (Debit, Credit, Price, Discount, Rem), the quantities QT and QT2, and Kol,
 * Moein and Tafsil guids.
 */
using System;

namespace PacketParser.Entities
{
    public interface IGardeshTafsil : IHasGuid
    {
        DateTime Date { get; set; }
        Guid DepotGuid { get; set; }
        string Description { get; set; }
        Guid AsGuid { get; set; }
        /// <summary>
        /// The document kind appears three times, as the short AsType, the Document EnAsType and
        /// the DocumentDet AsTypeEnum; each is set separately, so nothing here keeps them
        /// consistent.
        /// </summary>
        short AsType { get; set; }
        Document EnAsType { get; set; }
        DocumentDet AsTypeEnum { get; set; }
        decimal Debit { get; set; }
        decimal Credit { get; set; }
        int SanadNO { get; set; }
        int SanadSt { get; set; }
        string Serial { get; set; }
        decimal Price { get; set; }
        decimal Discount { get; set; }
        int Id2 { get; set; }
        /// <summary>
        /// QT and QT2 are float and carry binary rounding, while the money members are decimal.
        /// </summary>
        float QT { get; set; }
        float QT2 { get; set; }
        decimal Bazaryab { get; set; }
        Guid VGuid { get; set; }
        Guid PrdGuid { get; set; }
        Guid TypeGuid { get; set; }
        string SanadDesc { get; set; }
        DateTime DateMoaser { get; set; }
        /// <summary>
        /// DateMoaserSh is a settable string beside the DateTime DateMoaser, and this contract does
        /// not tie the two together.
        /// </summary>
        string DateMoaserSh { get; set; }
        decimal Rem { get; set; }
        Guid DecimalGuid { get; set; }
        string RowDesc { get; set; }
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        Guid KolGuid { get; set; }
        Guid UGuid { get; set; }
    }
}
