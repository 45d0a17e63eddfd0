/*
 * Gives lottery score records a business layer: the properties carry the ILotteryScore data, and
 * the static methods send reads, deletes, status changes and StartLottery to
 * StaticCache.CacheRepository.LotteryScoreRepository. The search overload first loads the rows for
 * the date range, status and customer, then filters and sorts them in memory. The delete and
 * status-change methods share one transaction pattern: they open and finish their own transaction
 * unless the caller passes a transaction name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    public class LotteryScoreBusiness : Serializable<LotteryScoreBusiness>, ILotteryScore
    {
        #region IHasGuid Members

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        public Guid OrderGuid { get; set; }
        public DateTime DateM { get; set; }
        public Guid CusGuid { get; set; }
        public Guid CashierGuid { get; set; }
        public float Score { get; set; }
        public string Description { get; set; }
        public LotteryStatus Status { get; set; }
        /// <summary>
        /// Shamsi text of DateM, recomputed on each read; the search matches words against it and
        /// sorts results by it.
        /// </summary>
        public string DateSh => Calendar.MiladiToShamsi( DateM );

        #endregion

        #region متودهای گرفتن مقدار

        /// <summary>
        /// The repository applies the range, status and customer filter; the search overload below
        /// builds on this result.
        /// </summary>
        public static async Task<List<LotteryScoreBusiness>> GetAllAsync( DateTime date1, DateTime date2,
            LotteryStatus status, Guid cusGuid ) =>
            await StaticCache.CacheRepository.LotteryScoreRepository.GetAllAsync( date1, date2, status, cusGuid );

        public static async Task<List<LotteryScoreBusiness>> GetAllAsync( string search, CancellationTokenSource token,
            DateTime date1, DateTime date2, LotteryStatus status, Guid cusGuid ) {
            using ( new PerfMonitor() ) {
                try {
                    if ( string.IsNullOrEmpty( search ) )
                        search = "";

                    // The passed source's token is checked at each step, so a caller that
                    // cancels it ends the search with a null result.
                    token.Token.ThrowIfCancellationRequested();

                    var data = await GetAllAsync( date1, date2, status, cusGuid );

                    // The second argument lists the whitespace and punctuation characters passed
                    // to Text.SplitString with the query; each non-blank item it yields then
                    // filters the list in turn.
                    var searchResult = Text.SplitString( search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،" );
                    if ( searchResult?.Count > 0 )
                        foreach ( var item in searchResult ) {
                            token.Token.ThrowIfCancellationRequested();
                            if ( !string.IsNullOrEmpty( item ) && item.Trim() != "" ) {
                                token.Token.ThrowIfCancellationRequested();
                                // Each word narrows the previous result; Score is matched through
                                // its default ToString text. A null Description does not match.
                                data = data.Where( x => x.DateSh.Contains( item ) ||
                                                        x.Score.ToString().Contains( item )
                                                        || ( x.Description?.Contains( item ) ?? false ) )?.ToList();
                                token.Token.ThrowIfCancellationRequested();
                            }

                            token.Token.ThrowIfCancellationRequested();
                        }

                    token.Token.ThrowIfCancellationRequested();

                    // Sorting happens only after all filtering, and it compares the Shamsi date
                    // strings, not DateM.
                    data = data?.OrderBy( o => o.DateSh )?.ToList();
                    token.Token.ThrowIfCancellationRequested();
                    return data;
                }
                catch ( OperationCanceledException ) {
                    // A cancelled search gives null, while any other exception is logged and gives
                    // an empty list, so callers can tell the two apart.
                    return null;
                }
                catch ( Exception ex ) {
                    ex.StartLog( "", "GetAllAsync" );
                    return new List<LotteryScoreBusiness>();
                }
            }
        }

        public static async Task<List<LotteryScoreBusiness>> GetAllAsync() =>
            await StaticCache.CacheRepository.LotteryScoreRepository.GetAllAsync();

        #endregion

        #region متودهای حذف

        /// <summary>
        /// Deletes the given rows through LotteryScoreRepository. With no
        /// tranName a private transaction is opened and committed or rolled back here; with a
        /// tranName the caller owns commit and rollback.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveRangeAsync( List<Guid> items, Int16 tryCount = 10,
            String tranName = "" )
        {
            // An empty tranName means this call owns the transaction; a new Guid string becomes
            // its name, so the begin, the delete and the commit or rollback all refer to the same
            // transaction.
            bool autoTran = String.IsNullOrEmpty( tranName );
            if ( autoTran ) tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try {
                if ( autoTran )
                    await StaticCache.DatabaseManager.BeginTransactionAsync( tranName );
                // The repository result is added to ret, so HasError in finally reflects it as
                // well as any caught exception.
                ret.AddReturnedValue( await StaticCache.CacheRepository.LotteryScoreRepository.DeleteRangeAsync( items, tryCount,
                    tranName ) );
            }
            catch ( Exception ex ) {
                ex.StartLog();
                ret.AddReturnedValue( ex );
            }
            finally {
                // Only a self-opened transaction is finished here, and only when DatabaseManager
                // is present; the commit or rollback result is also added to ret, so a failed
                // commit shows up in the returned info.
                if ( autoTran && ( StaticCache?.DatabaseManager != null ) ) {
                    if ( ret.HasError )
                        ret.AddReturnedValue( await StaticCache.DatabaseManager.RollBackTransactionAsync( tranName ) );
                    else
                        ret.AddReturnedValue( await StaticCache.DatabaseManager.CommitTransactionAsync( tranName ) );
                }
            }

            return ret;
        }

        #endregion

        #region متودهای ذخیره اطلاعات

        /// <summary>
        /// Passes count to the repository's StartLottery and returns its Guid list, with no
        /// transaction or error handling here.
        /// </summary>
        public static async Task<List<Guid>> StartLottery( int count )
        {
            return await StaticCache.CacheRepository.LotteryScoreRepository.StartLottery( count );
        }

        /// <summary>
        /// Same transaction handling as RemoveRangeAsync: without tranName it begins a transaction,
        /// sets the status on the guids through the repository, then commits, or rolls back if ret
        /// holds an error.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChecngeStatusAsync( List<Guid> guids, LotteryStatus status, Int16 tryCount = 10, String tranName = "" )
        {
            bool autoTran = String.IsNullOrEmpty( tranName );
            if ( autoTran ) tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try {
                if ( autoTran )
                    await StaticCache.DatabaseManager.BeginTransactionAsync( tranName );
                ret.AddReturnedValue( await StaticCache.CacheRepository.LotteryScoreRepository.ChecngeStatusAsync( guids, status, tryCount,tranName ) );
            }
            catch ( Exception ex ) {
                ex.StartLog();
                ret.AddReturnedValue( ex );
            }
            finally {
                if ( autoTran && ( StaticCache?.DatabaseManager != null ) ) {
                    if ( ret.HasError )
                        ret.AddReturnedValue( await StaticCache.DatabaseManager.RollBackTransactionAsync( tranName ) );
                    else
                        ret.AddReturnedValue( await StaticCache.DatabaseManager.CommitTransactionAsync( tranName ) );
                }
            }

            return ret;
        }

        #endregion
    }
}
