/*
 * Converts rows of the AbadDet table to and from AbadDetBusiness objects, and finds one row by its
 * ShapeInformation value. A single private mapper instance handles both directions and reaches the
 * base class through MapFromDatabase and MapToDatabase. GetAsync refuses to run after disposal,
 * queries through the inherited AsyncConnection, and maps the row it finds. Dispose clears the
 * mapper, so mapping through this repository stops working after disposal.
 */
using EntityCache.Business.OrderDepot;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository
{
    internal class AbadDetPersistanceRepository : PersistenceMasterRepository<AbadDetBusiness, AbadDet>, IAbadDetRepository, IDisposable
    {
        private SQLiteAsyncConnection connectionAync;

        /// <summary>
        /// One object serves both mapping directions. Dispose sets it to null, and after that both
        /// mapping properties return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public AbadDetPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            connectionAync = asyncConnection;
        }

        /// <summary>
        /// Returns the business form of the first row whose ShapeInformation equals type. It
        /// returns null when no row matches, because FirstOrDefaultAsync yields null and Map turns
        /// a null source into null. It also returns null when the query or the mapping throws,
        /// because the exception is logged and swallowed. After Dispose it throws
        /// ObjectDisposedException instead.
        /// </summary>
        public async Task<AbadDetBusiness> GetAsync(ShapeInfo type)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    // sqlite-net turns this lambda into a SQL WHERE clause, so only comparisons it
                    // can translate may go here. No order is given, so when several rows match,
                    // which one comes first is not fixed.
                    AbadDet e = await AsyncConnection.Table<AbadDet>().Where(p => p.ShapeInformation == type).FirstOrDefaultAsync();



                    return MapFromDatabase.Map(e);
                }
                catch (Exception ae)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ae);
                    return null;
                }
            }
        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Runs at most once. The flag is raised before the mapper is released and base.Dispose
        /// runs, so a repeated call returns at once even if the first call threw part-way. Errors
        /// are logged, not rethrown.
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
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        public override IItemMapper<AbadDet, AbadDetBusiness> MapFromDatabase
        {
            get
            {
                return Mapper;
            }
        }

        public override IItemMapper<AbadDetBusiness, AbadDet> MapToDatabase
        {
            get
            {
                return Mapper;
            }
        }

        private class mapper : IItemMapper<AbadDetBusiness, AbadDet>, IItemMapper<AbadDet, AbadDetBusiness>
        {
            /// <summary>
            /// Copies nine properties onto destination, filling a passed destination in place or
            /// creating a new one. A null source yields null and leaves any passed destination
            /// untouched. If a setter throws, the error is logged and the partly filled destination
            /// is returned.
            /// </summary>
            public AbadDet Map(AbadDetBusiness source, AbadDet destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new AbadDet();

                    destination.X = source.X;
                    destination.Y = source.Y;
                    destination.Z = source.Z;
                    destination.Count = source.Count;
                    destination.ShapeType = source.ShapeType;
                    destination.ShapeInformation = source.ShapeInformation;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.MasterGuid = source.MasterGuid;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Mirrors the method above with the same nine properties. A property added to one
            /// direction must also be added here, or it is lost on a round trip.
            /// </summary>
            public AbadDetBusiness Map(AbadDet source, AbadDetBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new AbadDetBusiness();
                    destination.X = source.X;
                    destination.Y = source.Y;
                    destination.Z = source.Z;
                    destination.Count = source.Count;
                    destination.ShapeType = source.ShapeType;
                    destination.ShapeInformation = source.ShapeInformation;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.MasterGuid = source.MasterGuid;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Passes this mapper to MapperUtilities as the per-item converter. Destination has no
            /// default value here, so callers must supply it, even if only as null.
            /// </summary>
            public List<AbadDet> MapList(IEnumerable<AbadDetBusiness> source, List<AbadDet> destination)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<AbadDetBusiness> MapList(IEnumerable<AbadDet> source, List<AbadDetBusiness> destination)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
