/*
 * Keys for payment item fields. Every key except PaymentGuid and ItemHID has the same text as a
 * key in Reception, so a value stored under one can be read through the other.
 */
namespace IXRIVAN.Parameters
{
    public static class Payment
    {
        public const string PaymentGuid = "PaymentGuid";
        public const string ItemDateM = "ItemDateM";
        public const string ItemPrice = "ItemPrice";
        public const string ItemDescription = "ItemDescription";
        public const string ItemHID = "ItemHID";
        public const string ItemNumber = "ItemNumber";
        public const string ItemBankName = "ItemBankName";
        public const string ItemHesabNO = "ItemHesabNO";
        public const string ItemPoshtNomreh = "ItemPoshtNomreh";
        public const string ItemPersonal = "ItemPersonal";
        public const string StartFromFactor = "StartFromFactor";
    }
}
