/*
 * Declares an empty settings class that has no members or state.
 */
namespace PacketParser.Settings.Accounting
{
    public class OtherSettings
    {

    }
}
