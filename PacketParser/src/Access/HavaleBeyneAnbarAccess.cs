using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    /// <summary>
    /// Rights on transfers between depots. Each one starts as allowed.
    /// </summary>
    public class HavaleBeyneAnbarAccess
    {
        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام حواله")]
        public bool EditPrice { get; set; } = true;
    }
}
