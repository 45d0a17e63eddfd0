/*
 * Converts between ViewCheckM rows and ViewCheckMBusiness objects for the base
 * PersistenceRepository, which receives the conversion through MapFromDatabase and MapToDatabase.
 * One private mapper object implements both directions and copies the same 25 properties one by
 * one. The repository adds no queries of its own. Its only other work is Dispose, which releases
 * the mapper once and then hands over to the base class.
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
    internal class ViewCheckMPersistenceRepository : PersistenceRepository<ViewCheckMBusiness, ViewCheckM>, IViewCheckMRepository
    {
        /// <summary>
        /// Both mapping properties share this object. It becomes null after Dispose, so from then
        /// on both properties return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public ViewCheckMPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {
        }

        /// <summary>
        /// Only Dispose sets this flag, and nothing resets it.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Safe to call more than once. The flag is raised before the mapper is dropped and
        /// base.Dispose runs, so a second call returns at once even if the first call threw
        /// part-way. Any exception is logged rather than rethrown, so callers never see a disposal
        /// failure.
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
        /// Both properties return the same object through its two interfaces, so reads and writes
        /// use one matching field list.
        /// </summary>
        public override IItemMapper<ViewCheckM, ViewCheckMBusiness> MapFromDatabase
        {
            get
            {
                return Mapper;
            }
        }

        public override IItemMapper<ViewCheckMBusiness, ViewCheckM> MapToDatabase
        {
            get
            {
                return Mapper;
            }
        }

        /// <summary>
        /// Implements both conversion directions with the same 25 properties in the same order. A
        /// property added to the entity or the business type must be copied in both Map methods, or
        /// it is dropped on the way in or out.
        /// </summary>
        private class mapper : IItemMapper<ViewCheckMBusiness, ViewCheckM>, IItemMapper<ViewCheckM, ViewCheckMBusiness>
        {
            /// <summary>
            /// Fills destination in place when one is passed, and otherwise builds a new
            /// ViewCheckM. A null source returns null and leaves a passed destination unchanged.
            /// </summary>
            public ViewCheckM Map(ViewCheckMBusiness source, ViewCheckM destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ViewCheckM();

                    destination.Guid = source.Guid;
                    destination.BankName = source.BankName;
                    destination.Price = source.Price;
                    destination.Status = source.Status;
                    destination.STName = source.STName;
                    // Each date is copied together with its M-suffixed counterpart, both as they
                    // are. Neither value is derived from the other here.
                    destination.DateSanad = source.DateSanad;
                    destination.DateSanadM = source.DateSanadM;
                    destination.DateCheck = source.DateCheck;
                    destination.DateCheckM = source.DateCheckM;
                    destination.DateBargashtORVosol = source.DateBargashtORVosol;
                    destination.DateBargashtORVosolM = source.DateBargashtORVosolM;
                    destination.DateToPlace = source.DateToPlace;
                    destination.Place = source.Place;
                    destination.Description = source.Description;
                    destination.Number = source.Number;
                    destination.IDSanad = source.IDSanad;
                    destination.GuidSanad = source.GuidSanad;
                    destination.PardakhtGuid = source.PardakhtGuid;
                    destination.Personal = source.Personal;
                    destination.HesabNum = source.HesabNum;
                    destination.CustomerFullName = source.CustomerFullName;
                    destination.Aval2re = source.Aval2re;
                    destination.PoshtNomreh = source.PoshtNomreh;
                    destination.VisitorGuid = source.VisitorGuid;
                    destination.Modified = source.Modified;
                }
                catch (System.Exception ex)
                {
                    // If a setter throws, the error is logged and the destination is returned with
                    // only the properties copied before the failure. Callers can therefore receive
                    // a half-filled object instead of an exception.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Reverse of the method above, with the same null rule, the same in-place or new
            /// destination, and the same 25 properties.
            /// </summary>
            public ViewCheckMBusiness Map(ViewCheckM source, ViewCheckMBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ViewCheckMBusiness();

                    destination.Guid = source.Guid;
                    destination.BankName = source.BankName;
                    destination.Price = source.Price;
                    destination.Status = source.Status;
                    destination.STName = source.STName;
                    destination.DateSanad = source.DateSanad;
                    destination.DateSanadM = source.DateSanadM;
                    destination.DateCheck = source.DateCheck;
                    destination.DateCheckM = source.DateCheckM;
                    destination.DateBargashtORVosol = source.DateBargashtORVosol;
                    destination.DateBargashtORVosolM = source.DateBargashtORVosolM;
                    destination.DateToPlace = source.DateToPlace;
                    destination.Place = source.Place;
                    destination.Description = source.Description;
                    destination.Number = source.Number;
                    destination.IDSanad = source.IDSanad;
                    destination.GuidSanad = source.GuidSanad;
                    destination.PardakhtGuid = source.PardakhtGuid;
                    destination.Personal = source.Personal;
                    destination.HesabNum = source.HesabNum;
                    destination.CustomerFullName = source.CustomerFullName;
                    destination.Aval2re = source.Aval2re;
                    destination.PoshtNomreh = source.PoshtNomreh;
                    destination.VisitorGuid = source.VisitorGuid;
                    destination.Modified = source.Modified;
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Both list overloads hand each item to this mapper through MapperUtilities.
            /// Destination defaults to null.
            /// </summary>
            public List<ViewCheckM> MapList(IEnumerable<ViewCheckMBusiness> source, List<ViewCheckM> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<ViewCheckMBusiness> MapList(IEnumerable<ViewCheckM> source, List<ViewCheckMBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
