/*
 * Copies seven properties between PardakhtChequeSHA2reBusiness and WebPardakhtChequeShA2re, and
 * between two business objects: Guid, TafsilGuid, MoeinGuid, UserGuid, Modified, PardakhtDate and
 * Is_Enteghali. Every item overload returns null for a null source. It updates a caller-supplied
 * destination in place, or creates one when none is given. Exceptions are logged through
 * WebErrorLog rather than rethrown. The list overloads pass sequences to MapperUtilities.MapList
 * with this instance as the item mapper.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Accounting.Cheque.Pardakhtcheque;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Pardakhtcheque
{
    public class PardakhtChequeShA2re : IItemMapper<PardakhtChequeSHA2reBusiness, WebPardakhtChequeShA2re>, IItemMapper<PardakhtChequeSHA2reBusiness, PardakhtChequeSHA2reBusiness>, IItemMapper<WebPardakhtChequeShA2re, PardakhtChequeSHA2reBusiness>
    {

        /// <summary>
        /// Shared stateless instance. Its private setter prevents replacement from outside.
        /// </summary>
        public static PardakhtChequeShA2re Instance { get; private set; } = new PardakhtChequeShA2re();

        /// <summary>
        /// A non-null source always yields a filled destination, either the caller's or a new one.
        /// A null source yields null and leaves any passed destination unchanged.
        /// </summary>
        public WebPardakhtChequeShA2re Map(PardakhtChequeSHA2reBusiness source, WebPardakhtChequeShA2re destination = null)
        {
		    try { 
            if (source == null)
            {
                destination = null;
                return destination;
            }

            destination = destination ?? new WebPardakhtChequeShA2re();

            // The same seven assignments appear in all three overloads. Keep them aligned when a
            // property is added or renamed, or one direction will silently stop carrying it.
            destination.Guid = source.Guid;
			destination.TafsilGuid = source.TafsilGuid;
			destination.MoeinGuid = source.MoeinGuid;
			destination.UserGuid = source.UserGuid;
			destination.Modified = source.Modified;
			destination.PardakhtDate = source.PardakhtDate;
			destination.Is_Enteghali = source.Is_Enteghali;

            }
            catch (Exception ex) {
                // Swallowing the exception means the caller receives the destination with only the
                // properties assigned before the failure.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public PardakhtChequeSHA2reBusiness Map(PardakhtChequeSHA2reBusiness source, PardakhtChequeSHA2reBusiness destination = null)
        {
 		    try { 
            if (source == null)
            {
                destination = null;
                return destination;
            }

            // Reusing a caller's business object overwrites all seven properties. Nothing else on
            // it is touched.
            destination = destination ?? new PardakhtChequeSHA2reBusiness();

            destination.Guid = source.Guid;
			destination.TafsilGuid = source.TafsilGuid;
			destination.MoeinGuid = source.MoeinGuid;
			destination.UserGuid = source.UserGuid;
			destination.Modified = source.Modified;
			destination.PardakhtDate = source.PardakhtDate;
			destination.Is_Enteghali = source.Is_Enteghali;

            }
            catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public PardakhtChequeSHA2reBusiness Map(WebPardakhtChequeShA2re source, PardakhtChequeSHA2reBusiness destination = null)
        {
		    try { 
            if (source == null)
            {
                destination = null;
                return destination;
            }

            // A web object converts back into a business object with exactly the properties the
            // business-to-web overload sends out.
            destination = destination ?? new PardakhtChequeSHA2reBusiness();

            destination.Guid = source.Guid;
			destination.TafsilGuid = source.TafsilGuid;
			destination.MoeinGuid = source.MoeinGuid;
			destination.UserGuid = source.UserGuid;
			destination.Modified = source.Modified;
			destination.PardakhtDate = source.PardakhtDate;
			destination.Is_Enteghali = source.Is_Enteghali;

            }
            catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// List overloads are chosen by element types. Each one passes this mapper and the optional
        /// target list to MapperUtilities.MapList.
        /// </summary>
        public List<WebPardakhtChequeShA2re> MapList(IEnumerable<PardakhtChequeSHA2reBusiness> source, List<WebPardakhtChequeShA2re> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        public List<PardakhtChequeSHA2reBusiness> MapList(IEnumerable<PardakhtChequeSHA2reBusiness> source, List<PardakhtChequeSHA2reBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        public List<PardakhtChequeSHA2reBusiness> MapList(IEnumerable<WebPardakhtChequeShA2re> source, List<PardakhtChequeSHA2reBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
