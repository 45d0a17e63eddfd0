using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository
{
    /// <summary>
    /// Product groups (a tree through ParentGuid; FullCode is the code path from the root).
    /// </summary>
    class ProductGroupPersistenceRepository : PersistenceRepository<PrdGroupBusiness, ProductGroup>, IProductGroupRepository
    {
        private mapper Mapper { get; set; } = new mapper();

        public ProductGroupPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        public override IItemMapper<ProductGroup, PrdGroupBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<PrdGroupBusiness, ProductGroup> MapToDatabase => Mapper;

        public async Task<List<PrdGroupBusiness>> GetListByGrpNameAsync(string name)
        {
            return MapFromDatabase.MapList(await AsyncConnection.Table<ProductGroup>().Where(x => x.Name.Contains(name)).ToListAsync());
        }

        public async Task<PrdGroupBusiness> GetAsync(long fullCode)
        {
            return MapFromDatabase.Map(await AsyncConnection.Table<ProductGroup>().FirstOrDefaultAsync(x => x.FullCode == fullCode));
        }

        /// <summary>
        /// One more than the largest code among the children of parent.
        /// </summary>
        public async Task<long> GetNextCodeAsync(Guid parent)
        {
            var codes = (await AsyncConnection.Table<ProductGroup>().Where(x => x.ParentGuid == parent).ToListAsync()).Select(x => x.Code);
            return codes.DefaultIfEmpty(0).Max() + 1;
        }

        public async Task<List<PrdGroupBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            search = Text.FixString(search ?? "");
            var rows = await AsyncConnection.Table<ProductGroup>().ToListAsync();
            token?.Token.ThrowIfCancellationRequested();
            return MapFromDatabase.MapList(rows.Where(x => (getStatusFalse || x.Status) && (search == "" || (x.Name ?? "").Contains(search))));
        }

        public async Task<bool> HasImageAsync(string fileName)
        {
            return await AsyncConnection.Table<ProductGroup>().Where(x => x.Pic == fileName).CountAsync() > 0;
        }

        class mapper : IItemMapper<PrdGroupBusiness, ProductGroup>, IItemMapper<ProductGroup, PrdGroupBusiness>
        {
            public ProductGroup Map(PrdGroupBusiness source, ProductGroup destination = null)
            {
                try
                {
                    if (source == null)
                        return null;
                    destination = destination ?? new ProductGroup();
                    destination.Guid = source.Guid;
                    destination.Description = source.Description;
                    destination.HtmlFull = source.HtmlFull;
                    destination.HtmlQuick = source.HtmlQuick;
                    destination.Name = source.Name;
                    destination.Modified = source.Modified;
                    destination.Special = source.Special;
                    destination.Status = source.Status;
                    destination.TechInfoData = source.TechInfoData;
                    destination.ParentGuid = source.ParentGuid;
                    destination.Level = source.Level;
                    destination.Code = source.Code;
                    destination.FullCode = source.FullCode;
                    destination.Pic = source.Pic;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public PrdGroupBusiness Map(ProductGroup source, PrdGroupBusiness destination = null)
            {
                try
                {
                    if (source == null)
                        return null;
                    destination = destination ?? new PrdGroupBusiness();
                    destination.Guid = source.Guid;
                    destination.Description = source.Description;
                    destination.HtmlFull = source.HtmlFull;
                    destination.HtmlQuick = source.HtmlQuick;
                    destination.Name = source.Name;
                    destination.Modified = source.Modified;
                    destination.Special = source.Special;
                    destination.Status = source.Status;
                    destination.TechInfoData = source.TechInfoData;
                    destination.ParentGuid = source.ParentGuid;
                    destination.Level = source.Level;
                    destination.Code = source.Code;
                    destination.FullCode = source.FullCode;
                    destination.Pic = source.Pic;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public List<ProductGroup> MapList(IEnumerable<PrdGroupBusiness> source, List<ProductGroup> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<PrdGroupBusiness> MapList(IEnumerable<ProductGroup> source, List<PrdGroupBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
