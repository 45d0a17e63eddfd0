/*
 * Declares a fully settable department record: identifiers, a name, credentials, an expiry date, a
 * URL, three short counts, feature flags, a description and contact fields.
 */
using System;

namespace PacketParser.Entities.Interfaces.Department
{
    public interface IDepartmentCompact
    {
        Guid Guid { get; set; }
        short Id { get; set; }
        string Name { get; set; }
        Guid TafsilGuid { get; set; }
        string User { get; set; }
        string Password { get; set; }
        DateTime DateExpire { get; set; }
        string URL { get; set; }
        string StrType { get; set; }
        /// <summary>
        /// The three counts are short, so each holds values from -32768 to 32767.
        /// </summary>
        short AndroidCount { get; set; }
        short BajeCount { get; set; }
        short PrintCount { get; set; }
        bool HaveBKWebService { get; set; }
        string SefareshgirLevel { get; set; }
        string Description { get; set; }
        bool GPS { get; set; }
        DateTime Date { get; set; }
        string Mail { get; set; }
        string Tel { get; set; }
    }
}
