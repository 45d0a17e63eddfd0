using System;
using System.Collections.Generic;
using EntityCache.Entities.Details;
using PacketParser.Entities;
using SQLite;
using PacketParser.Entities.Interfaces;

namespace EntityCache.Entities
{
    public partial class Order : Serializable<IOrder>, IOrder, ISyncFromClient2Server<Order>
    {
        public decimal AfterAccount { get; set; }
        public Guid AghsatGuid { get; set; }
        /// <summary>
        /// Not stored; it reads and writes AndroidImeLong.
        /// </summary>
        [Ignore]
        public string AndroidIme
        {
            // Text that does not convert is stored as 0, so the original text is lost.
            set => AndroidImeLong = long.TryParse(value, out var ime) ? ime : 0;
            get => AndroidImeLong.ToString();
        }

        public long AndroidImeLong { get; set; }
        public decimal Avarez { get; set; }
        public int AvarezHTreeId { get; set; }
        public decimal B1 { get; set; }
        public Guid B1TafsilGuid { get; set; }
        public Guid B2TafsilGuid { get; set; }
        public Guid B3TafsilGuid { get; set; }
        public Guid B4TafsilGuid { get; set; }
        public decimal B2 { get; set; }
        public decimal B3 { get; set; }
        public decimal B4 { get; set; }
        public string BarnameNo { get; set; }
        public string BazaryabFullName { get; set; }
        public decimal BeforeAccount { get; set; }
        public string CpuSerial { get; set; }
        public string CustomerFullName { get; set; }
        public DateTime Date { get; set; }
        public DateTime DateSabt { get; set; }
        public string DateSh { get; set; }
        public string Description { get; set; }
        public decimal Discount { get; set; }
        public decimal DiscountRows { get; set; }
        /// <summary>
        /// FactorType and Id2 form one unique composite index, so Id2 may repeat across factor
        /// types but not within one.
        /// </summary>
        [Indexed("IX_Order_ID2_Type", 1, Unique = true)]
        public Document FactorType { get; set; }
        public short DailyFactorNo { get; set; }
        public Guid HazineTafsilGuid1 { get; set; }
        public Guid HazineTafsilGuid2 { get; set; }
        public Guid HazineTafsilGuid3 { get; set; }
        public Guid HazineTafsilGuid4 { get; set; }
        public Guid HazineTafsilGuid5 { get; set; }
        public Guid HazineMoeinGuid1 { get; set; }
        public Guid HazineMoeinGuid2 { get; set; }
        public Guid HazineMoeinGuid3 { get; set; }
        public Guid HazineMoeinGuid4 { get; set; }
        public Guid HazineMoeinGuid5 { get; set; }
        public Guid HazineGuid1 { get; set; }
        public Guid HazineGuid2 { get; set; }
        public Guid HazineGuid3 { get; set; }
        public Guid HazineGuid4 { get; set; }
        public Guid HazineGuid5 { get; set; }
        public string HddSerial { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        /// <summary>
        /// Second column of the composite index above; column order follows the numbers given.
        /// </summary>
        [Indexed("IX_Order_ID2_Type", 2, Unique = true)]
        public int Id2 { get; set; }
        public string Ip { get; set; }
        public decimal Keraye { get; set; }
        public Guid FareMoeinGuid { get; set; }
        public Guid FareTafsilGuid { get; set; }
        public string LkSerial { get; set; }
        public Guid PardakhtGuid { get; set; }
        public decimal PardakhtSum { get; set; }
        public short PrintCount { get; set; }
        public DateTime? PrintDate { get; set; }
        public Guid ReceptionGuid { get; set; }
        public decimal ReceptionSum { get; set; }
        public int SanadNo { get; set; }
        public SanadSt SanadSt { get; set; }
        public decimal Sum { get; set; }
        public decimal SumKala { get; set; }
        public decimal SumKhadamat { get; set; }
        public int TasvieDay { get; set; }
        public decimal Tax { get; set; }

        /// <summary>
        /// The detail, service and sanad lists are not stored with the order row and start empty
        /// after a load.
        /// </summary>
        [Ignore]
        public List<OrderDetail> DetList { get; set; } = new List<OrderDetail>();

        [Ignore]
        public List<OrderService> ServiceList { get; set; } = new List<OrderService>();

        public decimal TotalBazaryab { get; set; }
        public decimal TotalDiscount { get; set; }
        public decimal TotalHazine { get; set; }
        public decimal TotalHazine1 { get; set; }
        public decimal TotalHazine2 { get; set; }
        public decimal TotalHazine3 { get; set; }
        public decimal TotalHazine4 { get; set; }
        public decimal TotalHazine5 { get; set; }
        public decimal TotalSum { get; set; }
        public Guid UserAccGuid { get; set; }
        public short UserAccId { get; set; }
        [Ignore]
        public List<Sanad_Det> SanadDetList { get; set; } = new List<Sanad_Det>();

        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public DateTime DeliveryDate { get; set; }
        public Guid DeliveryGuid { get; set; }

        /// <summary>
        /// Guid is the primary key; Id2 is a separate per-type number.
        /// </summary>
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        public EnPriceType PriceType { get; set; }

        public bool IsTemp { get; set; }
        public string HostRefrenced { get; set; }
        public Guid B1MoeinGuid { get; set; }
        public Guid B2MoeinGuid { get; set; }
        public Guid B3MoeinGuid { get; set; }
        public Guid B4MoeinGuid { get; set; }
        public Guid AvarezTafsilGuid { get; set; }
        public Guid AvarezMoeinGuid { get; set; }
        public Guid TaxTafsilGuid { get; set; }
        public Guid TaxMoeinGuid { get; set; }
        public String CustName { get; set; }
        public String CustFamily { get; set; }
        public String CustMobile { get; set; }
        public String CustAddress { get; set; }
        public String CustZipCode { get; set; }
        public String CustTell { get; set; }
        public PaymentMethod PaymentMethod { get; set; }

        /// <summary>
        /// Indexed to pick out orders by sync status.
        /// </summary>
        [Indexed]
        public ServerStatusForClient ServerStatus { get; set; }
        public string WooSerializedData { get; set; }
        /// <summary>
        /// Nullable, so "not yet known" is kept apart from false.
        /// </summary>
        public bool? DeliveryStatus { get; set; }
        public PacketParser.Entities.ENSource Source { get; set; }

        /// <summary>
        /// Delivery and save callbacks throw NotSupportedException, so sync code must not call them
        /// for this type.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetDeliveryAsync(PacketParser.Entities.WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }

        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }

        public string AutoTitle(ENAction act)
        {
            return "";
        }

        public string TotalBarcode(bool BarcodeTotalEnable, string format, string Contorol, double ZaribRial)
        {
            return "";
        }
    }
}
