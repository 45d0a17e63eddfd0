/*
 * Declares a read-write contract over IHasGuid with a Name and two category lists, each held in
 * one string.
 */
namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IAdvCategoryGroup : IHasGuid
    {
        string Name { get; set; }
        string DivarCategoryList { get; set; }
        string SheypoorCategoryList { get; set; }
    }
}
