/*
 * Binds the generic index repository to table IxProductCodeField.
 * IxProductCodeFieldMapper.Instance serves as both the database mapper and the mapper the buffer
 * receives; all buffering and writing is inherited.
 */
using EntityCache.Business;
using EntityCache.Core.Repository.Indexes;
using SQLite;
using EntityCache.Entities.Indexes;
using PacketParser.Entities.Interfaces;
using System.Runtime.CompilerServices;
using EntityCache.Mapping.BusinessMappers.Indexes;
using PacketParser.Mapping;
using PacketParser.Entities;



namespace EntityCache.Persistence.Repository.Indexes
{
    public class IxProductCodeFieldPersistenceRepository : IxPersistenceRepository<IxProductCodeField>, IIxProductCodeFieldRepository
    {

        
        /// <summary>
        /// Passes the connection and context to the base unchanged and adds nothing else.
        /// </summary>
        public IxProductCodeFieldPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context) { }


        protected override string TableName
        {
            // The base builds every delete and insert for this repository against this table name.
            get { return "IxProductCodeField"; }
        }

        protected override IItemMapper<IndexEntityBusiness, IxProductCodeField> MapperToDatabase
        {
            get { return IxProductCodeFieldMapper.Instance; }
        }

        protected override IItemMapper<IndexEntityBusiness, IndexEntityBusiness> MapperT_to_T
        {
            // The same singleton as MapperToDatabase; the base gives this one to the buffer.
            get { return IxProductCodeFieldMapper.Instance; }
        }


    }



}
