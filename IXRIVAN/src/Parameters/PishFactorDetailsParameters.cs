/*
 * Keys for detail line values in an internal class. Qt, UnitPrice, Discount and Description carry
 * a PishFactorDets_ prefix and Qt2 carries a PishFactor_ prefix, while the rest are bare.
 * FactorType and ProductGuid have the same text as the DialogParameters keys.
 */
namespace IXRIVAN.Parameters
{
    static class PishFactorDetailsParameters
    {
        public const string Qt = "PishFactorDets_QT";
        public const string UnitPrice = "PishFactorDets_UnitPrice";
        public const string Discount = "PishFactorDets_Discount";
        public const string Description = "PishFactorDets_Description";
        public const string OrderGuid = "OrderGuid";
        public const string Qt2 = "PishFactor_QT2";
        public const string FactorType = "FactorType";
        public const string PishFactorCls = "PishFactorCls";
        public const string VahedGuid = "VahedGuid";
        public const string ProductGuid = "ProductGuid";
    }
}
