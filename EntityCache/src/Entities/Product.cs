using Newtonsoft.Json;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SQLite;
using System;
using System.ComponentModel;

namespace EntityCache.Entities
{
    [Table("Product")]
    public partial class Product : Serializable<IProduct>, IProductCompact, IProduct, ISyncFromClient2Server<Product>
    {
        #region IProduct Members
        [PrimaryKey]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        /// <summary>
        /// Indexed so that lookups on the lower-cased product id avoid a scan; it must be kept in
        /// step with IdProduct by whoever sets it.
        /// </summary>
        [Indexed]
        public string IdProductLower { get; set; }

        public float Amount { get; set; }

        public bool AutoSellSt { get; set; }

        public float BPercent1 { get; set; }

        public float BPercent2 { get; set; }

        public float BPercent3 { get; set; }

        public float BPercent4 { get; set; }

        public decimal Buy1 { get; set; }

        public decimal Buy2 { get; set; }

        public decimal Buy3 { get; set; }

        public decimal BuyLast { get; set; }

        public long Code { get; set; }

        public DateTime CreateDate { get; set; }

        public string Description { get; set; }

        public float DiscountPercent { get; set; }

        public string FullContent { get; set; }

        public string GroupName { get; set; }

        public float Height { get; set; }

        public string IdProduct { get; set; }

        public bool IsTax { get; set; }

        public Guid TypeGuid { get; set; }

        public bool IsSerial { get; set; }

        public bool IsShenas { get; set; }

        public decimal KardexPrice { get; set; }

        public string Keywords { get; set; }

        public string MetaDesc { get; set; }

        public ProductMojodiSt Mojodi { get; set; }

        public string Name { get; set; }


        public string OtherPics { get; set; }

        public string Pic { get; set; }

        public string QuickText { get; set; }

        public bool ScaleSt { get; set; }

        public float Score { get; set; }

        /// <summary>
        /// Sell1 to Sell8 pair with Sell1Qt to Sell8Qt, SellKasr1 to SellKasr8 and SellSood1 to
        /// SellSood8 by their shared number.
        /// </summary>
        public decimal Sell1 { get; set; }

        public float Sell1Qt { get; set; }

        public decimal Sell2 { get; set; }

        public float Sell2Qt { get; set; }

        public decimal Sell3 { get; set; }

        public float Sell3Qt { get; set; }

        public decimal Sell4 { get; set; }

        public float Sell4Qt { get; set; }

        public decimal Sell5 { get; set; }

        public float Sell5Qt { get; set; }

        public decimal Sell6 { get; set; }

        public float Sell6Qt { get; set; }

        public decimal Sell7 { get; set; }

        public float Sell7Qt { get; set; }

        public decimal Sell8 { get; set; }

        public float Sell8Qt { get; set; }

        public double SellKasr1 { get; set; }

        public double SellKasr2 { get; set; }

        public double SellKasr3 { get; set; }

        public double SellKasr4 { get; set; }

        public double SellKasr5 { get; set; }

        public double SellKasr6 { get; set; }

        public double SellKasr7 { get; set; }

        public double SellKasr8 { get; set; }

        public double SellSood1 { get; set; }

        public double SellSood2 { get; set; }

        public double SellSood3 { get; set; }

        public double SellSood4 { get; set; }

        public double SellSood5 { get; set; }

        public double SellSood6 { get; set; }

        public double SellSood7 { get; set; }

        public double SellSood8 { get; set; }

        public bool Special { get; set; }

        public bool Status { get; set; }

        public string T1 { get; set; }

        public string T2 { get; set; }

        public string T3 { get; set; }

        public string T4 { get; set; }

        public string T5 { get; set; }

        public string T6 { get; set; }

        public string T7 { get; set; }

        public string T8 { get; set; }

        public string V2Name { get; set; }

        public float V2Qt { get; set; }

        public string V3Name { get; set; }

        public float V3Qt { get; set; }

        public string V4Name { get; set; }

        public float V4Qt { get; set; }

        public string VahedName { get; set; }

        public float Width { get; set; }

        public float Weight { get; set; }

        public Guid GuidGroup { get; set; }

        public Guid GuidVahed { get; set; }

        public Guid V2Guid { get; set; }

        public Guid V3Guid { get; set; }

        public Guid V4Guid { get; set; }

        [DefaultValue("")]
        public string ImageList { get; set; }

        /// <summary>
        /// Indexed to select products by sync status.
        /// </summary>
        [Indexed]
        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }

        public string DeliveryMessage { get; set; }

        public string DeliveryShortMessage { get; set; }

        public string HostRefrenced { get; set; }

        #endregion

        #region IProductCompact Members

        public float OrderPoint { get; set; }

        public string Tags { get; set; }
        #endregion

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
    }
}
