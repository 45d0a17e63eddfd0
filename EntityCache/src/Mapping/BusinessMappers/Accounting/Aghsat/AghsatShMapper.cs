/*
 * Copies the same eighteen properties between AghsatShBusiness and WebAghsatShakhsi in three
 * directions: business to web, business to business, and web to business. Each item overload
 * returns null for a null source. It fills the caller's destination when one is given, or a new
 * object when not. Failures are logged rather than thrown. The list overloads pass whole sequences
 * through MapperUtilities.MapList with this instance.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Accounting.Aghsat;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Aghsat
{
    public class AghsatShMapper : IItemMapper<AghsatShBusiness, WebAghsatShakhsi>, IItemMapper<AghsatShBusiness, AghsatShBusiness>, IItemMapper<WebAghsatShakhsi, AghsatShBusiness>
    {

        /// <summary>
        /// Stateless shared instance. Its private setter stops callers from swapping it out.
        /// </summary>
        public static AghsatShMapper Instance { get; private set; } = new AghsatShMapper();

        /// <summary>
        /// With a non-null source, the passed destination is overwritten and returned, or a new web
        /// object is created. With a null source, null comes back and the passed object is not
        /// touched.
        /// </summary>
        public WebAghsatShakhsi Map(AghsatShBusiness source, WebAghsatShakhsi destination = null)
        {
		    try { 
            if (source == null)
            {
                destination = null;
                return destination;
            }

            destination = destination ?? new WebAghsatShakhsi();

            // This assignment list matches the other two overloads field for field, so a
            // business-to-web-to-business conversion carries the same eighteen properties. A
            // property added to one of the types needs a line in every overload.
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
            catch (Exception ex) {
                // Because the exception is swallowed, a failure partway through still returns the
                // destination, with only the properties assigned so far.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public AghsatShBusiness Map(AghsatShBusiness source, AghsatShBusiness destination = null)
        {
 		    try { 
            if (source == null)
            {
                destination = null;
                return destination;
            }

            // When the caller passes an existing business object, it is refreshed in place, and
            // references that callers already hold to it see the new values.
            destination = destination ?? new AghsatShBusiness();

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
            catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public AghsatShBusiness Map(WebAghsatShakhsi source, AghsatShBusiness destination = null)
        {
		    try { 
            if (source == null)
            {
                destination = null;
                return destination;
            }

            // A new business object is created only when the caller supplies none. Otherwise the
            // given one is overwritten with the web values.
            destination = destination ?? new AghsatShBusiness();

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
            catch (Exception ex) {
                // The caller cannot tell a logged failure from success by the return value alone.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// List overloads are chosen by the source and target element types. Each one passes this
        /// mapper to MapperUtilities.MapList with the optional target list.
        /// </summary>
        public List<AghsatShBusiness> MapList(IEnumerable<AghsatShBusiness> source, List<AghsatShBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        public List<AghsatShBusiness> MapList(IEnumerable<WebAghsatShakhsi> source, List<AghsatShBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        public List<WebAghsatShakhsi> MapList(IEnumerable<AghsatShBusiness> source, List<WebAghsatShakhsi> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
