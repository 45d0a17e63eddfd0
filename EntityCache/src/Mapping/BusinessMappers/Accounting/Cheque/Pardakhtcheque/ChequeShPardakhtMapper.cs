/*
 * Maps between ChequeSHPardakhtBusiness and WebPardakhtCheckSh, and between two business objects.
 * The conversions to and from the web type carry only Guid and Modified. The business-to-business
 * copy also carries SanadSt, SanadNo, DateM and UserGuid. Null sources give null, missing
 * destinations are created, and exceptions are logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Accounting.Cheque.Pardakhtcheque;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Pardakhtcheque
{
    public class ChequeShPardakhtMapper : IItemMapper<ChequeSHPardakhtBusiness, WebPardakhtCheckSh>, IItemMapper<ChequeSHPardakhtBusiness, ChequeSHPardakhtBusiness>, IItemMapper<WebPardakhtCheckSh, ChequeSHPardakhtBusiness>
    {

        /// <summary>
        /// Single shared instance with no state of its own. The private setter keeps it fixed.
        /// </summary>
        public static ChequeShPardakhtMapper Instance { get; private set; } = new ChequeShPardakhtMapper();

        /// <summary>
        /// Only Guid and Modified reach the web object, so any other values on an existing
        /// destination stay as they were.
        /// </summary>
        public WebPardakhtCheckSh Map(ChequeSHPardakhtBusiness source, WebPardakhtCheckSh destination = null)
        {
		    try { 
            if (source == null)
            {
                destination = null;
                return destination;
            }

            destination = destination ?? new WebPardakhtCheckSh();

            destination.Guid = source.Guid;
			destination.Guid = source.Guid;
			destination.Modified = source.Modified;

            }
            catch (Exception ex) {
                // Logged rather than thrown, so the returned destination may be only partly
                // filled.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// This is the only overload that copies SanadSt, SanadNo, DateM and UserGuid.
        /// </summary>
        public ChequeSHPardakhtBusiness Map(ChequeSHPardakhtBusiness source, ChequeSHPardakhtBusiness destination = null)
        {
 		    try { 
            if (source == null)
            {
                destination = null;
                return destination;
            }

            destination = destination ?? new ChequeSHPardakhtBusiness();

            destination.Guid = source.Guid;
			destination.Guid = source.Guid;
			destination.Modified = source.Modified;
			destination.SanadSt = source.SanadSt;
			destination.SanadNo = source.SanadNo;
			destination.DateM = source.DateM;
			destination.UserGuid = source.UserGuid;

            }
            catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public ChequeSHPardakhtBusiness Map(WebPardakhtCheckSh source, ChequeSHPardakhtBusiness destination = null)
        {
		    try { 
            if (source == null)
            {
                destination = null;
                return destination;
            }

            // When an existing business object is passed, its SanadSt, SanadNo, DateM and UserGuid
            // keep their previous values, because only Guid and Modified come from the web side. A
            // new object keeps its defaults for those four.
            destination = destination ?? new ChequeSHPardakhtBusiness();

            destination.Guid = source.Guid;
			destination.Guid = source.Guid;
			destination.Modified = source.Modified;

            }
            catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// The three list overloads differ only in their element types. Each one passes this mapper
        /// and the optional target list to MapperUtilities.MapList.
        /// </summary>
        public List<WebPardakhtCheckSh> MapList(IEnumerable<ChequeSHPardakhtBusiness> source, List<WebPardakhtCheckSh> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        public List<ChequeSHPardakhtBusiness> MapList(IEnumerable<ChequeSHPardakhtBusiness> source, List<ChequeSHPardakhtBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        public List<ChequeSHPardakhtBusiness> MapList(IEnumerable<WebPardakhtCheckSh> source, List<ChequeSHPardakhtBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
