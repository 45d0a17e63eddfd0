/*
 * Carries one customer card's data and routes its reads, searches and saves to the shared cache
 * repository and database manager held by ClsCache.StaticCache. Each async member delegates to the
 * repository, and each synchronous twin blocks on its async version through AsyncContext.Run.
 * Saving wraps the repository call in a transaction named by a new GUID unless the caller supplies
 * a name, then commits or rolls back according to the collected result. The search overload of
 * GetAllAsync loads every card, narrows the set term by term and sorts it by card number.
 */
using Entities.Interfaces;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Business.Customers
{
    public class CusCardBusiness : Serializable<CusCardBusiness>, ICusCard, IHasGuid
    {
        /// <summary>
        /// Modified, DateStart and DateExpire default to the moment of construction, so a new card
        /// expires at its own creation time until DateExpire is set.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        public DateTime DateStart { get; set; } = DateTime.Now;
        public DateTime DateExpire { get; set; } = DateTime.Now;

        public CusCardBusiness() { }
        public Guid Guid { get; set; }
        public Guid CusGuid { get; set; }

        public string CardName { get; set; }

        public string CardNO { get; set; }

        /// <summary>
        /// The search overload of GetAllAsync keeps only cards with ST true unless getStatusFalse
        /// is set.
        /// </summary>
        public bool ST { get; set; }
        public string STDesc { get; set; }
        public string STName { get; set; }

        public string CusCode { get; set; }
        public string CusName { get; set; }
        public string Pass { get; set; }
        public string Description { get; set; }


        #region Get


        public static Task<CusCardBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.ICusCard.GetAsync(guid);
        }

        public static CusCardBusiness Get(Guid guid)
        {
            // Runs GetAsync inside its own single-threaded context and blocks until it finishes,
            // so callers without async support get the same result.
            return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(guid));
        }
        #endregion
        #region SaveAsync
        /// <summary>
        /// tryCount is passed straight to the repository save. An empty tranName means this method
        /// owns the transaction and begins, commits or rolls it back itself. A non-empty name joins
        /// a transaction the caller began, which the caller must also finish.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {

            bool autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran)
            {
                // A fresh GUID string gives the owned transaction a name no other transaction
                // shares.
                tranName = Guid.NewGuid().ToString();
            }
            var ret = new ReturnedSaveFuncInfo();
            try
            {

                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                // The repository result is merged into ret, and its HasError flag decides below
                // whether the owned transaction is committed or rolled back.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICusCard.SaveAsync(this, tryCount, tranName));



            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // The exception is logged and stored in ret instead of being rethrown, so callers
                // learn of the failure only through the returned object.
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    //commit or rollback current transaction if not exists in other transactions
                    if (ret.HasError)
                    {

                        await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);

                    }
                    else
                    {

                        // The commit outcome is merged into ret as well, so the caller sees it
                        // together with the save result.
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));


                    }
                }
            }
            return ret;

        }

        /// <summary>
        /// Collects every failing rule instead of stopping at the first, so with both CardNO and
        /// CardName empty two error entries are returned. Only an exact empty string is tested, and
        /// a null field is not reported here.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation()
        {
            ReturnedSaveFuncInfo retVal = new();
            try
            {
                if (CardNO == "")
                {
                    retVal.AddReturnedValue(ReturnedState.Error, "پر کردن شماره کارت الزامی است ");
                }
                if (CardName == "")
                {
                    retVal.AddReturnedValue(ReturnedState.Error, "انتخاب طرف حساب الزامی است ");
                }


            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
            return retVal;
        }
        #endregion

        #region Search
        public static Task<List<CusCardBusiness>> GetAllByCusGuidAsync(Guid custGuid)
        {
            return ClsCache.StaticCache.CacheRepository.ICusCard.GetAllByCusGuidAsync(custGuid);
        }
        public static List<CusCardBusiness> GetAllByCusGuid(Guid custGuid)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllByCusGuidAsync(custGuid));
        }

        public static Task<List<CusCardBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.ICusCard.GetAllAsync();
        }

        /// <summary>
        /// Returns null when the token is cancelled and an empty list on any other exception. Each
        /// search term is matched case-sensitively and must appear in at least one of the four text
        /// fields.
        /// </summary>
        public static async Task<List<CusCardBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)

        {
            var monitor =
                new PerfMonitor(nameof(GetAllAsync));
            try
            {
                if (string.IsNullOrEmpty(search))
                    search = "";


                //stop if the caller cancelled the search
                token.Token.ThrowIfCancellationRequested();




                var cache = await GetAllAsync();
                if (!getStatusFalse)
                    cache = cache?.Where(x => x.ST).ToList();

                // Splits on spaces, line breaks, tabs and the listed punctuation, including the
                // Arabic-script question mark and comma, so each piece becomes a separate term.
                var lstSearch = PacketParser.Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");


                var customerType = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.CustomerS;

                if (lstSearch?.Count > 0)


                {
                    // Each term narrows the previous result, so terms combine as AND. With search
                    // "12 ab", a card is kept only if some field contains "12" and some field,
                    // possibly a different one, contains "ab". If the repository returned null and
                    // there are terms, the Where call throws and the general handler returns an
                    // empty list.
                    foreach (var item in lstSearch)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                        {





                            token.Token.ThrowIfCancellationRequested();


                            // The match is case-sensitive; a null CardNO, CardName, CusCode or
                            // CusName simply does not match.
                            cache = cache.Where(x => x.CardNO?.Contains(item) == true||
                                                    x.CardName?.Contains(item) == true||
                                                     x.CusCode?.ToString().Contains(item) == true||
                                                     x.CusName?.Contains(item) == true
                                                    ).ToList();
                            token.Token.ThrowIfCancellationRequested();
                        }

                        token.Token.ThrowIfCancellationRequested();

                    }
                }
                token.Token.ThrowIfCancellationRequested();
                // Sorting runs after filtering, so it handles the fewest items. A null cache with
                // no search terms is returned as null.
                if (cache != null)
                {
                    cache =
                        (from o in cache
                         orderby o.CardNO
                         select o).ToList();
                }


                token.Token.ThrowIfCancellationRequested();

                return cache;


            }
            catch (OperationCanceledException)
            {
                //If task canceled, it returns null
                return null;
            }


            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new List<CusCardBusiness>();
            }
            finally
            {
                // Disposing in finally ends the performance measurement on every exit path,
                // including cancellation and errors.
                monitor.Dispose();
            }
        }

        public static List<CusCardBusiness> GetAll(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            // Blocks the caller until the search completes and passes through its null-on-cancel
            // and empty-on-error results.
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync(search, token, getStatusFalse));
        }

        public static List<CusCardBusiness> GetAll()
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync());
        }
        #endregion

    }
}
