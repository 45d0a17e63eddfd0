namespace PacketParser.Settings.Advertise
{
    /// <summary>
    /// The chat messages of an advertising department, read from its ChatData JSON.
    /// </summary>
    public class AdvDepartmentChatList
    {
    }

    /// <summary>
    /// The chat cities of an advertising department, read from its ChatCityData JSON.
    /// </summary>
    public class AdvDepartmentChatCity
    {
    }
}
