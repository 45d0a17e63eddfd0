/*
 * Copies tafsil number records between TafsilNumberBusiness and WebTafsilNumbers, and from one
 * TafsilNumberBusiness into another. The directions copy different subsets. The
 * business-to-business overload carries all six properties: TafsilGuid, Guid, OriginalNumber,
 * Title, Prefix and CalcedNumber. The two cross-type overloads carry only TafsilGuid,
 * OriginalNumber and Title. As in the other mappers, a null source yields null, a supplied
 * destination is filled in place, and exceptions are logged and swallowed. Each MapList overload
 * routes sequences through MapperUtilities.MapList.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class TafsilNumberMapper : IItemMapper<TafsilNumberBusiness, WebTafsilNumbers>, IItemMapper<TafsilNumberBusiness, TafsilNumberBusiness>, IItemMapper<WebTafsilNumbers, TafsilNumberBusiness>
    {
        /// <summary>
        /// Stateless shared instance. The private setter keeps replacement within this class.
        /// </summary>
        public static TafsilNumberMapper Instance { get; private set; } = new TafsilNumberMapper();
        /// <summary>
        /// Business to web: only TafsilGuid, OriginalNumber and Title are sent. Guid, Prefix and
        /// CalcedNumber do not reach WebTafsilNumbers here.
        /// </summary>
        public WebTafsilNumbers Map(TafsilNumberBusiness source, WebTafsilNumbers destination = null)
        {
            try
            {
                if (null == source)
                {
                    destination = null;
                    return (destination);
                }

                destination = destination ?? new WebTafsilNumbers();

                destination.TafsilGuid = source.TafsilGuid;
                destination.OriginalNumber = source.OriginalNumber;
                destination.Title = source.Title;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<WebTafsilNumbers> MapList(IEnumerable<TafsilNumberBusiness> source, List<WebTafsilNumbers> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Business clone: the only overload that copies Guid, Prefix and CalcedNumber as well as
        /// the three shared properties.
        /// </summary>
        public TafsilNumberBusiness Map(TafsilNumberBusiness source, TafsilNumberBusiness destination = null)
        {
            try
            {
                if (null == source)
                {
                    destination = null;
                    return (destination);
                }

                destination = destination ?? new TafsilNumberBusiness();

                destination.TafsilGuid = source.TafsilGuid;
                destination.Guid = source.Guid;
                destination.OriginalNumber = source.OriginalNumber;
                destination.Title = source.Title;
                destination.Prefix = source.Prefix;
                destination.CalcedNumber = source.CalcedNumber;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<TafsilNumberBusiness> MapList(IEnumerable<TafsilNumberBusiness> source, List<TafsilNumberBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web to business: only three properties are set. On a reused destination, Guid, Prefix
        /// and CalcedNumber keep whatever it already held; on a new object they stay at
        /// TafsilNumberBusiness's defaults.
        /// </summary>
        public TafsilNumberBusiness Map(WebTafsilNumbers source, TafsilNumberBusiness destination = null)
        {
            try
            {
                if (null == source)
                {
                    destination = null;
                    return (destination);
                }

                destination = destination ?? new TafsilNumberBusiness();

                destination.TafsilGuid = source.TafsilGuid;
                destination.Title = source.Title;
                destination.OriginalNumber = source.OriginalNumber;
            }
            catch (Exception ex)
            {
                // The exception is swallowed, so the method returns the destination with only the
                // properties assigned before the failure.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// The element types of source and destination select the web-to-business overload for each
        /// item.
        /// </summary>
        public List<TafsilNumberBusiness> MapList(IEnumerable<WebTafsilNumbers> source, List<TafsilNumberBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
