/*
 * Declares a read-write contract over IHasGuid for a titled entry with AdvDepartmentChatList and
 * AdvDepartmentChatCity settings, each paired with a string data field, plus an int ChatCount, an
 * IsSendChat flag, a Status flag and a description.
 */
using PacketParser.Settings.Advertise;
namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IAdvDepartment : IHasGuid
    {
        string Title { get; set; }
        AdvDepartmentChatList ChatList { get; set; }
        string ChatData { get; set; }
        bool IsSendChat { get; set; }
        bool Status { get; set; }
        string Description { get; set; }
        int ChatCount { get; set; }
        AdvDepartmentChatCity ChatCity { get; set; }
        string ChatCityData { get; set; }
    }
}
