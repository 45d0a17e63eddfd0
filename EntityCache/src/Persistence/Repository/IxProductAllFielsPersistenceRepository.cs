/*
 * Index repository for IxProductAllFields rows: the shared index base class does the work, and
 * this class supplies only the table name and the mappers. One IxProductAllFieldMapper instance
 * serves both the business-to-row mapping and the business-to-business copy.
 */
using EntityCache.Business;
using EntityCache.Core.Repository.Indexes;
using EntityCache.Entities.Indexes;
using EntityCache.Mapping.BusinessMappers.Indexes;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;

namespace EntityCache.Persistence.Repository
{
    public class IxProductAllFielsPersistenceRepository : Indexes.IxPersistenceRepository<IxProductAllFields>,IIxProductAllFieldsRepository,IDisposable
    {
        public IxProductAllFielsPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }
        /// <summary>
        /// The value comes from the entity type name, so renaming that type changes the table name
        /// handed to the base class.
        /// </summary>
        protected override string TableName => nameof(IxProductAllFields);

        protected override IItemMapper<IndexEntityBusiness, IxProductAllFields> MapperToDatabase => IxProductAllFieldMapper.Instance;

        protected override IItemMapper<IndexEntityBusiness, IndexEntityBusiness> MapperT_to_T => IxProductAllFieldMapper.Instance;

    }
}
