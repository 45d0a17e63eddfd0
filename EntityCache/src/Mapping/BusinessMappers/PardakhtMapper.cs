/*
 * Converts a payment between its business object and its web entity, including the detail
 * collections hanging off the payment. Each Map overload copies the same 26 scalar properties,
 * returns null for a null source, fills a supplied destination or a new one, and logs errors
 * instead of throwing. The overloads differ in how they treat details. Business to web converts
 * each non-null collection through the cash, cheque, bank and document-detail mappers. Business to
 * business rebuilds the details through the business object's own clear and add methods. Web to
 * business copies scalars only. The MapList overloads route sequences through
 * MapperUtilities.MapList with this mapper.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// The class has no fields. Any scalar property added to the payment has to be added to all
    /// three Map overloads, since each lists them separately.
    /// </summary>
    public class PardakhtMapper :
        IItemMapper<PardakhtBusiness, WebPardakht>,
        IItemMapper<PardakhtBusiness, PardakhtBusiness>,
        IItemMapper<WebPardakht, PardakhtBusiness>
    {
        /// <summary>
        /// A single shared instance. It holds no state, so every caller can reuse it.
        /// </summary>
        public static PardakhtMapper Instance { get; private set; } = new PardakhtMapper();

        /// <summary>
        /// An existing destination is updated in place and returned. Its detail collections are
        /// replaced only for those source collections that are non-null.
        /// </summary>
        public WebPardakht Map(PardakhtBusiness source, WebPardakht destination = null)
        {
            try
            {
                // A null source returns null, not the supplied destination, and leaves that
                // destination unmodified.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                // With no destination passed in, a new WebPardakht is created, so a non-null
                // source always yields a non-null result unless an exception occurs before this
                // point.
                destination = destination ?? new WebPardakht();
                destination.AfterAccount	 	= source.AfterAccount	 ;
                destination.BeforeAccount	 	= source.BeforeAccount	 ;
                destination.IsTemp	 	= source.IsTemp	 ;
                destination.Id2	 	= source.Id2	 ;
                destination.MoeinGuid	 	= source.MoeinGuid	 ;
                destination.AndroidIme	 	= source.AndroidIme	 ;
                destination.CpuSerial	 	= source.CpuSerial	 ;
                destination.Date	 	= source.Date	 ;
                destination.DateSabt	 	= source.DateSabt	 ;
                destination.Description	 	= source.Description	 ;
                destination.HddSerial	 	= source.HddSerial	 ;
                destination.TafsilGuid	 	= source.TafsilGuid	 ;
                destination.UserGuid	 	= source.UserGuid	 ;
                destination.Ip	 	= source.Ip	 ;
                destination.IsRead	 	= source.IsRead	 ;
                destination.LkSerial	 	= source.LkSerial	 ;
                destination.HostRefrenced	 	= source.HostRefrenced	 ;
                destination.SanadNo	 	= source.SanadNo	 ;
                destination.SanadSt	 	= source.SanadSt	 ;
                destination.DeliveryDate	 	= source.DeliveryDate	 ;
                destination.DeliveryId	 	= source.DeliveryId	 ;
                destination.DeliveryMessage	 	= source.DeliveryMessage	 ;
                destination.DeliveryShortMessage	 	= source.DeliveryShortMessage	 ;
                destination.Guid	 	= source.Guid	 ;
                destination.Modified	 	= source.Modified	 ;
                destination.DeliveryStatus	= source.DeliveryStatus;
                // Each detail collection is converted only when the source has one. When it is
                // null, the destination's collection is not assigned. A fresh destination then
                // keeps whatever its constructor gives, and a reused one keeps its previous list.
                if (source.Naghd != null)
                {
                    // A new empty list is passed every time, so the converted items never get
                    // appended to a list that is already on the destination.
                    destination.Naghd = PardakhtNaghdMapper.Instance.MapList(source.Naghd, new System.Collections.Generic.List<WebPardakhtNaghd>());
                }
                if (source.CheckM != null)
                {
                    destination.CheckM = PardakhtCheckMMapper.Instance.MapList(source.CheckM, new System.Collections.Generic.List<WebPardakhtCheckM>());
                }
                if (source.CheckSh != null)
                {
                    // Cheque details go through PardakhtCheckShMapper, which copies the twelve
                    // cheque fields into WebPardakhtCheckSh items.
                    destination.CheckSh = PardakhtCheckShMapper.Instance.MapList(source.CheckSh, new System.Collections.Generic.List<WebPardakhtCheckSh>());
                }
                if (source.Bank != null)
                {
                    destination.Bank = PardakhtBankMapper.Instance.MapList(source.Bank, new System.Collections.Generic.List<WebPardakhtBank>());
                }
                if (source.Enteghal != null)
                {
                    // The Enteghal details are document lines, so they go through the
                    // document-detail mapper in the Sanad namespace rather than a payment mapper.
                    destination.Enteghal = Sanad.SanadDetMapper.Instance.MapList(source.Enteghal, new System.Collections.Generic.List<WebSanad_Det>());
                }
                
            }
            catch (System.Exception ex)
            {
                // An exception from any step, including a child mapper, is logged and swallowed.
                // The partly filled destination is still returned, so the collections processed
                // after the failure may be missing.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }
            return destination;
        }

        /// <summary>
        /// Converts a sequence of business payments into web entities, each one including its
        /// detail collections.
        /// </summary>
        public System.Collections.Generic.List<WebPardakht> MapList(System.Collections.Generic.IEnumerable<PardakhtBusiness> source, System.Collections.Generic.List<WebPardakht> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Copies business onto business. The details are not copied collection by collection but
        /// moved through the destination's own methods.
        /// </summary>
        public PardakhtBusiness Map(PardakhtBusiness source, PardakhtBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new PardakhtBusiness();
                destination.AfterAccount	 	= source.AfterAccount	 ;
                destination.BeforeAccount	 	= source.BeforeAccount	 ;
                destination.IsTemp	 	= source.IsTemp	 ;
                destination.Id2	 	= source.Id2	 ;
                destination.MoeinGuid	 	= source.MoeinGuid	 ;
                destination.AndroidIme	 	= source.AndroidIme	 ;
                destination.CpuSerial	 	= source.CpuSerial	 ;
                destination.Date	 	= source.Date	 ;
                destination.DateSabt	 	= source.DateSabt	 ;
                destination.Description	 	= source.Description	 ;
                destination.HddSerial	 	= source.HddSerial	 ;
                destination.TafsilGuid	 	= source.TafsilGuid	 ;
                destination.UserGuid	 	= source.UserGuid	 ;
                destination.Ip	 	= source.Ip	 ;
                destination.IsRead	 	= source.IsRead	 ;
                destination.LkSerial	 	= source.LkSerial	 ;
                destination.HostRefrenced	 	= source.HostRefrenced	 ;
                destination.SanadNo	 	= source.SanadNo	 ;
                destination.SanadSt	 	= source.SanadSt	 ;
                destination.DeliveryDate	 	= source.DeliveryDate	 ;
                destination.DeliveryId	 	= source.DeliveryId	 ;
                destination.DeliveryMessage	 	= source.DeliveryMessage	 ;
                destination.DeliveryShortMessage	 	= source.DeliveryShortMessage	 ;
                destination.Guid	 	= source.Guid	 ;
                destination.Modified	 	= source.Modified	 ;
                destination.DeliveryStatus	= source.DeliveryStatus;
                // The five clear calls come before the add. The destination's collections
                // therefore go through them first, and only then receive the source's items,
                // whether the destination is new or reused.
                destination.NaghdClear();
                destination.CheckMClear();
                destination.BankClear();
                destination.CheckShClear();
                destination.EnteghalClear();
                // Every item the source reports through AllItems is handed over in one call. How
                // the items are split back into the cash, cheque, bank and transfer collections is
                // decided by AddRangeToDetList.
                destination.AddRangeToDetList(source.AllItems());
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }
            return destination;
        }

        /// <summary>
        /// Copies a sequence of business payments into business payments through the overload
        /// above, detail rebuilding included.
        /// </summary>
        public System.Collections.Generic.List<PardakhtBusiness> MapList(System.Collections.Generic.IEnumerable<PardakhtBusiness> source, System.Collections.Generic.List<PardakhtBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// The inbound direction copies only the scalar properties. Naghd, CheckM, CheckSh, Bank
        /// and Enteghal are not read from the web entity, so a new destination has no details from
        /// the source, and a reused one keeps the details it already had.
        /// </summary>
        public PardakhtBusiness Map(WebPardakht source, PardakhtBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                // Without a supplied destination, a new PardakhtBusiness is created before the
                // scalar copies.
                destination = destination ?? new PardakhtBusiness();
                destination.AfterAccount	 	= source.AfterAccount	 ;
                destination.BeforeAccount	 	= source.BeforeAccount	 ;
                destination.IsTemp	 	= source.IsTemp	 ;
                destination.Id2	 	= source.Id2	 ;
                destination.MoeinGuid	 	= source.MoeinGuid	 ;
                destination.AndroidIme	 	= source.AndroidIme	 ;
                destination.CpuSerial	 	= source.CpuSerial	 ;
                destination.Date	 	= source.Date	 ;
                destination.DateSabt	 	= source.DateSabt	 ;
                destination.Description	 	= source.Description	 ;
                destination.HddSerial	 	= source.HddSerial	 ;
                destination.TafsilGuid	 	= source.TafsilGuid	 ;
                destination.UserGuid	 	= source.UserGuid	 ;
                destination.Ip	 	= source.Ip	 ;
                destination.IsRead	 	= source.IsRead	 ;
                destination.LkSerial	 	= source.LkSerial	 ;
                destination.HostRefrenced	 	= source.HostRefrenced	 ;
                destination.SanadNo	 	= source.SanadNo	 ;
                destination.SanadSt	 	= source.SanadSt	 ;
                destination.DeliveryDate	 	= source.DeliveryDate	 ;
                destination.DeliveryId	 	= source.DeliveryId	 ;
                destination.DeliveryMessage	 	= source.DeliveryMessage	 ;
                destination.DeliveryShortMessage	 	= source.DeliveryShortMessage	 ;
                destination.Guid	 	= source.Guid	 ;
                destination.Modified	 	= source.Modified	 ;
                destination.DeliveryStatus	= source.DeliveryStatus;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }
            return destination;
        }

        /// <summary>
        /// Turns a sequence of web payments into business objects through the scalar-only overload
        /// above.
        /// </summary>
        public System.Collections.Generic.List<PardakhtBusiness> MapList(System.Collections.Generic.IEnumerable<WebPardakht> source, System.Collections.Generic.List<PardakhtBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
    
}
