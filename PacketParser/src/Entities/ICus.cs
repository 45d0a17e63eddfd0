/*
 * Full customer contract that extends ICusCompact with addresses, credit amounts, a default price
 * type, free-form RSTR1 to RSTR10 strings and nullable date slots. Several members, such as
 * TafsilGuid, VisitorGuid, IsBazaryab and IsSupervisor, redeclare ones already in ICusCompact.
 * These redeclarations hide the inherited members, so one public property on a class satisfies
 * both, but explicit implementations could return different values.
 */
using System;

namespace PacketParser.Entities
{
    public interface ICus : ICusCompact
    {
        string Address1 { get; set; }
        string Address2 { get; set; }
        string CodeMeli { get; set; }
        string Company { get; set; }
        DateTime Date { get; set; }
        EnPriceType DefPrice { get; set; }
        string Description { get; set; }
        string EghtesadiNo { get; set; }
        /// <summary>
        /// Etebar and EtebarCheck are decimal and keep money amounts exact, whereas BPercent below
        /// is a float.
        /// </summary>
        decimal Etebar { get; set; }
        decimal EtebarCheck { get; set; }
        int IdPath { get; set; }
        bool IsBazaryab { get; set; }
        bool IsSupervisor { get; set; }
        string Job { get; set; }
        string Location { get; set; }
        string Password { get; set; }
        /// <summary>
        /// Rdate1 to RDate5 are nullable and their casing varies (Rdate1 and Rdate4 against RDate2,
        /// RDate3 and RDate5), so callers must use the names exactly as they are written.
        /// </summary>
        DateTime ? Rdate1 { get; set; }
        DateTime? RDate2 { get; set; }
        DateTime? RDate3 { get; set; }
        DateTime? Rdate4 { get; set; }
        DateTime? RDate5 { get; set; }
        string RSTR1 { get; set; }
        /// <summary>
        /// RSTR10 is declared between RSTR1 and RSTR2; the order of declaration here has no effect
        /// on behaviour.
        /// </summary>
        string RSTR10 { get; set; }
        string RSTR2 { get; set; }
        string RSTR3 { get; set; }
        string RSTR4 { get; set; }
        string RSTR5 { get; set; }
        string RSTR6 { get; set; }
        string RSTR7 { get; set; }
        string RSTR8 { get; set; }
        string RSTR9 { get; set; }
        Guid SupervisorGuid { get; set; }
        string User { get; set; }
        string Zip { get; set; }
        CustomerType CustType { get; set; }
        Guid TafsilGuid { get; set; }
        short TafsilLevel { get; set; }
        Guid VisitorGuid { get; set; }
        float BPercent { get; set; }
        bool InPlacePayment { get; set; }
    }
}
