/*
 * Copies check records field by field between the business type, the PacketParser web type and a
 * second business instance. Every Map overload returns null for a null source. Otherwise it fills
 * the supplied destination, or a new one, with the same sixteen fields. Any exception is logged
 * instead of rethrown, and the object is returned as far as it got. The MapList overloads feed
 * whole collections through MapperUtilities.MapList, with this mapper supplying the per-item
 * conversion; ReceptionMapper uses the business-to-web list form for a reception's ListCheck.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
namespace EntityCache.Mapping.BusinessMappers
{
    public class ReceptionCheckMapper :
        IItemMapper<ReceptionCheckBusiness, WebReceptionCheck>,
        IItemMapper<ReceptionCheckBusiness, ReceptionCheckBusiness>,
        IItemMapper<WebReceptionCheck, ReceptionCheckBusiness>
    {
        /// <summary>
        /// The mapper has no fields, so this single shared object serves every caller,
        /// ReceptionMapper included.
        /// </summary>
        public static ReceptionCheckMapper Instance { get; private set; } = new ReceptionCheckMapper();

        #region Map To
        /// <summary>
        /// Every step is a plain assignment, so there is no nested collection to rebuild. A reused
        /// destination simply has each of its sixteen values overwritten, and the same reference
        /// comes back.
        /// </summary>
        public WebReceptionCheck Map(ReceptionCheckBusiness source, WebReceptionCheck destination = null)
        {
            try
            {
                // Map(null, anything) returns null. A destination passed in is not cleared; it is
                // only left out of the result.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new WebReceptionCheck();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.BankName = source.BankName;
                destination.Date = source.Date;
                destination.Status = source.Status;
                destination.MasterGuid = source.MasterGuid;
                destination.A2re_PardazandeHTreeGuid = source.A2re_PardazandeHTreeGuid;
                destination.A2re_ReceptionDate = source.A2re_ReceptionDate;
                destination.Aval2re = source.Aval2re;
                destination.Description = source.Description;
                destination.HesabNum = source.HesabNum;
                destination.Number = source.Number;
                destination.Personal = source.Personal;
                destination.PoshtNomreh = source.PoshtNomreh;
                destination.Price = source.Price;
                destination.DecimalGuid = source.DecimalGuid;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. A failure part way, such as a property
                // setter throwing, leaves the earlier fields copied and the later ones unchanged.
                // The caller receives that object with no sign of the error.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        public List<WebReceptionCheck> MapList(
            IEnumerable<ReceptionCheckBusiness> source,
            List<WebReceptionCheck> destination = null) => MapperUtilities.MapList(source, this, destination);
        #endregion


        #region Map To
        /// <summary>
        /// Copies business onto business with the same sixteen fields as the web mapping. Unlike
        /// RasGiriMapper, there is no item list here to rebuild.
        /// </summary>
        public ReceptionCheckBusiness Map(ReceptionCheckBusiness source, ReceptionCheckBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new ReceptionCheckBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.BankName = source.BankName;
                destination.Date = source.Date;
                destination.Status = source.Status;
                destination.MasterGuid = source.MasterGuid;
                destination.A2re_PardazandeHTreeGuid = source.A2re_PardazandeHTreeGuid;
                destination.A2re_ReceptionDate = source.A2re_ReceptionDate;
                destination.Aval2re = source.Aval2re;
                destination.Description = source.Description;
                destination.HesabNum = source.HesabNum;
                destination.Number = source.Number;
                destination.Personal = source.Personal;
                destination.PoshtNomreh = source.PoshtNomreh;
                destination.Price = source.Price;
                destination.DecimalGuid = source.DecimalGuid;
            }
            catch (Exception ex)
            {
                // As in the other overloads, a failure is only logged, and the partly copied
                // destination is still returned below.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        public List<ReceptionCheckBusiness> MapList(
            IEnumerable<ReceptionCheckBusiness> source,
            List<ReceptionCheckBusiness> destination = null) => MapperUtilities.MapList(source, this, destination);
        #endregion


        #region Map Back
        /// <summary>
        /// Copies back from the web type field for field, so mapping a business check to the web
        /// type and back carries the same sixteen values both ways.
        /// </summary>
        public ReceptionCheckBusiness Map(WebReceptionCheck source, ReceptionCheckBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new ReceptionCheckBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.BankName = source.BankName;
                destination.Date = source.Date;
                destination.Status = source.Status;
                destination.MasterGuid = source.MasterGuid;
                destination.A2re_PardazandeHTreeGuid = source.A2re_PardazandeHTreeGuid;
                destination.A2re_ReceptionDate = source.A2re_ReceptionDate;
                destination.Aval2re = source.Aval2re;
                destination.Description = source.Description;
                destination.HesabNum = source.HesabNum;
                destination.Number = source.Number;
                destination.Personal = source.Personal;
                destination.PoshtNomreh = source.PoshtNomreh;
                destination.Price = source.Price;
                destination.DecimalGuid = source.DecimalGuid;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        /// <summary>
        /// Lists arriving from the web side go element by element through the Map back overload
        /// above.
        /// </summary>
        public List<ReceptionCheckBusiness> MapList(
            IEnumerable<WebReceptionCheck> source,
            List<ReceptionCheckBusiness> destination = null) => MapperUtilities.MapList(source, this, destination);
        #endregion
    }
}
