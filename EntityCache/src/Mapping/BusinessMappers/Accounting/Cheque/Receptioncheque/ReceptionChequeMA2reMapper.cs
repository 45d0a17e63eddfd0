/*
 * Copies seven fields (Guid, Modified, TafsilGuid, MoeinGuid, UserGuid, ReceptionDate,
 * Is_Enteghali) into and out of ReceptionChequeMA2reBusiness. The business object can be copied to
 * WebReceptionChequeMA2re. It can also be filled from the web type, from another business object,
 * or from the ReceptionChequeMA2re entity. The entity is only ever a source: no overload produces
 * one. Each Map overload returns null for a null source, and otherwise fills the given destination
 * or a new one. Exceptions are logged through WebErrorLog and swallowed. The MapList methods run
 * sequences of each source type through MapperUtilities.MapList with this mapper.
 */
using System;
using System.Collections.Generic;
using PacketParser.Mapping;
using PacketParser.Entities;
using EntityCache.Business.Accounting.Cheque.Receptioncheque;
using EntityCache.Entities.Accounting.Cheque.Receptioncheque;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Receptioncheque
{
    public class ReceptionChequeMA2reMapper : IItemMapper<ReceptionChequeMA2reBusiness, WebReceptionChequeMA2re>
                                              , IItemMapper<ReceptionChequeMA2reBusiness, ReceptionChequeMA2reBusiness>
                                              , IItemMapper<WebReceptionChequeMA2re, ReceptionChequeMA2reBusiness>
                                              , IItemMapper<ReceptionChequeMA2re , ReceptionChequeMA2reBusiness>
    {
        /// <summary>
        /// One shared instance is enough because the class holds no fields; the private setter
        /// stops outside code from replacing it.
        /// </summary>
        public static ReceptionChequeMA2reMapper Instance { get; private set; } = new ReceptionChequeMA2reMapper();
        #region "ReceptionChequeMA2re Business To WebReceptionChequeMA2re"
        /// <summary>
        /// Only these seven members are written, so a reused destination keeps any other values it
        /// already had.
        /// </summary>
        public WebReceptionChequeMA2re Map(ReceptionChequeMA2reBusiness source, WebReceptionChequeMA2re destination = null)
        {
            try {
                // A null source always yields null, even when a destination was supplied; that
                // destination is left as it was.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A supplied destination is filled in place and returned as the same reference; a
                // new object is made only when none is given.
                destination = destination ?? new WebReceptionChequeMA2re { };

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.UserGuid = source.UserGuid;
                destination.ReceptionDate = source.ReceptionDate;
                destination.Is_Enteghali = source.Is_Enteghali;

                return destination;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex , "" , "Map"); }
            return destination;
        }

        #endregion

        #region "ReceptionChequeMA2re source To ReceptionChequeMA2reBusiness"

        /// <summary>
        /// Unlike the other overloads, destination has no default value, so callers must pass an
        /// argument explicitly, even if it is null, in which case a new object is created.
        /// </summary>
        public ReceptionChequeMA2reBusiness Map(ReceptionChequeMA2reBusiness source, ReceptionChequeMA2reBusiness destination)
        {
            try {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ReceptionChequeMA2reBusiness { };
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.UserGuid = source.UserGuid;
                destination.ReceptionDate = source.ReceptionDate;
                destination.Is_Enteghali = source.Is_Enteghali;
                return destination;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex , "" , "Map"); }
            // Reached only after logging; returns destination in whatever state it had reached
            // instead of propagating the exception.
            return destination;
        }

        #endregion

        #region "WebReceptionChequeMA2re To ReceptionChequeMA2re"

        /// <summary>
        /// Web-to-business direction; it applies the same seven assignments and the same null and
        /// reuse rules as the business-to-web overload.
        /// </summary>
        public ReceptionChequeMA2reBusiness Map(WebReceptionChequeMA2re source, ReceptionChequeMA2reBusiness destination = null)
        {
            try {                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ReceptionChequeMA2reBusiness { };

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.UserGuid = source.UserGuid;
                destination.ReceptionDate = source.ReceptionDate;
                destination.Is_Enteghali = source.Is_Enteghali;
                return destination;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex , "" , "Map"); }
            return destination;
        }
        #endregion

        #region "ReceptionChequeMA2re Entity To ReceptionChequeMA2re"
        /// <summary>
        /// Entity-to-business conversion; the entity type comes from EntityCache.Entities, and the
        /// same seven fields are copied.
        /// </summary>
        public ReceptionChequeMA2reBusiness Map(ReceptionChequeMA2re source, ReceptionChequeMA2reBusiness destination = null)
        {
            try {                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ReceptionChequeMA2reBusiness { };

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.UserGuid = source.UserGuid;
                destination.ReceptionDate = source.ReceptionDate;
                destination.Is_Enteghali = source.Is_Enteghali;
                return destination;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex , "" , "Map"); }
            return destination;
        }
        #endregion


        #region "List Methods"
        /// <summary>
        /// All four list overloads delegate to MapperUtilities.MapList with this instance; they
        /// differ only in the source and destination element types.
        /// </summary>
        public List<WebReceptionChequeMA2re> MapList(IEnumerable<ReceptionChequeMA2reBusiness> source, List<WebReceptionChequeMA2re> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<ReceptionChequeMA2reBusiness> MapList(IEnumerable<ReceptionChequeMA2reBusiness> source, List<ReceptionChequeMA2reBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<ReceptionChequeMA2reBusiness> MapList(IEnumerable<WebReceptionChequeMA2re> source, List<ReceptionChequeMA2reBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// The entity type is spelled out in full here; it refers to the same ReceptionChequeMA2re
        /// type imported through the using directive above.
        /// </summary>
        public List<ReceptionChequeMA2reBusiness> MapList(IEnumerable<EntityCache.Entities.Accounting.Cheque.Receptioncheque.ReceptionChequeMA2re> source, List<ReceptionChequeMA2reBusiness> destination = null)
        {
           return MapperUtilities.MapList(source, this, destination);
        }

        #endregion

        public ReceptionChequeMA2reMapper() { }
    }

}
