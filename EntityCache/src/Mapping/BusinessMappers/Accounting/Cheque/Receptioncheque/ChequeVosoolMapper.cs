/*
 * Copies cheque collection records between ChequeVosolBusiness and WebChequeVosol, in both
 * directions and from one ChequeVosolBusiness to another, via a single mapper held in Instance.
 * Each Map overload returns null for a null source, and otherwise copies eight fields onto the
 * caller's object or a new one. Errors are logged and the current destination is returned. The
 * MapList overloads forward whole sequences, this mapper and an optional destination list to the
 * MapList extension from PacketParser.Mapping.
 */
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Receptioncheque
{
    /// <summary>
    /// The class is named ChequeVosoolMapper while the types it maps are ChequeVosolBusiness and
    /// WebChequeVosol. Callers must use the class name exactly as written.
    /// </summary>
    public class ChequeVosoolMapper : IItemMapper<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness, WebChequeVosol>, IItemMapper<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness, EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness>
        , IItemMapper<WebChequeVosol, EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness>
    {
        #region " Instance "

        /// <summary>
        /// A single instance, created with the type. No instance fields exist, so one object is
        /// enough for all callers.
        /// </summary>
        public static ChequeVosoolMapper Instance { get; private set; } = new ChequeVosoolMapper();

        #endregion

        #region " Map "

        #region " EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness To WebChequeVosol "

        /// <summary>
        /// EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness To WebChequeVosol
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public WebChequeVosol Map(EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness source,
           WebChequeVosol destination = null)
        {
            // A failure while copying is logged, not thrown. The returned destination may then
            // hold only the fields copied before the exception.
            try
            {
                // A null source returns null and leaves any supplied destination as it was. The
                // result, not the argument, tells the caller whether anything was mapped.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Map(vosol) returns a new WebChequeVosol. Map(vosol, existing) returns existing
                // with its eight mapped fields replaced and every other property unchanged.
                destination = destination ?? new WebChequeVosol();
                // The eight fields are GuidCheque, DateM, UserGuid, SanadNO, SanadSt, Guid,
                // Modified and DateSabt, the same list in all three overloads. Any field added to
                // one overload should be added to the other two so round trips keep it.
                destination.GuidCheque = source.GuidCheque;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.SanadNO = source.SanadNO;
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

        #region " EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness To EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness "

        /// <summary>
        /// EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness To EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness Map(EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness source,
          EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness destination = null)
        {
            // Produces a second ChequeVosolBusiness with the same eight values, or updates an
            // existing one in place, under the same null and logging rules.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness();
                destination.GuidCheque = source.GuidCheque;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.SanadNO = source.SanadNO;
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

        #region " WebChequeVosol To EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness "

        /// <summary>
        /// WebChequeVosol To EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness Map(WebChequeVosol source,
         EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness destination = null)
        {
            // Reverse of the first overload, filling the business object from the web entity.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness();
                destination.GuidCheque = source.GuidCheque;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.SanadNO = source.SanadNO;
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

        #region " WebChequeVosol "

        #region " MapList EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness To List<WebChequeVosol> "

        /// <summary>
        /// This overload and the next share the source sequence type. The destination list type
        /// selects between the web and business results.
        /// </summary>
        public List<WebChequeVosol> MapList(IEnumerable<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness> source,
          List<WebChequeVosol> destination = null)
        {
            return source.MapList(this, destination);
        }

        #endregion

        #region " MapList EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness To List<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness> "

        /// <summary>
        /// Business-to-business list copy through the same extension call.
        /// </summary>
        public List<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness> MapList(IEnumerable<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness> source,
          List<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness> destination = null)
        {
            return source.MapList(this, destination);
        }

        #endregion
        #region " MapList WebChequeVosol To List<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness> "

        /// <summary>
        /// Maps web entities back to business objects, one element at a time, through the
        /// extension.
        /// </summary>
        public List<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness> MapList(IEnumerable<WebChequeVosol> source,
          List<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness> destination = null)
        {
            return source.MapList(this, destination);
        }

        #endregion

        #endregion

        #endregion
    }
}
