/*
 * Transfers returned-cheque records between ChequeMBargashtBusiness and WebChequeMBargasht, and
 * between two ChequeMBargashtBusiness objects, through one mapper held in the static Instance
 * property. Each Map overload returns null for a null source. Otherwise it writes nine fields onto
 * the given destination, or a new one, and returns it. BeforeSt is copied alongside SanadSt, so
 * whatever state the record held before stays with it in every direction. List conversion goes
 * through the MapList extension with this mapper passed in, so the per-item rules here also apply
 * to every element.
 */
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Receptioncheque
{
    /// <summary>
    /// The three interfaces are implemented by overloads that differ only in their source and
    /// destination types. Callers choose a direction simply by the static types they pass.
    /// </summary>
    public class ChequeMBargashtMapper : IItemMapper<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness, WebChequeMBargasht>, IItemMapper<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness, EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness>
        , IItemMapper<WebChequeMBargasht, EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness>
    {
        #region " Instance "

        /// <summary>
        /// Built once at type initialisation and never reassigned inside the class. The mapper has
        /// no instance fields, so sharing it carries no state between calls.
        /// </summary>
        public static ChequeMBargashtMapper Instance { get; private set; } = new ChequeMBargashtMapper();

        #endregion

        #region " Map "

        #region " EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness To WebChequeMBargasht "

        /// <summary>
        /// EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness To WebChequeMBargasht
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public WebChequeMBargasht Map(EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness source,
           WebChequeMBargasht destination = null)
        {
            // Exceptions are caught, logged via WebErrorLog with an empty message, and not
            // rethrown. The method then returns destination as it stands, possibly only partly
            // filled.
            try
            {
                // For a null source, any destination the caller passed is discarded from the
                // result rather than cleared. The caller's object keeps its old values while the
                // method returns null.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Either fills the caller's WebChequeMBargasht in place and returns that same
                // reference, or creates a new one. Properties outside the nine below are left
                // untouched.
                destination = destination ?? new WebChequeMBargasht();
                // All three overloads copy the same nine fields: GuidCheque, DateM, UserGuid,
                // SanadNO, BeforeSt, SanadSt, Guid, Modified and DateSabt. Adding a field to only
                // one overload would let it be lost on a round trip.
                destination.GuidCheque = source.GuidCheque;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.SanadNO = source.SanadNO;
                // Keeping BeforeSt next to SanadSt preserves both values together, so code reading
                // the mapped object sees the same pair as the source.
                destination.BeforeSt = source.BeforeSt;
                destination.SanadSt = source.SanadSt;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateSabt = source.DateSabt;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }

            return destination;
        }

        #endregion

        #region " EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness To EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness "

        /// <summary>
        /// EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness To EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness Map(EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness source,
          EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness destination = null)
        {
            // Copies one business object onto another, or onto a new instance, with the same nine
            // fields and the same null and error handling.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness();
                destination.GuidCheque = source.GuidCheque;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.SanadNO = source.SanadNO;
                destination.BeforeSt = source.BeforeSt;
                destination.SanadSt = source.SanadSt;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateSabt = source.DateSabt;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }

            return destination;
        }

        #endregion

        #region " WebChequeMBargasht To EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness "

        /// <summary>
        /// WebChequeMBargasht To EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness Map(WebChequeMBargasht source,
         EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness destination = null)
        {
            // Web entity to business object, mirroring the field list of the forward direction.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness();
                destination.GuidCheque = source.GuidCheque;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.SanadNO = source.SanadNO;
                destination.BeforeSt = source.BeforeSt;
                destination.SanadSt = source.SanadSt;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateSabt = source.DateSabt;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }

            return destination;
        }

        #endregion

        #endregion

        #region " List "

        #region " WebChequeMBargasht "

        #region " MapList EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness To List<WebChequeMBargasht> "

        /// <summary>
        /// Both this overload and the next take a sequence of ChequeMBargashtBusiness. Only the
        /// requested destination list type tells them apart.
        /// </summary>
        public List<WebChequeMBargasht> MapList(IEnumerable<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness> source,
          List<WebChequeMBargasht> destination = null)
        {
            return source.MapList(this, destination);
        }

        #endregion

        #region " MapList EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness To List<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness> "

        /// <summary>
        /// Business-to-business list copy, delegated in the same way.
        /// </summary>
        public List<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness> MapList(IEnumerable<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness> source,
          List<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness> destination = null)
        {
            return source.MapList(this, destination);
        }

        #endregion
        #region " MapList WebChequeMBargasht To List<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness> "

        /// <summary>
        /// Converts a sequence of web entities back into business objects through the same
        /// extension.
        /// </summary>
        public List<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness> MapList(IEnumerable<WebChequeMBargasht> source,
          List<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness> destination = null)
        {
            return source.MapList(this, destination);
        }

        #endregion

        #endregion

        #endregion
    }
}
