/*
 * Stores bank records in SQLite and converts between stored Banks rows and BankBusiness objects
 * through one nested mapper that works in both directions. On top of the base repository it adds
 * three operations: lookup by code, a total of the Account values of bank-type Tafsil rows, and a
 * status change that retries on failure. Each of these first checks IsDisposed and throws
 * ObjectDisposedException once Dispose has run. Dispose also drops the mapper, so MapFromDatabase
 * and MapToDatabase return null afterwards. Database errors are logged through WebErrorLog and
 * returned as null, zero or a failed result rather than rethrown.
 */
using EntityCache.Business.Accounting;
using EntityCache.Cache.Repository.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting
{
	
	internal class BanksPersistenceRepository : PersistenceRepository<BankBusiness, Banks>, IBankRepository
	{
        #region // fields
        /// <summary>
        /// Same connection that is handed to the base constructor, kept here so the extra queries
        /// below can reach the Banks and Tafsil tables directly.
        /// </summary>
        SQLiteAsyncConnection connectionAync;
        #endregion
        #region // prperties

        /// <summary>
        /// A single instance serves both mapping directions; Dispose sets it to null, and from then
        /// on both mapper properties return null.
        /// </summary>
        mapper Mapper { get; set; } = new mapper();
        #endregion
        
        #region // constructors
        public BanksPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
		{
			if(IsDisposed)
				throw new ObjectDisposedException(GetType().Name);
            connectionAync = asyncConnection;
        }//Eof Ctor

        #region //additional
        

        /// <summary>
        /// Returns the first Banks row whose Code equals code, mapped to BankBusiness. When no row
        /// matches, FirstOrDefaultAsync yields null and the mapper passes null through, so callers
        /// get null both for a missing code and for a logged database error.
        /// </summary>
        public async Task<BankBusiness> GetAsync(long code)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(GetAsync)))
            {
                try
                {
                    var tafItem = await connectionAync.Table<Banks>().FirstOrDefaultAsync(p => p.Code == code);
                    return MapFromDatabase.Map(tafItem);
                }
                catch (Exception ex)
                { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
            }
        }//Eof GetAsync

        /// <summary>
        /// Loads every Tafsil row whose HType is Bank into memory and adds up their Account values;
        /// for two rows with Account 100 and 250 the result is 350. An empty result gives 0 from
        /// Sum, and a logged failure also returns 0, so the value alone does not show which case
        /// happened.
        /// </summary>
        public async Task<decimal> TotalAccountAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(TotalAccountAsync)))
            {
                decimal total;
                try
                {
                    var temp = await connectionAync.Table<Tafsil>()?.
                         Where(x => x.HType == HesabType.Bank)?.ToListAsync();
                    total = temp.Sum(p => p.Account);

                    return total;
                }
                catch (Exception ex)
                { WebErrorLog.ErrorLogInstance.StartLog(ex); return default; }
            }

        }//Eof TotalAccountAsync
        /// <summary>
        /// Reads the Banks row with the given Guid, changes only Status and writes the whole row
        /// back with InsertOrReplaceAsync, so every other column is stored again exactly as it was
        /// read.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(ChangeStatusAsync)))
            {
                try
                {
                    var tafsInfo = await connectionAync.Table<Banks>().FirstOrDefaultAsync(x => x.Guid == guid);

                    // If no row has this Guid, tafsInfo is null and this line throws, which sends
                    // the call down the retry path below like any other failure.
                    tafsInfo.Status = status;

                    await connectionAync.InsertOrReplaceAsync(tafsInfo);

                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception ex)
                {
                    //if we catch a exception and we have some try yet,   we retry 
                    if (tryCount > 0)
                    {
                        // Each retry waits one second and recurses with tryCount lowered by one;
                        // with tryCount 2 the update is tried at most three times over about two
                        // seconds of delays before the error is logged.
                        await Task.Delay(1000);
                        return await ChangeStatusAsync(guid, status, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Hands the exception back to the caller inside the result instead of
                    // throwing; the success path returns a ReturnedSaveFuncInfo built with no
                    // arguments.
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }//Eof ChangeStatusAsync
        #endregion
       

		#region // Dispose
		/// <summary>
		/// Declared with new, so it hides the base class flag; every check in this class reads this
		/// property, which only Dispose sets.
		/// </summary>
		public new bool IsDisposed
		{
			get;
			private set;
		}
		/// <summary>
		/// Sets the flag before any cleanup, so a second call returns at once and the query methods
		/// throw ObjectDisposedException from then on; an exception raised during base disposal is
		/// logged, not rethrown.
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
        /// Both directions return the same nested mapper object, which implements both mapping
        /// interfaces.
        /// </summary>
        public override IItemMapper<Banks, BankBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }


        public override IItemMapper<BankBusiness, Banks> MapToDatabase
        {
            get { return Mapper; }
        }

        /// <summary>
        /// Copies the same set of columns in both directions, so a column added to Banks and
        /// BankBusiness must be added to both Map methods or it will not survive a save and reload.
        /// </summary>
        class mapper : IItemMapper<BankBusiness, Banks>, IItemMapper<Banks, BankBusiness>
        {

            /// <summary>
            /// A null source gives null even when a destination was supplied; otherwise a supplied
            /// destination is filled in place and returned, and a new Banks is created only when
            /// none is given. If a property copy throws, the error is logged and the partly filled
            /// destination is returned.
            /// </summary>
            public Banks Map(BankBusiness source, Banks destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    if (destination == null)
                        destination = new Banks();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Status = source.Status;
                    destination.IsPos = source.IsPos;
                    destination.Code = source.Code;
                    destination.Name = source.Name;
                    destination.Shobe = source.Shobe;
                    destination.ShobeCode = source.ShobeCode;
                    destination.HesabNo = source.HesabNo;
                    destination.HesabType = source.HesabType;
                    destination.Tel1 = source.Tel1;
                    destination.Tel2 = source.Tel2;
                    destination.Fax = source.Fax;
                    destination.Description = source.Description;
                    destination.DateM = source.DateM;
                    destination.Manfi = source.Manfi;
                    destination.DarandeName = source.DarandeName;
                    destination.DarandeTel = source.DarandeTel;
                    destination.DarandeADD = source.DarandeADD;
                    destination.VName = source.VName;
                    destination.VFName = source.VFName;
                    destination.VShenas = source.VShenas;
                    destination.VMeli = source.VMeli;
                    destination.VPosti = source.VPosti;
                    destination.VTel = source.VTel;
                    destination.VAdd = source.VAdd;
                    destination.ParentFullCode = source.ParentFullCode;
                    destination.PortName = source.PortName;
                    destination.ConnectionType = source.ConnectionType;
                    destination.PortSpeed = source.PortSpeed;
                    destination.TafsilLevelGuid = source.TafsilLevelGuid;
                    destination.PosMultiplier = source.PosMultiplier;
                }
                catch( Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }//eof map
            /// <summary>
            /// Reverse of the method above, used when reading rows from the database, with the same
            /// null and exception handling.
            /// </summary>
            public BankBusiness Map(Banks source, BankBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    if (destination == null)
                        destination = new BankBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Status = source.Status;
                    destination.IsPos = source.IsPos;
                    destination.Code = source.Code;
                    destination.Name = source.Name;
                    destination.Shobe = source.Shobe;
                    destination.ShobeCode = source.ShobeCode;
                    destination.HesabNo = source.HesabNo;
                    destination.HesabType = source.HesabType;
                    destination.Tel1 = source.Tel1;
                    destination.Tel2 = source.Tel2;
                    destination.Fax = source.Fax;
                    destination.Description = source.Description;
                    destination.DateM = source.DateM;
                    destination.Manfi = source.Manfi;
                    destination.DarandeName = source.DarandeName;
                    destination.DarandeTel = source.DarandeTel;
                    destination.DarandeADD = source.DarandeADD;
                    destination.VName = source.VName;
                    destination.VFName = source.VFName;
                    destination.VShenas = source.VShenas;
                    destination.VMeli = source.VMeli;
                    destination.VPosti = source.VPosti;
                    destination.VTel = source.VTel;
                    destination.VAdd = source.VAdd;
                    destination.ParentFullCode = source.ParentFullCode;
                    destination.PortName = source.PortName;
                    destination.ConnectionType = source.ConnectionType;
                    destination.PortSpeed = source.PortSpeed;
                    destination.TafsilLevelGuid = source.TafsilLevelGuid;
                    destination.PosMultiplier = source.PosMultiplier;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }//Eof Map 

            /// <summary>
            /// Both list overloads hand the per-item work to MapperUtilities.MapList, passing this
            /// mapper for the matching direction.
            /// </summary>
            public System.Collections.Generic.List<Banks> MapList(System.Collections.Generic.IEnumerable<BankBusiness> source, System.Collections.Generic.List<Banks> destination = null)
            {
                return MapperUtilities.MapList<BankBusiness, Banks>(source, this, destination);
            }


            public System.Collections.Generic.List<BankBusiness> MapList(System.Collections.Generic.IEnumerable<Banks> source, System.Collections.Generic.List<BankBusiness> destination = null)
            {
                return MapperUtilities.MapList<Banks, BankBusiness>(source, this, destination);
            }
        }
        #endregion
    }//Eof BanksPersistenceRepository
}//end SN
