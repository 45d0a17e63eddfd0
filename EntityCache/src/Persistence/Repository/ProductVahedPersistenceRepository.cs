/*
 * Stores and loads ProductVahed rows through the shared PersistenceRepository base, which is given
 * a private mapper that copies the same five fields in both directions between the business object
 * and the database row. One mapper instance serves as both MapFromDatabase and MapToDatabase until
 * Dispose clears it, after which both properties return null. GetAsync finds a record by name by
 * loading every record and filtering in memory.
 */
namespace EntityCache.Persistence.Repository
{
    using PacketParser.Entities;
    using PacketParser.Mapping;
    using SQLite;
    using System;
    using System.Linq;
    using EntityCache.Core.Repository;
    using EntityCache.Entities;
    using EntityCache.Business;
    using System.Collections.Generic;

    internal class ProductVahedPersistenceRepository : PersistenceRepository<PrdVahedBusiness, ProductVahed>, IProductVahedRepository
    {
        /// <summary>
        /// One object implements both mapping directions; Dispose sets it to null, so any mapping
        /// requested after disposal receives a null mapper.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        public ProductVahedPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Runs its body only once: the flag is set before the mapper is cleared and the base is
        /// disposed, so a second call returns at once. Any exception is logged and not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;
                Mapper = null;
                base.Dispose();
            }
            catch (Exception x)
            {
                WebErrorLog.ErrorLogInstance.StartLog(x);
            }
        }


        #region Map
        public override IItemMapper<ProductVahed, PrdVahedBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<PrdVahedBusiness, ProductVahed> MapToDatabase => Mapper;
        #endregion
        private class mapper : IItemMapper<PrdVahedBusiness, ProductVahed>, IItemMapper<ProductVahed, PrdVahedBusiness>
        {
            /// <summary>
            /// Copies Description, Name, Status, Guid and Modified onto the given destination, or
            /// onto a new row when none is passed. A null source yields null even when a
            /// destination was supplied. If a copy throws, the exception is logged and the partly
            /// filled destination is still returned.
            /// </summary>
            public ProductVahed Map(PrdVahedBusiness source, ProductVahed destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ProductVahed();
                    destination.Description = source.Description;
                    destination.Name = source.Name;
                    destination.Status = source.Status;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                }
                catch (Exception x)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(x);
                }
                return destination;
            }

            /// <summary>
            /// Reverse direction of the mapping above, with the same rules for a null source, a
            /// reused destination and a failed copy.
            /// </summary>
            public PrdVahedBusiness Map(ProductVahed source, PrdVahedBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new PrdVahedBusiness();
                    destination.Description = source.Description;
                    destination.Name = source.Name;
                    destination.Status = source.Status;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                }
                catch (Exception x)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(x);
                }
                return destination;
            }

            /// <summary>
            /// Each item is converted by this mapper's single-item Map through MapperUtilities.
            /// </summary>
            public List<ProductVahed> MapList(IEnumerable<PrdVahedBusiness> source, List<ProductVahed> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<PrdVahedBusiness> MapList(IEnumerable<ProductVahed> source, List<PrdVahedBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }

        /// <summary>
        /// Loads every record and returns the first whose Name equals name by case-sensitive
        /// ordinal comparison; null when none match or when GetAllAsync itself yields null.
        /// </summary>
        public async System.Threading.Tasks.Task<PrdVahedBusiness> GetAsync(string name)
        {
            return (await GetAllAsync())?.FirstOrDefault(x => x.Name == name);
        }
    }
}
