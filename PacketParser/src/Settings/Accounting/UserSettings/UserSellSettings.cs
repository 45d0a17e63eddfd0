/*
 * Declares a settings class that has no members and carries no data.
 */
using System.Xml.Serialization;
#nullable disable
namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserSellSettings
    {
    }
}
