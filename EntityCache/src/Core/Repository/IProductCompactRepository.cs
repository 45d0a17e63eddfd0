/*
 * Serves ProductCompactBusiness through ICompactRepository, which also names the Product entity,
 * and adds a lookup by code, a wide search, the last items, status and group changes, bulk price
 * writes and image checks.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Settings.Accounting.UserSettings.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Business;
using EntityCache.Entities;

namespace EntityCache.Core.Repository
{
    public interface IProductCompactRepository : ICompactRepository<ProductCompactBusiness, Product>,
                                         IDisposable
    {
        Task<ProductCompactBusiness> GetAsync(string Code,string tranName);
        /// <summary>
        /// The search needs text, a Document type, a CancellationToken, an OrderBusiness, a list of
        /// group Guids and getStatusFalse; searchLocation, productSearchOption and sort are
        /// nullable and default to null.
        /// </summary>
        Task<List<ProductCompactBusiness>> GetAllAsync(
                                            string searchText, Document Type,
                                            CancellationToken token,
                                           OrderBusiness order,
                                            List<Guid> GroupGuids, bool getStatusFalse,
                                            SearchLocation? searchLocation = null,
                                            ProductSearchOption? productSearchOption = null,
                                            ProductSort? sort = null);
        Task<List<ProductCompactBusiness>> GetLast20Async();
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
        Task<ReturnedSaveFuncInfo> UpdateGroupOfProductsAsync(List<Guid> lstprd, Guid groupGuid, short tryCount, string tranName);
        /// <summary>
        /// Both price writes take the product Guids as one string rather than a list, and return an
        /// int instead of ReturnedSaveFuncInfo.
        /// </summary>
        Task<int> IncreasPricesAsync(ProductSetSellPricesIncrease sellPrices, string lstPrdGuids, short tryCount, string tranName);
        Task<int> SetPricesAsync(ProductSetSellPrices sellPrices, string lstPrdGuids, short tryCount, string tranName);
        Task<bool> HasPicImageAsync(string fileName);
        Task<bool> HasOtherPicImageAsync(string fileName);
    }
}
