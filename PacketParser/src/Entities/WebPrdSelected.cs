/*
 * Holds a selection record with code, title, an optional short Type, a UGuid and a description.
 * Because Type is nullable, a missing type stays null instead of zero.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{
    public class WebPrdSelected : IPrdSelected
    {


        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }
        public short? Type { get; set; }
        public Guid UGuid { get; set; }
        public string Description { get; set; }
    }
}
