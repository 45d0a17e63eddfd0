/*
 * Three short-backed dependency kinds numbered 0 to 2, each tagged with a PersianName display
 * label.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum DependencyType : short
    {
        [PersianName("متصل")]
        Dependent = 0,
        [PersianName("مستقل")]
        Independent = 1,
        [PersianName("پیوست شده")]
        Attached = 2,
    }
}
