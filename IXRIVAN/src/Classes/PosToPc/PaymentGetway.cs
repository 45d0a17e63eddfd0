/*
 * Gateway options with Persian display names; the first is 0, and Delete implicitly becomes 1.
 */
using PacketParser.Entities;
using static PacketParser.PersianNameAttribute;

namespace IXRIVAN.Classes.PosToPc
{
    public enum PaymentGetway
    {
        [PersianName("به پرداخت ملت")]BehPardakht = 0,
        [PersianName("حذف درگاه از بانک")]Delete  ,
    }
}
