using PacketParser.DalInterfaces;
using EntityCache.Business.Accounting;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.Entities.Accounting;
using System;
using System.Collections.Generic;
using PacketParser.Entities;
using Nito.AsyncEx;

namespace EntityCache.Business
{
    /// <summary>
    /// Turnover lookup service that adapts cache business objects to the IDalTurnover interface.
    /// </summary>
    public class DalTurnover : IDalTurnover
    {
        /// <summary>
        /// Lazy uses the default constructor with thread-safe initialization, so every caller
        /// shares one instance.
        /// </summary>
        private static Lazy<DalTurnover> instance = new Lazy<DalTurnover>();
        /// <summary>
        /// به صورت هم زمان و نخی ساخته و مقدار شده و هر وقت بخواهیم آماده استفاده هست
        /// </summary>
        public static DalTurnover Instance
        {
            get { return instance.Value; }
        }


        #region IDalTafsilAcc
        /// <summary>
        /// سری حساب های تفصیلی یک حساب را برمی گرداند
        /// </summary>
        /// <param name="depId"></param>
        /// <param name="tafsilGuid"></param>
        /// <param name="Date1"></param>
        /// <param name="Date2"></param>
        /// <param name="moeinGuid"></param>
        /// <param name="kolGuid"></param>
        /// <returns></returns>
        public IEnumerable<GardeshTafsil> Get(short depId, Guid tafsilGuid, DateTime? Date1, DateTime? Date2, Guid? moeinGuid, Guid? kolGuid)
        {
            // depId is ignored in this implementation; rows are filtered only by account and date
            // range.
            var list = AsyncContext.Run(() => GardeshTafsilBusiness.GetAsync(tafsilGuid, Date1, Date2, moeinGuid, kolGuid));
            // Converts the cache rows into GardeshTafsil entities through the mapper, starting
            // from an empty target list.
            return EntityCache.Mapping.BusinessMappers.GardeshTafsilMapper.Instance.MapList(list, new List<GardeshTafsil>());
        }


        /// <summary>
        /// یک تفصیلی را بر می گرداند
        /// </summary>
        /// <param name="depId"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public ITafsil GetTafsil(short depId, Guid guid)
        {
            // As with the other lookups in this region, depId plays no part in the query.
            return TafsilBusiness.Get(guid);
        }


        /// <summary>
        /// یک حساب کل را بر می گرداند
        /// </summary>
        /// <param name="depId"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public IKol GetKol(short depId, Guid guid)
        {
            return KolBusiness.Get(guid);
        }


        /// <summary>
        /// یک حساب معین را بر می گرداند
        /// </summary>
        /// <param name="depId"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public IMoein GetMoein(short depId, Guid guid)
        {
            return MoeinBusiness.Get(guid);
        }


        /// <summary>
        /// یک کالای تجاری را بر می گرداند
        /// </summary>
        /// <param name="depId"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public IProduct GetProduct(short depId, Guid guid)
        {
            return ProductBusiness.Get(guid);
        }


        /// <summary>
        /// یک کاربر تعاملاتی یا سایر کاربران را بر می گرداند
        /// </summary>
        /// <param name="depId"></param>
        /// <param name="userAccGuid"></param>
        /// <returns></returns>
        public IUserAcc GetUserAcc(short depid, Guid userAccGuid)
        {
            return UserAccBusiness.Get(userAccGuid);

        }
        /// <summary>
        /// یک کاربر تعاملاتی یا سایر کاربران را بر می گرداند
        /// </summary>
        /// <param name="depId"></param>
        /// <param name="userAccGuid"></param>
        /// <returns></returns>
        public string GetUserAccName(short depid, Guid userAccGuid)
        {
            var userAcc = UserAccBusiness.Get(userAccGuid);
            // A user that is not found, or one without a name, gives an empty string instead of
            // null.
            return userAcc?.Name ?? "";

        }


        #endregion
    }
}
