/*
 * Index repository for IxProductNameField rows: the shared index base class does the work, and
 * this class supplies only the table name and the mappers. One IxProductNameFieldsMapper instance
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
    public class IxProductNameFieldPersistenceRepository : Indexes.IxPersistenceRepository<IxProductNameField>, IIxProductNameFieldRepository, IDisposable
    {
        public IxProductNameFieldPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        /// <summary>
        /// The value comes from the entity type name, so renaming that type changes the table name
        /// handed to the base class.
        /// </summary>
        protected override string TableName => nameof(IxProductNameField);

        protected override IItemMapper<IndexEntityBusiness, IxProductNameField> MapperToDatabase => IxProductNameFieldsMapper.Instance;

        protected override IItemMapper<IndexEntityBusiness, IndexEntityBusiness> MapperT_to_T => IxProductNameFieldsMapper.Instance;
    }

}
