/*
 * Keeps a road map log of colored messages in the log store. Log serializes each entry to JSON and
 * saves it under the RoadMap log part. GetAll reads every stored log, keeps the RoadMap ones,
 * deserializes each message back and copies the stored record's time into DateM. Log(string,
 * Color) builds the entry and hands the save to a background task, so the caller does not wait for
 * the store. ChartData is a plain pair of a key and a decimal value.
 */
using Android.Graphics;
using EntityCache.Business;
using Newtonsoft.Json;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace IXRIVAN.Classes.Misc
{
    public class ChartData
    {
        public string key { get; set; }
        public decimal value { get; set; }
    }
    public class Logger
    {
        public delegate void DataReceived(List<Logger> gpsLogs);
        public static event DataReceived DataReceivedEvent;

        public string Message { get; set; }
        public Color Color { get; set; }
        /// <summary>
        /// The entry's time, read from its stored log record rather than from the JSON.
        /// </summary>
        [JsonIgnore]
        public DateTime DateM { get; set; }
        public static async Task<List<Logger>> GetAll()
        {
            using (var monitor = new PerfMonitor())
            {
                // Holds the last step reached, so the error log shows where GetAll stopped. Any
                // exception yields an empty list rather than a partial one.
                var line = 0;
                try
                {
                    var allLogs = await LogBusiness.GetAllAsync();
                    line = 1;
                    var roadMapLogs = allLogs.Where(w => w.LogPart == LogPartEnum.RoadMap).ToList();
                    line = 2;
                    var logs = new List<Logger>();
                    line = 3;
                    foreach (var log in roadMapLogs)
                    {
                        // A stored message that is JSON null deserializes to null. Setting DateM
                        // on it then throws, and the catch returns an empty list.
                        var res = JsonConvert.DeserializeObject<Logger>(log.Message);
                        res.DateM = log.DateM;
                        line = 4;
                        logs.Add(res);
                        line = 5;
                    }
                    line = 6;
                    return logs;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, $"line:{line}");
                    return new List<Logger>();
                }
            }
        }
        public static async Task Log(Logger logger)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    LogBusiness.CreateLogAndSave(JsonConvert.SerializeObject(logger), "", LogPartEnum.RoadMap);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }
        public static void Log(string message, Color color)
        {
            try
            {
                var item = new Logger() { Color = color, Message = message };
                // The task is not awaited, so this method returns before the entry is saved.
                // Failures during the save are caught inside Log(Logger), not by this catch.
                Task.Run(() => Log(item));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        public static Task<bool> DeleteAll()
        {
            return LogBusiness.ClearLogs();
        }
    }
}
