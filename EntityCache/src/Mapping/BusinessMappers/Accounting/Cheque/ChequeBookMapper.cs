/*
 * Copies cheque book data between ChequeBookBusiness and WebChequeBook in both directions, and
 * from one ChequeBookBusiness onto another, through a single mapper reached via Instance. Each Map
 * overload copies the same five fields (Guid, Modified, SerialNumber, BankGuid, IsSaderShode) onto
 * a supplied destination or a new object and returns it. The MapList overloads pass a whole
 * sequence, this mapper and an optional destination list to the MapList extension from
 * PacketParser.Mapping. Exceptions inside Map are logged and not rethrown.
 */
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Cheque
{
    /// <summary>
    /// The three interfaces share one field set. Because the overloads differ only in parameter
    /// types, the caller's static types decide which direction runs.
    /// </summary>
    public class ChequeBookMapper : IItemMapper<EntityCache.Business.Accounting.Cheque.ChequeBookBusiness, WebChequeBook>, IItemMapper<EntityCache.Business.Accounting.Cheque.ChequeBookBusiness, EntityCache.Business.Accounting.Cheque.ChequeBookBusiness>
        , IItemMapper<WebChequeBook, EntityCache.Business.Accounting.Cheque.ChequeBookBusiness>
    {
        #region " Instance "

        /// <summary>
        /// Created once, when the type is initialised. The mapper keeps no fields of its own, so
        /// one instance can serve every caller.
        /// </summary>
        public static ChequeBookMapper Instance { get; private set; } = new ChequeBookMapper();

        #endregion

        #region " Map "

        #region " EntityCache.Business.Accounting.Cheque.ChequeBookBusiness To WebChequeBook "

        /// <summary>
        /// EntityCache.Business.Accounting.Cheque.ChequeBookBusiness To WebChequeBook
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public WebChequeBook Map(EntityCache.Business.Accounting.Cheque.ChequeBookBusiness source,
           WebChequeBook destination = null)
        {
            // Any exception during copying is logged with an empty message, and the current
            // destination is still returned. It may hold only the fields assigned before the
            // failure.
            try
            {
                // A null source returns null even when a destination was passed in. That object is
                // left unchanged, so callers must use the return value.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Map(book) returns a new WebChequeBook. Map(book, existing) returns existing
                // itself with these five fields overwritten, and its other properties keep their
                // earlier values.
                destination = destination ?? new WebChequeBook();
                // The same five fields are copied in every overload, so a round trip from business
                // to web and back keeps exactly these values. A field added here must be added to
                // the other two overloads too.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.SerialNumber = source.SerialNumber;
                destination.BankGuid = source.BankGuid;
                destination.IsSaderShode = source.IsSaderShode;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }

            return destination;
        }

        #endregion

        #region " EntityCache.Business.Accounting.Cheque.ChequeBookBusiness To EntityCache.Business.Accounting.Cheque.ChequeBookBusiness "

        /// <summary>
        /// EntityCache.Business.Accounting.Cheque.ChequeBookBusiness To EntityCache.Business.Accounting.Cheque.ChequeBookBusiness
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public EntityCache.Business.Accounting.Cheque.ChequeBookBusiness Map(EntityCache.Business.Accounting.Cheque.ChequeBookBusiness source,
          EntityCache.Business.Accounting.Cheque.ChequeBookBusiness destination = null)
        {
            // Gives a separate ChequeBookBusiness with the same five values, or refreshes an
            // existing one in place. It follows the same null and logging rules.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new EntityCache.Business.Accounting.Cheque.ChequeBookBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.SerialNumber = source.SerialNumber;
                destination.BankGuid = source.BankGuid;
                destination.IsSaderShode = source.IsSaderShode;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }

            return destination;
        }

        #endregion

        #region " WebChequeBook To EntityCache.Business.Accounting.Cheque.ChequeBookBusiness "

        /// <summary>
        /// WebChequeBook To EntityCache.Business.Accounting.Cheque.ChequeBookBusiness
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public EntityCache.Business.Accounting.Cheque.ChequeBookBusiness Map(WebChequeBook source,
         EntityCache.Business.Accounting.Cheque.ChequeBookBusiness destination = null)
        {
            // Reverse direction, from the web entity into the business object, with the same null
            // and failure rules.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new EntityCache.Business.Accounting.Cheque.ChequeBookBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.SerialNumber = source.SerialNumber;
                destination.BankGuid = source.BankGuid;
                destination.IsSaderShode = source.IsSaderShode;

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

        #region " WebChequeBook "

        #region " MapList EntityCache.Business.Accounting.Cheque.ChequeBookBusiness To List<WebChequeBook> "

        /// <summary>
        /// The destination list type is the only thing separating this overload from the
        /// business-to-business one, since both take the same source sequence.
        /// </summary>
        public List<WebChequeBook> MapList(IEnumerable<EntityCache.Business.Accounting.Cheque.ChequeBookBusiness> source,
          List<WebChequeBook> destination = null)
        {
            return source.MapList(this, destination);
        }

        #endregion

        #region " MapList EntityCache.Business.Accounting.Cheque.ChequeBookBusiness To List<EntityCache.Business.Accounting.Cheque.ChequeBookBusiness> "

        public List<EntityCache.Business.Accounting.Cheque.ChequeBookBusiness> MapList(IEnumerable<EntityCache.Business.Accounting.Cheque.ChequeBookBusiness> source,
          List<EntityCache.Business.Accounting.Cheque.ChequeBookBusiness> destination = null)
        {
            return source.MapList(this, destination);
        }

        #endregion
        #region " MapList WebChequeBook To List<EntityCache.Business.Accounting.Cheque.ChequeBookBusiness> "

        /// <summary>
        /// Sends a sequence of web entities back to business objects through the same extension
        /// call.
        /// </summary>
        public List<EntityCache.Business.Accounting.Cheque.ChequeBookBusiness> MapList(IEnumerable<WebChequeBook> source,
          List<EntityCache.Business.Accounting.Cheque.ChequeBookBusiness> destination = null)
        {
            return source.MapList(this, destination);
        }

        #endregion

        #endregion

        #endregion
    }
}
