/*
 * Converts between local storage paths and public URLs, and builds the folder tree that holds
 * files per department and per part. The path-to-URL methods strip a fixed local prefix and put
 * the matching URL prefix in its place, swapping the slash direction. The reverse methods do the
 * opposite, and a second prefix pair serves WindowsPathGaltemexAsync. WindowsPathAsync for a part
 * and department creates Files\{department}\{part folder} under the local root on first use. It
 * caches the result in a static dictionary and uses the instance property DirName to turn the part
 * into a folder name.
 */
using PacketParser.Entities;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading.Tasks;

namespace PacketParser
{
    public class Negasht
    {
        /// <summary>
        /// An instance only holds the part so that DirName can map it; all path work is static.
        /// </summary>
        public Negasht(FileManagement_Parts Part)
        {
            _Part = Part;
        }
        private readonly FileManagement_Parts _Part;
        /// <summary>
        /// All lowercase, because GetUrlAsync(string) lowercases its input before stripping this
        /// prefix.
        /// </summary>
        private const string _LocalPath = @"d:\hostingspaces\admin\site.example\wwwroot\webservice";

        /// <summary>
        /// Ends with a backslash, so the relative part appended to it carries no leading separator.
        /// </summary>
        private const string _LocalPathGaltemex = @"D:\HostingSpaces\admin\messages.example\";

        /// <summary>
        /// Also all lowercase, matching the lowercased URL that WindowsPathAsync(string) strips it
        /// from.
        /// </summary>
        private const string _Url = @"http://www.site.example/webservice";

        private const string _UrlGaltemex = @"http://messages.example/";

        /// <summary>
        /// Creates every missing ancestor first, recursing on the parent before creating
        /// the folder itself. Failures other than cancellation are logged and swallowed.
        /// </summary>
        private static async Task CreateDirectoryAsync(string path)
        {
            PerfMonitor monitor = new PerfMonitor(
            "CreateDirectoryAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Negasht.cs");
            try
            {
                if (string.IsNullOrEmpty(path))
                    return;
                var dirINF = new DirectoryInfo(path);

                // Each existence check and create works on the local path itself.
                if (Directory.Exists(dirINF.FullName))
                    return;
                // Recursing before creating means the outermost missing ancestor is created first.
                // A root that does not exist has a null Parent, and the resulting exception is
                // logged.
                await CreateDirectoryAsync(dirINF.Parent.FullName);
                Directory.CreateDirectory(dirINF.FullName);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// The whole path is lowercased before the prefix is removed, so the returned URL is
        /// lowercase, including the file name. A path outside _LocalPath keeps its full text after
        /// the URL prefix, with its slashes swapped. No await occurs, so the task completes
        /// synchronously.
        /// </summary>
        public static async Task<string> GetUrlAsync(string WindowsPath)
        {
            try
            {
                if (string.IsNullOrEmpty(WindowsPath))
                    return null;
                var FileName = WindowsPath.ToLower().Replace(_LocalPath, "").Replace("\\", "/");
                return (_Url + "/" + FileName);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        public static async Task<string> GetUrlAsync(FileManagement_Parts PartID, short DPTID, string FileName)
        {
            try
            {
                if (string.IsNullOrEmpty(FileName))
                    return null;
                // For part Products, department 5 and "a.jpg", the folder path
                // _LocalPath\Files\5\Products gets "/a.jpg" appended. The prefix then becomes _Url
                // and backslashes turn into slashes, giving _Url/Files/5/Products/a.jpg in its
                // original case. If the folder lookup returns "" (department 0 or less), the
                // result is just "/a.jpg".
                return ((await WindowsPathAsync(PartID, DPTID)) + "/" + FileName).Replace(_LocalPath, _Url).Replace("\\", "/");
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        public static async Task<string> WindowsPathGaltemexAsync(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                    return null;
                // A URL of _UrlGaltemex + "a/B.txt" becomes _LocalPathGaltemex + "a\b.txt"; the
                // lowercasing reaches the file name too.
                var FileName = url.ToLower().Replace(_UrlGaltemex, "").Replace("/", "\\");
           
                return (_LocalPathGaltemex + FileName);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        public static async Task<string> WindowsPathAsync(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                    return null;
                // A URL of _Url + "/Files/5/x.jpg" is lowercased and stripped to "/files/5/x.jpg",
                // then becomes _LocalPath + "\files\5\x.jpg". The separator comes from the URL,
                // since _LocalPath has no trailing one.
                var FileName = url.ToLower().Replace(_Url, "").Replace("/", "\\");
           
                return (_LocalPath + FileName);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        /// <summary>
        /// A process-wide cache from "department/part number" to folder path. A hit returns without
        /// checking that the folder still exists, and the shown code never removes entries.
        /// </summary>
        private static ConcurrentDictionary<string, string> dic_WindowsPath = new ConcurrentDictionary<string, string>();

        public static async Task<string> WindowsPathAsync(FileManagement_Parts PartID, short DPTID)
        {
            PerfMonitor p = new PerfMonitor("WindowsPath_Part_Dep", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Negasht.cs");
            try
            {
                // The part is keyed by its numeric value; department 5 and a part with value 3
                // give "5/3".
                var key = string.Format("{0}/{1}", DPTID, (short)PartID);
                if (dic_WindowsPath.TryGetValue(key, out string res))
                    return res;
                // This is checked after the cache lookup; such departments return "" and are never
                // cached.
                if (DPTID <= 0)
                    return "";
                // Each level is created separately. Directory.CreateDirectory does nothing for a
                // folder that already exists, so concurrent first calls do not conflict.
                if (!Directory.Exists(_LocalPath))
                    Directory.CreateDirectory(_LocalPath);
                var FilePath = Path.Combine(_LocalPath, "Files");
                if (!Directory.Exists(FilePath))
                    Directory.CreateDirectory(FilePath);
                var DepPath = Path.Combine(FilePath, DPTID.ToString());
                string tPath = "";
                if (!Directory.Exists(DepPath))
                    Directory.CreateDirectory(DepPath);
                // A throwaway instance supplies the folder name; a part not in the switch yields
                // the folder "unknown".
                var _PartName = new Negasht(PartID).DirName;
                tPath = Path.Combine(DepPath, _PartName);
                if (!Directory.Exists(tPath))
                    Directory.CreateDirectory(tPath);

                // If two callers race, TryAdd keeps the first stored value; both computed the same
                // path.
                dic_WindowsPath.TryAdd(key, tPath);
                return tPath;
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                p.Dispose("");
            }
            // Reached only after a caught exception, including cancellation, which this method
            // swallows instead of rethrowing.
            return "";
        }

        /// <summary>
        /// Some folder names differ from the member names (Sales_Customers maps to "Customers",
        /// CustomerSign to "Customers_Sign"), so the folder on disk is set by this switch, not by
        /// the enum. Changing a string sends new lookups to a different folder, while already
        /// cached paths keep the old one.
        /// </summary>
        public string DirName
        {
            get
            {
                switch (_Part)
                {
                    case FileManagement_Parts.Slider:
                        return "Slider";
                    case FileManagement_Parts.Logo_Icon:
                        return "Logo_Icon";
                    case FileManagement_Parts.Products:
                        return "Products";
                    case FileManagement_Parts.Sales_Customers:
                        return "Customers";
                    case FileManagement_Parts.CustomerSign:
                        return "Customers_Sign";
                    case FileManagement_Parts.Ticket:
                        return "Ticket";
                    case FileManagement_Parts.Other:
                        return "Other";
                    case FileManagement_Parts.ProductsGroup:
                        return "ProductsGroup";
                    case FileManagement_Parts.DataBaseBackup:
                        return "IxriVanBackup";
                    case FileManagement_Parts.Temp:
                        return "Temp";
                    case FileManagement_Parts.Global:
                        return "Global";
                    case FileManagement_Parts.Accounting:
                        return "Accounting";
                    case FileManagement_Parts.Baje:
                        return "Baje";
                    case FileManagement_Parts.Saccale:
                        return "Sacale";
                    case FileManagement_Parts.Hozor:
                        return "Hozor";
                    case FileManagement_Parts.Stimulsoft2013:
                        return "Stimulsoft2013";
                    case FileManagement_Parts.Stimulsoft2018:
                        return "Stimulsoft2018";
                    default:
                        return "unknown";
                }

            }
        }
    }
}
