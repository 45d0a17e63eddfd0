/*
 * Action codes for tax table messages. Values 3 and 4 are not assigned. LinkTasvieh and
 * LinkPayment carry no PersianName label, unlike the other members.
 */
using PacketParser.Assistance;
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Attendance.LaborLaw
{
    internal enum TaxTableActions
    {
        [PersianName("نامشخص")]
        Unknown = 0,

        [PersianName("درخواست ذخیره")]
        SaveRequest = 1,

        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse = 2,

        [PersianName("درخواست خواندن")]
        ReadRequest = 5,

        [PersianName("سینک")]
        ReadResponse = 6,

        [PersianName("ریست")]
        Reset = 7,
        LinkTasvieh = 8,
        LinkPayment = 9,
    }
}
