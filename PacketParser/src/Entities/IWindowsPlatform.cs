/*
 * Lets shared code ask the host platform for the current user's name.
 */
namespace PacketParser.Entities
{
    public interface IWindowsPlatform
    {
        string GetUsername();
    }
}
