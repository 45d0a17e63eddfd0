/*
 * Converts records between AghsatM_GroupBusiness and WebAghsatAshkhas, and also copies one
 * AghsatM_GroupBusiness onto another. Every item overload follows the same steps. A null source
 * yields null, and a missing destination is created. Then Guid, Modified and Count are copied. The
 * list overloads pass each sequence to MapperUtilities.MapList along with this instance.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Accounting.Aghsat;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Aghsat
{
    public class AghsatMGroupMapper : IItemMapper<AghsatM_GroupBusiness, WebAghsatAshkhas>, IItemMapper<AghsatM_GroupBusiness, AghsatM_GroupBusiness>, IItemMapper<WebAghsatAshkhas, AghsatM_GroupBusiness>
    {

        /// <summary>
        /// Shared instance. The private setter stops callers from replacing it, and the class keeps
        /// no fields, so one instance can serve every call.
        /// </summary>
        public static AghsatMGroupMapper Instance { get; private set; } = new AghsatMGroupMapper();

        /// <summary>
        /// A passed destination is updated in place and returned. With a null source, that
        /// destination is left untouched and null is returned instead.
        /// </summary>
        public WebAghsatAshkhas Map(AghsatM_GroupBusiness source, WebAghsatAshkhas destination = null)
        {
		    try { 
            if (source == null)
            {
                destination = null;
                return destination;
            }

            destination = destination ?? new WebAghsatAshkhas();

            destination.Guid = source.Guid;
			destination.Modified = source.Modified;
			destination.Count = source.Count;

            }
            catch (Exception ex) {
                // Exceptions are logged, not rethrown, so the caller gets whatever destination
                // held when the failure happened, possibly only partly filled.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public AghsatM_GroupBusiness Map(AghsatM_GroupBusiness source, AghsatM_GroupBusiness destination = null)
        {
 		    try { 
            if (source == null)
            {
                destination = null;
                return destination;
            }

            destination = destination ?? new AghsatM_GroupBusiness();

            destination.Count = source.Count;
			destination.Guid = source.Guid;
			destination.Modified = source.Modified;

            }
            catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public AghsatM_GroupBusiness Map(WebAghsatAshkhas source, AghsatM_GroupBusiness destination = null)
        {
		    try { 
            if (source == null)
            {
                destination = null;
                return destination;
            }

            destination = destination ?? new AghsatM_GroupBusiness();

            destination.Count = source.Count;
			destination.Guid = source.Guid;
			destination.Modified = source.Modified;

            }
            catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// The three list overloads differ only in their element types. Each one hands the source,
        /// this mapper and the optional target list to MapperUtilities.MapList.
        /// </summary>
        public List<WebAghsatAshkhas> MapList(IEnumerable<AghsatM_GroupBusiness> source, List<WebAghsatAshkhas> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        public List<AghsatM_GroupBusiness> MapList(IEnumerable<AghsatM_GroupBusiness> source, List<AghsatM_GroupBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        public List<AghsatM_GroupBusiness> MapList(IEnumerable<WebAghsatAshkhas> source, List<AghsatM_GroupBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
