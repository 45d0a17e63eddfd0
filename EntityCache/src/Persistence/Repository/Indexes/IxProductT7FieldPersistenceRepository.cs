/*
 * Binds the generic index repository to table IxProductT7Field. IxProductT7FieldsMapper.Instance
 * serves as both the database mapper and the mapper the buffer receives; all buffering and writing
 * is inherited.
 */
using EntityCache.Business;
using EntityCache.Core.Repository.Indexes;
using EntityCache.Entities.Indexes;
using EntityCache.Mapping.BusinessMappers.Indexes;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System.Runtime.CompilerServices;

namespace EntityCache.Persistence.Repository.Indexes
{
    public class IxProductT7FieldPersistenceRepository : IxPersistenceRepository<IxProductT7Field>, IIxProductT7FieldRepository
    {
            /// <summary>
            /// Passes the connection and context to the base unchanged and adds nothing else.
            /// </summary>
            public IxProductT7FieldPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context) { }

            protected override string TableName
            {
                // The base builds every delete and insert for this repository against this table
                // name.
                get { return "IxProductT7Field"; }
            }


            protected override IItemMapper<IndexEntityBusiness, IxProductT7Field> MapperToDatabase
            {
                get { return IxProductT7FieldsMapper.Instance; }
            }

            protected override IItemMapper<IndexEntityBusiness, IndexEntityBusiness> MapperT_to_T
            {
                // The same singleton as MapperToDatabase; the base gives this one to the buffer.
                get { return IxProductT7FieldsMapper.Instance; }
            }
        }

    
}
