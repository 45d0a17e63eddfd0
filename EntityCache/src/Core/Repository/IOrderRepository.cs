/*
 * Joins OrderBusiness and OrderReportBusiness through IEntityRepository, and adds id2 lookups per
 * Document type, filtered report reads, other Guid lookups and a sales total; detail rows are
 * reached through OrderDetailRepo.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using EntityCache.Business;
using PacketParser.BusinessLayer;

namespace EntityCache.Core.Repository
{
    public interface IOrderRepository : IEntityRepository<OrderBusiness,OrderReportBusiness>,
                                         IDisposable
    {
        /// <summary>
        /// id2 values are looked up per Document, so GetById2Async and NextId2Async both need the
        /// factorType.
        /// </summary>
        Task<Guid> GetById2Async(int id2,Document factorType);
        Task<int> NextId2Async(Document factorType);
       
        /// <summary>
        /// Every filter is optional and defaults to null, and the sum and discount bounds come in
        /// pairs.
        /// </summary>
        Task<List<OrderReportBusiness>> GetAllAsync(Document? factorType = null,Guid? tafsilGuid=null,Guid? moeinGuid = null,DateTime? date1=null,DateTime? date2=null,bool?isSent=null,decimal? sum1=null,decimal? sum2=null,decimal?Discount1=null,decimal?Discount2=null,string desc=null, bool?isTemp=null);
        Task<OrderBusiness> GetAsyncByReceptionGuidAsync(Guid guid);
        Task<OrderBusiness> GetAsyncByPardakhtGuidAsync(Guid guid);
        Task<OrderBusiness> GetFromDbAsync(Guid guid);
        Task<List<OrderBusiness>> GetAllAsync();
        Task<List<OrderBusiness>> GetAllAsyncSearchAsync(string search, CancellationTokenSource token, short tasvieshode = 0, short printshode = 0, bool getStatusFalse = false);
        IOrderDetailRepository OrderDetailRepo { get; }
        Task<decimal> TotalSumOfSales(Guid tafsilGuid, DateTime date, Document orderType);
    }
}
