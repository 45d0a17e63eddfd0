/*
 * Describes a bank account record that can also stand for a POS device. Besides branch, account
 * and contact strings, it carries a port name, connection type, port speed and a multiplier.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IBank : IHasGuid
    {
        bool Status { get; set; }
        bool IsPos { get; set; }
        /// <summary>
        /// Code is a long, so leading zeros are lost, while ParentFullCode is kept as a string.
        /// </summary>
        long Code { get; set; }
        Guid Guid { get; set; }
        string Name { get; set; }
        string Shobe { get; set; }
        string ShobeCode { get; set; }
        string HesabNo { get; set; }
        string HesabType { get; set; }
        string Tel1 { get; set; }
        string Tel2 { get; set; }
        string Fax { get; set; }
        string Description { get; set; }
        DateTime DateM { get; set; }
        bool Manfi { get; set; }
        string DarandeName { get; set; }
        string DarandeTel { get; set; }
        string DarandeADD { get; set; }
        string VName { get; set; }
        string VFName { get; set; }
        string VShenas { get; set; }
        string VMeli { get; set; }
        string VPosti { get; set; }
        string VTel { get; set; }
        string VAdd { get; set; }
        string ParentFullCode { get; set; }
        string PortName { get; set; }
        EnumConnectionType ConnectionType { get; set; }
        long PortSpeed { get; set; }
        /// <summary>
        /// PosMultiplier is a double, so a caller that multiplies a decimal amount by it needs an
        /// explicit cast.
        /// </summary>
        double PosMultiplier { get; set; }
        Guid TafsilLevelGuid { get; set; }
    }
}
