/*
 * Copies ten fields (GuidCheque, Id2, GuidSandogh, DateM, UserGuid, SanadNO, SanadSt, Guid,
 * Modified, DateSabt) between SandoghChequeBusiness and WebSandoghCheque in both directions, and
 * between two business objects. Every Map overload returns null when the source is null. Otherwise
 * it fills the caller's destination in place, or a newly created one, and returns it. Failures are
 * logged through WebErrorLog rather than thrown. The MapList overloads push sequences through
 * MapperUtilities.MapList, using this mapper as the per-item converter.
 */
using System;
using System.Collections.Generic;
using PacketParser.Mapping;
using PacketParser.Entities;
using EntityCache.Business.Accounting.Cheque.Receptioncheque;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Receptioncheque
{
    public class SandooghChequeMapper : IItemMapper<SandoghChequeBusiness, WebSandoghCheque>
                                              , IItemMapper<SandoghChequeBusiness, SandoghChequeBusiness>
                                              , IItemMapper<WebSandoghCheque, SandoghChequeBusiness>
    {
        /// <summary>
        /// The mapper has no instance fields, so this single shared instance can be used from
        /// anywhere; only this class can reassign it.
        /// </summary>
        public static SandooghChequeMapper Instance { get; private set; } = new SandooghChequeMapper();
        #region "SandoghCheque Business To WebSandoghCheque"
        /// <summary>
        /// The assignment order has no effect on the result, since each field is copied
        /// independently and nothing reads the destination back.
        /// </summary>
        public WebSandoghCheque Map(SandoghChequeBusiness source, WebSandoghCheque destination = null)
        {
            try {
                // A null source yields null and leaves any supplied destination untouched:
                // Map(null, existing) returns null while existing keeps its values.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Reusing a destination updates it in place and returns that same reference; any
                // members outside the ten copied fields keep their prior values.
                destination = destination ?? new WebSandoghCheque { };

                // The ten assignments are identical across all three overloads, so adding a field
                // means adding it to each overload to keep the conversions symmetric.
                destination.GuidCheque = source.GuidCheque;
                destination.Id2 = source.Id2;
                destination.GuidSandogh = source.GuidSandogh;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateSabt = source.DateSabt;

                return destination;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex , "" , "Map"); }
            // Reached only after the exception has been logged; returns destination as it stood
            // when the failure occurred.
            return destination;
        }

        #endregion

        #region "SandoghCheque source To SandoghChequeBusiness"

        /// <summary>
        /// Business-to-business copy of the same ten fields; passing one object as both arguments
        /// simply reassigns each field to itself.
        /// </summary>
        public SandoghChequeBusiness Map(SandoghChequeBusiness source, SandoghChequeBusiness destination = null)
        {
            try {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new SandoghChequeBusiness { };
                destination.GuidCheque = source.GuidCheque;
                destination.Id2 = source.Id2;
                destination.GuidSandogh = source.GuidSandogh;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateSabt = source.DateSabt;
                return destination;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex , "" , "Map"); }
            return destination;
        }

        #endregion

        #region "WebSandoghCheque To SandoghCheque"
        /// <summary>
        /// Web-to-business direction, mirroring the first overload.
        /// </summary>
        public SandoghChequeBusiness Map(WebSandoghCheque source, SandoghChequeBusiness destination = null)
        {
            try {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new SandoghChequeBusiness { };

                destination.GuidCheque = source.GuidCheque;
                destination.Id2 = source.Id2;
                destination.GuidSandogh = source.GuidSandogh;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateSabt = source.DateSabt;
                return destination;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex , "" , "Map"); }
            return destination;
        }
        #endregion

        #region "List Methods"
        /// <summary>
        /// The three list overloads differ only in element types, and each passes this instance to
        /// MapperUtilities.MapList so the per-item rules above apply to every element.
        /// </summary>
        public List<WebSandoghCheque> MapList(IEnumerable<SandoghChequeBusiness> source, List<WebSandoghCheque> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<SandoghChequeBusiness> MapList(IEnumerable<SandoghChequeBusiness> source, List<SandoghChequeBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<SandoghChequeBusiness> MapList(IEnumerable<WebSandoghCheque> source, List<SandoghChequeBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion

        public SandooghChequeMapper() { }
    }

}
