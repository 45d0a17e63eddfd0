/*
 * Stores account group rows in SQLite and converts between stored HesabGroup rows and
 * HesabGroupBusiness objects. It adds no queries of its own; it supplies only the two mapping
 * directions and disposal to the base repository. A single nested mapper serves both
 * MapFromDatabase and MapToDatabase, and Dispose clears it, so both properties return null after
 * disposal. Mapping errors are logged through WebErrorLog rather than thrown.
 */
using EntityCache.Business.Accounting;
using EntityCache.Cache.Repository.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;

namespace EntityCache.Persistence.Repository.Accounting
{
	internal class HesabGroupPersistenceRepository : PersistenceRepository<HesabGroupBusiness, HesabGroup>, IHesabGroupRepository
	{
        #region // fields
        SQLiteAsyncConnection connectionAync;
        #endregion
        #region // prperties

        mapper Mapper { get; set; } = new mapper();
        #endregion
        
        #region // constructors
        public HesabGroupPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
		{
			if(IsDisposed)
				throw new ObjectDisposedException(GetType().Name);
            connectionAync = asyncConnection;
        }//Eof Ctor

		#region // Dispose
		/// <summary>
		/// Hides the base class flag with new; the constructor and Dispose of this class read and
		/// set this one.
		/// </summary>
		public new bool IsDisposed
		{
			get;
			private set;
		}
		/// <summary>
		/// Sets the flag first so repeated calls return at once, then drops the mapper and disposes
		/// the base; any exception on the way is logged, not rethrown.
		/// </summary>
		public override void Dispose()
		{
			try
			{
				if(IsDisposed)
					return;
                IsDisposed = true;
                Mapper = null;
                 base.Dispose();
			}
			catch(Exception ex)
			{ WebErrorLog.ErrorLogInstance.StartLog(ex); }
		}//Eof Dispose
        #endregion
        #endregion 

        #region // mapper
        /// <summary>
        /// Both directions return the same mapper object, which implements both interfaces.
        /// </summary>
        public override IItemMapper<HesabGroup, HesabGroupBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }


        public override IItemMapper<HesabGroupBusiness, HesabGroup> MapToDatabase
        {
            get { return Mapper; }
        }

        /// <summary>
        /// Both Map methods copy the same eight properties, so a new column has to be added to both
        /// of them to survive a save and reload.
        /// </summary>
        class mapper : IItemMapper<HesabGroupBusiness, HesabGroup>, IItemMapper<HesabGroup, HesabGroupBusiness>
        {
         
            /// <summary>
            /// A null source returns null even if a destination was passed; a passed destination is
            /// overwritten in place, otherwise a new HesabGroup is created. On an exception the
            /// partly copied destination is returned after logging.
            /// </summary>
            public HesabGroup Map(HesabGroupBusiness source, HesabGroup destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    if (destination == null)
                        destination = new HesabGroup();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Name = source.Name;
                    destination.Code = source.Code;
                    destination.TypeGuid = source.TypeGuid;
                    destination.Status = source.Status;
                    destination.Count = source.Count;
                    destination.Sum = source.Sum;
                }
                catch( Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }//eof map
            /// <summary>
            /// Reverse direction, used when reading rows, with the same null and exception rules as
            /// the method above.
            /// </summary>
            public HesabGroupBusiness Map(HesabGroup source, HesabGroupBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    if (destination == null)
                        destination = new HesabGroupBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Name = source.Name;
                    destination.Code = source.Code;
                    destination.TypeGuid = source.TypeGuid;
                    destination.Status = source.Status;
                    destination.Count = source.Count;
                    destination.Sum = source.Sum;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }//Eof Map 

            /// <summary>
            /// The list overloads delegate to MapperUtilities.MapList with this mapper as the
            /// per-item converter for the matching direction.
            /// </summary>
            public List<HesabGroup> MapList(IEnumerable<HesabGroupBusiness> source, List<HesabGroup> destination = null)
            {
                return MapperUtilities.MapList<HesabGroupBusiness, HesabGroup>(source, this, destination);
            }


            public List<HesabGroupBusiness> MapList(IEnumerable<HesabGroup> source, List<HesabGroupBusiness> destination = null)
            {
                return MapperUtilities.MapList<HesabGroup, HesabGroupBusiness>(source, this, destination);
            }
        }
        #endregion
    }//Eof HesabGroupPersistenceRepository
}//end SN
