using System;

namespace PacketParser.Connection
{
    public class ClientConnectionSettings
    {
        public const string RequestPrefix = "&ConnectionSetting*";
        public const string Response = "&ConnectionSetting:OK*";
        public short clientVersion { get; set; }

        public string ToString(bool AddPrefix)
        {
            if (AddPrefix) return RequestPrefix + Json.ToStringJson(this, Newtonsoft.Json.Formatting.None);
            return Json.ToStringJson(this, Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// The default form carries the request prefix, as sent by the client.
        /// </summary>
        public override string ToString()
        {
            return ToString(true);
        }

        /// <summary>
        /// Every occurrence of the prefix is removed, so input with or without it parses alike.
        /// </summary>
        public static ClientConnectionSettings FromString(string data)
        {
            return Json.FromJson<ClientConnectionSettings>(data.Replace(RequestPrefix, ""), true);
        }
    }
}
