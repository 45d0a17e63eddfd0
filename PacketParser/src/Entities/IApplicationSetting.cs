/*
 * A setting as a name and string value pair, with no guid or id.
 */
namespace PacketParser.Entities
{
    public interface IApplicationSetting
    {
        string Name { get; set; }
        string Val { get; set; }
        
    }
}
