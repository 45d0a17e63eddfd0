/*
 * Copies PardakhtBank records between PardakhtBankBusiness and WebPardakhtBank in both directions,
 * and from one PardakhtBankBusiness into another. Each Map overload copies the same ten properties
 * into the given destination or a new object: Guid, Modified, DateM, Description, Number, Price,
 * TafsilGuid, MoeinGuid, DecimalGuid and MasterGuid. The MapList overloads hand sequences to
 * MapperUtilities.MapList together with this mapper. Instance is a single shared object with no
 * instance fields, so nothing carries over between calls.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers
{
    public class PardakhtBankMapper :
        IItemMapper<PardakhtBankBusiness, WebPardakhtBank> ,
        IItemMapper<PardakhtBankBusiness, PardakhtBankBusiness> ,
        IItemMapper<WebPardakhtBank, PardakhtBankBusiness>
    {
        public static PardakhtBankMapper Instance { get; private set; } = new PardakhtBankMapper();
        /// <summary>
        /// A null source returns null, and the passed destination is not returned. On an exception
        /// the error goes to WebErrorLog, and the method still returns the destination, possibly
        /// half-copied. A failure at Price would leave Guid through Number updated, while Price and
        /// the three Guid-named properties after it stay unchanged.
        /// </summary>
        public WebPardakhtBank Map(PardakhtBankBusiness source, WebPardakhtBank destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }
                destination = destination ?? new WebPardakhtBank();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateM = source.DateM;
                destination.Description = source.Description;
                destination.Number = source.Number;
                destination.Price = source.Price;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.DecimalGuid = source.DecimalGuid;
                destination.MasterGuid = source.MasterGuid;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<WebPardakhtBank> MapList(IEnumerable<PardakhtBankBusiness> source, List<WebPardakhtBank> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }

        /// <summary>
        /// Without a destination this builds an independent PardakhtBankBusiness holding the same
        /// ten values. With one, that object's ten properties are overwritten and its other members
        /// are left alone.
        /// </summary>
        public PardakhtBankBusiness Map(PardakhtBankBusiness source, PardakhtBankBusiness destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }
                destination = destination ?? new PardakhtBankBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateM = source.DateM;
                destination.Description = source.Description;
                destination.Number = source.Number;
                destination.Price = source.Price;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.DecimalGuid = source.DecimalGuid;
                destination.MasterGuid = source.MasterGuid;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<PardakhtBankBusiness> MapList(IEnumerable<PardakhtBankBusiness> source, List<PardakhtBankBusiness> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }
        /// <summary>
        /// Values are copied without any check, so a Price, Number or any of the Guid-named
        /// properties from a WebPardakhtBank lands in the business object exactly as received.
        /// </summary>
        public PardakhtBankBusiness Map(WebPardakhtBank source, PardakhtBankBusiness destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }
                destination = destination ?? new PardakhtBankBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateM = source.DateM;
                destination.Description = source.Description;
                destination.Number = source.Number;
                destination.Price = source.Price;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.DecimalGuid = source.DecimalGuid;
                destination.MasterGuid = source.MasterGuid;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// This instance is passed as the mapper for WebPardakhtBank-to-PardakhtBankBusiness items.
        /// Null or empty input handling is left to MapperUtilities.MapList.
        /// </summary>
        public List<PardakhtBankBusiness> MapList(IEnumerable<WebPardakhtBank> source, List<PardakhtBankBusiness> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }
    }
}
