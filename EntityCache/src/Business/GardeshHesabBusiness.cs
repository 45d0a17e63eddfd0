/*
 * Builds GardeshHesabBusiness rows from GardeshTafsilBusiness rows. Each path maps the tafsil rows
 * to the entity type GardeshTafsil, lets the inherited GetFromSanadDetail build the GardeshHesab
 * list with a new DalTurnover, and maps the result back to business objects. Errors are logged:
 * the tuple method then returns two empty lists, while the list methods return null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Mapping.BusinessMappers;
using Nito.AsyncEx;
using PacketParser.DalInterfaces;
using PacketParser.Entities;
using PacketParser.Entities.Accounting;
using GardeshHesab = PacketParser.Entities.Accounting.GardeshHesab;

namespace EntityCache.Business
{
    public class GardeshHesabBusiness : GardeshHesab 
    {
        /// <summary>
        /// Maps LstTafsiliItems into a new list on each read, so changes to the returned list are
        /// not kept.
        /// </summary>
        public List<GardeshTafsilBusiness> TafsiliItems => GardeshTafsilMapper.Instance
                                                                               .MapList(LstTafsiliItems, new List<GardeshTafsilBusiness>());


        /// <summary>
        /// The base class needs an IDalTurnover. The public constructor supplies a new DalTurnover,
        /// and the private one lets a caller inside this class supply its own.
        /// </summary>
        private GardeshHesabBusiness(IDalTurnover iDalTurnover) : base(iDalTurnover) { }
        public GardeshHesabBusiness() : base(new DalTurnover()) { }


        /// <summary>
        /// Returns both the built rows and the tafsil rows they were built from, so a caller gets
        /// the detail rows without a second query. Unlike the overloads below, it does not work out
        /// the running Rem before building.
        /// </summary>
        public static async Task<Tuple<List<GardeshHesabBusiness>, List<GardeshTafsilBusiness>>> GetGardeshTajmieiFromVSanadDetAsync(List<Guid> listTafsilGuid, int              top,
                                                                                                                                     DateTime?  Date1      = null, DateTime? Date2 = null,
                                                                                                                                     List<Guid> listMoeinGuid = null, Guid?     kolGuid = null)
        {
            try
            {
                var l = await GardeshTafsilBusiness.GetFromVSanadDetAsync(listTafsilGuid, top, Date1, Date2, listMoeinGuid, kolGuid);

                var ret1 = GardeshTafsilMapper.Instance
                                              .MapList(l, new List<GardeshTafsil>());

                var ret = GetFromSanadDetail(new DalTurnover(), ret1);

                var ret2 = GardeshHesabMapper.Instance.MapList(ret, new List<GardeshHesabBusiness>());

                return new Tuple<List<GardeshHesabBusiness>, List<GardeshTafsilBusiness>>(ret2, l);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // On failure both lists are empty rather than null, so callers can enumerate the
                // result without a null check.
                return new Tuple<List<GardeshHesabBusiness>, List<GardeshTafsilBusiness>>(new List<GardeshHesabBusiness>(), new List<GardeshTafsilBusiness>());
            }
        }


        /// <summary>
        /// Synchronous wrapper that blocks the calling thread on the async overload through
        /// AsyncContext.Run, using no date, moein or kol filter.
        /// </summary>
        public static List<GardeshHesabBusiness> GetGardeshTajmiei(Guid guid)
        {
            return AsyncContext.Run(() => GetGardeshTajmieiAsync(guid));
        }


        public static async Task<List<GardeshHesabBusiness>> GetGardeshTajmieiAsync(Guid tafsilGuid, DateTime? Date1      = null, DateTime? Date2 = null, Guid? moeinGuid = null,
                                                                                    Guid?  kolGuid   = null)
        {
            try
            {
                // Fetches the tafsil rows for the filters and hands them to the overload below.
                // That overload catches its own errors and returns null, so this catch only sees
                // failures from the fetch.
                return await GetGardeshTajmieiAsync(await GardeshTafsilBusiness.GetAsync(tafsilGuid, Date1, Date2, moeinGuid, kolGuid));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        public static async Task<List<GardeshHesabBusiness>> GetGardeshTajmieiAsync(IEnumerable<GardeshTafsilBusiness> gardeshTafsili)
        {
            try
            {
                List<GardeshTafsil> f1 = GardeshTafsilMapper.Instance
                                                            .MapList(gardeshTafsili, new List<GardeshTafsil>());

                {
                    // Running balance kept across the rows in the order they are enumerated. For
                    // example, credit 100 then debit 30 gives a Rem of 100 on the first row and 70
                    // on the second.
                    decimal rem = 0;
                    foreach (var item in f1)
                    {
                        // Each mapped row is given its own DalTurnover before the list is handed
                        // to GetFromSanadDetail.
                        item.DalTurnover = new DalTurnover();
                        rem              = rem + item.Credit - item.Debit;
                        item.Rem         = rem;
                    }
                }

                var ret     = GetFromSanadDetail(new DalTurnover(), f1);
                return GardeshHesabMapper.Instance.MapList(ret, new List<GardeshHesabBusiness>());
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }
    }
}
