/*
 * Copies PardakhtCheckM records between PardakhtCheckMBusiness and WebPardakhtCheckM in both
 * directions, and from one PardakhtCheckMBusiness into another. Each Map overload fills a given or
 * newly created destination with seven properties: Description, GuidCheck, Price, DecimalGuid,
 * MasterGuid, Guid and Modified. The MapList overloads pass whole sequences and an optional target
 * list to MapperUtilities.MapList along with this mapper. The static Instance is shared, and it
 * holds no state because the class declares no instance fields.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers
{
    public class PardakhtCheckMMapper :
        IItemMapper<PardakhtCheckMBusiness, WebPardakhtCheckM> ,
        IItemMapper<PardakhtCheckMBusiness, PardakhtCheckMBusiness> ,
        IItemMapper<WebPardakhtCheckM, PardakhtCheckMBusiness>
    {
        public static PardakhtCheckMMapper Instance { get; private set; } = new PardakhtCheckMMapper();
        /// <summary>
        /// A null source yields null, and any destination passed in is left as it was. Exceptions
        /// are logged through WebErrorLog and not rethrown, so the result can be partly filled. A
        /// failure while copying MasterGuid would leave Description, GuidCheck, Price and
        /// DecimalGuid copied, but Guid and Modified unchanged.
        /// </summary>
        public WebPardakhtCheckM Map(PardakhtCheckMBusiness source, WebPardakhtCheckM destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }

                destination = destination ?? new WebPardakhtCheckM();
                destination.Description = source.Description;
                destination.GuidCheck = source.GuidCheck;
                destination.Price = source.Price;
                destination.DecimalGuid = source.DecimalGuid;
                destination.MasterGuid = source.MasterGuid;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<WebPardakhtCheckM> MapList(IEnumerable<PardakhtCheckMBusiness> source, List<WebPardakhtCheckM> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }

        /// <summary>
        /// Serves as a copy or overwrite between two business objects. Only the seven listed
        /// properties are touched, and any other member of the destination keeps its value.
        /// </summary>
        public PardakhtCheckMBusiness Map(PardakhtCheckMBusiness source, PardakhtCheckMBusiness destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }

                destination = destination ?? new PardakhtCheckMBusiness();
                destination.Description = source.Description;
                destination.GuidCheck = source.GuidCheck;
                destination.Price = source.Price;
                destination.DecimalGuid = source.DecimalGuid;
                destination.MasterGuid = source.MasterGuid;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<PardakhtCheckMBusiness> MapList(IEnumerable<PardakhtCheckMBusiness> source, List<PardakhtCheckMBusiness> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }
        /// <summary>
        /// Applies the same null rule and swallowed-exception behaviour as the other two overloads.
        /// A property added to either type has to be assigned here as well, or it is dropped on
        /// conversion.
        /// </summary>
        public PardakhtCheckMBusiness Map(WebPardakhtCheckM source, PardakhtCheckMBusiness destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }

                destination = destination ?? new PardakhtCheckMBusiness();
                destination.Description = source.Description;
                destination.GuidCheck = source.GuidCheck;
                destination.Price = source.Price;
                destination.DecimalGuid = source.DecimalGuid;
                destination.MasterGuid = source.MasterGuid;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// This instance is passed as the mapper for WebPardakhtCheckM-to-PardakhtCheckMBusiness
        /// items.
        /// </summary>
        public List<PardakhtCheckMBusiness> MapList(IEnumerable<WebPardakhtCheckM> source, List<PardakhtCheckMBusiness> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }
    }
}
