 /*
  * Barcode repository keyed by barcode text and by prdGuid: lookup by barcode, removal by barcode,
  * by one prdGuid or by a list of them, and a fetch for a list of prdGuid values. Every added
  * member takes a CancellationToken.
  */
 using EntityCache.Business;
 using EntityCache.Core;
 using PacketParser.BusinessLayer;
 using System;
 using System.Collections.Generic;
 using System.Threading;
 using System.Threading.Tasks;

 namespace EntityCache.Core.Repository
 {
     public interface IBarcodeRepository : INoGuidRepository<BarcodeBusiness>
     {
         Task<BarcodeBusiness> GetAsync(string barcode, CancellationToken token);
         Task<ReturnedSaveFuncInfo> RemoveAsyncByPrdGuid(Guid prdGuid, short tryCount, string tranName, CancellationToken token);
         Task<ReturnedSaveFuncInfo> RemoveAsync(string barCode, short tryCount, string tranName, CancellationToken token);
         Task<ReturnedSaveFuncInfo> RemoveRangeAsync(List<Guid> prdGuid, short tryCount, string tranName, CancellationToken token);
         Task<List<BarcodeBusiness>> GetByPrdGuidAsync(List<Guid> prdGuid, CancellationToken token);
     }
 }
