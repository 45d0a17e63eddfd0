/*
 * Converts goods-transfer records between business objects and SQLite rows, and adds queries for a
 * text search over descriptions, a lookup by number, the highest number in use and a quantity
 * total over one master's detail rows. Both mapper properties return the single nested mapper
 * instance, and GetAsync sends its row through MapFromDatabase. Dispose sets that instance to
 * null, so any mapping through the properties after disposal has no mapper to call. None of the
 * query methods here checks IsDisposed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using PacketParser.Entities;
using PacketParser.Mapping;
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using SQLite;

namespace EntityCache.Persistence.Repository.Accounting
{										
	/// <summary>
	/// Repository for goods-transfer records. The depEnteghalDet field is never assigned in the
	/// code shown.
	/// </summary>
	internal class DepEnteghalPersistenceRepository : PersistenceRepository<DepEnteghalBusiness, DepEnteghal>, IDepEnteghalRepository
	{
   
		#region // fields
		
        PersistenceMasterRepository<DepEnteghalDetBusiness, DepEnteghalDet> depEnteghalDet;
        
        #endregion

        #region // prperties
        /// <summary>
        /// MapFromDatabase and MapToDatabase both return this instance. Only Dispose sets it to
        /// null.
        /// </summary>
        mapper Mapper { get; set; } = new mapper();
        #endregion

        #region // constructors
        /// <summary>
        /// Unlike the other repositories this one keeps no connection of its own and has no
        /// disposed check in the constructor.
        /// </summary>
        public DepEnteghalPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

		#region // Dispose
		/// <summary>
		/// This hides the base flag with new, so code in the base class does not see it. Only
		/// Dispose below sets it.
		/// </summary>
		public new bool IsDisposed
		{
			get;
			private set;
		}
		/// <summary>
		/// Dispose can be called more than once; only the first call clears the mapper and disposes
		/// the base.
		/// </summary>
		public override void Dispose()
		{
			try
			{
				if(IsDisposed)
					return;
                // The flag is set before base.Dispose runs. If the base throws, the error is
                // logged and later calls still return early without trying again.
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
        public override IItemMapper<DepEnteghal, DepEnteghalBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }


        public override IItemMapper<DepEnteghalBusiness, DepEnteghal> MapToDatabase
        {
            get { return Mapper; }
        }

        class mapper : IItemMapper<DepEnteghalBusiness, DepEnteghal>, IItemMapper<DepEnteghal, DepEnteghalBusiness>
        {
            public DepEnteghal Map(DepEnteghalBusiness source, DepEnteghal destination = null)
            {
                try
                {
                    // A null source maps to null, not to an empty row.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    if (destination == null)
                        destination = new DepEnteghal();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.UserGuid = source.UserGuid;
                    destination.No = source.No;
                    destination.Description = source.Description;
                    destination.DateM = source.DateM;
                    // DateSh is written only in this direction. Mapping back to the business
                    // object leaves its DateSh unset, so a round trip does not carry it.
                    destination.DateSh = source.DateSh;
                    destination.ModifiedM = source.ModifiedM;
                    destination.MashinNo = source.MashinNo;
                    destination.GirandeName = source.GirandeName;
                    destination.RanandehName = source.RanandehName;
                }
                catch( Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }//eof map
            /// <summary>
            /// When an existing destination is passed in, its DateSh keeps whatever value it
            /// already had.
            /// </summary>
            public DepEnteghalBusiness Map(DepEnteghal source, DepEnteghalBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    if (destination == null)
                        destination = new DepEnteghalBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.UserGuid = source.UserGuid;
                    destination.No = source.No;
                    destination.Description = source.Description;
                    destination.DateM = source.DateM;
                    destination.ModifiedM = source.ModifiedM;
                    destination.MashinNo = source.MashinNo;
                    destination.GirandeName = source.GirandeName;
                    destination.RanandehName = source.RanandehName;

                }
                catch (Exception ex)
                {
                    // The error is logged and the partly filled destination is still returned to
                    // the caller.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }//Eof Map 

            public List<DepEnteghal> MapList(IEnumerable<DepEnteghalBusiness> source, List<DepEnteghal> destination = null)
            {
                return MapperUtilities.MapList<DepEnteghalBusiness, DepEnteghal>(source, this, destination);
            }


            public List<DepEnteghalBusiness> MapList(IEnumerable<DepEnteghal> source, List<DepEnteghalBusiness> destination = null)
            {
                return MapperUtilities.MapList<DepEnteghal, DepEnteghalBusiness>(source, this, destination);
            }
        }
		#endregion

        /// <summary>
        /// A null search becomes an empty string first, and an empty search keeps every record.
        /// string.Contains matches ordinally and is case-sensitive, and a null Description counts
        /// as empty. getStatusFalse is not used in this method.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<DepEnteghalBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
        {
            search = PacketParser.Text.FixString(search ?? "");
            var all = await GetAllAsync();
            // Cancellation is checked only once, after every record has been loaded, so a cancel
            // made during the load is seen only afterwards.
            token?.Token.ThrowIfCancellationRequested();
            return all?.Where(x => search == "" || (x.Description ?? "").Contains(search)).ToList();
        }

        /// <summary>
        /// Every detail row of the master is read into memory and its Quantity is summed there.
        /// With no rows the sum is 0, and the result is cast to int.
        /// </summary>
        public async System.Threading.Tasks.Task<int> CountQtByMasterGuidAsync(Guid masterGuid)
        {
            return (int)(await AsyncConnection.Table<DepEnteghalDet>().Where(x => x.MasterGuid == masterGuid).ToListAsync()).Sum(x => x.Quantity);
        }

        public async System.Threading.Tasks.Task<DepEnteghalBusiness> GetAsync(int no)
        {
            // An unknown number gives a null row, which the mapper turns into null. If several
            // rows share a number, no ordering decides which one FirstOrDefaultAsync returns.
            return MapFromDatabase.Map(await AsyncConnection.Table<DepEnteghal>().FirstOrDefaultAsync(x => x.No == no));
        }

        public async System.Threading.Tasks.Task<int> SelectLastIdGAsync()
        {
            // An empty table gives a null row, so ?.No is null and the result falls back to 0. For
            // example, rows numbered 3, 7 and 5 give 7.
            return (await AsyncConnection.Table<DepEnteghal>().OrderByDescending(x => x.No).FirstOrDefaultAsync())?.No ?? 0;
        }
    }//Eof DepEnteghalPersistenceRepository
}//end SN
