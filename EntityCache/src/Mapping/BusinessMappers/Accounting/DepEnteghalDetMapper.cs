/*
 * Converts DepEnteghalDet records from DepEnteghalDetBusiness to WebDepEnteghalDet and back, and
 * copies one DepEnteghalDetBusiness onto another. All three Map overloads work the same way: they
 * fill a supplied destination or create a new one, then assign the same fourteen properties. The
 * MapList overloads pass this mapper to MapperUtilities.MapList, which receives it through the
 * IItemMapper interfaces the class implements. Exceptions inside a Map are logged through
 * WebErrorLog and not rethrown, so the caller gets back an object instead of an exception.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class DepEnteghalDetMapper : IItemMapper<DepEnteghalDetBusiness, WebDepEnteghalDet>,
                                        IItemMapper<DepEnteghalDetBusiness, DepEnteghalDetBusiness>,
                                        IItemMapper<WebDepEnteghalDet, DepEnteghalDetBusiness>
    {
        /// <summary>
        /// Shared instance. The class has no fields, so one object can serve every caller, and the
        /// private setter means only this class can replace it.
        /// </summary>
        public static DepEnteghalDetMapper Instance { get; private set; } = new DepEnteghalDetMapper();

        /// <summary>
        /// Maps a business record to the wire type. If a destination is passed, that object is
        /// updated in place and the same reference is returned; if not, a new WebDepEnteghalDet is
        /// allocated.
        /// </summary>
        public WebDepEnteghalDet Map(DepEnteghalDetBusiness source, WebDepEnteghalDet destination = null)
        {
            try
            {
                // A null source returns null even when a destination was supplied, and the
                // supplied object is left unchanged rather than cleared.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebDepEnteghalDet();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.MasterGuid = source.MasterGuid;
                destination.DptGuidSrc = source.DptGuidSrc;
                destination.DptGuidDst = source.DptGuidDst;
                destination.PrdGuid = source.PrdGuid;
                destination.Quantity = source.Quantity;
                destination.VahedGuid = source.VahedGuid;
                destination.Description = source.Description;
                destination.Serial = source.Serial;
                destination.Price = source.Price;
                destination.V2Qt = source.V2Qt;
                destination.TypeGuid = source.TypeGuid;
                destination.V2Price = source.V2Price;
            }
            catch (Exception ex)
            {
                // If a getter or setter throws partway through, the properties already assigned
                // stay set. The exception goes to the web error log, and the partly filled
                // destination is returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Overwrites one business instance with another's values, using the same fourteen
        /// properties as the wire mapping.
        /// </summary>
        public DepEnteghalDetBusiness Map(DepEnteghalDetBusiness source, DepEnteghalDetBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new DepEnteghalDetBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.MasterGuid = source.MasterGuid;
                destination.DptGuidSrc = source.DptGuidSrc;
                destination.DptGuidDst = source.DptGuidDst;
                destination.PrdGuid = source.PrdGuid;
                destination.Quantity = source.Quantity;
                destination.VahedGuid = source.VahedGuid;
                destination.Description = source.Description;
                destination.Serial = source.Serial;
                destination.Price = source.Price;
                destination.V2Qt = source.V2Qt;
                destination.TypeGuid = source.TypeGuid;
                destination.V2Price = source.V2Price;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Reverse of the first overload with the same property list, so a round trip through both
        /// carries these fourteen values and no others.
        /// </summary>
        public DepEnteghalDetBusiness Map(WebDepEnteghalDet source, DepEnteghalDetBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new DepEnteghalDetBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.MasterGuid = source.MasterGuid;
                destination.DptGuidSrc = source.DptGuidSrc;
                destination.DptGuidDst = source.DptGuidDst;
                destination.PrdGuid = source.PrdGuid;
                destination.Quantity = source.Quantity;
                destination.VahedGuid = source.VahedGuid;
                destination.Description = source.Description;
                destination.Serial = source.Serial;
                destination.Price = source.Price;
                destination.V2Qt = source.V2Qt;
                destination.TypeGuid = source.TypeGuid;
                destination.V2Price = source.V2Price;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// This overload and the next both take IEnumerable&lt;DepEnteghalDetBusiness&gt;, so a
        /// call that leaves out destination is ambiguous. Pass a typed list, or a null cast to
        /// List&lt;DepEnteghalDetBusiness&gt;, to select this one.
        /// </summary>
        public List<DepEnteghalDetBusiness> MapList(IEnumerable<DepEnteghalDetBusiness> source, List<DepEnteghalDetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<WebDepEnteghalDet> MapList(IEnumerable<DepEnteghalDetBusiness> source, List<WebDepEnteghalDet> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// The source element type alone selects this overload, so destination can be left out.
        /// </summary>
        public List<DepEnteghalDetBusiness> MapList(IEnumerable<WebDepEnteghalDet> source, List<DepEnteghalDetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
