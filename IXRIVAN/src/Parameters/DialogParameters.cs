/*
 * String keys for values passed between dialogs and screens. The sender and the receiver must use
 * the same text, because the text is what matches and not the member name. Some texts differ from
 * their names: CustomerGuId holds "CustomerGuid" and IsReception holds "isReception".
 */
namespace IXRIVAN.Parameters
{
    public static class DialogParameters
    {
        public const string SelectMode = "SelectMode";
        public const string SelectedGuid = "SelectedGuid";
        public const string DialogResult = "DialogResult";
        public const string CustomerGuId = "CustomerGuid";
        public const string HesabType = "HesabType";
        public const string ShowOnlyFinalizedFactors = "ShowOnlyFinalizedFactors";
        /// <summary>
        /// Same text as PishFactorDetailsParameters.FactorType, so a value stored under either key
        /// is read back by the other.
        /// </summary>
        public const string FactorType = "FactorType";
        public const string IsReception = "isReception";
        public const string PaymentType = "paymentType";
        public const string IsFinal = "isFinal";
        /// <summary>
        /// Same text as PishFactorDetailsParameters.ProductGuid, so the two share one stored value.
        /// </summary>
        public const string ProductGuid = "ProductGuid";
        public const string ImageUrl = "ImageUrl";
        public const string CancelService = "CancelService";
        public const string LocationRequst = "LocationRequst";
        public const string FromGpsState = "FromGpsState";
        /// <summary>
        /// Internal keys such as this one are visible only inside this assembly, unlike the public
        /// ones.
        /// </summary>
        internal const string FileManagement_Parts = "FileManagement_Parts";
        internal const string IsEditable = "IsEditable";
        public const string PrintOptions = "PrintOptions";
        public const string SavedDatabases = "SavedDatabases";
        public const string CustomerNumber = "CustomerNumber";
        public const string TafsilNumbers = "TafsilNumbers ";
        internal const string StayInActivity = "StayInActivity";
        internal const string TafsilGuid = "TafsilGuid";
        public const string SelectedGroupGuid = "SelectedGroupGuid ";
    }
}
