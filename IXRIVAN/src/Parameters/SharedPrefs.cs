namespace IXRIVAN.Parameters
{
    /// <summary>
    /// Preference keys in an internal class. Each text is its member name with a lowercase first
    /// letter, except ProductListLevel1 to 8, VisitPreference, PrintEnabled and PrintWidth, which
    /// keep the capital, so a lookup written by hand must match that exact case.
    /// </summary>
    static class SharedPrefs
    {
        /// <summary>
        /// Product search field keys: code, name and description, then eight numbered fields T1 to
        /// T8.
        /// </summary>
        public const string SearchProductsForCode = "searchProductsForCode";
        public const string SearchProductsForName = "searchProductsForName";
        public const string SearchProductsForDescription = "searchProductsForDescription";
        public const string SearchProductsForT1 = "searchProductsForT1";
        public const string SearchProductsForT2 = "searchProductsForT2";
        public const string SearchProductsForT3 = "searchProductsForT3";
        public const string SearchProductsForT4 = "searchProductsForT4";
        public const string SearchProductsForT5 = "searchProductsForT5";
        public const string SearchProductsForT6 = "searchProductsForT6";
        public const string SearchProductsForT7 = "searchProductsForT7";
        public const string SearchProductsForT8 = "searchProductsForT8";
        /// <summary>
        /// Customer search field keys, one for each customer field from code through zip to
        /// description.
        /// </summary>
        public const string SearchCustomersForCode = "searchCustomersForCode";
        public const string SearchCustomersForName = "searchCustomersForName";
        public const string SearchCustomersForSureName = "searchCustomersForSureName";
        public const string SearchCustomersForTel1 = "searchCustomersForTel1";
        public const string SearchCustomersForTel2 = "searchCustomersForTel2";
        public const string SearchCustomersForMob1 = "searchCustomersForMob1";
        public const string SearchCustomersForMob2 = "searchCustomersForMob2";
        public const string SearchCustomersForAdd1 = "searchCustomersForAdd1";
        public const string SearchCustomersForAdd2 = "searchCustomersForAdd2";
        public const string SearchCustomersForFax = "searchCustomersForFax";
        public const string SearchCustomersForZip = "searchCustomersForZip";
        public const string SearchCustomersForDescription = "searchCustomersForDescription";
        /// <summary>
        /// Three keys ordered first, second and third.
        /// </summary>
        public const string FactorIncDecFirst = "factorIncDecFirst";
        public const string FactorIncDecSecond = "factorIncDecSecond";
        public const string FactorIncDecThird = "factorIncDecThird";
        /// <summary>
        /// Separate sort keys for customers and for products, so each list keeps its own choice.
        /// </summary>
        public const string CustomerSort = "customerSort";
        public const string ProductSort = "productSort";
        /// <summary>
        /// Eight level keys numbered 1 to 8; their texts keep the leading capital.
        /// </summary>
        public const string ProductListLevel1 = "ProductListLevel1";
        public const string ProductListLevel2 = "ProductListLevel2";
        public const string ProductListLevel3 = "ProductListLevel3";
        public const string ProductListLevel4 = "ProductListLevel4";
        public const string ProductListLevel5 = "ProductListLevel5";
        public const string ProductListLevel6 = "ProductListLevel6";
        public const string ProductListLevel7 = "ProductListLevel7";
        public const string ProductListLevel8 = "ProductListLevel8";
        /// <summary>
        /// Single keys for the visit preference, the print switch and the print width.
        /// </summary>
        public const string VisitPreference = "VisitPreference";
        public const string PrintEnabled = "PrintEnabled";
        public const string PrintWidth = "PrintWidth";
    }
}
