/*
 * Copies cashier log entries between CashiersLogBusiness and WebCashierLog in both directions, and
 * from one CashiersLogBusiness to another. Every Map overload returns null for a null source.
 * Otherwise it fills the given destination in place, or a new object, with the same thirteen
 * properties in the same order. The three MapList methods pass a whole sequence and this mapper to
 * MapperUtilities.MapList. The shared Instance holds no state.
 */
using System;
using PacketParser.Mapping;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// The three IItemMapper implementations are the directions MapList can pass on;
    /// CashiersLogBusiness to itself gives a copy.
    /// </summary>
    public class CashierLogMapper : IItemMapper<CashiersLogBusiness, WebCashierLog>,
                              IItemMapper<CashiersLogBusiness, CashiersLogBusiness>,
	                          IItemMapper<WebCashierLog, CashiersLogBusiness>
    {
         #region Instance

        /// <summary>
        /// Single shared instance, created on first use; nothing outside the class can replace it.
        /// </summary>
        public static CashierLogMapper Instance { get; private set; } = new CashierLogMapper();

        #endregion

        /// <summary>
        /// Business-to-web direction: Map(log) builds a new WebCashierLog, while Map(log, existing)
        /// overwrites existing and returns that same object.
        /// </summary>
        public WebCashierLog Map(CashiersLogBusiness source, WebCashierLog destination = null)
        {
            // Because the copy runs inside the try, an exception stops it part way through: the
            // earlier properties are already set, the later ones are not, and destination is still
            // returned.
            try
            {
                // Null in gives null out, even if a destination was passed; that object is not
                // modified.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new WebCashierLog();
                ////////////////////////
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.SanadGuid = source.SanadGuid;
                destination.SanadType = source.SanadType;
                destination.Title = source.Title;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.CashierGuid = source.CashierGuid;
                // Ser_OLD and Ser_New are copied as two separate values, each to its namesake.
                destination.Ser_OLD = source.Ser_OLD;
                destination.Ser_New = source.Ser_New;
                destination.Action = source.Action;
                destination.Part = source.Part;
            }
            catch (Exception exp)
            {
                // The exception is logged and not rethrown, so the caller only gets the object
                // back.
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Copies one CashiersLogBusiness onto another, or onto a new one when no destination is
        /// passed.
        /// </summary>
        public CashiersLogBusiness Map(CashiersLogBusiness source, CashiersLogBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new CashiersLogBusiness();
                ////////////////////////
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.SanadGuid = source.SanadGuid;
                destination.SanadType = source.SanadType;
                destination.Title = source.Title;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.CashierGuid = source.CashierGuid;
                destination.Ser_OLD = source.Ser_OLD;
                destination.Ser_New = source.Ser_New;
                destination.Action = source.Action;
                destination.Part = source.Part;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Web-to-business direction, the reverse of the first overload. Its property list matches
        /// the others, so a property missing from one overload is lost on a round trip.
        /// </summary>
        public CashiersLogBusiness Map(WebCashierLog source, CashiersLogBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new CashiersLogBusiness();
                ////////////////////////
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.SanadGuid = source.SanadGuid;
                destination.SanadType = source.SanadType;
                destination.Title = source.Title;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.CashierGuid = source.CashierGuid;
                destination.Ser_OLD = source.Ser_OLD;
                destination.Ser_New = source.Ser_New;
                destination.Action = source.Action;
                destination.Part = source.Part;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Turns a sequence of WebCashierLog into CashiersLogBusiness items by delegating to
        /// MapperUtilities.MapList with this mapper.
        /// </summary>
        public List<CashiersLogBusiness> MapList(IEnumerable<WebCashierLog> source, List<CashiersLogBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

		/// <summary>
		/// List version of the business-to-business copy.
		/// </summary>
		public List<CashiersLogBusiness> MapList(IEnumerable<CashiersLogBusiness> source, List<CashiersLogBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

		/// <summary>
		/// List version of the business-to-web direction.
		/// </summary>
		public List<WebCashierLog> MapList(IEnumerable<CashiersLogBusiness> source, List<WebCashierLog> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
