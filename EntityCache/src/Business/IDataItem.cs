 /*
  * Declares a removal that takes a retry count and a transaction name and returns a
  * ReturnedSaveFuncInfo.
  */
 using PacketParser.BusinessLayer;
 using System.Threading.Tasks;

 namespace EntityCache.Business
 {
     public interface IDataItem
     {
         Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount, string tranName);
     }
 }
