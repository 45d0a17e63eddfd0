/*
 * Stores and loads PardakhtCheckM rows over a SQLite async connection by building on
 * PersistenceMasterRepository and supplying the conversion in both directions. One nested mapper
 * object implements both IItemMapper directions, and the repository exposes it through the
 * overridden MapFromDatabase and MapToDatabase members. The mapper copies the same seven fields
 * each way. Dispose marks the repository disposed, releases its references and then calls the base
 * Dispose.
 */
using EntityCache.Business;
using Core.Repository;
using EntityCache.Entities.Details;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using SQLite;

namespace EntityCache.Persistence.Repository
{
    class PardakhtCheckMPersistanceRepository : PersistenceMasterRepository<PardakhtCheckMBusiness, PardakhtCheckM>, IPardakhtCheckMRepository
    {
        private SQLiteAsyncConnection connectionAync;
        #region Mapping


        /// <summary>
        /// A single mapper instance serves both directions. Dispose sets it to null, so
        /// MapFromDatabase and MapToDatabase return null from then on.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        /// <summary>
        /// Both overrides return the same Mapper, which works because the nested class implements
        /// both IItemMapper interfaces.
        /// </summary>
        public override IItemMapper<PardakhtCheckM, PardakhtCheckMBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<PardakhtCheckMBusiness, PardakhtCheckM> MapToDatabase => Mapper;
        #endregion
        public PardakhtCheckMPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            connectionAync = asyncConnection;
        }
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// The IsDisposed check makes repeated calls do nothing. The flag is set before the
        /// references are dropped and base.Dispose runs. An exception from these steps is logged
        /// instead of being rethrown.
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
                connectionAync = null;
                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        class mapper : IItemMapper<PardakhtCheckMBusiness, PardakhtCheckM>,IItemMapper<PardakhtCheckM,PardakhtCheckMBusiness>
        {
            /// <summary>
            /// Fills the given destination, or a new row when none is given, by copying seven
            /// fields from the business object. A null source returns null even if a destination
            /// was passed. If a copy throws, the error is logged and the partly filled destination
            /// is returned.
            /// </summary>
            public PardakhtCheckM Map(PardakhtCheckMBusiness source, PardakhtCheckM destination = null)
            {
                try
                {
                    if(source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new PardakhtCheckM();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Description = source.Description;
                    destination.GuidCheck = source.GuidCheck;
                    destination.Price = source.Price;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.MasterGuid = source.MasterGuid;
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Does the reverse of the other Map, copying the same seven fields from the stored row
            /// into a business object, with the same null and error handling.
            /// </summary>
            public PardakhtCheckMBusiness Map(PardakhtCheckM source, PardakhtCheckMBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new PardakhtCheckMBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Description = source.Description;
                    destination.GuidCheck = source.GuidCheck;
                    destination.Price = source.Price;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.MasterGuid = source.MasterGuid;
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Hands list conversion to MapperUtilities.MapList, passing this mapper and forwarding
            /// the optional destination list unchanged.
            /// </summary>
            public List<PardakhtCheckM> MapList(IEnumerable<PardakhtCheckMBusiness> source, List<PardakhtCheckM> destination=null)
            {
                return MapperUtilities.MapList(source, this, destination);
                
            }

            public List<PardakhtCheckMBusiness> MapList(IEnumerable<PardakhtCheckM> source, List<PardakhtCheckMBusiness> destination=null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
