/*
 * Declares one row of account movement as a set of settable properties. Amounts such as Debit,
 * Credit, Rem, Price and Discount are decimals, and each has a string twin whose name ends in
 * ForDisplay. Dates come as DateTime values with string twins whose names end in Sh. Nothing in
 * the interface ties a twin to its source value, so an implementer has to keep both in step.
 */
using System;
using System.Collections.Generic;
using PacketParser.BusinessLayer;
using static PacketParser.Entities.Accounting.GardeshHesab;

namespace PacketParser.Entities.Accounting
{
    public interface IGardeshHesab
    {
        Guid AsGuid { get; set; }
        Document AsType { get; set; }
        DocumentDet AsTypeEnum { get; set; }
        string AutoDescriptionShort { get; set; }
        decimal Bazaryab { get; set; }
        decimal Credit { get; set; }
        string CreditForDisplay { get; set; }
        DateTime Date { get; set; }
        DateTime DateMoaser { get; set; }
        string DateMoaserSh { get; set; }
        string DateSh { get; set; }
        decimal Debit { get; set; }
        string DebitForDisplay { get; set; }
        Guid DecimalGuid { get; set; }
        short depId { get; set; }
        Guid DepotGuid { get; set; }
        string DescForDisplay { get; set; }
        string Description { get; set; }
        decimal Discount { get; set; }
        /// <summary>
        /// This is the only ForDisplay member without a setter, so an implementer must derive it
        /// and callers can never assign it.
        /// </summary>
        string DiscountForDisplay { get; }
        float DiscountPercent { get; set; }
        Guid Guid { get; set; }
        int Id2 { get; set; }
        bool Ischecked { get; set; }
        bool IsFactor { get; set; }
        Guid KolGuid { get; set; }
        DateTime Modified { get; set; }
        Guid MoeinGuid { get; set; }
        Guid PrdGuid { get; set; }
        IProduct PrdInfo { get; set; }
        decimal Price { get; set; }
        string PriceForDisplay { get; set; }
        float QT { get; set; }
        float QT2 { get; set; }
        decimal Rem { get; set; }
        string RemForDisplay { get; set; }
        string RowDesc { get; set; }
        string RowSumForDisplay { get; set; }
        string SanadDesc { get; set; }
        int SanadNO { get; set; }
        int SanadSt { get; set; }
        string Serial { get; set; }
        IService ServiceInfo { get; set; }
        decimal Sood { get; set; }
        Guid TafsilGuid { get; set; }
        /// <summary>
        /// This list sits beside the string TafsiliItems, and no member here links the two, so
        /// writing one does not update the other.
        /// </summary>
        List<GardeshTafsil> LstTafsiliItems { get; set; }
        string TafsiliItems { get; set; }
        string TafsilItemName { get; set; }
        string Tashkhis { get; set; }
        Guid TypeGuid { get; set; }
        Guid UGuid { get; set; }
        string UserName { get; set; }
        string vahedForDisplay { get; set; }
        Guid VGuid { get; set; }
    }
}
