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

    /// <summary>
    /// A Divar category chosen for a category group or an advert, read from its JSON list.
    /// </summary>
    public class DivarCategory
    {
    }

    /// <summary>
    /// A Sheypoor category chosen for a category group or an advert, read from its JSON list.
    /// </summary>
    public class SheypoorCategory
    {
    }
}
