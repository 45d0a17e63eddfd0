/*
 * Stores and reads AghsatM rows in a local SQLite database and converts them to and from the
 * AghsatMBusiness objects the rest of the code works with. A single private mapper object handles
 * both directions and is exposed through the overridden MapFromDatabase and MapToDatabase
 * properties. Some query methods load every row through the inherited GetAllAsync and filter in
 * memory. Others push a Where clause to SQLite and map only the matching rows back. Dispose drops
 * the mapper, so it has to come after the last query or mapping call on the instance.
 */
using EntityCache.Business.Accounting.Aghsat;
using EntityCache.Core.Repository.Accounting.Aghsat;
using EntityCache.Entities;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Linq;
using System.Collections.Generic;

namespace EntityCache.Persistence.Repository.Accounting.Aghsat
{
    public partial class AghsatMPersistanceRepository : PersistenceSyncRepository<AghsatMBusiness, Entities.Accounting.Aghsat.AghsatM>, IAghsatMRepository
    {
        /// <summary>
        /// Keeps the same connection in connectionAync as well as handing it to the base class.
        /// </summary>
        public AghsatMPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed) throw new ObjectDisposedException(this.GetType().Name);

            connectionAync = asyncConnection;
        }

        /// <summary>
        /// Set only by Dispose and never cleared, which makes a second Dispose call return early.
        /// </summary>
        public bool IsDisposed { get; private set; }

        private SQLiteAsyncConnection connectionAync;
        /// <summary>
        /// The flag is set before anything is released, so repeated calls stop at the check and
        /// base.Dispose runs at most once. Exceptions are logged through WebErrorLog and swallowed,
        /// so a caller never sees a failure here.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (this.IsDisposed == true) return;
                this.IsDisposed = true;

                // From here on MapFromDatabase and MapToDatabase return null, so the query methods
                // below fail once they reach their mapping step on a disposed instance.
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// The mapper has no fields, so one instance can serve both directions for the repository's
        /// lifetime.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        public override IItemMapper<Entities.Accounting.Aghsat.AghsatM, AghsatMBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<AghsatMBusiness, Entities.Accounting.Aghsat.AghsatM> MapToDatabase
        {
            get { return Mapper; }
        }

        /// <summary>
        /// Both directions copy the same field list one to one. A property added to the entity or
        /// business type must be copied in both Map overloads, or it is lost on one leg of the
        /// round trip.
        /// </summary>
        private class mapper : IItemMapper<AghsatMBusiness, Entities.Accounting.Aghsat.AghsatM>,
                          IItemMapper<Entities.Accounting.Aghsat.AghsatM, AghsatMBusiness>
        {
            /// <summary>
            /// Reuses destination when one is passed, so an existing entity object is overwritten
            /// in place rather than replaced.
            /// </summary>
            public Entities.Accounting.Aghsat.AghsatM Map(AghsatMBusiness source, Entities.Accounting.Aghsat.AghsatM destination = null)
            {
                try
                {
                    // A null source gives null even when a destination was supplied, and the
                    // caller's object is left as it was.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = (destination ?? new Entities.Accounting.Aghsat.AghsatM());

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Id2 = source.Id2;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.HType = source.HType;
                    destination.Description = source.Description;
                    destination.DateSarResid = source.DateSarResid;
                    destination.Date = source.Date;
                    destination.UserGuid = source.UserGuid;
                    destination.ReceptionGuid = source.ReceptionGuid;
                    destination.Price = source.Price;
                    destination.ReceptionSum = source.ReceptionSum;
                    destination.ReceptionDescription = source.ReceptionDescription;
                    destination.Checked = source.Checked;
                    destination.ReceptionId2 = source.ReceptionId2;
                    destination.UserName = source.UserName;
                    destination.FullCode = source.FullCode;
                    destination.Code = source.Code;
                    destination.FullName = source.FullName;
                    destination.ReceptionSanadNo = source.ReceptionSanadNo;
                    destination.ReceptionDateSh = source.ReceptionDateSh;
                    destination.ReceptionDateM = source.ReceptionDateM;
                    destination.DateSh = source.DateSh;
                    destination.DateSarResidSh = source.DateSarResidSh;
                    destination.TypePardakht = source.TypePardakht;
                    destination.Mounth = source.Mounth;
                    destination.Count = source.Count;
                    destination.GuidGroup = source.GuidGroup;
                    destination.PriceMande = source.PriceMande;
                    destination.PriceSum = source.PriceSum;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown, so a failure part way through
                    // returns a partly filled destination instead of throwing.
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Reverse of the overload above with the same fields. The queries below reach it
            /// through MapFromDatabase.
            /// </summary>
            public AghsatMBusiness Map(Entities.Accounting.Aghsat.AghsatM source, AghsatMBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = (destination ?? new AghsatMBusiness());

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Id2 = source.Id2;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.HType = source.HType;
                    destination.Description = source.Description;
                    destination.DateSarResid = source.DateSarResid;
                    destination.Date = source.Date;
                    destination.UserGuid = source.UserGuid;
                    destination.ReceptionGuid = source.ReceptionGuid;
                    destination.Price = source.Price;
                    destination.ReceptionSum = source.ReceptionSum;
                    destination.ReceptionDescription = source.ReceptionDescription;
                    destination.Checked = source.Checked;
                    destination.ReceptionId2 = source.ReceptionId2;
                    destination.UserName = source.UserName;
                    destination.FullCode = source.FullCode;
                    destination.Code = source.Code;
                    destination.FullName = source.FullName;
                    destination.ReceptionSanadNo = source.ReceptionSanadNo;
                    destination.ReceptionDateSh = source.ReceptionDateSh;
                    destination.ReceptionDateM = source.ReceptionDateM;
                    destination.DateSh = source.DateSh;
                    destination.DateSarResidSh = source.DateSarResidSh;
                    destination.TypePardakht = source.TypePardakht;
                    destination.Mounth = source.Mounth;
                    destination.Count = source.Count;
                    destination.GuidGroup = source.GuidGroup;
                    destination.PriceMande = source.PriceMande;
                    destination.PriceSum = source.PriceSum;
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
            /// Hands the whole sequence to MapperUtilities.MapList with this mapper as the per-item
            /// converter, and passes destination through unchanged.
            /// </summary>
            public List<Entities.Accounting.Aghsat.AghsatM> MapList(IEnumerable<AghsatMBusiness> source, List<Entities.Accounting.Aghsat.AghsatM> destination = null)
            {
                return MapperUtilities.MapList <AghsatMBusiness, Entities.Accounting.Aghsat.AghsatM>(source, this, destination);
            }

            public List<AghsatMBusiness> MapList(IEnumerable<Entities.Accounting.Aghsat.AghsatM> source, List<AghsatMBusiness> destination = null)
            {
                return MapperUtilities.MapList<Entities.Accounting.Aghsat.AghsatM, AghsatMBusiness>(source, this, destination);
            }
        }

        /// <summary>
        /// Loads every row and returns one more than the largest Id2, so Id2 values 3, 7 and 5 give
        /// 8. DefaultIfEmpty(0) keeps Max from throwing on an empty table, and a null list falls
        /// back to 0, so in both cases the result is 1.
        /// </summary>
        public async System.Threading.Tasks.Task<int> NextId2Async()
        {
            return ((await GetAllAsync())?.Select(x => x.Id2).DefaultIfEmpty(0).Max() ?? 0) + 1;
        }

        /// <summary>
        /// A null search is treated as empty. When the text is empty after FixString, every row is
        /// returned. Otherwise only rows whose Description contains it are kept, using the ordinal,
        /// case-sensitive match of string.Contains. A null Description only matches an empty
        /// search.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<AghsatMBusiness>> GetAllAsync(string search, short pardakhtType, System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
        {
            search = PacketParser.Text.FixString(search ?? "");
            var all = await GetAllAsync();
            // Cancellation is checked once, after the full load has finished, and a null token
            // skips the check entirely.
            token?.Token.ThrowIfCancellationRequested();
            return all?.Where(x => search == "" || (x.Description ?? "").Contains(search)).ToList();
        }

        /// <summary>
        /// The GuidGroup filter runs inside SQLite, so only that group's rows are loaded and
        /// mapped.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<AghsatMBusiness>> GetAllAsync(Guid groupGuid)
        {
            return MapFromDatabase.MapList(await AsyncConnection.Table<Entities.Accounting.Aghsat.AghsatM>().Where(x => x.GuidGroup == groupGuid).ToListAsync());
        }

        /// <summary>
        /// A row qualifies only when TafsilGuid and HType both match and PriceMande is above zero.
        /// A PriceMande of exactly 0 or below excludes the row.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<AghsatMBusiness>> GetAllNotPayedAsync(Guid hGuid, PacketParser.Entities.HesabType hesabType)
        {
            return MapFromDatabase.MapList(await AsyncConnection.Table<Entities.Accounting.Aghsat.AghsatM>().Where(x => x.TafsilGuid == hGuid && x.HType == hesabType && x.PriceMande > 0).ToListAsync());
        }

        /// <summary>
        /// Returns null when the group has no rows, because Map turns a null source into null. No
        /// order is applied, so when several rows share the group, this query does not fix which
        /// one comes back.
        /// </summary>
        public async System.Threading.Tasks.Task<AghsatMBusiness> GetByGroupGuidAsync(Guid groupGuid)
        {
            return MapFromDatabase.Map(await AsyncConnection.Table<Entities.Accounting.Aghsat.AghsatM>().FirstOrDefaultAsync(x => x.GuidGroup == groupGuid));
        }
    }
}
