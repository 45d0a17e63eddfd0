/*
 * Copies PrdSelectedDetList entries between the business and web types and between two business
 * objects. The web paths move Guid, Modified, PrdGuid, MasterGuid and Description. The
 * business-to-business copy also carries IsChecked, so that flag never crosses to or from the web
 * type. Each Map returns null for a null source, fills the given destination in place or a new
 * one, and logs exceptions instead of throwing. The MapList overloads pass sequences and this
 * mapper to MapperUtilities.MapList.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class PrdSelectedDetListMapper : IItemMapper<PrdSelectedDetListBusiness, WebPrdSelectedDetList>
        , IItemMapper<PrdSelectedDetListBusiness, PrdSelectedDetListBusiness>
        , IItemMapper<WebPrdSelectedDetList, PrdSelectedDetListBusiness>
    {
        /// <summary>
        /// The mapper holds no state, so one shared instance serves every caller.
        /// </summary>
        public static PrdSelectedDetListMapper Instance { get; private set; } = new PrdSelectedDetListMapper();

        /// <summary>
        /// Business to business, the one path that copies IsChecked. Destination has no default
        /// here, so a direct call must pass it, even as null.
        /// </summary>
        public PrdSelectedDetListBusiness Map(PrdSelectedDetListBusiness source, PrdSelectedDetListBusiness destination)
        {
            try
            {
                if (source is null)
                {
                    // A null source returns null rather than clearing the passed destination,
                    // which the caller still holds unchanged.
                    destination = null;
                    return destination;
                }
                if (destination is null)
                {
                    destination = new PrdSelectedDetListBusiness();
                }
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.PrdGuid = source.PrdGuid;
                destination.MasterGuid = source.MasterGuid;
                destination.Description = source.Description;
                destination.IsChecked = source.IsChecked;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Business to web, in which IsChecked stays behind on the business side.
        /// </summary>
        public WebPrdSelectedDetList Map(PrdSelectedDetListBusiness source, WebPrdSelectedDetList destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }
                if (destination is null)
                {
                    destination = new WebPrdSelectedDetList();
                }
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.PrdGuid = source.PrdGuid;
                
                destination.MasterGuid = source.MasterGuid;
                
                destination.Description = source.Description;
                
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Web to business. IsChecked is not set, so mapping onto an existing object whose
        /// IsChecked is true leaves it true, while a new object keeps the value the type starts
        /// with.
        /// </summary>
        public PrdSelectedDetListBusiness Map(WebPrdSelectedDetList source, PrdSelectedDetListBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }
                if (destination is null)
                {
                    destination = new PrdSelectedDetListBusiness();
                }
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.PrdGuid = source.PrdGuid;
                
                destination.MasterGuid = source.MasterGuid;
                
                destination.Description = source.Description;
                
            }
            catch (Exception ex)
            {
                // Logged rather than rethrown, so the returned object may be only partly filled.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        public List<WebPrdSelectedDetList> MapList(IEnumerable<PrdSelectedDetListBusiness> source, List<WebPrdSelectedDetList> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This overload shares its source type with the business-to-web list overload, so the
        /// destination list's type decides which one runs. Leaving it out, or passing a bare null,
        /// will not compile.
        /// </summary>
        public List<PrdSelectedDetListBusiness> MapList(IEnumerable<PrdSelectedDetListBusiness> source, List<PrdSelectedDetListBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This is the only overload taking web items, so its destination may be omitted.
        /// </summary>
        public List<PrdSelectedDetListBusiness> MapList(IEnumerable<WebPrdSelectedDetList> source, List<PrdSelectedDetListBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
