/*
 * Carries a flattened advertisement log row for display, as returned by the filtered GetAllAsync
 * overload of AdvertiseLogBusiness. It stores the raw status and type codes. StatusName and
 * TypeName have no setters: on every read they turn the current codes into display text through
 * PacketParser.Utilities.GetDisplay, so they always follow the codes.
 */
using PacketParser;
using PacketParser.Entities;
using System;

namespace EntityCache.Business.Advertise.NoBisunessModels
{
    public class AdvertiseLogViewModel
    {
        public Guid Guid { get; set; }
        public string Title { get; set; }
        public long SimCardNumber { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string Category { get; set; }
        public string SubCategory1 { get; set; }
        public string SubCategory2 { get; set; }
        public string URL { get; set; }
        public string IP { get; set; }
        public int VisitCount { get; set; }
        public string DateSh { get; set; }
        public DateTime DateM { get; set; }
        public AdvStatusCode StatusCode { get; set; }
        public string StatusName
        {
            get
            {
                return PacketParser.Utilities.GetDisplay(StatusCode);
            }
        }
        public AdvertiseType AdvType { get; set; }
        public string TypeName
        {
            get
            {
                return PacketParser.Utilities.GetDisplay(AdvType);
            }
        }
        public string UpdateDesc { get; set; }
    }
}
