/*
 * Converts between ViewCheckSh rows and ViewCheckShBusiness objects for the base
 * PersistenceRepository. One private mapper serves as both MapFromDatabase and MapToDatabase, and
 * each direction copies the same 15 properties by plain assignment. Dispose runs once, drops the
 * mapper and then disposes the base.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System.Collections.Generic;

namespace EntityCache.Persistence.Repository
{
    internal class ViewCheckShPersistenceRepository : PersistenceRepository<ViewCheckShBusiness, ViewCheckSh>, IViewCheckShRepository
    {
        /// <summary>
        /// This is null after Dispose, so from then on both mapping properties return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public ViewCheckShPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {
        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// The flag is set first, so a repeated call returns without touching the base again, even
        /// if the first call failed inside base.Dispose. Failures are logged and not rethrown.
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
            catch (System.Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        /// <summary>
        /// Returns the same object as MapToDatabase, viewed through its other interface.
        /// </summary>
        public override IItemMapper<ViewCheckSh, ViewCheckShBusiness> MapFromDatabase
        {
            get
            {
                return Mapper;
            }
        }

        public override IItemMapper<ViewCheckShBusiness, ViewCheckSh> MapToDatabase
        {
            get
            {
                return Mapper;
            }
        }

        /// <summary>
        /// Both Map methods share one field list. Keep them in step when ViewCheckSh or
        /// ViewCheckShBusiness gains a property, or that property is lost on one leg of the round
        /// trip.
        /// </summary>
        private class mapper : IItemMapper<ViewCheckShBusiness, ViewCheckSh>, IItemMapper<ViewCheckSh, ViewCheckShBusiness>
        {
            /// <summary>
            /// A null source gives null and ignores any passed destination. Otherwise the passed
            /// destination is overwritten in place, or a new ViewCheckSh is created.
            /// </summary>
            public ViewCheckSh Map(ViewCheckShBusiness source, ViewCheckSh destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ViewCheckSh();

                    destination.Guid = source.Guid;
                    destination.Number = source.Number;
                    destination.Price = source.Price;
                    destination.Status = source.Status;
                    // DateSarresid and DateSarresidM are copied independently, and neither is
                    // computed from the other here.
                    destination.DateSarresid = source.DateSarresid;
                    destination.BankName = source.BankName;
                    destination.ST = source.ST;
                    destination.CustomerFullName = source.CustomerFullName;
                    destination.PardakhtDate = source.PardakhtDate;
                    destination.IDSanad = source.IDSanad;
                    destination.GuidSanad = source.GuidSanad;
                    destination.Aval2re = source.Aval2re;
                    destination.DateSarresidM = source.DateSarresidM;
                    destination.PardakhtDesc = source.PardakhtDesc;
                    destination.Modified = source.Modified;
                }
                catch (System.Exception ex)
                {
                    // An exception during copying is logged and the partly filled destination is
                    // still returned. A failure therefore shows up as missing values, not as a
                    // thrown error.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Follows the same rules as the method above in the other direction, with the same 15
            /// properties.
            /// </summary>
            public ViewCheckShBusiness Map(ViewCheckSh source, ViewCheckShBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ViewCheckShBusiness();

                    destination.Guid = source.Guid;
                    destination.Number = source.Number;
                    destination.Price = source.Price;
                    destination.Status = source.Status;
                    destination.DateSarresid = source.DateSarresid;
                    destination.BankName = source.BankName;
                    destination.ST = source.ST;
                    destination.CustomerFullName = source.CustomerFullName;
                    destination.PardakhtDate = source.PardakhtDate;
                    destination.IDSanad = source.IDSanad;
                    destination.GuidSanad = source.GuidSanad;
                    destination.Aval2re = source.Aval2re;
                    destination.DateSarresidM = source.DateSarresidM;
                    destination.PardakhtDesc = source.PardakhtDesc;
                    destination.Modified = source.Modified;
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Both list overloads pass this mapper to MapperUtilities as the item converter.
            /// Destination may be left out.
            /// </summary>
            public List<ViewCheckSh> MapList(IEnumerable<ViewCheckShBusiness> source, List<ViewCheckSh> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<ViewCheckShBusiness> MapList(IEnumerable<ViewCheckSh> source, List<ViewCheckShBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
