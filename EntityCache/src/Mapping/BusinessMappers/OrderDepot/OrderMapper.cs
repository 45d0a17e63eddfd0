/*
 * Converts order business objects field by field, either into the WebOrder form or into another
 * OrderBusiness, and gives a list form of each conversion. Each Map copies scalar fields first. It
 * then hands the nested parts (ListKala, ListKhadamat, ListSanad, LinkedSanad, Reception,
 * Pardakht) to the static Instance of their own mappers. A local counter is advanced between
 * groups of assignments, and its last value goes into the error log message when something throws.
 * That pins a failure to the stretch of code after that marker. Exceptions raised inside the copy
 * are caught and logged, and whatever was filled so far is returned to the caller.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using PacketParser.Entities;
using EntityCache.Business;
using PacketParser.Mapping;
using EntityCache.Mapping.BusinessMappers.Sanad;

namespace EntityCache.Mapping.BusinessMappers.OrderDepot
{
    /// <summary>
    /// The two IItemMapper interfaces share the OrderBusiness source type, so the destination
    /// argument's type decides which conversion runs. A call to Map or MapList that leaves the
    /// destination at its default null matches both overloads equally and does not compile. Callers
    /// must pass a typed destination or a cast null.
    /// </summary>
    public class OrderMapper : IItemMapper<OrderBusiness, WebOrder>,IItemMapper<OrderBusiness,OrderBusiness>
    {
        #region Class PropertyContainer
        /// <summary>
        /// Created once at type initialization. The class keeps no per-call fields, so this single
        /// instance can serve repeated and nested calls.
        /// </summary>
        public static OrderMapper Instance { get; private set; } = new OrderMapper();
        #endregion
        #region Class Constructor
        #endregion
        #region Class Method
        /// <summary>
        /// Builds or refreshes a WebOrder from an order business object. A null source returns null
        /// and discards any destination that was passed in. Otherwise the passed destination is
        /// reused, so any WebOrder field not assigned below keeps the value it already had.
        /// </summary>
        public WebOrder Map(OrderBusiness source, WebOrder destination = null)
        {
            // Progress marker written into the error log. The logged value is the last one set
            // before the throw. For example, a failure inside OrderDetMapper logs "Line:31", and a
            // failure while copying LinkedFiles logs "Line:30".
            var l = 0;
            try
            {
                if (source == null)
                {
                    destination = null;
                    l = 1;
                    return destination;
                }
                // Reusing the caller's object lets an existing WebOrder be updated in place
                // instead of replaced.
                destination = destination ?? new WebOrder();
                l = 3;
                destination.DeliveryStatus = source.DeliveryStatus;
                destination.Source = source.Source;
                l = 4;
                destination.UserAccGuid = source.UserAccGuid;
                destination.B1TafsilGuid = source.B1TafsilGuid;
                destination.B2TafsilGuid=source.B2TafsilGuid;
                destination.B3TafsilGuid=source.B3TafsilGuid;
                destination.B4TafsilGuid = source.B4TafsilGuid;
                l = 5;
                destination.MoeinGuid = source.MoeinGuid;
                destination.Id2 = source.Id2;
                destination.B1MoeinGuid = source.B1MoeinGuid;
                l = 6;
                destination.B2MoeinGuid=source.B2MoeinGuid;
                destination.B3MoeinGuid=source.B3MoeinGuid;
                destination.B4MoeinGuid = source.B4MoeinGuid;
                l = 7;
                destination.AvarezTafsilGuid = source.AvarezTafsilGuid;
                destination.AvarezMoeinGuid = source.AvarezMoeinGuid;
                destination.TaxTafsilGuid = source.TaxTafsilGuid;
                l = 8;
                destination.TaxMoeinGuid = source.TaxMoeinGuid;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                l = 9;
                destination.AfterAccount = source.AfterAccount;
                destination.AghsatGuid = source.AghsatGuid;
                destination.AndroidIme = source.AndroidIme;
                l = 10;
                destination.AndroidImeLong = source.AndroidImeLong;
                destination.Avarez = source.Avarez;
                destination.BarnameNo = source.BarnameNo;
                l = 11;
                destination.BazaryabFullName = source.BazaryabFullName;
                destination.BeforeAccount = source.BeforeAccount;
                destination.CpuSerial = source.CpuSerial;
                l = 12;
                destination.Date = source.Date;
                destination.DateSabt = source.DateSabt;
                destination.Description = source.Description;
                l = 13;
                destination.Discount = source.Discount;
                destination.FactorType = source.FactorType;
                destination.DailyFactorNo = source.DailyFactorNo;
                l = 14;
                destination.HazineTafsilGuid1 = source.HazineTafsilGuid1;
                destination.HazineTafsilGuid2=source.HazineTafsilGuid2;
                destination.HazineTafsilGuid3=source.HazineTafsilGuid3;
                l = 15;
                destination.HazineTafsilGuid4 = source.HazineTafsilGuid4;
                destination.HazineTafsilGuid5 = source.HazineTafsilGuid5;
                destination.HazineMoeinGuid1=source.HazineMoeinGuid1;
                l = 16;
                destination.HazineMoeinGuid2=source.HazineMoeinGuid2;
                destination.HazineMoeinGuid3=source.HazineMoeinGuid3;
                destination.HazineMoeinGuid4 = source.HazineMoeinGuid4;
                l = 17;
                destination.HazineMoeinGuid5 = source.HazineMoeinGuid5;
                destination.HddSerial = source.HddSerial;
                destination.TafsilGuid = source.TafsilGuid;
                l = 18;
                destination.Ip = source.Ip;
                destination.Keraye = source.Keraye;
                destination.FareMoeinGuid = source.FareMoeinGuid;
                l = 19;
                destination.FareTafsilGuid = source.FareTafsilGuid;
                destination.LkSerial = source.LkSerial;
                destination.PardakhtGuid = source.PardakhtGuid;
                l = 20;
                destination.PriceType = source.PriceType;
                destination.PrintCount = source.PrintCount;
                destination.PrintDate = source.PrintDate;
                l = 21;
                destination.ReceptionGuid = source.ReceptionGuid;
                destination.ReceptionId = source.ReceptionId;
                destination.HostRefrenced = source.HostRefrenced;
                l = 22;
                destination.SanadNo = source.SanadNo;
                destination.SanadSt = source.SanadSt;
                destination.TasvieDay = source.TasvieDay;
                l = 23;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                l = 24;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.IsTemp = source.IsTemp;
                destination.CustName = source.CustName;
                l = 25;
                destination.CustFamily = source.CustFamily;
                destination.CustMobile = source.CustMobile;
                destination.CustAddress = source.CustAddress;
                l = 26;
                destination.CustZipCode = source.CustZipCode;
                destination.CustTell = source.CustTell;
                destination.PaymentMethod = source.PaymentMethod;
                l = 27;
                destination.TotalDiscount=source.TotalDiscount;
                destination.TotalHazine=source.TotalHazine;
                destination.TotalHazine1 = source.TotalHazine1;
                l = 28;
                destination.TotalHazine2=source.TotalHazine2;
                destination.TotalHazine3=source.TotalHazine3;
                destination.TotalHazine4 = source.TotalHazine4;
                l = 29;
                destination.TotalHazine5 = source.TotalHazine5;
                // The web form's AghlamSum is filled from the business object's SumKala; the two
                // names do not match.
                destination.AghlamSum = source.SumKala;
                l = 30;
                // ToList gives the destination its own list object, separate from the source's
                // list, so adding to or removing from one does not change the other. A null
                // LinkedFiles stays null.
                destination.LinkedFiles = source?.LinkedFiles?.ToList();
                #region details
                l = 31;
                // Each nested list is replaced only when the source list is non-null. With a null
                // source list, the destination keeps the list it already held, which for a newly
                // created WebOrder is its default.
                if (source.ListKala != null)
                {
                    // A new empty list is passed as the target, so a reused WebOrder's previous
                    // ListKala object is not handed to the detail mapper. The returned list
                    // replaces it.
                    destination.ListKala = OrderDetMapper.Instance.MapList(source.ListKala, new List<WebOrderDetail>());
                }
                l = 32;
                if (source.ListKhadamat != null)
                {
                    destination.ListKhadamat = OrderServiceMapper.Instance.MapList(source.ListKhadamat, new List<WebOrderService>());
                }
                l = 33;
                if (source.ListSanad != null)
                {
                    destination.ListSanad = SanadDetMapper.Instance.MapList(source.ListSanad, new List<WebSanad_Det>());
                }
                #endregion
                #region Children
                l = 34;
                // Child objects follow the same rule as the lists: a null Reception or Pardakht
                // leaves the destination's current child in place. Otherwise a newly created web
                // object is filled by the child's mapper and assigned.
                if (source.Reception != null)
                {
                    destination.Reception = ReceptionMapper.Instance.Map(source.Reception, new WebReception());
                }
                l = 35;
                if (source.Pardakht != null)
                {
                    destination.Pardakht = PardakhtMapper.Instance.Map(source.Pardakht, new WebPardakht());
                }
                #endregion
                #region grandchildren
                l = 36;
                // Unlike the lists above, LinkedSanad is assigned with no null check. What a null
                // source list produces here is whatever TableRelationShipMapper.MapList returns
                // for it.
                destination.LinkedSanad = TableRelationShipMapper.Instance.MapList(source?.LinkedSanad,
                    new List<WebTableRelationShip>());

                l = 37;
                if (source?.ListSanad != null)
                {
                    destination.ListSanad = SanadDetMapper.Instance.MapList(source?.ListSanad, new List<WebSanad_Det>());
                }
                #endregion
            }
            catch (Exception e)
            {
                // The marker and the method signature are added to the log entry so overloads can
                // be told apart. No exception reaches the caller, which receives the destination
                // as far as it was filled.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{l}//Map(OrderBusiness source, WebOrder destination = null)");
            }
            return destination;
        }
        /// <summary>
        /// Passes this mapper to the shared helper as the per-item converter. The
        /// List&lt;WebOrder&gt; destination type is what ties this overload to the WebOrder
        /// conversion.
        /// </summary>
        public List<WebOrder> MapList(IEnumerable<OrderBusiness> source, List<WebOrder> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        /// <summary>
        /// Copies one order business object into another, reusing the given destination or creating
        /// one. A null source returns null. Beyond the fields shared with the web form, this copy
        /// also sets ServerStatus, ChangeStatus, KerayePercent and its string forms, KerayeString,
        /// LinkCount and SendToServerStatus.
        /// </summary>
        public EntityCache.Business.OrderBusiness Map(OrderBusiness source, OrderBusiness destination = null)
        {
            // Same progress-marker scheme as the web conversion. A failure inside ReceptionMapper
            // logs "Line:84", because no marker is set between the Keraye fields and the Reception
            // copy. A failure inside AddDetList logs "Line:92".
            var l = 0;
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new OrderBusiness();
                l = 3;
                destination.DeliveryStatus = source.DeliveryStatus;
                l = 4;
                destination.Source = source.Source;
                l = 5;
                // The destination always gets a newly constructed WooOrder rather than the
                // source's object, so WooOrder contents are not carried across by this copy.
                destination.WooOrder = new WooOrder();
                l = 6;
                destination.UserAccGuid = source.UserAccGuid;
                l = 7;
                destination.B1TafsilGuid = source.B1TafsilGuid;
                l = 8;
                destination.B2TafsilGuid = source.B2TafsilGuid;
                l = 9;
                destination.B3TafsilGuid = source.B3TafsilGuid;
                l = 10;
                destination.B4TafsilGuid = source.B4TafsilGuid;
                l = 11;
                destination.MoeinGuid = source.MoeinGuid;
                l = 12;
                destination.Id2 = source.Id2;
                l = 13;
                destination.B1MoeinGuid = source.B1MoeinGuid;
                l = 14;
                destination.B2MoeinGuid = source.B2MoeinGuid;
                l = 15;
                destination.B3MoeinGuid = source.B3MoeinGuid;
                l = 16;
                destination.B4MoeinGuid = source.B4MoeinGuid;
                l = 17;
                destination.AvarezTafsilGuid = source.AvarezTafsilGuid;
                l = 18;
                destination.AvarezMoeinGuid = source.AvarezMoeinGuid;
                l = 19;
                destination.TaxTafsilGuid = source.TaxTafsilGuid;
                l = 20;
                destination.TaxMoeinGuid = source.TaxMoeinGuid;
                l = 21;
                destination.Guid = source.Guid;
                l = 22;
                destination.Modified = source.Modified;
                l = 23;
                destination.AfterAccount = source.AfterAccount;
                l = 24;
                destination.AghsatGuid = source.AghsatGuid;
                l = 25;
                destination.AndroidIme = source.AndroidIme;
                l = 26;
                destination.AndroidImeLong = source.AndroidImeLong;
                l = 27;
                l = 28;
                destination.BarnameNo = source.BarnameNo;
                l = 29;
                destination.BazaryabFullName = source.BazaryabFullName;
                l = 30;
                destination.BeforeAccount = source.BeforeAccount;
                l = 31;
                destination.CpuSerial = source.CpuSerial;
                l = 32;
                destination.Date = source.Date;
                l = 33;
                destination.DateSabt = source.DateSabt;
                l = 34;
                destination.Description = source.Description;
                l = 35;
                destination.Discount = source.Discount;
                l = 37;
                destination.FactorType = source.FactorType;
                l = 37;
                destination.DailyFactorNo = source.DailyFactorNo;
                l = 38;
                destination.HazineTafsilGuid1 = source.HazineTafsilGuid1;
                l = 39;
                destination.HazineTafsilGuid2 = source.HazineTafsilGuid2;
                l = 40;
                destination.HazineTafsilGuid3 = source.HazineTafsilGuid3;
                l = 41;
                destination.HazineTafsilGuid4 = source.HazineTafsilGuid4;
                l = 42;
                destination.HazineTafsilGuid5 = source.HazineTafsilGuid5;
                l = 43;
                destination.HazineMoeinGuid1 = source.HazineMoeinGuid1;
                l = 44;
                destination.HazineMoeinGuid2 = source.HazineMoeinGuid2;
                l = 45;
                destination.HazineMoeinGuid3 = source.HazineMoeinGuid3;
                l = 46;
                destination.HazineMoeinGuid4 = source.HazineMoeinGuid4;
                l = 47;
                destination.HazineMoeinGuid5 = source.HazineMoeinGuid5;
                l = 48;
                destination.HddSerial = source.HddSerial;
                destination.TafsilGuid = source.TafsilGuid;
                l = 50;
                destination.Ip = source.Ip;
                l = 51;
                destination.Keraye = source.Keraye;
                l = 52;
                destination.FareMoeinGuid = source.FareMoeinGuid;
                l = 53;
                destination.FareTafsilGuid = source.FareTafsilGuid;
                destination.LkSerial = source.LkSerial;
                l = 55;
                destination.PardakhtGuid = source.PardakhtGuid;
                l = 56;
                destination.PriceType = source.PriceType;
                l = 57;
                destination.PrintCount = source.PrintCount;
                l = 58;
                destination.PrintDate = source.PrintDate;
                destination.ReceptionGuid = source.ReceptionGuid;
                l = 60;
                destination.ReceptionId = source.ReceptionId;
                l = 61;
                destination.HostRefrenced = source.HostRefrenced;
                l = 62;
                destination.SanadNo = source.SanadNo;
                l = 63;
                destination.SanadSt = source.SanadSt;
                destination.TasvieDay = source.TasvieDay;
                l = 65;
                destination.DeliveryDate = source.DeliveryDate;
                l = 66;
                destination.DeliveryId = source.DeliveryId;
                l = 67;
                destination.DeliveryMessage = source.DeliveryMessage;
                l = 68;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                l = 70;
                destination.IsTemp = source.IsTemp;
                l = 71;
                destination.CustName = source.CustName;
                l = 72;
                destination.CustFamily = source.CustFamily;
                destination.CustMobile = source.CustMobile;
                l = 74;
                destination.CustAddress = source.CustAddress;
                l = 75;
                destination.CustZipCode = source.CustZipCode;
                l = 76;
                destination.CustTell = source.CustTell;
                destination.PaymentMethod = source.PaymentMethod;
                l = 78;
                destination.ChangeStatus = source.ChangeStatus;
                l = 82;
                destination.KerayePercent = source.KerayePercent;
                l = 83;
                destination.KerayePercentString = source.KerayePercentString;
                l = 84;
                destination.KerayeString = source.KerayeString;
                destination.LinkCount = source.LinkCount;
                #region Children
                // A present Reception or Pardakht is copied through its mapper into a newly
                // created business object, so the destination gets its own child instance. An
                // absent one leaves the destination's current child unchanged.
                if (source.Reception != null)
                {
                    destination.Reception = ReceptionMapper.Instance
                        .Map(source.Reception, new ReceptionBusiness());
                }

                l = 87;
                if (source.Pardakht != null)
                {
                    destination.Pardakht = PardakhtMapper.Instance
                        .Map(source.Pardakht, new PardakhtBusiness());
                }
                #endregion
                l = 88;
                // The destination gets its own list object for LinkedFiles. A null source list
                // yields null.
                destination.LinkedFiles = source?.LinkedFiles?.ToList();
                destination.SendToServerStatus = source.SendToServerStatus;
                #region grandchildren
                l = 90;
                // ListSanad is replaced only when the source has one. Otherwise the destination
                // keeps its existing ListSanad.
                if (source?.ListSanad != null)
                {
                    destination.ListSanad = SanadDetMapper.Instance.MapList(source?.ListSanad, new List<Sanad_DetBusiness>());
                }
                // ListKala is not assigned directly. The destination's list is emptied first and
                // then refilled through AddDetList, so whatever those two methods do on the
                // destination runs for the copy. The ToList call takes a separate snapshot of the
                // source items. A null source ListKala passes null to AddDetList.
                destination.ClearListKala();
                l = 92;
                destination.AddDetList(source.ListKala?.ToList());
                #endregion

            }
            catch (Exception e)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{l}//Map(OrderBusiness source, OrderBusiness destination = null)");
            }
            return destination;
        }
        /// <summary>
        /// With List&lt;OrderBusiness&gt; as the destination type, the helper uses this class's
        /// OrderBusiness-to-OrderBusiness Map for each item.
        /// </summary>
        public List<OrderBusiness> MapList(IEnumerable<OrderBusiness> source, List<OrderBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion
    }
}
