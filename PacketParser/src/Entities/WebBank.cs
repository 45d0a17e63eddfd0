/*
 * Plain data object implementing IBank: a numeric code, name and account text fields, contact and
 * other text fields, an IsPos flag with port name, speed, connection type and PosMultiplier, a
 * TafsilLevelGuid, a date and a Modified stamp.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    public class WebBank : IBank, IHasGuid
    {
        public bool IsPos { get; set; }
        public long Code { get; set; }
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public string Shobe { get; set; }
        public string ShobeCode { get; set; }
        public string HesabNo { get; set; }
        public string HesabType { get; set; }
        public string Tel1 { get; set; }
        public string Tel2 { get; set; }
        public string Fax { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }
        public bool Manfi { get; set; }
        /// <summary>
        /// Status starts as true. DefaultValue(true) tells serializers that honour it, such as
        /// XmlSerializer, to leave out a true value, and the initializer makes a left-out value
        /// read back as true. Changing one without the other would turn left-out values into false.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public string DarandeName { get; set; }
        public string DarandeTel { get; set; }
        public string DarandeADD { get; set; }

        public string VName { get; set; }
        public string VFName { get; set; }
        public string VShenas { get; set; }
        public string VMeli { get; set; }
        public string VPosti { get; set; }
        public string VTel { get; set; }
        public string VAdd { get; set; }
        public string ParentFullCode { get; set; }
        public string PortName { get; set; }
        public EnumConnectionType ConnectionType { get; set; }
        public long PortSpeed { get; set; }
        public double PosMultiplier { get; set; }
        public Guid TafsilLevelGuid { get; set; }
        public DateTime Modified { get; set; }
    }
}
