/*
 * Declares the smaller set of product fields that IProduct builds on: names, codes, a picture,
 * eight numbered Sell prices each with a quantity, unit and group links, stock values and tags.
 */
using System;

namespace PacketParser.Entities
{
    public interface IProductCompact : IHasGuid
    {
        bool Special { get; set; }
        bool Status { get; set; }
        long Code { get; set; }
        string Description { get; set; }
        float DiscountPercent { get; set; }
        string IdProduct { get; set; }
        string Name { get; set; }
        string Pic { get; set; }
        /// <summary>
        /// Sell1 to Sell8 are decimal while each SellNQt companion is a float, so every price has
        /// its own quantity of a different numeric type.
        /// </summary>
        decimal Sell1 { get; set; }
        float Sell1Qt { get; set; }
        decimal Sell2 { get; set; }
        float Sell2Qt { get; set; }
        decimal Sell3 { get; set; }
        float Sell3Qt { get; set; }
        decimal Sell4 { get; set; }
        float Sell4Qt { get; set; }
        decimal Sell5 { get; set; }
        float Sell5Qt { get; set; }
        decimal Sell6 { get; set; }
        float Sell6Qt { get; set; }
        decimal Sell7 { get; set; }
        float Sell7Qt { get; set; }
        decimal Sell8 { get; set; }
        float Sell8Qt { get; set; }
        Guid V2Guid { get; set; }
        string V2Name { get; set; }
        float V2Qt { get; set; }
        string VahedName { get; set; }
        Guid GuidGroup { get; set; }
        Guid GuidVahed { get; set; }
        float Amount { get; set; }
        /// <summary>
        /// OrderPoint is a float like Amount, so comparing stock against it stays within one type.
        /// </summary>
        float OrderPoint { get; set; }
        bool IsTax { get; set; }
        Guid TypeGuid { get; set; }
        string Tags { get; set; }
    }
}
