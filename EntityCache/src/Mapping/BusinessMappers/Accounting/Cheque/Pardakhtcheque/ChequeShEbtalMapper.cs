/*
 * Copies four fields (Guid, Modified, DateM, UserGuid) between ChequeSHEbtalBusiness and
 * WebChequeShEbtal in both directions, and between two business objects. Each Map overload returns
 * null for a null source. Otherwise it fills the caller's destination or a freshly created one and
 * returns it. Any exception is logged through WebErrorLog and does not propagate. The MapList
 * overloads feed sequences through MapperUtilities.MapList with this mapper as the per-item
 * converter.
 */
using System;
using System.Collections.Generic;
using PacketParser.Mapping;
using PacketParser.Entities;
using EntityCache.Business.Accounting.Cheque.Pardakhtcheque;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Pardakhtcheque
{
    public class ChequeShEbtalMapper : IItemMapper<ChequeSHEbtalBusiness, WebChequeShEbtal>
                                              , IItemMapper<ChequeSHEbtalBusiness, ChequeSHEbtalBusiness>
                                              , IItemMapper<WebChequeShEbtal, ChequeSHEbtalBusiness>
    {
        /// <summary>
        /// Shared, stateless instance built once when the type is initialized; only this class can
        /// reassign it.
        /// </summary>
        public static ChequeShEbtalMapper Instance { get; private set; } = new ChequeShEbtalMapper();
        #region "ChequeShEbtal Business To WebChequeShEbtal"
        /// <summary>
        /// Only these four members are assigned, so any other values already on a reused
        /// destination survive the call.
        /// </summary>
        public WebChequeShEbtal Map(ChequeSHEbtalBusiness source, WebChequeShEbtal destination = null)
        {
            try {
                // The caller's destination is neither cleared nor returned here; a null source
                // always maps to a null result.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Passing an existing object makes the mapping update it in place, and the return
                // value is that same reference.
                destination = destination ?? new WebChequeShEbtal { };


                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;

                return destination;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex , "" , "Map"); }
            // After logging, the method hands back destination as it stood when the failure
            // happened rather than rethrowing.
            return destination;
        }

        #endregion

        #region "ChequeShEbtal source To ChequeShEbtal"

        /// <summary>
        /// Business-to-business copy of the same four fields; passing one object as both arguments
        /// just reassigns each field to itself.
        /// </summary>
        public ChequeSHEbtalBusiness Map(ChequeSHEbtalBusiness source, ChequeSHEbtalBusiness destination = null)
        {
            try {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ChequeSHEbtalBusiness { };
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                return destination;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex , "" , "Map"); }
            return destination;
        }

        #endregion

        #region "WebChequeShEbtal To ChequeShEbtal"
        /// <summary>
        /// Web-to-business direction, mirroring the first overload field for field.
        /// </summary>
        public ChequeSHEbtalBusiness Map(WebChequeShEbtal source, ChequeSHEbtalBusiness destination = null)
        {
            try {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ChequeSHEbtalBusiness { };

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                return destination;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex , "" , "Map"); }
            return destination;
        }
        #endregion

        #region "List Methods"
        /// <summary>
        /// Each list overload delegates to MapperUtilities.MapList with this instance; the element
        /// types of source and destination are what distinguish the three.
        /// </summary>
        public List<ChequeSHEbtalBusiness> MapList(IEnumerable<WebChequeShEbtal> source, List<ChequeSHEbtalBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<WebChequeShEbtal> MapList(IEnumerable<ChequeSHEbtalBusiness> source, List<WebChequeShEbtal> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<ChequeSHEbtalBusiness> MapList(IEnumerable<ChequeSHEbtalBusiness> source, List<ChequeSHEbtalBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion

        public ChequeShEbtalMapper() { }
    }

}
