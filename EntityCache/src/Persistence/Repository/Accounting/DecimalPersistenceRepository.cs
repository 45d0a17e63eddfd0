/*
 * Converts decimal records between the business model DecimalBusiness and the stored
 * DecimalEntity, and plugs that conversion into the shared PersistenceRepository base, which does
 * the reading and writing. One private mapper instance serves both directions: MapFromDatabase and
 * MapToDatabase return the same object, each as a different IItemMapper interface. Dispose clears
 * that mapper before disposing the base, so after disposal both properties return null. Mapping
 * and disposal errors are logged and not thrown.
 */
using EntityCache.Core.Repository;
using EntityCache.Entities.Accounting;
using EntityCache.Business;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Business.Accounting;
using PacketParser.Mapping;
using PacketParser.Entities;
using SQLite;
using System;
using System.Collections.Generic;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// Takes its storage operations from the base class; the code here supplies the two mappers and
    /// the disposal steps.
    /// </summary>
    public class DecimalPersistenceRepository : PersistenceRepository<DecimalBusiness, DecimalEntity>, IDecimalRepository
    {
        
        public DecimalPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {

        }
        /// <summary>
        /// Created with the repository and shared by both mapping properties; the mapper keeps no
        /// state of its own, so one instance can serve every call.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                // The flag is set before base.Dispose runs, so a second call returns here even if
                // the first one threw partway and was logged.
                if (IsDisposed)
                    return;
                IsDisposed = true;

                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Exceptions from disposal are logged and swallowed, so the caller sees a normal
                // return.
                WebErrorLog.ErrorLogInstance.StartLog(ex,
                     "",
                     "Dispose",
                     @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\DecimalPersistenceRepository.cs",
                     30);
            }
        }
        public override IItemMapper<DecimalEntity, DecimalBusiness> MapFromDatabase
        {
            get
            {
                return Mapper;
            }
        }
        public override IItemMapper<DecimalBusiness, DecimalEntity> MapToDatabase
        {
            get
            {
                return Mapper;
            }
        }

        /// <summary>
        /// Both Map overloads copy the same nine fields, so a round trip from business object to
        /// entity and back keeps every copied value.
        /// </summary>
        class mapper : IItemMapper<DecimalBusiness, DecimalEntity>, IItemMapper<DecimalEntity, DecimalBusiness>
        {
            public DecimalEntity Map(DecimalBusiness source, DecimalEntity destination = null)
            {
                try
                {
                    // A null source gives null even when a destination was passed; the passed
                    // object is left untouched.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // Writing into a supplied destination lets callers refresh an existing object
                    // in place; otherwise a new entity is created.
                    destination = destination ?? new DecimalEntity();

                    destination.Guid = source.Guid;
                    destination.Name = source.Name;
                    destination.Country = source.Country;
                    destination.Description = source.Description;
                    destination.Abstract = source.Abstract;
                    destination.LastUpdate = source.LastUpdate;
                    destination.LastPrice = source.LastPrice;
                    destination.IconIndex = source.IconIndex;
                    destination.Modified = source.Modified;
                }
                catch (Exception ex)
                {

                    // If a copy throws, the error is logged and the partly filled destination is
                    // still returned, not null.
                    WebErrorLog.ErrorLogInstance.StartLog(ex,
                     "",
                     "Map",
                     @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\DecimalPersistenceRepository.cs",
                     62);
                }
                return destination;
            }

            public DecimalBusiness Map(DecimalEntity source, DecimalBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new DecimalBusiness();

                    destination.Guid = source.Guid;
                    destination.Name = source.Name;
                    destination.Country = source.Country;
                    destination.Description = source.Description;
                    destination.Abstract = source.Abstract;
                    destination.LastUpdate = source.LastUpdate;
                    destination.LastPrice = source.LastPrice;
                    destination.IconIndex = source.IconIndex;
                    destination.Modified = source.Modified;
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex,
                     "",
                     "Map",
                     @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\DecimalPersistenceRepository.cs",
                     89);
                }
                return destination;
            }

            public List<DecimalEntity> MapList(IEnumerable<DecimalBusiness> source, List<DecimalEntity> destination = null)
            {
                // Hands the whole sequence and the optional target list to the shared MapList
                // extension together with this mapper.
                return source.MapList(this, destination);
            }

            public List<DecimalBusiness> MapList(IEnumerable<DecimalEntity> source, List<DecimalBusiness> destination = null)
            {
                return source.MapList(this, destination);
            }
        }
    }
}
