/*
 * Contract for a person title; Id is get-only and Guid is a string.
 */
using PacketParser.Entities;

namespace PacketParser.Attendance.InterFaces
{
    // ReSharper disable once InconsistentNaming
    public interface IPersonTitle
    {
        short Id { get; }

        string Name { get; set; }

        bool St { get; set; }

        string Guid { get; set; }

        
    }
}
