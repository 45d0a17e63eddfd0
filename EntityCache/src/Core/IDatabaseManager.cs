 /*
  * Begins, commits and rolls back transactions that are identified by a name the caller chooses,
  * and each call reports a ReturnedSaveFuncInfo.
  */
 using System;
 using System.Threading.Tasks;
 using System.Runtime.CompilerServices;
 using PacketParser.BusinessLayer;

 namespace EntityCache.Core
 {
     public interface IDatabaseManager : IDisposable
     {
         Task<ReturnedSaveFuncInfo> RollBackTransactionAsync(string tranName);
         /// <summary>
         /// When the caller omits the last three arguments, the compiler fills in the calling
         /// member's name and source location.
         /// </summary>
         Task<ReturnedSaveFuncInfo> BeginTransactionAsync(string tranName, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);
         Task<ReturnedSaveFuncInfo> CommitTransactionAsync(string tranName);
     }
 }
