/*
 * Short action codes 0 to 18, all consecutive; the first nine, None through Save, carry
 * PersianName labels.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENAction : short
    {
        [PersianName("نا مشخص")]
        None = 0,
        [PersianName("اضافه")]
        Add = 1,
        [PersianName("ویرایش")]
        Edit = 2,
        [PersianName("حذف")]
        Delete = 3,
        [PersianName("گزارش")]
        Report = 4,
        [PersianName("ورود")]
        Login = 5,
        [PersianName("خروج")]
        Logout = 6,
        [PersianName("مشاهده")]
        See = 7,
        [PersianName("دخیره")]
        Save = 8,
        /// <summary>
        /// From Insert onward the members have no PersianName label and continue the run from 9 to
        /// 18 without gaps.
        /// </summary>
        Insert = 9,
        Update = 10,
        Show = 11,
        PrintOrSend = 12,
        View = 13,
        LoginUser = 14,
        LogoutUser = 15,
        ANY = 16,
        SignIn = 17,
        SignOut = 18,
    }
}
