using EntityCache.Business.Accounting;
using EntityCache.Business.Group;
using System.Collections.Generic;

namespace IXRIVAN.Classes
{
    public interface ITafsilNumberSave
    {
        void NotifyItemChange(List<TafsilNumberBusiness> items,System.Guid customerGuid);
    }
}
