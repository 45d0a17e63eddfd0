using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using static PacketParser.PersianNameAttribute;
using static PacketParser.RemoteFilePathAttribute;

namespace PacketParser
{
    /// <summary>
    /// Shared helpers: raising the async events, splitting item lists into packets, tolerant
    /// parsing of typed text, enum display names and the small web-service client.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Items carried by one packet; a longer list is split into parts of one message.
        /// </summary>
        public const int MaxItemsPerPacket = 100;

        public static DateTime MinValidDateTime { get; } = new DateTime(1753, 1, 1);

        private static readonly HttpClient _httpClient = new HttpClient();

        /// <summary>
        /// Awaits every subscriber in turn with the sender and argument. A cancelled token stops
        /// before the next subscriber; with timeoutSeconds above 0 a subscriber that takes longer
        /// raises a TimeoutException.
        /// </summary>
        public static async Task RaiseEvent<T>(Func<object, T, Task> handler, object sender, T e, CancellationToken cancellationToken = default, int timeoutSeconds = 0)
        {
            if (handler == null)
            {
                return;
            }
            foreach (Func<object, T, Task> h in handler.GetInvocationList())
            {
                cancellationToken.ThrowIfCancellationRequested();
                var task = h(sender, e) ?? Task.CompletedTask;
                if (timeoutSeconds > 0 && await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(timeoutSeconds), cancellationToken)) != task)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    throw new TimeoutException($"{h.Method.Name} did not finish in {timeoutSeconds}s");
                }
                await task;
            }
        }

        public static Task RaiseEventOnNewThread<T>(Func<object, T, Task> handler, object sender, T e, CancellationToken cancellationToken = default)
        {
            return Task.Run(() => RaiseEvent(handler, sender, e, cancellationToken));
        }

        /// <summary>
        /// Builds the packets of one message: the items go as JSON lists of at most
        /// MaxItemsPerPacket into PacketContents, Args[0] holds the action (followed by args), and
        /// all parts share one PacketReferenceId with Part/TotalParts numbering them.
        /// </summary>
        public static List<Packet> GeneratePackets<T>(this IEnumerable<T> items, PacketType packetType, short action, string[] args = null, bool isSync = false, Guid? packetReferenceId = null, int partition = 0, int partitionId = 0, bool isSynced = false, Guid? RequestId = null)
        {
            var list = items?.ToList() ?? new List<T>();
            var referenceId = packetReferenceId ?? RequestId ?? Guid.NewGuid();
            var arguments = new List<string> { action.ToString() };
            if (args != null)
            {
                arguments.AddRange(args);
            }
            var totalParts = (short)Math.Max(1, (list.Count + MaxItemsPerPacket - 1) / MaxItemsPerPacket);
            var packets = new List<Packet>();
            for (short part = 0; part < totalParts; part++)
            {
                var chunk = list.Skip(part * MaxItemsPerPacket).Take(MaxItemsPerPacket).ToList();
                packets.Add(new Packet(packetType, action, Json.ToBytesJson(chunk), arguments.ToArray(), part, totalParts, referenceId, isSync || isSynced, partition != 0 ? partition : partitionId));
            }
            return packets;
        }

        public static short ParseToShort(this string value, short defaultValue = 0)
        {
            return short.TryParse(Text.FixString(value ?? "").Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        }

        public static int ParseToInt(this string value, int defaultValue = 0)
        {
            return int.TryParse(Text.FixString(value ?? "").Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        }

        public static long ParseToLong(this string value, long defaultValue = 0)
        {
            return long.TryParse(Text.FixString(value ?? "").Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        }

        /// <summary>
        /// decimals below 0 keeps every digit; otherwise the value is rounded to that many places.
        /// </summary>
        public static decimal ParseToDecimal(this string value, decimal defaultValue = 0, int decimals = -1)
        {
            if (!decimal.TryParse(FixDecimalText(value), NumberStyles.Any, CultureInfo.InvariantCulture, out var v))
            {
                return defaultValue;
            }
            return decimals < 0 ? v : Math.Round(v, decimals);
        }

        public static double ParseToDouble(this string value, double defaultValue = 0, int decimals = -1)
        {
            if (!double.TryParse(FixDecimalText(value), NumberStyles.Any, CultureInfo.InvariantCulture, out var v))
            {
                return defaultValue;
            }
            return decimals < 0 ? v : Math.Round(v, decimals);
        }

        public static float ParseTofloat(this string value, float defaultValue = 0, int decimals = -1)
        {
            return (float)ParseToDouble(value, defaultValue, decimals);
        }

        public static bool ParseToBoolean(this string value, bool defaultValue = false)
        {
            return bool.TryParse(value?.Trim(), out var v) ? v : defaultValue;
        }

        /// <summary>
        /// null when the text is no date.
        /// </summary>
        public static DateTime? ParseToDate(this string value)
        {
            return DateTime.TryParse(Text.FixString(value ?? ""), CultureInfo.InvariantCulture, DateTimeStyles.None, out var v) ? v : (DateTime?)null;
        }

        /// <summary>
        /// Persian digits become Latin ones, the Persian decimal sign and "/" a dot, and the
        /// thousands separators are dropped.
        /// </summary>
        private static string FixDecimalText(string value)
        {
            return Text.FixString(value ?? "").Replace("٫", ".").Replace("/", ".").Replace(",", "").Replace("،", "").Trim();
        }

        /// <summary>
        /// The [PersianName] text of an enum member, or its name when it has none.
        /// </summary>
        public static string GetDisplay<T>(this T value) where T : Enum
        {
            if (value == null)
            {
                return "";
            }
            var field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<PersianName>()?.Text ?? value.ToString();
        }

        /// <summary>
        /// The [KeyName] text of an enum member, or its name when it has none.
        /// </summary>
        public static string GetKey<T>(T value) where T : Enum
        {
            return value.GetType().GetField(value.ToString())?.GetCustomAttribute<MultiLangaugeAttribute.KeyName>()?.Text ?? value.ToString();
        }

        public static string GetRemoteFileAttribute<T>(T value) where T : Enum
        {
            return value.GetType().GetField(value.ToString())?.GetCustomAttribute<RemoteFilePath>()?.Text ?? "";
        }

        /// <summary>
        /// Side of an account balance: positive is debtor, negative creditor, zero settled.
        /// </summary>
        public static string GetTashkhisValue(decimal value)
        {
            return value > 0 ? "بد" : value < 0 ? "بس" : "-";
        }

        public static string TimeDifferenceToString(this DateTime date)
        {
            var diff = DateTime.Now - date;
            if (diff.TotalMinutes < 1) return "لحظاتی پیش";
            if (diff.TotalHours < 1) return $"{(int)diff.TotalMinutes} دقیقه پیش";
            if (diff.TotalDays < 1) return $"{(int)diff.TotalHours} ساعت پیش";
            return $"{(int)diff.TotalDays} روز پیش";
        }

        /// <summary>
        /// Green for under an hour, orange for under a day, red for older.
        /// </summary>
        public static string TimeDifferenceToHexColor(this DateTime date)
        {
            var diff = DateTime.Now - date;
            return diff.TotalHours < 1 ? "#4CAF50" : diff.TotalDays < 1 ? "#FF9800" : "#F44336";
        }

        /// <summary>
        /// "1.2.3" becomes 123.
        /// </summary>
        public static long VersionStringToLong(string version)
        {
            return ParseToLong(version?.Replace(".", ""), 0);
        }

        public static byte[] CalcHash(string value)
        {
            using (var sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(value ?? ""));
            }
        }

        public static string CalcHashBase64(string value)
        {
            return Convert.ToBase64String(CalcHash(value));
        }

        public static string ToBase64(this string value)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value ?? ""));
        }

        public static Task StartLog(this Exception ex, string description = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            return WebErrorLog.ErrorLogInstance.StartLog(ex, description, memberName, sourceFilePath, sourceLineNumber);
        }

        public static Task Log(this Exception ex, string description = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            return WebErrorLog.ErrorLogInstance.StartLog(ex, description, memberName, sourceFilePath, sourceLineNumber);
        }

        public static Task SaveToWebErrorLog(this Exception ex, string description = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            return WebErrorLog.ErrorLogInstance.StartLog(ex, description, memberName, sourceFilePath, sourceLineNumber);
        }

        /// <summary>
        /// Posts request as JSON and reads the answer as TResponse. A failed call is logged and
        /// comes back with ResponseStatus.Exception and the message.
        /// </summary>
        public static async Task<WebResponse<TResponse>> PostToApi<TResponse, TRequest>(this TRequest request, string api)
        {
            try
            {
                using (var content = new StringContent(Json.ToStringJson(request, Newtonsoft.Json.Formatting.None), Encoding.UTF8, "application/json"))
                using (var response = await _httpClient.PostAsync(api, content))
                {
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();
                    return new WebResponse<TResponse>(ResponseStatus.Ok, "", Json.FromJson<TResponse>(body, true));
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, api);
                return new WebResponse<TResponse>(ResponseStatus.Exception, ex.Message);
            }
        }

        /// <summary>
        /// Gets url and reads the answer, the service's WebResponse of T (its status, description and data),
        /// trying up to retry times.
        /// </summary>
        public static async Task<WebResponse<T>> GetFromApi<T>(this string url, int retry = 1)
        {
            Exception last = null;
            for (var i = 0; i < Math.Max(1, retry); i++)
            {
                try
                {
                    var body = await _httpClient.GetStringAsync(url);
                    return Json.FromJson<WebResponse<T>>(body);
                }
                catch (Exception ex)
                {
                    last = ex;
                }
            }
            WebErrorLog.ErrorLogInstance.StartLog(last, url);
            return new WebResponse<T>(ResponseStatus.Exception, last?.Message);
        }
    }

    /// <summary>
    /// The extension form of Utilities.RaiseEvent (handler.RaiseEvent(sender, e, ...)); the
    /// static form stays in Utilities so "using static PacketParser.Utilities" reaches it.
    /// </summary>
    public static class EventExtensions
    {
        public static Task RaiseEvent<T>(this Func<object, T, Task> handler, object sender, T e, CancellationToken cancellationToken = default, int timeoutSeconds = 0)
        {
            return Utilities.RaiseEvent(handler, sender, e, cancellationToken, timeoutSeconds);
        }
    }
}
