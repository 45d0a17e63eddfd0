using System;
using System.Text;
using Newtonsoft.Json;
using PacketParser.Entities;

namespace PacketParser
{
    /// <summary>
    /// JSON text and bytes (UTF-8) of objects, as packets and settings are stored and sent.
    /// With handleError set, a text that cannot be read is logged and gives default(T) instead
    /// of throwing.
    /// </summary>
    public static class Json
    {
        private static readonly JsonSerializerSettings _settings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
        };

        public static T FromJson<T>(this string json, bool handleError = false)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json, _settings);
            }
            catch (Exception ex) when (handleError)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, json);
                return default;
            }
        }

        public static T FromJson<T>(this byte[] json, bool handleError = false)
        {
            return FromJson<T>(json == null ? null : Encoding.UTF8.GetString(json), handleError);
        }

        public static string ToStringJson(this object obj, Formatting formatting = Formatting.None)
        {
            return JsonConvert.SerializeObject(obj, formatting, _settings);
        }

        public static string ToStringJson(this object obj, JsonConverter converter)
        {
            return JsonConvert.SerializeObject(obj, converter);
        }

        public static byte[] ToBytesJson(this object obj)
        {
            return Encoding.UTF8.GetBytes(ToStringJson(obj));
        }
    }
}
