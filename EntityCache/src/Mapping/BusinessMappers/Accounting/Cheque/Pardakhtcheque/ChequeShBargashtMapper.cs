/*
 * Copies six fields (Guid, Modified, SanadSt, SanadNo, DateM, UserGuid) between
 * ChequeSHBargashtBussiness and WebChequeShBargasht in both directions, and from one business
 * object into another. Every Map overload follows the same path. A null source yields null;
 * otherwise the given destination is filled in place, or a new one is created, and the filled
 * object is returned. Exceptions are logged through WebErrorLog instead of being rethrown. The
 * MapList methods pass whole sequences to MapperUtilities.MapList along with this mapper.
 */
using System;
using System.Collections.Generic;
using PacketParser.Mapping;
using PacketParser.Entities;
using EntityCache.Business.Accounting.Cheque.Pardakhtcheque;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Pardakhtcheque
{
    public class ChequeShBargashtMapper : IItemMapper<ChequeSHBargashtBussiness, WebChequeShBargasht>
                                              , IItemMapper<ChequeSHBargashtBussiness, ChequeSHBargashtBussiness>
                                              , IItemMapper<WebChequeShBargasht, ChequeSHBargashtBussiness>
    {
        /// <summary>
        /// The class has no instance fields, so one shared instance can serve every caller; the
        /// setter is private, but the public constructor still allows separate instances.
        /// </summary>
        public static ChequeShBargashtMapper Instance { get; private set; } = new ChequeShBargashtMapper();
        #region "ChequeShBargasht Business To WebChequeShBargasht"
        /// <summary>
        /// Only the six listed fields are written, so a reused destination keeps the values of any
        /// other members it has.
        /// </summary>
        public WebChequeShBargasht Map(ChequeSHBargashtBussiness source, WebChequeShBargasht destination = null)
        {
            try {
                // A null source returns null, not the caller's destination: Map(null, existing)
                // gives null and leaves existing unchanged.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // When a destination is passed, it is filled and returned as the same reference; a
                // new object is allocated only when it is null.
                destination = destination ?? new WebChequeShBargasht { };


                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.SanadSt = source.SanadSt;
                destination.SanadNo = source.SanadNo;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;

                return destination;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex , "" , "Map"); }
            // Reached only after the exception has been logged; it returns whatever destination
            // refers to at that moment instead of throwing.
            return destination;
        }

        #endregion

        #region "ChequeShBargasht source To ChequeShBargasht"

        public ChequeSHBargashtBussiness Map(ChequeSHBargashtBussiness source, ChequeSHBargashtBussiness destination = null)
        {
            try {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ChequeSHBargashtBussiness { };
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.SanadSt = source.SanadSt;
                destination.SanadNo = source.SanadNo;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                return destination;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex , "" , "Map"); }
            return destination;
        }

        #endregion

        #region "WebChequeShBargasht To ChequeShBargasht"
        /// <summary>
        /// Reverse of the first overload, with the same null and reuse rules; the web object's six
        /// fields are read into a business object.
        /// </summary>
        public ChequeSHBargashtBussiness Map(WebChequeShBargasht source, ChequeSHBargashtBussiness destination = null)
        {
            try {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ChequeSHBargashtBussiness { };

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.SanadSt = source.SanadSt;
                destination.SanadNo = source.SanadNo;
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
        /// The three overloads differ only in element types; each passes this instance as the item
        /// mapper, so the per-item null and reuse rules above apply to every element.
        /// </summary>
        public List<WebChequeShBargasht> MapList(IEnumerable<ChequeSHBargashtBussiness> source, List<WebChequeShBargasht> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<ChequeSHBargashtBussiness> MapList(IEnumerable<ChequeSHBargashtBussiness> source, List<ChequeSHBargashtBussiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<ChequeSHBargashtBussiness> MapList(IEnumerable<WebChequeShBargasht> source, List<ChequeSHBargashtBussiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion

        public ChequeShBargashtMapper() { }
    }

}
