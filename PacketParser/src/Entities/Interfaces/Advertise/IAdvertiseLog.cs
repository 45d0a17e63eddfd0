/*
 * Declares a read-write contract over IHasGuid for one logged item. It holds title, content,
 * location strings, a price, category levels, URL, visit count, dates, MasterVisitorGuid and
 * SlaveVisitorGuid links, an AdvStatusCode and an AdvertiseType.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IAdvertiseLog : IHasGuid
    {
        string Title { get; set; }
        string Content { get; set; }
        /// <summary>
        /// Int64 holds digits as a number, so leading zeros from a text source are lost, e.g.
        /// "0012" is stored as 12.
        /// </summary>
        Int64 SimCardNumber { get; set; }
        string State { get; set; }
        string City { get; set; }
        string Region { get; set; }
        decimal Price { get; set; }
        string Category { get; set; }
        string SubCategory1 { get; set; }
        string SubCategory2 { get; set; }
        string URL { get; set; }
        string IP { get; set; }
        string UpdateDesc { get; set; }
        int VisitCount { get; set; }
        string DateSh { get; set; }
        DateTime DateM { get; set; }
        string Adv { get; set; }
        Guid MasterVisitorGuid { get; set; }
        Guid SlaveVisitorGuid { get; set; }
        AdvStatusCode StatusCode { get; set; }
        AdvertiseType AdvType { get; set; }
        DateTime LastUpdate { get; set; }
    }
}
