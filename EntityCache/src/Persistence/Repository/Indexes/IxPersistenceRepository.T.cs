/*
 * Holds the state that all parts of the generic index repository share: the SQLite connection used
 * for writes and the buffer that SaveListAsync creates lazily. Each concrete table repository
 * supplies the abstract members: the table name and the two mappers.
 */
using EntityCache.Business;
using EntityCache.Core.Repository.Indexes;
using SQLite;
using PacketParser;
using PacketParser.Entities.Interfaces;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Persistence.Repository.Indexes
{
    public abstract partial class IxPersistenceRepository<T> : IIxRepository where T : class, IIndexEntity, new()
    {

        #region private fields
        /// <summary>
        /// Used by the batch handler for writes; Dispose(bool) closes it and sets it to null.
        /// </summary>
        SQLiteAsyncConnection AsyncConnection;
        /// <summary>
        /// Stays null until the first SaveListAsync call.
        /// </summary>
        CollectionWatcher<string, IndexEntityBusiness> _collectionWatcher;
        #endregion



        #region ctors

        public IxPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base()
        {
            AsyncConnection = asyncConnection;
            Context = context;
        }

        #endregion

        #region abstract properties

        /// <summary>
        /// Inserted unquoted into the delete and insert statements, so it must match the table name
        /// exactly.
        /// </summary>
        abstract protected string TableName { get;  }
        abstract protected IItemMapper<IndexEntityBusiness, T> MapperToDatabase { get; }
        /// <summary>
        /// Handed to the CollectionWatcher constructor when the buffer is first created.
        /// </summary>
        abstract protected IItemMapper<IndexEntityBusiness, IndexEntityBusiness> MapperT_to_T { get; }

        #endregion

    }
}
