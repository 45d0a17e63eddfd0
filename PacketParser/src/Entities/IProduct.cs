/*
 * Extends IProductCompact with buy prices, percentages, sell factors, text fields, dimensions and
 * up to four unit links for a full product record. Several members repeat ones already declared in
 * IProductCompact with the same type and accessors, such as Amount, IsTax, GuidGroup, GuidVahed
 * and V2Guid. Redeclaring them hides the base members, so a class with one public property of that
 * name satisfies both interfaces unless it implements them explicitly.
 */
using System;
using PacketParser.Settings.Accounting;

namespace PacketParser.Entities
{
    public interface IProduct : IProductCompact , IHasGuid
    {  
        float Amount { get; set; }
        bool AutoSellSt { get; set; }
        float BPercent1 { get; set; }
        float BPercent2 { get; set; }
        float BPercent3 { get; set; }
        float BPercent4 { get; set; }
        decimal Buy1 { get; set; }
        decimal Buy2 { get; set; }
        decimal Buy3 { get; set; }
        decimal BuyLast { get; set; }
        DateTime CreateDate { get; set; }
        string FullContent { get; set; }
        string GroupName { get; }
        float Height { get; set; }
        bool IsTax { get; set; }
        bool IsSerial { get; set; }
        bool IsShenas { get; set; }
        decimal KardexPrice { get; set; }
        string Keywords { get; set; }
        string MetaDesc { get; set; }
        ProductMojodiSt Mojodi { get; set;}
        string OtherPics { get; set; }
        string QuickText { get; set; }
        bool ScaleSt { get; set; }
        float Score { get; set; }
        /// <summary>
        /// SellKasr1 to SellKasr8 and SellSood1 to SellSood8 are doubles while the Buy prices and
        /// KardexPrice are decimal, so arithmetic that mixes them needs an explicit conversion.
        /// </summary>
        double SellKasr1 { get; set; }
        double SellKasr2 { get; set; }
        double SellKasr3 { get; set; }
        double SellKasr4 { get; set; }
        double SellKasr5 { get; set; }
        double SellKasr6 { get; set; }
        double SellKasr7 { get; set; }
        double SellKasr8 { get; set; }
        double SellSood1 { get; set; }
        double SellSood2 { get; set; }
        double SellSood3 { get; set; }
        double SellSood4 { get; set; }
        double SellSood5 { get; set; }
        double SellSood6 { get; set; }
        double SellSood7 { get; set; }
        double SellSood8 { get; set; }
        string T1 { get; set; }
        string T2 { get; set; }
        string T3 { get; set; }
        string T4 { get; set; }
        string T5 { get; set; }
        string T6 { get; set; }
        string T7 { get; set; }
        string T8 { get; set; }
        /// <summary>
        /// V3Name has only a getter whereas V4Name can be set; V2Name is declared settable in
        /// IProductCompact.
        /// </summary>
        string V3Name { get; }
        float V3Qt { get; set; }
        string V4Name { get; set; }
        float V4Qt { get; set; }
        float Width { get; set; }
        float Weight { get; set; }
        Guid GuidGroup { get; set; }
        Guid GuidVahed { get; set; }
        Guid V2Guid { get; set; }
        Guid V3Guid { get; set; }
        Guid V4Guid { get; set; }


        
    }
}
