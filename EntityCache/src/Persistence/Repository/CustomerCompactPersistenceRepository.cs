/*
 * Reads customers from the SQLite Customer table into the lighter CusCompactBusiness shape, either
 * by name and family filters or by code. Each query checks the disposed flag, runs under a
 * PerfMonitor, and converts rows through the nested mapper exposed as MapFromDatabase. On failure
 * it logs through WebErrorLog and returns null. The mapper also converts back to Customer, but the
 * two directions copy different fields, so data does not survive a round trip unchanged. Both
 * image checks always throw, and Dispose sets the disposed flag and drops the mapper.
 */
namespace EntityCache.Persistence.Repository
{
    using EntityCache.Business;
    using EntityCache.Core.Repository;
    using EntityCache.Entities;
    using PacketParser;
    using PacketParser.Entities;
    using PacketParser.Mapping;
    using SQLite;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    #region CustomerCompactPersistenceRepository
    /// <summary>
    /// Only MapFromDatabase is overridden here, so only the row-to-business direction is exposed to
    /// the base class.
    /// </summary>
    class CustomerCompactPersistenceRepository : PersistenceCompactRepository<CusCompactBusiness, Customer>, ICustomerCompactRepository
    {
        #region private fields
        private mapper Mapper { get; set; } = new mapper();
        #endregion

        #region constructor
        public CustomerCompactPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }
        #endregion

        #region Async

        /// <summary>
        /// Filters by exact Name and Family, and a null argument removes that condition. When
        /// getStatusFalse is false, only rows with Status true are returned; otherwise every status
        /// is included. Example: name "Ali", family null and getStatusFalse false return active
        /// customers named exactly Ali, with any family.
        /// </summary>
        public async Task<List<CusCompactBusiness>> GetAllAsync(string name, string family, bool getStatusFalse)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }

            using (var monitor = new PerfMonitor(nameof(GetAllAsync)))
            {

                try
                {
                    List<Customer> data = null;
                    if (getStatusFalse)
                    {
                        data = await AsyncConnection.Table<Customer>().Where(x => (name == null || x.Name == name) && (family == null || x.Family == family)).ToListAsync();
                    }
                    else
                    {
                        // Applies the same filter as the branch above, plus Status == true.
                        data = await AsyncConnection.Table<Customer>().Where(x => (name == null || x.Name == name) && (family == null || x.Family == family) && x.Status == true).ToListAsync();
                    }
                    // A new list is passed as the destination for the mapped items.
                    return MapFromDatabase.MapList(data, new List<CusCompactBusiness>());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        #region GetByCodeAsync
        /// <summary>
        /// Returns the first customer whose Code equals code exactly. When no row matches, Map
        /// turns the null row into null. Errors also give null, so a null result does not show
        /// whether the code was missing or the query failed.
        /// </summary>
        public async Task<CusCompactBusiness> GetByCodeAsync(string code)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }

            using (var monitor = new PerfMonitor(nameof(GetByCodeAsync)))
            {

                try
                {
                    var data = await AsyncConnection.Table<Customer>().FirstOrDefaultAsync(x => x.Code == code);
                    return MapFromDatabase.Map(data);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        #endregion


        #region HasFaceImageAsync
        /// <summary>
        /// Always throws NotImplementedException with a fixed message instead of returning a task.
        /// HasSignImageAsync below behaves the same way.
        /// </summary>
        public Task<bool> HasFaceImageAsync(string fileName)
        {
            throw new NotImplementedException("از کش بخون دوست عزیز");
        }
        #endregion

        #region HasSigntImageAsync
        public Task<bool> HasSignImageAsync(string fileName)
        {
            throw new NotImplementedException("از کش بخون دوست عزیز");
        }
        #endregion
        #endregion

        #region dispose
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Repeated calls return at once. The flag is set before base.Dispose, so it holds even if
        /// that call throws; the exception is logged and swallowed.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                this.IsDisposed = true;
                // From here on, MapFromDatabase returns null.
                this.Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion

        #region Mapper
        public override IItemMapper<Customer, CusCompactBusiness> MapFromDatabase => Mapper;

        /// <summary>
        /// The two directions are not symmetric. Etebar, EtebarCheck, Job, Password and
        /// DeliveryMessage are copied only from business to entity, never from entity to business.
        /// </summary>
        private class mapper : IItemMapper<CusCompactBusiness, Customer>, IItemMapper<Customer, CusCompactBusiness>
        {
            public Customer Map(CusCompactBusiness source, Customer destination = null)
            {
                try
                {
                    // A null source yields null, and any supplied destination is left unchanged.
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    // Mapping onto an existing Customer overwrites only the fields assigned here
                    // and keeps the values of any others.
                    destination = destination ?? new Customer();
                    destination.Address1 = source.Address1;
                    destination.Address2 = source.Address2;
                    destination.Tell1 = source.Tell1;
                    destination.Code = source.Code;
                    destination.DefPrice = source.DefPrice;
                    destination.Description = source.Description;
                    // These values come from the business object. A CusCompactBusiness produced
                    // from a row by the reverse Map carries whatever these properties already
                    // held, not the row's values.
                    destination.Etebar = source.Etebar;
                    destination.EtebarCheck = source.EtebarCheck;
                    destination.Family = source.Family;
                    destination.IsBazaryab = source.IsBazaryab;
                    destination.IsSupervisor = source.IsSupervisor;
                    destination.IsEtebari = source.IsEtebari;
                    destination.Job = source.Job;
                    destination.Location = source.Location;
                    destination.Name = source.Name;
                    destination.Password = source.Password;
                    destination.PicFace = source.PicFace;
                    destination.PicSign = source.PicSign;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.RSTR2 = source.RSTR2;
                    destination.RSTR3 = source.RSTR3;
                    destination.RSTR4 = source.RSTR4;
                    destination.RSTR5 = source.RSTR5;
                    destination.RSTR9 = source.RSTR9;
                    destination.Special = source.Special;
                    destination.Status = source.Status;
                    destination.Zip = source.Zip;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.GroupGuid = source.GroupGuid;
                    destination.VisitorGuid = source.VisitorGuid;
                    destination.TitleGuid = source.TitleGuid;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.FullName = source.FullName;
                }
                catch (Exception ex)
                {
                    // A failure mid-copy is logged, and the partially filled destination is
                    // returned.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public CusCompactBusiness Map(Customer source, CusCompactBusiness destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    // Reusing a destination keeps its prior Etebar, Job and similar values, since
                    // this direction never assigns them.
                    destination = destination ?? new CusCompactBusiness();
                    destination.Address1 = source.Address1;
                    destination.Address2 = source.Address2;
                    destination.Tell1 = source.Tell1;
                    destination.Code = source.Code;
                    destination.DefPrice = source.DefPrice;
                    destination.Description = source.Description;
                    destination.Family = source.Family;
                    destination.IsBazaryab = source.IsBazaryab;
                    destination.IsSupervisor = source.IsSupervisor;
                    destination.IsEtebari = source.IsEtebari;
                    destination.Location = source.Location;
                    destination.Name = source.Name;
                    destination.PicFace = source.PicFace;
                    destination.PicSign = source.PicSign;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.RSTR2 = source.RSTR2;
                    destination.RSTR3 = source.RSTR3;
                    destination.RSTR4 = source.RSTR4;
                    destination.RSTR5 = source.RSTR5;
                    destination.RSTR9 = source.RSTR9;
                    destination.Special = source.Special;
                    destination.Status = source.Status;
                    destination.Zip = source.Zip;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.GroupGuid = source.GroupGuid;
                    destination.VisitorGuid = source.VisitorGuid;
                    destination.TitleGuid = source.TitleGuid;
                    destination.FullName = source.FullName;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Both list overloads pass this mapper and the optional destination to
            /// MapperUtilities.MapList.
            /// </summary>
            public List<Customer> MapList(IEnumerable<CusCompactBusiness> source, List<Customer> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<CusCompactBusiness> MapList(IEnumerable<Customer> source, List<CusCompactBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        #endregion
    }
    #endregion
}
