using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    /// <summary>
    /// Account rights: the list and the account balance. Each one starts as allowed.
    /// </summary>
    public class HesabAccess
    {
        [DefaultValue(true)]
        [PersianName("مشاهده لیست حساب ها")]
        public bool Hesab_See { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده مانده حساب")]
        public bool Hesab_SeeAccount { get; set; } = true;
    }
}
