/*
 * Holds one published file version record: name, download URL, CRC, version, title, description
 * and page URL. Most short-named properties alias a full-named one, and D maps to DateM rather
 * than Modified. The two static methods ask the file service over HTTP for the latest record of a
 * given part or source. Each call goes through Utilities.GetFromApi and returns its WebResponse
 * task unchanged.
 */
using System;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebFileManagement : Serializable<WebFileManagement>, IFileManagement, IHasIntId
    {
        // The file service: the IXRIVAN_FILES_URL setting, else this machine (127.0.0.1:8040).
        private static string Url => (System.Environment.GetEnvironmentVariable("IXRIVAN_FILES_URL") ?? "http://127.0.0.1:8040") + "/Department/File/";

        public int Id { get; set; }
        public int I
        {
            get { return Id; }
            set { Id = value; }
        }
        public string FileName { get; set; } = "";
        public string FullURL { get; set; } = "";
        /// <summary>
        /// DateM defaults to the local time at construction, while Modified keeps DateTime.MinValue
        /// until set.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;
        public DateTime Modified { get; set; }
        public DateTime M
        {
            get { return Modified; }
            set { Modified = value; }
        }

        public long CRC { get; set; }
        public long C
        {
            get { return CRC; }
            set { CRC = value; }
        }
        /// <summary>
        /// Always computed from DateM with Calendar.MiladiToShamsi, and left out of JSON. The empty
        /// setter discards any assigned value.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DateSh
        {
            get
            {
                return Calendar.MiladiToShamsi(DateM);
            }
            set { }
        }

        public int PartID { get; set; }

        public int P
        {
            get { return PartID; }
            set { PartID = value; }
        }

        public string N
        {
            get { return FileName; }
            set { FileName = value; }
        }

        public string U
        {
            get { return FullURL; }
            set { FullURL = value; }
        }

        public DateTime D
        {
            get { return DateM; }
            set { DateM = value; }
        }

        public string T
        {
            get { return Title; }
            set { Title = value; }
        }

        public string E
        {
            get { return Description; }
            set { Description = value; }
        }

        public string PU
        {
            get { return PageURL; }
            set { PageURL = value; }
        }

        public int Version { get; set; }

        public int V
        {
            get { return Version; }
            set { Version = value; }
        }

        public string VT
        {
            get { return VersionTXT; }
            set { VersionTXT = value; }
        }

        public string Title { get; set; } = "";
        public string Description { get; set; } = "";
        public string PageURL { get; set; } = "";
        public string VersionTXT { get; set; } = "";

        /// <summary>
        /// The enum is sent as its integer value in the path; for example, value 2 requests
        /// GetLastVersionByPart/2. Url is re-evaluated on every call, so a changed environment
        /// setting takes effect on the next request. The 3 is passed to GetFromApi as given.
        /// </summary>
        public static Task<WebResponse<WebFileManagement>> GetLastVersionByPartFromApi(FileManagement_Parts item)
        {
            return Utilities.GetFromApi<WebFileManagement>(Url + $"GetLastVersionByPart/{(int)item}", 3);
        }

        /// <summary>
        /// Same request shape as GetLastVersionByPartFromApi, keyed by the ENSource integer value
        /// instead.
        /// </summary>
        public static Task<WebResponse<WebFileManagement>> GetLastVersionByEnsourceFromApi(ENSource item)
        {
            return Utilities.GetFromApi<WebFileManagement>(Url + $"GetLastVersionByEnSource/{(int)item}", 3);
        }
    }
}
