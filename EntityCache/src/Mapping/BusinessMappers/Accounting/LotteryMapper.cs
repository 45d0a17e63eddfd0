/*
 * Copies Lottery records field by field between LotteryBusiness and WebLottery, and from one
 * LotteryBusiness to another. All three Map overloads write the same nine fields, from Guid and
 * Modified through Status and Description. Each reuses a supplied destination or creates one, and
 * gives null for a null source. Exceptions are logged through WebErrorLog, and the partly filled
 * destination is still returned. The three MapList overloads pass each sequence with this mapper
 * to MapperUtilities.MapList.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// LotteryBusiness is the source in two pairings. Calls that leave out the destination are
    /// ambiguous between them, so callers supply a typed destination or a cast null.
    /// </summary>
    public class LotteryMapper : IItemMapper<LotteryBusiness, WebLottery>, IItemMapper<LotteryBusiness, LotteryBusiness>, IItemMapper<WebLottery, LotteryBusiness>
    {
        /// <summary>
        /// One shared, field-less instance. Calls share no state through it.
        /// </summary>
        public static LotteryMapper Instance { get; private set; } = new LotteryMapper();

        /// <summary>
        /// Copies one business record onto another. A supplied destination is changed in place and
        /// returned.
        /// </summary>
        public LotteryBusiness Map(LotteryBusiness source,LotteryBusiness destination = null)
        {
            try
            {
                // Null in gives null out, whatever destination was passed. That destination stays
                // unchanged.
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                // Only a missing destination causes a new LotteryBusiness to be allocated.
                destination = destination != null ? destination : new LotteryBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.OrderGuid = source.OrderGuid;
                destination.CusGuid = source.CusGuid;
                destination.CashierGuid = source.CashierGuid;
                destination.PardakhtGuid = source.PardakhtGuid;
                destination.DateM = source.DateM;
                destination.Status = source.Status;
                destination.Description = source.Description;
            }
            catch (Exception exc)
            {
                // Logged instead of rethrown. If the third assignment throws, Guid and Modified
                // are already copied, and the record is returned in that state.
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }
        
        /// <summary>
        /// Brings a web record into business form using the same nine fields, so a record sent out
        /// as WebLottery and mapped back carries identical values.
        /// </summary>
        public LotteryBusiness Map(WebLottery source, LotteryBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination != null ? destination : new LotteryBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.OrderGuid = source.OrderGuid;
                destination.CusGuid = source.CusGuid;
                destination.CashierGuid = source.CashierGuid;
                destination.PardakhtGuid = source.PardakhtGuid;
                destination.DateM = source.DateM;
                destination.Status = source.Status;
                destination.Description = source.Description;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }
        
        /// <summary>
        /// Outgoing copy to the web type. It writes the same nine fields as the incoming copy, in
        /// the same order.
        /// </summary>
        public WebLottery Map(LotteryBusiness source, WebLottery destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination != null ? destination : new WebLottery();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.OrderGuid = source.OrderGuid;
                destination.CusGuid = source.CusGuid;
                destination.CashierGuid = source.CashierGuid;
                destination.PardakhtGuid = source.PardakhtGuid;
                destination.DateM = source.DateM;
                destination.Status = source.Status;
                destination.Description = source.Description;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }

        /// <summary>
        /// The element types of source and destination choose which pairing MapperUtilities.MapList
        /// works with.
        /// </summary>
        public List<LotteryBusiness> MapList(IEnumerable<WebLottery> source, List<LotteryBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<LotteryBusiness> MapList(IEnumerable<LotteryBusiness> source, List<LotteryBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Shares its source type with the Business-to-Business list overload above. The
        /// destination list's type is what separates the two calls.
        /// </summary>
        public List<WebLottery> MapList(IEnumerable<LotteryBusiness> source, List<WebLottery> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
