using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    /// <summary>
    /// Expense rights: the list and the account balance. Each one starts as allowed.
    /// </summary>
    public class HazineAccess
    {
        [DefaultValue(true)]
        [PersianName("مشاهده لیست هزینه ها")]
        public bool Hazine_See { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده مانده حساب هزینه")]
        public bool Hazine_SeeAccount { get; set; } = true;
    }
}
