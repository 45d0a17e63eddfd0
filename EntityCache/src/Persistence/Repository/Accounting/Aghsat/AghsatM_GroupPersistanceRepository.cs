/*
 * Converts AghsatM_Group records between the SQLite entity and AghsatM_GroupBusiness, copying
 * Guid, Sum, Count and Modified each way. It builds on PersistenceRepository rather than
 * PersistenceSyncRepository, and its single private mapper serves both mapping properties until
 * Dispose clears it.
 */
using EntityCache.Business.Accounting.Aghsat;
using EntityCache.Core.Repository.Accounting.Aghsat;
using EntityCache.Entities.Accounting.Aghsat;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;

namespace EntityCache.Persistence.Repository.Accounting.Aghsat
{
    public class AghsatM_GroupPersistanceRepository :PersistenceRepository< AghsatM_GroupBusiness, AghsatM_Group>, IAghsatM_GroupRepository
    {
        public AghsatM_GroupPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        /// <summary>
        /// Becomes true only inside Dispose and guards against running the teardown twice.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// The flag is set before base.Dispose runs, and any exception is logged and swallowed
        /// rather than rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (this.IsDisposed == true) return;
                this.IsDisposed = true;

                // MapFromDatabase and MapToDatabase return null for the rest of the instance's
                // life.
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private mapper Mapper { get; set; } = new mapper();
        public override IItemMapper<AghsatM_Group, AghsatM_GroupBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<AghsatM_GroupBusiness, AghsatM_Group> MapToDatabase
        {
            get { return Mapper; }
        }

        /// <summary>
        /// Only four fields cross between the types. Any other property on a reused destination
        /// keeps its existing value, and on a new one keeps its default.
        /// </summary>
        private class mapper : IItemMapper<AghsatM_GroupBusiness, AghsatM_Group>,
                          IItemMapper<AghsatM_Group, AghsatM_GroupBusiness>
        {
            public AghsatM_Group Map(AghsatM_GroupBusiness source, AghsatM_Group destination = null)
            {
                try
                {
                    // Null in gives null out, discarding any supplied destination.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = (destination ?? new AghsatM_Group());

                    destination.Guid = source.Guid;
                    destination.Sum = source.Sum;
                    destination.Count = source.Count;
                    destination.Modified = source.Modified;
                }
                catch (Exception ex)
                {
                    // Logged without rethrow, so a partly copied object can be returned to the
                    // caller.
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public AghsatM_GroupBusiness Map(AghsatM_Group source, AghsatM_GroupBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = (destination ?? new AghsatM_GroupBusiness());

                    destination.Guid = source.Guid;
                    destination.Sum = source.Sum;
                    destination.Count = source.Count;
                    destination.Modified = source.Modified;
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Per-item conversion goes through this mapper via MapperUtilities.MapList.
            /// </summary>
            public List<AghsatM_Group> MapList(IEnumerable<AghsatM_GroupBusiness> source, List<AghsatM_Group> destination = null)
            {
                return MapperUtilities.MapList<AghsatM_GroupBusiness, AghsatM_Group>(source, this, destination);
            }

            public List<AghsatM_GroupBusiness> MapList(IEnumerable<AghsatM_Group> source, List<AghsatM_GroupBusiness> destination = null)
            {
                return MapperUtilities.MapList<AghsatM_Group, AghsatM_GroupBusiness>(source, this, destination);
            }
        }
    }
}
