/*
 * Maps FareOrderCredit records between the business and wire types, and the set of properties
 * assigned differs by direction. Business to wire assigns nine values, including TafsilName,
 * TafsilCode and MoeinName. Business to business assigns six and leaves out those three. Wire to
 * business assigns five and leaves out those three and Modified. As a result, a record sent to the
 * wire type and mapped back into a new business object keeps only Guid, TafsilGuid, MoeinGuid,
 * Status and ViewOrder. Lists go through MapperUtilities.MapList with this mapper.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class FareOrderCreditMapper : IItemMapper<FareOrderCreditBusiness, WebFareOrderCredit>,
                                         IItemMapper<FareOrderCreditBusiness, FareOrderCreditBusiness>,
                                         IItemMapper<WebFareOrderCredit, FareOrderCreditBusiness>
    {
        /// <summary>
        /// Shared instance. The class keeps no fields between calls.
        /// </summary>
        public static FareOrderCreditMapper Instance { get; private set; } = new FareOrderCreditMapper();

        /// <summary>
        /// This is the only direction that assigns TafsilName, TafsilCode and MoeinName, so wire
        /// objects get those values here.
        /// </summary>
        public WebFareOrderCredit Map(FareOrderCreditBusiness source, WebFareOrderCredit destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebFareOrderCredit();

                destination.Guid = source.Guid;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.Status = source.Status;
                destination.ViewOrder = source.ViewOrder;
                destination.TafsilName = source.TafsilName;
                destination.TafsilCode = source.TafsilCode;
                destination.MoeinName = source.MoeinName;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // The exception is logged, and the partly assigned destination is still returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Assigns six of the nine properties used by the wire mapping. On a reused destination,
        /// TafsilName, TafsilCode and MoeinName keep their old values; on a new one they stay at
        /// their defaults.
        /// </summary>
        public FareOrderCreditBusiness Map(FareOrderCreditBusiness source, FareOrderCreditBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new FareOrderCreditBusiness();

                destination.Guid = source.Guid;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.Status = source.Status;
                destination.ViewOrder = source.ViewOrder;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Modified is also not assigned here. A business object built from wire data therefore has
        /// Modified at its default, and a reused one keeps its own Modified.
        /// </summary>
        public FareOrderCreditBusiness Map(WebFareOrderCredit source, FareOrderCreditBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new FareOrderCreditBusiness();

                destination.Guid = source.Guid;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.Status = source.Status;
                destination.ViewOrder = source.ViewOrder;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// This overload and the next share the source type, so if destination is left out the
        /// compiler cannot choose between them. Pass a typed list.
        /// </summary>
        public List<WebFareOrderCredit> MapList(IEnumerable<FareOrderCreditBusiness> source, List<WebFareOrderCredit> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<FareOrderCreditBusiness> MapList(IEnumerable<FareOrderCreditBusiness> source, List<FareOrderCreditBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<FareOrderCreditBusiness> MapList(IEnumerable<WebFareOrderCredit> source, List<FareOrderCreditBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
