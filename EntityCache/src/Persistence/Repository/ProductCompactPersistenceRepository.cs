using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using PacketParser.Settings.Accounting.UserSettings.Model;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository
{
    /// <summary>
    /// The light product rows, read from the Product table; price and group changes are written
    /// back to it. Writes take Locks.DbSemaphore like the other repositories.
    /// </summary>
    class ProductCompactPersistenceRepository : PersistenceCompactRepository<ProductCompactBusiness, Product>, IProductCompactRepository
    {
        private mapper Mapper { get; set; } = new mapper();

        public ProductCompactPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        public override IItemMapper<Product, ProductCompactBusiness> MapFromDatabase => Mapper;

        public async Task<ProductCompactBusiness> GetAsync(string Code, string tranName)
        {
            using var monitor = new PerfMonitor(nameof(GetAsync));
            try
            {
                return MapFromDatabase.Map(await AsyncConnection.Table<Product>().FirstOrDefaultAsync(x => x.IdProduct == Code));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Products whose name, code or description holds every word of searchText; the cache
        /// applies the group, status and order filters to what this returns.
        /// </summary>
        public async Task<List<ProductCompactBusiness>> GetAllAsync(string searchText, Document Type, CancellationToken token, OrderBusiness order,
            List<Guid> GroupGuids, bool getStatusFalse, SearchLocation? searchLocation = null, ProductSearchOption? productSearchOption = null, ProductSort? sort = null)
        {
            using var monitor = new PerfMonitor(nameof(GetAllAsync));
            var rows = await AsyncConnection.Table<Product>().ToListAsync();
            token.ThrowIfCancellationRequested();
            foreach (var word in Text.SplitString(Text.FixString(searchText ?? ""), " ") ?? new List<string>())
            {
                if (string.IsNullOrWhiteSpace(word))
                    continue;
                rows = rows.Where(x => (x.Name ?? "").Contains(word) || (x.IdProduct ?? "").Contains(word) || (x.Description ?? "").Contains(word)).ToList();
            }
            return MapFromDatabase.MapList(rows);
        }

        public async Task<List<ProductCompactBusiness>> GetLast20Async()
        {
            return MapFromDatabase.MapList(await AsyncConnection.Table<Product>().OrderByDescending(x => x.CreateDate).Take(20).ToListAsync());
        }

        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            return UpdateAsync(x => x.Guid == guid, p => p.Status = status);
        }

        public Task<ReturnedSaveFuncInfo> UpdateGroupOfProductsAsync(List<Guid> lstprd, Guid groupGuid, short tryCount, string tranName)
        {
            return UpdateAsync(x => lstprd.Contains(x.Guid), p => p.GuidGroup = groupGuid);
        }

        /// <summary>
        /// Raises each sell price of the listed products (comma-separated Guids) by its percent,
        /// rounded to KasreRial. Returns how many products changed.
        /// </summary>
        public async Task<int> IncreasPricesAsync(ProductSetSellPricesIncrease sellPrices, string lstPrdGuids, short tryCount, string tranName)
        {
            var guids = ParseGuids(lstPrdGuids);
            var ret = await UpdateAsync(x => guids.Contains(x.Guid), p =>
            {
                        p.Sell1 = Round(p.Sell1 * (1 + sellPrices.Sell1Percent_Increase / 100m), sellPrices.KasreRial_Increase);
                        p.Sell2 = Round(p.Sell2 * (1 + sellPrices.Sell2Percent_Increase / 100m), sellPrices.KasreRial_Increase);
                        p.Sell3 = Round(p.Sell3 * (1 + sellPrices.Sell3Percent_Increase / 100m), sellPrices.KasreRial_Increase);
                        p.Sell4 = Round(p.Sell4 * (1 + sellPrices.Sell4Percent_Increase / 100m), sellPrices.KasreRial_Increase);
                        p.Sell5 = Round(p.Sell5 * (1 + sellPrices.Sell5Percent_Increase / 100m), sellPrices.KasreRial_Increase);
                        p.Sell6 = Round(p.Sell6 * (1 + sellPrices.Sell6Percent_Increase / 100m), sellPrices.KasreRial_Increase);
                        p.Sell7 = Round(p.Sell7 * (1 + sellPrices.Sell7Percent_Increase / 100m), sellPrices.KasreRial_Increase);
                        p.Sell8 = Round(p.Sell8 * (1 + sellPrices.Sell8Percent_Increase / 100m), sellPrices.KasreRial_Increase);
            });
            return ret.HasError ? 0 : guids.Count;
        }

        /// <summary>
        /// Sets each sell price of the listed products to the last buy price plus its percent,
        /// rounded to KasreRial. Returns how many products changed.
        /// </summary>
        public async Task<int> SetPricesAsync(ProductSetSellPrices sellPrices, string lstPrdGuids, short tryCount, string tranName)
        {
            var guids = ParseGuids(lstPrdGuids);
            var ret = await UpdateAsync(x => guids.Contains(x.Guid), p =>
            {
                        p.Sell1 = Round(p.BuyLast * (1 + sellPrices.Sell1Percent / 100m), sellPrices.KasreRial);
                        p.Sell2 = Round(p.BuyLast * (1 + sellPrices.Sell2Percent / 100m), sellPrices.KasreRial);
                        p.Sell3 = Round(p.BuyLast * (1 + sellPrices.Sell3Percent / 100m), sellPrices.KasreRial);
                        p.Sell4 = Round(p.BuyLast * (1 + sellPrices.Sell4Percent / 100m), sellPrices.KasreRial);
                        p.Sell5 = Round(p.BuyLast * (1 + sellPrices.Sell5Percent / 100m), sellPrices.KasreRial);
                        p.Sell6 = Round(p.BuyLast * (1 + sellPrices.Sell6Percent / 100m), sellPrices.KasreRial);
                        p.Sell7 = Round(p.BuyLast * (1 + sellPrices.Sell7Percent / 100m), sellPrices.KasreRial);
                        p.Sell8 = Round(p.BuyLast * (1 + sellPrices.Sell8Percent / 100m), sellPrices.KasreRial);
            });
            return ret.HasError ? 0 : guids.Count;
        }

        public async Task<bool> HasPicImageAsync(string fileName)
        {
            return await AsyncConnection.Table<Product>().Where(x => x.Pic == fileName).CountAsync() > 0;
        }

        public async Task<bool> HasOtherPicImageAsync(string fileName)
        {
            return await AsyncConnection.Table<Product>().Where(x => x.ImageList.Contains(fileName)).CountAsync() > 0;
        }

        private static List<Guid> ParseGuids(string guids)
        {
            return (guids ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(Guid.Parse).ToList();
        }

        private static decimal Round(decimal price, decimal kasreRial)
        {
            return kasreRial > 0 ? Math.Round(price / kasreRial) * kasreRial : price;
        }

        private async Task<ReturnedSaveFuncInfo> UpdateAsync(System.Linq.Expressions.Expression<Func<Product, bool>> where, Action<Product> change)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    var rows = await AsyncConnection.Table<Product>().Where(where).ToListAsync();
                    foreach (var p in rows)
                    {
                        change(p);
                        p.Modified = DateTime.Now;
                    }
                    await AsyncConnection.UpdateAllAsync(rows);
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        class mapper : IItemMapper<Product, ProductCompactBusiness>
        {
            public ProductCompactBusiness Map(Product source, ProductCompactBusiness destination = null)
            {
                try
                {
                    if (source == null)
                        return null;
                    destination = destination ?? new ProductCompactBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Special = source.Special;
                    destination.Status = source.Status;
                    destination.Code = source.Code;
                    destination.Description = source.Description;
                    destination.DiscountPercent = source.DiscountPercent;
                    destination.IdProduct = source.IdProduct;
                    destination.Name = source.Name;
                    destination.Pic = source.Pic;
                    destination.Sell1 = source.Sell1;
                    destination.Sell1Qt = source.Sell1Qt;
                    destination.Sell2 = source.Sell2;
                    destination.Sell2Qt = source.Sell2Qt;
                    destination.Sell3 = source.Sell3;
                    destination.Sell3Qt = source.Sell3Qt;
                    destination.Sell4 = source.Sell4;
                    destination.Sell4Qt = source.Sell4Qt;
                    destination.Sell5 = source.Sell5;
                    destination.Sell5Qt = source.Sell5Qt;
                    destination.Sell6 = source.Sell6;
                    destination.Sell6Qt = source.Sell6Qt;
                    destination.Sell7 = source.Sell7;
                    destination.Sell7Qt = source.Sell7Qt;
                    destination.Sell8 = source.Sell8;
                    destination.Sell8Qt = source.Sell8Qt;
                    destination.V2Guid = source.V2Guid;
                    destination.V2Name = source.V2Name;
                    destination.V2Qt = source.V2Qt;
                    destination.VahedName = source.VahedName;
                    destination.GuidGroup = source.GuidGroup;
                    destination.GuidVahed = source.GuidVahed;
                    destination.Amount = source.Amount;
                    destination.TypeGuid = source.TypeGuid;
                    destination.OrderPoint = source.OrderPoint;
                    destination.IsTax = source.IsTax;
                    destination.BuyLast = source.BuyLast;
                    destination.Tags = source.Tags;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public List<ProductCompactBusiness> MapList(IEnumerable<Product> source, List<ProductCompactBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
