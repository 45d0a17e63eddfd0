/*
 * Keys for reception item fields. ItemHesabNo holds the text "ItemHesabNO" with a capital O, the
 * same text as Payment.ItemHesabNO, so callers must match on that text and not on the member name.
 */
namespace IXRIVAN.Parameters
{
    public static class Reception
    {
        public const string ReceptionGuid = "ReceptionGuid";
        public const string ItemDateM = "ItemDateM";
        public const string ItemPrice = "ItemPrice";
        public const string ItemDescription = "ItemDescription";
        public const string ItemNumber = "ItemNumber";
        public const string ItemBankName = "ItemBankName";
        public const string ItemHesabNo = "ItemHesabNO";
        public const string ItemPoshtNomreh = "ItemPoshtNomreh";
        public const string ItemPersonal = "ItemPersonal";
        public const string StartFromFactor = "StartFromFactor";
    }
}
