/*
 * Maps product technical entries between PrdTechnicalBusiness and WebPrdTechnical. Business to
 * web, business to business and web to business each copy Guid, Modified, ProductGuid, Code, Name
 * and TechnicalType, either into a supplied destination or a new object. The list overloads reuse
 * these per-item methods by passing this mapper to MapperUtilities.MapList. One shared instance
 * serves every caller, since the class keeps no state of its own.
 */
using System;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class PrdTechnicalMapper: IItemMapper<PrdTechnicalBusiness, WebPrdTechnical>, IItemMapper<PrdTechnicalBusiness, PrdTechnicalBusiness>, IItemMapper<WebPrdTechnical, PrdTechnicalBusiness>
    {
        /// <summary>
        /// A single static instance created on first use of the class; only this class can reassign
        /// it.
        /// </summary>
        public static PrdTechnicalMapper Instance { get; private set; } = new PrdTechnicalMapper();
        /// <summary>
        /// نگاشت از موجودیت کسب و کار به موجویت نت نگاشت به قدمت
        /// </summary>
        public WebPrdTechnical Map(PrdTechnicalBusiness source, WebPrdTechnical destination = null)
        {
            // Exceptions inside the copy are caught, logged through
            // WebErrorLog.ErrorLogInstance.StartLog, and the current destination is returned,
            // possibly partly filled, instead of the error reaching the caller.
            try
            {
                // A null source returns null and ignores any destination passed in.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A supplied destination is updated in place and returned; otherwise a new
                // WebPrdTechnical is made.
                destination = destination ?? new WebPrdTechnical();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                // ProductGuid is copied as given; the mapper does not check that
                                // the product it names exists.
                                destination.ProductGuid = source.ProductGuid;
                destination.Code = source.Code;
                destination.Name = source.Name;
                destination.TechnicalType = source.TechnicalType;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Copies a business object into another, or into a new one when destination is null. A
        /// call with only a PrdTechnicalBusiness argument is ambiguous with the overload above, so
        /// a typed destination must be given.
        /// </summary>
        public PrdTechnicalBusiness Map(PrdTechnicalBusiness source, PrdTechnicalBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new PrdTechnicalBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                destination.ProductGuid = source.ProductGuid;
                destination.Code = source.Code;
                destination.Name = source.Name;
                destination.TechnicalType = source.TechnicalType;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Web-to-business direction; the same six properties are assigned as in the other
        /// overloads.
        /// </summary>
        public PrdTechnicalBusiness Map(WebPrdTechnical source, PrdTechnicalBusiness destination = null)
        {
            try
            {
            if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new PrdTechnicalBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                destination.ProductGuid = source.ProductGuid;
                destination.Code = source.Code;
                destination.Name = source.Name;
                destination.TechnicalType = source.TechnicalType;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }
        
        /// <summary>
        /// MapperUtilities.MapList receives this mapper, and the list types pick which of its Map
        /// overloads runs per item.
        /// </summary>
        public List<WebPrdTechnical> MapList(IEnumerable<PrdTechnicalBusiness> source, List<WebPrdTechnical> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Shares its source type with the overload above, so callers must pass a destination list
        /// or a typed null to choose between them.
        /// </summary>
        public List<PrdTechnicalBusiness> MapList(IEnumerable<PrdTechnicalBusiness> source, List<PrdTechnicalBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<PrdTechnicalBusiness> MapList(IEnumerable<WebPrdTechnical> source, List<PrdTechnicalBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
