/*
 * Maps whole reception records, a header plus four detail lists, between the business and web
 * forms and onto another business instance. The web mapping copies thirty header fields, then
 * converts each non-null detail list through its mapper: ReceptionHavaleMapper for ListBank,
 * ReceptionNaghdMapper for ListNaghd, ReceptionCheckMapper for ListCheck and SanadDetMapper for
 * ListEnteghal. The business-to-business copy instead clears the destination's four lists and
 * refills them from source.AllItems() via AddRangeToDetList. The mapping back from the web type
 * copies the header fields only. As in the sibling mappers, a null source gives null and
 * exceptions are logged, not thrown.
 */
using EntityCache.Business;
using EntityCache.Mapping.BusinessMappers.Sanad;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
namespace EntityCache.Mapping.BusinessMappers
{
    public class ReceptionMapper :
        IItemMapper<ReceptionBusiness, WebReception>,
        IItemMapper<ReceptionBusiness, ReceptionBusiness>,
        IItemMapper<WebReception, ReceptionBusiness>
    {
        /// <summary>
        /// The mapper keeps no state of its own, so one shared object serves all callers.
        /// </summary>
        public static ReceptionMapper Instance { get; private set; } = new ReceptionMapper();

        #region Map To
        /// <summary>
        /// The header is copied first and the detail lists after it. An exception while converting
        /// a list therefore still leaves the header fully copied.
        /// </summary>
        public WebReception Map(ReceptionBusiness source, WebReception destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                // A supplied destination is updated in place and returned. Otherwise a new
                // WebReception is created.
                destination = destination ?? new WebReception();
                destination.IsTemp = source.IsTemp;
                destination.IsChecked = source.IsChecked;
                destination.Source = source.Source;
                destination.Id2 = source.Id2;
                destination.Status = source.Status;
                destination.DependencyType = source.DependencyType;
                destination.AndroidIme = source.AndroidIme;
                destination.CpuSerial = source.CpuSerial;
                destination.Date = source.Date;
                destination.DateSabt = source.DateSabt;
                destination.Description = source.Description;
                destination.HddSerial = source.HddSerial;
                destination.TafsilGuid = source.TafsilGuid;
                destination.UserGuid = source.UserGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.Ip = source.Ip;
                destination.LkSerial = source.LkSerial;
                destination.HostRefrenced = source.HostRefrenced;
                destination.SanadNo = source.SanadNo;
                destination.SanadSt = source.SanadSt;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                // Guid and Modified come late in this sequence. If an earlier assignment throws,
                // the destination keeps its previous Guid and Modified.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DeliveryStatus = source.DeliveryStatus;
                destination.AfterAccount = source.AfterAccount;
                destination.BeforeAccount = source.BeforeAccount;
                destination.PaymentMethod = source.PaymentMethod;

                // Each list is converted only when present. With a null source list the
                // destination list is not assigned at all, so a reused destination keeps its old
                // list, and a new one keeps whatever WebReception starts with.
                if (source.ListBank != null)
                {
                    // A new list is passed on every call, so the web object never adds to a list
                    // from an earlier mapping.
                    destination.ListBank = ReceptionHavaleMapper.Instance.MapList(source.ListBank, new List<WebReceptionHavale>());
                }
                if (source.ListNaghd != null)
                {
                    destination.ListNaghd = ReceptionNaghdMapper.Instance.MapList(source.ListNaghd, new List<WebReceptionNaghd>());
                }
                if (source.ListCheck != null)
                {
                    destination.ListCheck = ReceptionCheckMapper.Instance.MapList(source.ListCheck, new List<WebReceptionCheck>());
                }
                if (source.ListEnteghal != null)
                {
                    // ListEnteghal holds sanad detail rows, so it goes through SanadDetMapper from
                    // the Sanad namespace rather than a reception-specific mapper.
                    destination.ListEnteghal = SanadDetMapper.Instance.MapList(source.ListEnteghal, new List<WebSanad_Det>());
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. If, say, the ListCheck conversion throws,
                // ListBank and ListNaghd are already set, ListEnteghal is not, and that object is
                // still returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        /// <summary>
        /// MapperUtilities.MapList calls the business-to-web Map above for each element.
        /// </summary>
        public List<WebReception> MapList(
            IEnumerable<ReceptionBusiness> source,
            List<WebReception> destination = null) => MapperUtilities.MapList(source, this, destination);
        #endregion


        #region Map To
        /// <summary>
        /// Copies business onto business: the same thirty header fields, then a rebuild of the
        /// detail lists.
        /// </summary>
        public ReceptionBusiness Map(ReceptionBusiness source, ReceptionBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new ReceptionBusiness();
                destination.IsTemp = source.IsTemp;
                destination.IsChecked = source.IsChecked;
                destination.Source = source.Source;
                destination.Id2 = source.Id2;
                destination.Status = source.Status;
                destination.DependencyType = source.DependencyType;
                destination.AndroidIme = source.AndroidIme;
                destination.CpuSerial = source.CpuSerial;
                destination.Date = source.Date;
                destination.DateSabt = source.DateSabt;
                destination.Description = source.Description;
                destination.HddSerial = source.HddSerial;
                destination.TafsilGuid = source.TafsilGuid;
                destination.UserGuid = source.UserGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.Ip = source.Ip;
                destination.LkSerial = source.LkSerial;
                destination.HostRefrenced = source.HostRefrenced;
                destination.SanadNo = source.SanadNo;
                destination.SanadSt = source.SanadSt;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DeliveryStatus = source.DeliveryStatus;
                destination.AfterAccount = source.AfterAccount;
                destination.BeforeAccount = source.BeforeAccount;
                destination.PaymentMethod = source.PaymentMethod;

                // The four lists are emptied before refilling, so a reused destination does not
                // keep earlier details beside the new ones. If source and destination are the same
                // object, its lists are emptied before AllItems reads them, so the two arguments
                // need to be distinct instances.
                destination.ListBankClear();
                destination.ListCheckClear();
                destination.ListEnteghalClear();
                destination.ListNaghdClear();

                // source.AllItems() supplies the detail items as one sequence of object, and
                // AddRangeToDetList adds them to the destination. Unlike the web mapping, no
                // detail mapper converts the items in this method.
                destination.AddRangeToDetList<object>(source.AllItems());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        /// <summary>
        /// Each element goes through the business-to-business Map above, so every copy gets its
        /// lists cleared and refilled.
        /// </summary>
        public List<ReceptionBusiness> MapList(
            IEnumerable<ReceptionBusiness> source,
            List<ReceptionBusiness> destination = null) => MapperUtilities.MapList(source, this, destination);
        #endregion


        #region Map Back
        /// <summary>
        /// Copies only the thirty header fields. ListBank, ListNaghd, ListCheck and ListEnteghal on
        /// the destination are not touched here. A new ReceptionBusiness therefore comes back with
        /// its lists as constructed, and a reused one keeps its existing details.
        /// </summary>
        public ReceptionBusiness Map(WebReception source, ReceptionBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new ReceptionBusiness();
                destination.IsTemp = source.IsTemp;
                destination.IsChecked = source.IsChecked;
                destination.Source = source.Source;
                destination.Id2 = source.Id2;
                destination.Status = source.Status;
                destination.DependencyType = source.DependencyType;
                destination.AndroidIme = source.AndroidIme;
                destination.CpuSerial = source.CpuSerial;
                destination.Date = source.Date;
                destination.DateSabt = source.DateSabt;
                destination.Description = source.Description;
                destination.HddSerial = source.HddSerial;
                destination.TafsilGuid = source.TafsilGuid;
                destination.UserGuid = source.UserGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.Ip = source.Ip;
                destination.LkSerial = source.LkSerial;
                destination.HostRefrenced = source.HostRefrenced;
                destination.SanadNo = source.SanadNo;
                destination.SanadSt = source.SanadSt;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DeliveryStatus = source.DeliveryStatus;
                destination.AfterAccount = source.AfterAccount;
                destination.BeforeAccount = source.BeforeAccount;
                destination.PaymentMethod = source.PaymentMethod;
            }
            catch (Exception ex)
            {
                // A failure is logged, and the destination is returned with whatever header fields
                // were assigned before it.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// Incoming web receptions are converted one by one through the Map back overload above, so
        /// header fields only.
        /// </summary>
        public List<ReceptionBusiness> MapList(
            IEnumerable<WebReception> source,
            List<ReceptionBusiness> destination = null) => MapperUtilities.MapList(source, this, destination);
        #endregion
    }
}
