/*
 * Reads contact-form rows from the SQLite database filtered by contact type, and converts between
 * the ContactUs table entity and ContactUsBusiness with a private two-way mapper. The query runs
 * on the base repository's async connection without taking any lock. Any exception it raises is
 * logged, and the query then returns null. Dispose marks the repository disposed and drops the
 * mapper; after that GetAllAsync throws ObjectDisposedException and both mapper properties return
 * null.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository
{
    class ContactUsPersistenceRepository : PersistenceSyncRepository<ContactUsBusiness, ContactUs>, IContactUsRepository
    {
        #region Ctor
        public ContactUsPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {

        }
        #endregion

        #region Props

        /// <summary>
        /// A single instance is shared by MapFromDatabase and MapToDatabase and is cleared by
        /// Dispose.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        #endregion
        #region Methods
        /// <summary>
        /// Returns every row whose Type equals type, mapped to business objects. It returns null
        /// only when an exception escapes the query or the mapping, so null means failure rather
        /// than no matches.
        /// </summary>
        public async Task<List<ContactUsBusiness>> GetAllAsync(TypeContact type)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (PerfMonitor monitor = new PerfMonitor(nameof(GetAllAsync)))
            {
                try
                {
                    // Both sides are cast to int, so the filter compares the two enum values as
                    // integers.
                    var rows = await AsyncConnection.Table<ContactUs>().Where(s => (int)s.Type == (int)type)?.ToListAsync(); ;
                    return MapFromDatabase.MapList(rows, null);

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return null;
            }
        }
        #endregion

        #region DisposingMethod
        /// <summary>
        /// Set by Dispose. GetAllAsync checks it before it touches the connection.
        /// </summary>
        public bool IsDisposed { get; private set; } = false;
        /// <summary>
        /// Runs its cleanup only once, and later calls return at once. An exception from
        /// base.Dispose is logged, not rethrown, and the flag stays set.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                IsDisposed = true;

                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
        #region MAppers
        /// <summary>
        /// Both mapper properties return the same instance, so both directions go through one
        /// object; each returns null after Dispose.
        /// </summary>
        public override IItemMapper<ContactUs, ContactUsBusiness> MapFromDatabase
        {
            get
            {
                return Mapper;
            }
        }
        public override IItemMapper<ContactUsBusiness, ContactUs> MapToDatabase
        {
            get
            {
                return Mapper;
            }
        }

        /// <summary>
        /// The mapper has no state, and its two Map methods copy the same list of properties. A
        /// property added to ContactUs has to be added to each method, or it is dropped in that
        /// direction.
        /// </summary>
        private class mapper : IItemMapper<ContactUsBusiness, ContactUs>, IItemMapper<ContactUs, ContactUsBusiness>
        {
            /// <summary>
            /// A null source yields null even when a destination is given. Otherwise the
            /// destination passed in is overwritten in place, or a new ContactUs is created. A
            /// failing copy is logged and the partly filled object is still returned.
            /// </summary>
            public ContactUs Map(ContactUsBusiness source, ContactUs destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new ContactUs();

                    // Guid and Modified are copied straight across, so the mapped object keeps the
                    // source's key and Modified value instead of getting new ones.
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Address = source.Address;

                    destination.CodeMeli = source.CodeMeli;
                    destination.DateBirth = source.DateBirth;
                    destination.DateM = source.DateM;
                    destination.DateSh = source.DateSh;
                    destination.Description = source.Description;
                    destination.Email = source.Email;
                    destination.Family = source.Family;
                    destination.Fax = source.Fax;
                    destination.Jensiat = source.Jensiat;
                    destination.Message = source.Message;
                    destination.Mob = source.Mob;
                    destination.Mob2 = source.Mob2;
                    destination.NahveAshnaee = source.NahveAshnaee;
                    destination.Name = source.Name;
                    destination.Ostan = source.Ostan;
                    destination.SabegheKari = source.SabegheKari;
                    destination.Senf = source.Senf;
                    destination.Shahrestan = source.Shahrestan;
                    destination.Shoghl = source.Shoghl;
                    destination.Subject = source.Subject;
                    destination.Tahsilat = source.Tahsilat;
                    destination.Tel = source.Tel;
                    destination.Tel2 = source.Tel2;
                    destination.Type = source.Type;
                    destination.WebSite = source.WebSite;
                    destination.Zip = source.Zip;
                    destination.Ip = source.Ip;
                    destination.ReferencedId = source.ReferencedId;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            /// <summary>
            /// Reverse direction of the method above, with the same null, in-place and failure
            /// behaviour.
            /// </summary>
            public ContactUsBusiness Map(ContactUs source, ContactUsBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new ContactUsBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Address = source.Address;

                    destination.CodeMeli = source.CodeMeli;
                    destination.DateBirth = source.DateBirth;
                    destination.DateM = source.DateM;
                    destination.DateSh = source.DateSh;
                    destination.Description = source.Description;
                    destination.Email = source.Email;
                    destination.Family = source.Family;
                    destination.Fax = source.Fax;
                    destination.Jensiat = source.Jensiat;
                    destination.Message = source.Message;
                    destination.Mob = source.Mob;
                    destination.Mob2 = source.Mob2;
                    destination.NahveAshnaee = source.NahveAshnaee;
                    destination.Name = source.Name;
                    destination.Ostan = source.Ostan;
                    destination.SabegheKari = source.SabegheKari;
                    destination.Senf = source.Senf;
                    destination.Shahrestan = source.Shahrestan;
                    destination.Shoghl = source.Shoghl;
                    destination.Subject = source.Subject;
                    destination.Tahsilat = source.Tahsilat;
                    destination.Tel = source.Tel;
                    destination.Tel2 = source.Tel2;
                    destination.Type = source.Type;
                    destination.WebSite = source.WebSite;
                    destination.Zip = source.Zip;
                    destination.Ip = source.Ip;
                    destination.ReferencedId = source.ReferencedId;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            /// <summary>
            /// Both list overloads hand the per-item work to this mapper through MapperUtilities.
            /// </summary>
            public List<ContactUs> MapList(IEnumerable<ContactUsBusiness> source, List<ContactUs> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public List<ContactUsBusiness> MapList(IEnumerable<ContactUs> source, List<ContactUsBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        #endregion
    }
}
