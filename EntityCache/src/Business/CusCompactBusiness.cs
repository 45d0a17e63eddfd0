using EntityCache.Business.Accounting;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    /// <summary>
    /// The light customer row the lists and the invoice use; the full record is FullCustomer.
    /// A customer's Guid is also its tafsil (account) Guid.
    /// </summary>
    public class CusCompactBusiness : ICusCompact, IHasGuid
    {
        public string Name { get; set; }
        public string Family { get; set; }
        public bool Status { get; set; }
        public string Code { get; set; }
        public bool Special { get; set; }
        public string PicFace { get; set; }
        public string PicSign { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid GroupGuid { get; set; }
        public Guid VisitorGuid { get; set; }
        public Guid TitleGuid { get; set; }
        public bool IsBazaryab { get; set; }
        public bool IsSupervisor { get; set; }
        public bool IsEtebari { get; set; }
        public string Tell1 { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Address1 { get; set; } 
        public string Address2 { get; set; } 
        public PacketParser.Entities.EnPriceType DefPrice { get; set; } 
        public string Description { get; set; } 
        public string Location { get; set; } 
        public string RSTR2 { get; set; } 
        public string RSTR3 { get; set; } 
        public string RSTR4 { get; set; } 
        public string RSTR5 { get; set; } 
        public string RSTR9 { get; set; } 
        public string Zip { get; set; } 
        public decimal Etebar { get; set; } 
        public decimal EtebarCheck { get; set; } 
        public string Password { get; set; } 
        public string Job { get; set; } 
        public string DeliveryMessage { get; set; } 

        public string FullName { get => !string.IsNullOrEmpty(Name) ? Name + " " + Family : Family; set { } }

        public CusBusiness FullCustomer => CusBusiness.Get(Guid);

        /// <summary>
        /// Login name of the customer's own connection.
        /// </summary>
        public string Username => FullCustomer?.User;

        public string PrintTelWithLabel => string.IsNullOrEmpty(Tell1) ? "" : "تلفن: " + Tell1;

        public string PrintAddWithLabel => string.IsNullOrEmpty(Address1) ? "" : "آدرس: " + Address1;

        /// <summary>
        /// Balance of the customer's account; positive is creditor.
        /// </summary>
        public decimal Account => TafsilBusiness.Get(Guid)?.Account ?? 0;

        public string AccountHorofiLong()
        {
            return Math.Abs(Account).ToString("N0") + " " + Utilities.GetTashkhisValue(Account);
        }

        public Task<List<TafsilNumberBusiness>> TafsilNumbers()
        {
            return TafsilNumberBusiness.GetAsync(Guid);
        }

        public string PicFaceFullPath => FullPath(FileManagement_Parts.Profile, PicFace);

        public string PicSignFullPath => FullPath(FileManagement_Parts.Sign, PicSign);

        public string WebFace()
        {
            return clsFileInfo.GetUrl(FileManagement_Parts.Profile, PicFace, StaticCache);
        }

        public string WebSignature()
        {
            return clsFileInfo.GetUrl(FileManagement_Parts.Sign, PicSign, StaticCache);
        }

        /// <summary>
        /// The local file when it is there, otherwise its address on the server.
        /// </summary>
        private static string FullPath(FileManagement_Parts part, string fileName)
        {
            try
            {
                var path = AsyncContext.Run(() => clsFileInfo.GetFilePathAsync(part, fileName, StaticCache));
                if (!System.IO.File.Exists(path))
                    return clsFileInfo.GetUrl(part, fileName, StaticCache);
                return path;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        public static int DbCount => StaticCache.CacheRepository.ICustomerCompact?.DbCount ?? 0;

        public static CusCompactBusiness Get(Guid guid, string tranName = "")
        {
            return AsyncContext.Run(() => GetAsync(guid, tranName));
        }

        public static Task<CusCompactBusiness> GetAsync(Guid guid, string tranName = "")
        {
            return StaticCache.CacheRepository.ICustomerCompact.GetAsync(guid, tranName);
        }

        public static Task<List<CusCompactBusiness>> GetAllAsync()
        {
            return StaticCache.CacheRepository.ICustomerCompact.GetAllAsync();
        }

        /// <summary>
        /// Customers whose name, code or phone holds every word of search, ordered by name. A
        /// cancelled token gives null.
        /// </summary>
        public static async Task<List<CusCompactBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            using (var monitor = new PerfMonitor(nameof(GetAllAsync)))
            {
                try
                {
                    var result = await GetAllAsync() ?? new List<CusCompactBusiness>();
                    if (!getStatusFalse)
                        result = result.Where(x => x.Status).ToList();
                    var words = Text.SplitString(search ?? "", " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                    foreach (var item in words ?? new List<string>())
                    {
                        token?.Token.ThrowIfCancellationRequested();
                        if (string.IsNullOrWhiteSpace(item))
                            continue;
                        result = result.Where(x => (x.FullName ?? "").Contains(item) || (x.Code ?? "").Contains(item) || (x.Tell1 ?? "").Contains(item)).ToList();
                    }
                    return result.OrderBy(o => o.FullName).ToList();
                }
                catch (OperationCanceledException)
                {
                    return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new List<CusCompactBusiness>();
                }
            }
        }
    }
}
