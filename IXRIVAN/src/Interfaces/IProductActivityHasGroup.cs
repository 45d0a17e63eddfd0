/*
 * Asynchronous callback that receives the newly selected product group.
 */
using System.Threading.Tasks;
using EntityCache.Business;

namespace IXRIVAN.Interfaces
{
    interface IProductActivityHasGroup
    {
        Task SelectedGroupChanged(PrdGroupBusiness prdGroup);
    }
}
