/*
 * Callback receiving an updated TafsilNumberBusiness list and the customer's Guid.
 */
using EntityCache.Business.Accounting;
using System.Collections.Generic;

namespace IXRIVAN.Classes
{
    public interface ITafsilNumberSave
    {
        void NotifyItemChange(List<TafsilNumberBusiness> items,System.Guid customerGuid);
    }
}
