/*
 * Copies PrdSelected records field by field between PrdSelectedBusiness and WebPrdSelected in
 * three directions: business to web, business to business, and web to business. Each Map overload
 * fills the destination the caller passes, or a new object when none is given. Each MapList
 * overload hands a sequence to MapperUtilities.MapList together with this mapper. Callers share
 * one stateless instance through Instance.
 */
using System;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class PrdSelectedMapper: IItemMapper<PrdSelectedBusiness, WebPrdSelected>, IItemMapper<PrdSelectedBusiness, PrdSelectedBusiness>, IItemMapper<WebPrdSelected, PrdSelectedBusiness>
    {
        /// <summary>
        /// Created once when the class is first used. The private setter means only code inside
        /// this class can replace it, so every caller shares the same mapper, which holds no
        /// per-call state.
        /// </summary>
        public static PrdSelectedMapper Instance { get; private set; } = new PrdSelectedMapper();
        /// <summary>
        /// نگاشت از موجودیت کسب و کار به موجویت نت نگاشت به قدمت
        /// </summary>
        public WebPrdSelected Map(PrdSelectedBusiness source, WebPrdSelected destination = null)
        {
            // The try covers the whole copy. If any assignment throws, the exception goes to
            // WebErrorLog.ErrorLogInstance.StartLog and the method still returns destination,
            // which may then hold only the fields set before the failure.
            try
            {
                // A null source yields null even when the caller passed a destination; that object
                // is left untouched and is not returned.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Reusing the caller's object refreshes it in place, and the returned reference is
                // that same object.
                destination = destination ?? new WebPrdSelected();

                // Guid and Modified come first, then the entity fields; every value is assigned as
                // it is, with no conversion or validation.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                destination.Code = source.Code;
                destination.Title = source.Title;
                destination.Type = source.Type;
                destination.UGuid = source.UGuid;
                destination.Description = source.Description;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Copies one business object onto another, or into a fresh PrdSelectedBusiness when
        /// destination is null. A call with only a PrdSelectedBusiness argument is ambiguous with
        /// the overload above, so callers pass a destination of the wanted type.
        /// </summary>
        public PrdSelectedBusiness Map(PrdSelectedBusiness source, PrdSelectedBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new PrdSelectedBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                destination.Code = source.Code;
                destination.Title = source.Title;
                destination.Type = source.Type;
                destination.UGuid = source.UGuid;
                destination.Description = source.Description;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Same copy in the web-to-business direction, carrying the same seven fields as the other
        /// two overloads.
        /// </summary>
        public PrdSelectedBusiness Map(WebPrdSelected source, PrdSelectedBusiness destination = null)
        {
            try
            {
            if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new PrdSelectedBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                destination.Code = source.Code;
                destination.Title = source.Title;
                destination.Type = source.Type;
                destination.UGuid = source.UGuid;
                destination.Description = source.Description;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }
        
        /// <summary>
        /// The mapper passes itself, and the element types of source and destination decide which
        /// IItemMapper interface it serves as.
        /// </summary>
        public List<WebPrdSelected> MapList(IEnumerable<PrdSelectedBusiness> source, List<WebPrdSelected> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This overload and the one above both take IEnumerable&lt;PrdSelectedBusiness&gt;, so a
        /// call must supply a destination, either a list or a typed null, for the compiler to pick
        /// the direction.
        /// </summary>
        public List<PrdSelectedBusiness> MapList(IEnumerable<PrdSelectedBusiness> source, List<PrdSelectedBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<PrdSelectedBusiness> MapList(IEnumerable<WebPrdSelected> source, List<PrdSelectedBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
