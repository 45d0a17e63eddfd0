/*
 * Copies cashier records between CashierBussiness and WebCashier in both directions, and from one
 * CashierBussiness to another. Each cashier overload also rebuilds the nested CashierTime list
 * through this mapper's own CashierTime overload. A null source gives null. Otherwise the given
 * destination is filled in place, or a new one is created. The MapList methods delegate to
 * MapperUtilities.MapList, passing this mapper as the per-item mapper, and they include the
 * CashierTime list that the cashier overloads use.
 */
using System;
using PacketParser.Mapping;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// The fourth interface, CashierTime to CashierTime, exists so the cashier overloads can map
    /// their CashierTime collections with this same object.
    /// </summary>
    public class CashierMapper : IItemMapper<CashierBussiness, WebCashier>,
                              IItemMapper<CashierBussiness, CashierBussiness>,
	                          IItemMapper<WebCashier, CashierBussiness>,
	                          IItemMapper<CashierTime, CashierTime>
    {
         #region Instance

        /// <summary>
        /// One shared instance with no fields, so concurrent callers have no state in common.
        /// </summary>
        public static CashierMapper Instance { get; private set; } = new CashierMapper();

        #endregion

        /// <summary>
        /// Business-to-web direction. If a destination is supplied it is overwritten and returned;
        /// otherwise a new WebCashier is built. Name, UserName, Pass and the other scalar
        /// properties are assigned one by one.
        /// </summary>
        public WebCashier Map(CashierBussiness source, WebCashier destination = null)
        {
            try
            {
                // A null source returns null, and any destination that was passed is left as it
                // was.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new WebCashier();
                ////////////////////////
                destination.Guid = source.Guid;
                destination.UserGuid = source.UserGuid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.UserName = source.UserName;
                destination.Pass = source.Pass;
                destination.Description = source.Description;
                destination.Status = source.Status;
                // A new empty List<CashierTime> is passed as the target, so the destination's
                // previous CashierTime list is not reused; the property is replaced by whatever
                // MapList returns. Because this step comes before DateM, an exception here is
                // logged and leaves DateM uncopied.
                destination.CashierTime = this.MapList(source?.CashierTime, new List<CashierTime>());
                destination.DateM = source.DateM;
            }
            catch (Exception exp)
            {
                // The exception is logged and swallowed, and the partly filled destination is
                // returned.
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Copies one CashierBussiness onto another, including a CashierTime list rebuilt the same
        /// way as above.
        /// </summary>
        public CashierBussiness Map(CashierBussiness source, CashierBussiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new CashierBussiness();
                ////////////////////////
                destination.Guid = source.Guid;
                destination.UserGuid = source.UserGuid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.UserName = source.UserName;
                destination.Pass = source.Pass;
                destination.Description = source.Description;
                destination.Status = source.Status;
                destination.CashierTime = this.MapList(source?.CashierTime, new List<CashierTime>());
                destination.DateM = source.DateM;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Web-to-business direction, with the same property order and the same nested CashierTime
        /// step.
        /// </summary>
        public CashierBussiness Map(WebCashier source, CashierBussiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new CashierBussiness();
                ////////////////////////
                destination.Guid = source.Guid;
                destination.UserGuid = source.UserGuid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.UserName = source.UserName;
                destination.Pass = source.Pass;
                destination.Description = source.Description;
                destination.Status = source.Status;
                destination.CashierTime = this.MapList(source?.CashierTime, new List<CashierTime>());
                destination.DateM = source.DateM;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Copies only DTime1 and DTime2. It is the per-item mapper that MapList uses when the
        /// cashier overloads rebuild CashierTime lists.
        /// </summary>
        public CashierTime Map(CashierTime source, CashierTime destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new CashierTime();
                ////////////////////////
                destination.DTime1 = source.DTime1;
                destination.DTime2 = source.DTime2;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<CashierBussiness> MapList(IEnumerable<WebCashier> source, List<CashierBussiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

		public List<CashierBussiness> MapList(IEnumerable<CashierBussiness> source, List<CashierBussiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

		public List<WebCashier> MapList(IEnumerable<CashierBussiness> source, List<WebCashier> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

		/// <summary>
		/// Chosen by the cashier overloads for their nested CashierTime lists, with this mapper
		/// supplying the CashierTime overload.
		/// </summary>
		public List<CashierTime> MapList(IEnumerable<CashierTime> source, List<CashierTime> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
