/*
 * Declares a read-write contract over IHasGuid for a numbered entry linked to an OwnerGuid. It
 * holds a use count, Operator and UserName, status, block and send flags, and two sets of Modified
 * and NextUse times.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface ISimCard : IHasGuid
    {

        DateTime DivarModified { get; set; }
        DateTime SheypoorModified { get; set; }
        /// <summary>
        /// Int64, so leading zeros of a digit string are not kept, e.g. "0012" is stored as 12.
        /// </summary>
        Int64 Number { get; set; }
        Guid OwnerGuid { get; set; }
        int UseCount { get; set; }
        bool Status { get; set; }
        string Operator { get; set; }
        string UserName { get; set; }
        DateTime NextUseDivar { get; set; }
        DateTime NextUseSheypoor { get; set; }
        bool isSheypoorBlocked { get; set; }
        bool isSendDivarAdv { get; set; }
        bool isSendSheypoorAdv { get; set; }
    }
}
