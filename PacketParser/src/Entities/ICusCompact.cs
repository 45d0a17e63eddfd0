/*
 * Compact customer contract with names, status flags, picture strings, a phone number, and group,
 * title, visitor and Tafsil guids. ICus builds on it, while ICusMicro is a separate, smaller
 * shape.
 */
using System;

namespace PacketParser.Entities
{
    public interface ICusCompact : IHasGuid
    {
        string Name { get; set; }
        string Family { get; set; }
        bool Status { get; set; }
        string Code { get; set; }
        bool Special { get; set; }
        string PicFace { get; set; }
        string PicSign { get; set; }
        Guid TafsilGuid { get; set; }
        Guid GroupGuid { get; set; }
        Guid VisitorGuid { get; set; }
        Guid TitleGuid { get; set; }
        bool IsBazaryab { get; set; }
        bool IsSupervisor { get; set; }
        bool IsEtebari { get; set; }
        /// <summary>
        /// FullName is settable rather than derived from Name and Family, so it can disagree with
        /// them.
        /// </summary>
        string FullName { get; set; }
        string Tell1 { get; set; }
    }
}
