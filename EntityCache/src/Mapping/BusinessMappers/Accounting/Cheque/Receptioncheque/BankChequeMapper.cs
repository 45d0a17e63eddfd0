/*
 * Moves bank cheque records between BankChequeBusiness and WebBankCheque, and from one
 * BankChequeBusiness onto another, using one shared mapper exposed as Instance. Every Map overload
 * checks for a null source, fills either the caller's object or a fresh one with the same ten
 * fields, and returns it. Failures are logged through WebErrorLog instead of being thrown, so
 * callers only ever see a returned object or null. The MapList overloads hand a sequence and this
 * mapper to the MapList extension, which applies the matching item mapping to each element.
 */
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Receptioncheque
{
    /// <summary>
    /// Each of the three IItemMapper implementations is a public Map overload. Overload resolution
    /// on the argument types picks the direction, so a WebBankCheque argument always selects the
    /// web-to-business copy.
    /// </summary>
    public class BankChequeMapper : IItemMapper<EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness, WebBankCheque>, IItemMapper<EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness, EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness>
        , IItemMapper<WebBankCheque, EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness>
    {
        #region " Instance "

        /// <summary>
        /// Initialised with the type. The class holds no per-call state, so concurrent callers can
        /// share it, although the parameterless constructor still allows other instances.
        /// </summary>
        public static BankChequeMapper Instance { get; private set; } = new BankChequeMapper();

        #endregion

        #region " Map "

        #region " EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness To WebBankCheque "

        /// <summary>
        /// EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness To WebBankCheque
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public WebBankCheque Map(EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness source,
           WebBankCheque destination = null)
        {
            // The catch block swallows the exception after logging it. If a getter or setter
            // throws partway through, the returned destination can mix new and old field values.
            try
            {
                // Null in, null out, whatever destination was given. A caller that passed its own
                // WebBankCheque gets null back, and its object is neither filled nor cleared.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Reuses the caller's object when one is supplied, so the returned reference is
                // that same object. Only the ten fields below are written, and anything else on it
                // stays as it was.
                destination = destination ?? new WebBankCheque();
                // The field list matches the other two overloads exactly: two cheque and bank
                // keys, DateM, UserGuid, SanadNO, SanadSt, Guid, Modified, DateSabt and
                // Avale2re_Transfer. Keeping them identical keeps a business-to-web-to-business
                // round trip free of loss for these fields.
                destination.GuidCheque = source.GuidCheque;
                destination.GuidBank = source.GuidBank;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateSabt = source.DateSabt;
                destination.Avale2re_Transfer = source.Avale2re_Transfer;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }

            return destination;
        }

        #endregion

        #region " EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness To EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness "

        /// <summary>
        /// EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness To EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness Map(EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness source,
          EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness destination = null)
        {
            // Business-to-business copy: produces a separate BankChequeBusiness carrying the same
            // ten values, or overwrites those values on an existing one.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness();
                destination.GuidCheque = source.GuidCheque;
                destination.GuidBank = source.GuidBank;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateSabt = source.DateSabt;
                destination.Avale2re_Transfer = source.Avale2re_Transfer;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }

            return destination;
        }

        #endregion

        #region " WebBankCheque To EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness "

        /// <summary>
        /// WebBankCheque To EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness Map(WebBankCheque source,
         EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness destination = null)
        {
            // Web-to-business copy, built the same way, so data coming back from the web entity
            // lands in the same ten business fields.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness();
                destination.GuidCheque = source.GuidCheque;
                destination.GuidBank = source.GuidBank;
                destination.DateM = source.DateM;
                destination.UserGuid = source.UserGuid;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateSabt = source.DateSabt;
                destination.Avale2re_Transfer = source.Avale2re_Transfer;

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

        #region " WebBankCheque "

        #region " MapList EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness To List<WebBankCheque> "

        /// <summary>
        /// The destination parameter's list type distinguishes this overload from the
        /// business-to-business one, since both accept IEnumerable of BankChequeBusiness.
        /// </summary>
        public List<WebBankCheque> MapList(IEnumerable<EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness> source,
          List<WebBankCheque> destination = null)
        {
            return source.MapList(this, destination);
        }

        #endregion

        #region " MapList EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness To List<EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness> "

        /// <summary>
        /// Copies a sequence of business objects into business objects by the same delegation.
        /// </summary>
        public List<EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness> MapList(IEnumerable<EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness> source,
          List<EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness> destination = null)
        {
            return source.MapList(this, destination);
        }

        #endregion
        #region " MapList WebBankCheque To List<EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness> "

        /// <summary>
        /// Converts a sequence of web entities into business objects by the same delegation.
        /// </summary>
        public List<EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness> MapList(IEnumerable<WebBankCheque> source,
          List<EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness> destination = null)
        {
            return source.MapList(this, destination);
        }

        #endregion

        #endregion

        #endregion
    }
}
