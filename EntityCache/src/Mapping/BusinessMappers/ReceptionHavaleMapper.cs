/*
 * Copies reception transfer records field by field between the business type, the PacketParser web
 * type and another business instance. Each Map overload treats a null source the same way: it
 * returns null regardless of the destination. Otherwise it reuses the given destination or creates
 * one, then copies the same nineteen fields, from Guid through DecimalGuid. Exceptions are logged
 * and swallowed, so a failure returns a partly filled object rather than throwing. The MapList
 * overloads pass collections to MapperUtilities.MapList with this mapper as the element converter;
 * ReceptionMapper calls the business-to-web list form for a reception's ListBank.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
namespace EntityCache.Mapping.BusinessMappers
{
    public class ReceptionHavaleMapper :
        IItemMapper<ReceptionHavaleBusiness, WebReceptionHavale>,
        IItemMapper<ReceptionHavaleBusiness, ReceptionHavaleBusiness>,
        IItemMapper<WebReceptionHavale, ReceptionHavaleBusiness>
    {
        /// <summary>
        /// There are no instance fields, so one shared mapper is enough for every call, including
        /// those made from ReceptionMapper.
        /// </summary>
        public static ReceptionHavaleMapper Instance { get; private set; } = new ReceptionHavaleMapper();

        #region Map To
        /// <summary>
        /// All nineteen fields are copied by direct assignment, with no nested lists. A reused
        /// destination therefore has every one of those fields replaced, and nothing else on it
        /// changes.
        /// </summary>
        public WebReceptionHavale Map(ReceptionHavaleBusiness source, WebReceptionHavale destination = null)
        {
            try
            {
                // A null source returns null even when a destination was supplied. The caller's
                // destination object is left exactly as it was.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new WebReceptionHavale();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Date = source.Date;
                destination.MasterGuid = source.MasterGuid;
                destination.Description = source.Description;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.Number = source.Number;
                destination.Price = source.Price;
                destination.Type = source.Type;
                destination.TerminalId = source.TerminalId;
                destination.PAN = source.PAN;
                destination.STAN = source.STAN;
                destination.RRN = source.RRN;
                destination.MerchantId = source.MerchantId;
                destination.MessageId = source.MessageId;
                destination.DateTasviye = source.DateTasviye;
                destination.Qt = source.Qt;
                destination.DecimalGuid = source.DecimalGuid;
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown. Fields assigned before the failing
                // line keep the new values, and those after it keep their old ones.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Passing this as the converter makes MapperUtilities.MapList call the business-to-web Map
        /// above for each element.
        /// </summary>
        public List<WebReceptionHavale> MapList(
            IEnumerable<ReceptionHavaleBusiness> source,
            List<WebReceptionHavale> destination = null) => MapperUtilities.MapList(source, this, destination);
        #endregion


        #region Map To
        /// <summary>
        /// Copies business onto business with the same nineteen fields in the same order as the web
        /// mapping.
        /// </summary>
        public ReceptionHavaleBusiness Map(ReceptionHavaleBusiness source, ReceptionHavaleBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new ReceptionHavaleBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Date = source.Date;
                destination.MasterGuid = source.MasterGuid;
                destination.Description = source.Description;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.Number = source.Number;
                destination.Price = source.Price;
                destination.Type = source.Type;
                destination.TerminalId = source.TerminalId;
                destination.PAN = source.PAN;
                destination.STAN = source.STAN;
                destination.RRN = source.RRN;
                destination.MerchantId = source.MerchantId;
                destination.MessageId = source.MessageId;
                destination.DateTasviye = source.DateTasviye;
                destination.Qt = source.Qt;
                destination.DecimalGuid = source.DecimalGuid;
            }
            catch (Exception ex)
            {
                // The failure is only logged; the partly copied destination is returned below.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        public List<ReceptionHavaleBusiness> MapList(
            IEnumerable<ReceptionHavaleBusiness> source,
            List<ReceptionHavaleBusiness> destination = null) => MapperUtilities.MapList(source, this, destination);
        #endregion


        #region Map Back
        /// <summary>
        /// Copies back from the web type using the same nineteen assignments, so a
        /// business-to-web-to-business round trip carries the same field values.
        /// </summary>
        public ReceptionHavaleBusiness Map(WebReceptionHavale source, ReceptionHavaleBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new ReceptionHavaleBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Date = source.Date;
                destination.MasterGuid = source.MasterGuid;
                destination.Description = source.Description;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.Number = source.Number;
                destination.Price = source.Price;
                destination.Type = source.Type;
                destination.TerminalId = source.TerminalId;
                destination.PAN = source.PAN;
                destination.STAN = source.STAN;
                destination.RRN = source.RRN;
                destination.MerchantId = source.MerchantId;
                destination.MessageId = source.MessageId;
                destination.DateTasviye = source.DateTasviye;
                destination.Qt = source.Qt;
                destination.DecimalGuid = source.DecimalGuid;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Incoming web lists are converted element by element through the Map back overload above.
        /// </summary>
        public List<ReceptionHavaleBusiness> MapList(
            IEnumerable<WebReceptionHavale> source,
            List<ReceptionHavaleBusiness> destination = null) => MapperUtilities.MapList(source, this, destination);
        #endregion
    }
}
