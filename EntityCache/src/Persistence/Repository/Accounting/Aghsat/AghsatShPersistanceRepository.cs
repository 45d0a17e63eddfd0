/*
 * Handles AghsatSh rows in SQLite much as the AghsatM repository does. One private mapper converts
 * between the stored entity and AghsatShBusiness in both directions, a text search filters the
 * full row set in memory, and NextId2Async picks the next ID2. Unlike AghsatM, the next number
 * comes from one ordered query instead of loading every row. Dispose also clears the extra
 * connection reference.
 */
using EntityCache.Business.Accounting.Aghsat;
using EntityCache.Core.Repository.Accounting.Aghsat;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Linq;
using System.Collections.Generic;

namespace EntityCache.Persistence.Repository.Accounting.Aghsat
{
    public partial class AghsatShPersistanceRepository : PersistenceSyncRepository<AghsatShBusiness, Entities.Accounting.Aghsat.AghsatSh>, IAghsatShRepository
    {
        /// <summary>
        /// Stores the connection a second time in connectionAync, which Dispose later sets to null.
        /// </summary>
        public AghsatShPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed) throw new ObjectDisposedException(this.GetType().Name);

            connectionAync = asyncConnection;
        }

        private SQLiteAsyncConnection connectionAync;

        /// <summary>
        /// Flips to true only inside Dispose, which makes later Dispose calls return immediately.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Clears connectionAync and the mapper before base.Dispose. After that the mapping
        /// properties return null, and any error is logged rather than rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (this.IsDisposed == true) return;
                this.IsDisposed = true;

                connectionAync = null;
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private mapper Mapper { get; set; } = new mapper();
        public override IItemMapper<Entities.Accounting.Aghsat.AghsatSh, AghsatShBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<AghsatShBusiness, Entities.Accounting.Aghsat.AghsatSh> MapToDatabase
        {
            get { return Mapper; }
        }

        /// <summary>
        /// The entity and business types share this exact field list, including ID2 with a capital
        /// D, DateM and PardakhtGuid. Each new property must be added to both Map overloads or it
        /// is lost in one direction.
        /// </summary>
        private class mapper : IItemMapper<AghsatShBusiness, Entities.Accounting.Aghsat.AghsatSh>,
                          IItemMapper<Entities.Accounting.Aghsat.AghsatSh, AghsatShBusiness>
        {
            public Entities.Accounting.Aghsat.AghsatSh Map(AghsatShBusiness source, Entities.Accounting.Aghsat.AghsatSh destination = null)
            {
                try
                {
                    // A null source returns null regardless of any destination passed in.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // Reuses a supplied destination so an existing entity can be overwritten in
                    // place.
                    destination = (destination ?? new Entities.Accounting.Aghsat.AghsatSh());

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ID2 = source.ID2;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.HType = source.HType;
                    destination.Description = source.Description;
                    destination.DateSarResid = source.DateSarResid;
                    destination.DateM = source.DateM;
                    destination.UserGuid = source.UserGuid;
                    destination.PardakhtGuid = source.PardakhtGuid;
                    destination.Price = source.Price;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                }
                catch (Exception ex)
                {
                    // Logged and swallowed, so the returned object may hold only the fields copied
                    // before the failure.
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Mirror of the overload above. MapFromDatabase hands it out to turn stored rows into
            /// business objects.
            /// </summary>
            public AghsatShBusiness Map(Entities.Accounting.Aghsat.AghsatSh source, AghsatShBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = (destination ?? new AghsatShBusiness());

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ID2 = source.ID2;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.HType = source.HType;
                    destination.Description = source.Description;
                    destination.DateSarResid = source.DateSarResid;
                    destination.DateM = source.DateM;
                    destination.UserGuid = source.UserGuid;
                    destination.PardakhtGuid = source.PardakhtGuid;
                    destination.Price = source.Price;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Delegates the sequence to MapperUtilities.MapList with this mapper converting each
            /// item, and passes destination through unchanged.
            /// </summary>
            public List<Entities.Accounting.Aghsat.AghsatSh> MapList(IEnumerable<AghsatShBusiness> source, List<Entities.Accounting.Aghsat.AghsatSh> destination = null)
            {
                return MapperUtilities.MapList<AghsatShBusiness, Entities.Accounting.Aghsat.AghsatSh>(source, this, destination);
            }

            public List<AghsatShBusiness> MapList(IEnumerable<Entities.Accounting.Aghsat.AghsatSh> source, List<AghsatShBusiness> destination = null)
            {
                return MapperUtilities.MapList<Entities.Accounting.Aghsat.AghsatSh, AghsatShBusiness>(source, this, destination);
            }
        }

        /// <summary>
        /// Loads all rows and checks the token only after loading. It then keeps rows whose
        /// Description contains the fixed-up search text, where a null Description counts as empty.
        /// An empty search returns everything, and a null token skips the cancellation check.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<AghsatShBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
        {
            search = PacketParser.Text.FixString(search ?? "");
            var all = await GetAllAsync();
            token?.Token.ThrowIfCancellationRequested();
            return all?.Where(x => search == "" || (x.Description ?? "").Contains(search)).ToList();
        }

        /// <summary>
        /// SQLite sorts by ID2 descending and returns a single row, so only the top record is read.
        /// An empty table yields null, giving 0 + 1 = 1, and a highest ID2 of 41 gives 42.
        /// </summary>
        public async System.Threading.Tasks.Task<int> NextId2Async()
        {
            return ((await AsyncConnection.Table<Entities.Accounting.Aghsat.AghsatSh>().OrderByDescending(x => x.ID2).FirstOrDefaultAsync())?.ID2 ?? 0) + 1;
        }
    }
}
