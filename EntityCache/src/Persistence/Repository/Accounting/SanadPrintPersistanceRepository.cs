/*
 * Reads and writes SanadPrint rows through the shared SQLite persistence base and adds no queries
 * of its own. It only supplies disposal and the conversion between SanadPrint and
 * SanadPrintBusiness. One private mapper instance serves both mapping directions and copies the
 * same seven fields each way. Dispose marks the repository disposed and drops the mapper, after
 * which both mapping properties return null.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;

namespace EntityCache.Persistence.Repository.Accounting
{
    internal class SanadPrintPersistanceRepository :
        PersistenceRepository<SanadPrintBusiness, SanadPrint>, ISanadPrintRepository
    {
        private mapper Mapper { get; set; } = new mapper();
        private SQLiteAsyncConnection? connectionAync;


        /// <summary>
        /// IsDisposed starts false, so this guard can only throw if Dispose ran during base
        /// construction.
        /// </summary>
        public SanadPrintPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context){
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            connectionAync = asyncConnection;}
        
                public bool IsDisposed { get; private set; }

        public override void Dispose()
        {
            try
            {
                // A repeated call returns here, so this method calls base.Dispose at most once per
                // instance.
                if (IsDisposed)
                    return;

                IsDisposed = true;
                connectionAync = null;
                // Clearing Mapper makes MapFromDatabase and MapToDatabase return null afterwards.
                Mapper = null;
                base.Dispose();

            }
            catch (Exception ex)
            {
                // Failures during disposal are logged and swallowed.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Dispose", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\SanadPrintPersistanceRepository.cs", 34);
            }
        }


        public override IItemMapper<SanadPrint, SanadPrintBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<SanadPrintBusiness, SanadPrint> MapToDatabase => Mapper;

        private class mapper : IItemMapper<SanadPrintBusiness, SanadPrint>, IItemMapper<SanadPrint, SanadPrintBusiness>
        {
            public SanadPrint Map(SanadPrintBusiness source, SanadPrint destination = null)
            {
                try
                {
                    // A null source returns null and ignores any destination that was supplied.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // An existing destination is overwritten in place. Otherwise a new entity is
                    // created.
                    destination ??= new SanadPrint();
					destination.Guid =source.Guid; 
					destination.Modified =source.Modified; 
					destination.Name =source.Name; 
					destination.Tel =source.Tel; 
					destination.Address =source.Address; 
					destination.Mob =source.Mob; 
					destination.DateM =source.DateM; 
                }
                catch (Exception ex)
                {
                    // If a copy throws, the error is logged and the partly filled destination is
                    // returned.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\SanadPrintPersistanceRepository.cs", 64);
                }
                return destination;
            }
            public SanadPrintBusiness Map(SanadPrint source, SanadPrintBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // The reverse direction copies the same seven fields: Guid, Modified, Name,
                    // Tel, Address, Mob and DateM.
                    destination ??= new SanadPrintBusiness();
					destination.Guid =source.Guid; 
					destination.Modified =source.Modified; 
					destination.Name =source.Name; 
					destination.Tel =source.Tel; 
					destination.Address =source.Address; 
					destination.Mob =source.Mob; 
					destination.DateM =source.DateM; 
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\SanadPrintPersistanceRepository.cs", 89);
                }
                return destination;
            }


            /// <summary>
            /// Both list overloads pass this mapper to the MapList extension, so the matching Map
            /// overload above handles each element.
            /// </summary>
            public List<SanadPrint> MapList(IEnumerable<SanadPrintBusiness> source, List<SanadPrint>? destination = null)
            {
                return source.MapList(this, destination);
            }

            public List<SanadPrintBusiness> MapList(IEnumerable<SanadPrint>? source, List<SanadPrintBusiness>? destination = null)
            {
                return source.MapList(this, destination);
            }
        }
    }
}
