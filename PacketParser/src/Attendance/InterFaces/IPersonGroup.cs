/*
 * Contract for a person group with settable ParentId, Level and SubGroups; Id has only a getter,
 * and ParentId is an int while Id is a short.
 */
using PacketParser.Entities;

namespace PacketParser.Attendance.InterFaces
{
    // ReSharper disable once InconsistentNaming
    // ReSharper disable once InconsistentNaming
    public interface IPersonGroup
    {
        short Id { get; }

        int ParentId { get; set; }

        short SubGroups { get; set; }

        short Level { get; set; }

        string Code { get; set; }

        string Name { get; set; }

        bool St { get; set; }


        bool Check { get; set; }
    }
}
