using EntityCache.Core;
using Nito.AsyncEx;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    /// <summary>
    /// A kind (variant) of a product held in one depot, with its remaining quantity and value.
    /// </summary>
    public class ProductTypeBusiness : Serializable<ProductTypeBusiness>, IProductType, IHasGuid
    {
        public Guid Guid { get; set; }
        public Guid PRDGuid { get; set; }
        public Guid DPTGuid { get; set; }
        public float RemQT { get; set; }
        public decimal AvgPrice { get; set; }
        public decimal RemTotalPrice { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool Status { get; set; }
        public DateTime Modified { get; set; }

        public static Task<ProductTypeBusiness> GetAsync(Guid guid)
        {
            return ((IRepository<ProductTypeBusiness>)StaticCache.CacheRepository.IProductType).GetAsync(guid);
        }

        public static ProductTypeBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }
    }
}
