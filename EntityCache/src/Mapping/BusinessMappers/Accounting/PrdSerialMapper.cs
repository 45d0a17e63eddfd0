/*
 * Copies serial-number records between PrdSerialBusiness and WebPrdSerial: business to web,
 * business to business, and web to business. Each of the three Map overloads assigns the same
 * sixteen properties, from Guid and Modified through the related Guid fields, Serial,
 * GarrantyCode, the two dates and the Sms fields, to IsKhoroj. The three MapList overloads pass
 * whole sequences through MapperUtilities.MapList with this instance as the per-item mapper. The
 * class keeps no state beyond the shared Instance.
 */
using System;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class PrdSerialMapper: IItemMapper<PrdSerialBusiness, WebPrdSerial>, IItemMapper<PrdSerialBusiness, PrdSerialBusiness>, IItemMapper<WebPrdSerial, PrdSerialBusiness>
    {
        /// <summary>
        /// Built once by the static initializer; callers use this shared object instead of
        /// constructing their own.
        /// </summary>
        public static PrdSerialMapper Instance { get; private set; } = new PrdSerialMapper();
        /// <summary>
        /// نگاشت از موجودیت کسب و کار به موجویت نت نگاشت به قدمت
        /// </summary>
        public WebPrdSerial Map(PrdSerialBusiness source, WebPrdSerial destination = null)
        {
            // Any exception raised during the copy is logged through
            // WebErrorLog.ErrorLogInstance.StartLog and not rethrown. The caller then gets
            // destination back as far as it was filled, so a failure part-way leaves later fields
            // at their previous or default values.
            try
            {
            // Null in gives null out; a destination the caller supplied is dropped rather than
            // cleared.
            if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // With no destination a new WebPrdSerial is created; otherwise the caller's
                // instance is overwritten and returned.
                destination = destination ?? new WebPrdSerial();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                // PrdGuid, DetailGuid, RefrencedGuid, OrderGuid and TypeGuid are
                                // copied as given; the mapper does not look up or check the
                                // records they point to.
                                destination.PrdGuid = source.PrdGuid;
                destination.DetailType = source.DetailType;
                destination.DetailGuid = source.DetailGuid;
                destination.RefrencedGuid = source.RefrencedGuid;
                destination.OrderGuid = source.OrderGuid;
                destination.TypeGuid = source.TypeGuid;
                destination.Serial = source.Serial;
                destination.GarrantyCode = source.GarrantyCode;
                // StartDate and EndDate are copied independently, with no check of their order or
                // range.
                destination.StartDate = source.StartDate;
                destination.EndDate = source.EndDate;
                destination.Description = source.Description;
                destination.Sms = source.Sms;
                destination.SmsMob = source.SmsMob;
                destination.IsKhoroj = source.IsKhoroj;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Business-to-business copy, used to duplicate an entry or to overwrite an existing one
        /// with another's values. With only a PrdSerialBusiness argument, this call is ambiguous
        /// with the overload above, so pass a typed destination.
        /// </summary>
        public PrdSerialBusiness Map(PrdSerialBusiness source, PrdSerialBusiness destination = null)
        {
            try
            {
            if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new PrdSerialBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                destination.PrdGuid = source.PrdGuid;
                destination.DetailType = source.DetailType;
                destination.DetailGuid = source.DetailGuid;
                destination.RefrencedGuid = source.RefrencedGuid;
                destination.OrderGuid = source.OrderGuid;
                destination.TypeGuid = source.TypeGuid;
                destination.Serial = source.Serial;
                destination.GarrantyCode = source.GarrantyCode;
                destination.StartDate = source.StartDate;
                destination.EndDate = source.EndDate;
                destination.Description = source.Description;
                destination.Sms = source.Sms;
                destination.SmsMob = source.SmsMob;
                destination.IsKhoroj = source.IsKhoroj;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Web-to-business direction; the field list matches the other two overloads, so all
        /// sixteen properties survive a trip through WebPrdSerial and back.
        /// </summary>
        public PrdSerialBusiness Map(WebPrdSerial source, PrdSerialBusiness destination = null)
        {
            try
            {
            if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new PrdSerialBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                destination.PrdGuid = source.PrdGuid;
                destination.DetailType = source.DetailType;
                destination.DetailGuid = source.DetailGuid;
                destination.RefrencedGuid = source.RefrencedGuid;
                destination.OrderGuid = source.OrderGuid;
                destination.TypeGuid = source.TypeGuid;
                destination.Serial = source.Serial;
                destination.GarrantyCode = source.GarrantyCode;
                destination.StartDate = source.StartDate;
                destination.EndDate = source.EndDate;
                destination.Description = source.Description;
                destination.Sms = source.Sms;
                destination.SmsMob = source.SmsMob;
                destination.IsKhoroj = source.IsKhoroj;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }
        
        /// <summary>
        /// Delegates the loop to MapperUtilities.MapList; the list types passed here select this
        /// mapper's business-to-web Map for each item.
        /// </summary>
        public List<WebPrdSerial> MapList(IEnumerable<PrdSerialBusiness> source, List<WebPrdSerial> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This overload and the one above both accept IEnumerable&lt;PrdSerialBusiness&gt;, so the
        /// destination argument, a list or a typed null, is what tells the compiler which direction
        /// to use.
        /// </summary>
        public List<PrdSerialBusiness> MapList(IEnumerable<PrdSerialBusiness> source, List<PrdSerialBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web-to-business list mapping; unlike the two overloads above, the source type alone is
        /// enough to choose it.
        /// </summary>
        public List<PrdSerialBusiness> MapList(IEnumerable<WebPrdSerial> source, List<PrdSerialBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
