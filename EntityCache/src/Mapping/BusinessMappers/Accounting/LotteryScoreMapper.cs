/*
 * Copies lottery score records field by field between LotteryScoreBusiness and WebLotteryScore,
 * and from one LotteryScoreBusiness to another. Each of the three Map overloads writes the same
 * nine fields, Score among them. Each fills a supplied destination in place or creates a new one.
 * A null source gives null, and any exception is logged through WebErrorLog while the destination
 * reached so far is still returned. The MapList overloads send sequences, with this mapper, to
 * MapperUtilities.MapList.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// Two pairings take LotteryScoreBusiness as their source. To resolve, a Map or MapList call
    /// must give its destination with a type, for example (WebLotteryScore)null.
    /// </summary>
    public class LotteryScoreMapper : IItemMapper<LotteryScoreBusiness, WebLotteryScore>, IItemMapper<LotteryScoreBusiness, LotteryScoreBusiness>, IItemMapper<WebLotteryScore, LotteryScoreBusiness>
    {
        /// <summary>
        /// A single instance created at type initialization. With no fields, each call depends only
        /// on its arguments.
        /// </summary>
        public static LotteryScoreMapper Instance { get; private set; } = new LotteryScoreMapper();

        /// <summary>
        /// Outgoing copy. Score and Status pass through unchanged, with no check of their values.
        /// </summary>
        public WebLotteryScore Map(LotteryScoreBusiness source, WebLotteryScore destination = null)
        {
            try
            {
                // A null source returns null and leaves any supplied destination untouched.
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                // A supplied destination is overwritten and returned as the same reference.
                // Otherwise a fresh WebLotteryScore is created.
                destination = destination != null ? destination : new WebLotteryScore();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.OrderGuid = source.OrderGuid;
                destination.DateM = source.DateM;
                destination.CusGuid = source.CusGuid;
                destination.CashierGuid = source.CashierGuid;
                destination.Score = source.Score;
                destination.Description = source.Description;
                destination.Status = source.Status;
            }
            catch (Exception exc)
            {
                // Exceptions are logged, not rethrown. Fields already assigned keep the copied
                // values, the later ones keep their old values, and the destination is returned
                // anyway.
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }
        
        /// <summary>
        /// Business-to-Business copy. Passing an existing object refreshes its nine fields in
        /// place.
        /// </summary>
        public LotteryScoreBusiness Map(LotteryScoreBusiness source,LotteryScoreBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                // Passing the source as its own destination copies each field onto itself and
                // returns it.
                destination = destination != null ? destination : new LotteryScoreBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.OrderGuid = source.OrderGuid;
                destination.DateM = source.DateM;
                destination.CusGuid = source.CusGuid;
                destination.CashierGuid = source.CashierGuid;
                destination.Score = source.Score;
                destination.Description = source.Description;
                destination.Status = source.Status;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }
        
        /// <summary>
        /// Incoming copy of the same nine fields, so a score mapped to WebLotteryScore and back
        /// keeps every copied value.
        /// </summary>
        public LotteryScoreBusiness Map(WebLotteryScore source, LotteryScoreBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination != null ? destination : new LotteryScoreBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.OrderGuid = source.OrderGuid;
                destination.DateM = source.DateM;
                destination.CusGuid = source.CusGuid;
                destination.CashierGuid = source.CashierGuid;
                destination.Score = source.Score;
                destination.Description = source.Description;
                destination.Status = source.Status;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }

        public List<WebLotteryScore> MapList(IEnumerable<LotteryScoreBusiness> source, List<WebLotteryScore> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Shares its source type with the overload above. Only the destination list's type chooses
        /// between them.
        /// </summary>
        public List<LotteryScoreBusiness> MapList(IEnumerable<LotteryScoreBusiness> source, List<LotteryScoreBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<LotteryScoreBusiness> MapList(IEnumerable<WebLotteryScore> source, List<LotteryScoreBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
