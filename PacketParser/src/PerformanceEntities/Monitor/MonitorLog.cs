/*
 * Sets up performance monitoring once per process and sends buffered measurements to a web
 * service. Either Initialize overload stores identity and filter settings in static fields and
 * sets PerfMonitor's shared switches. When monitoring is active, it also subscribes to
 * PerfMonitor's buffer-full event. On that event, the handler keeps only slow measurements, wraps
 * them with version and credentials in a PerfMonitorStandard, and POSTs it as JSON. DisableMonitor
 * and EnableMonitor later flip the switch and the subscription together. Setup failures and
 * unexpected send failures go to WebErrorLog, while network, timeout and cancellation errors are
 * dropped silently.
 */
using PerformanceEntities.ErroHandler;
using PerformanceEntities.Entities;

using System;
using System.Net;
using System.Linq;
using PacketParser.Entities;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace PerformanceEntities.Monitor
{
    public class MonitorLog : PerfMonitor
    {
        private static int _Version = 0;
        private static string _VersionName;
        /// <summary>
        /// Shared by both Initialize overloads, so only the first call of either one takes effect.
        /// </summary>
        private static bool _Inited = false;
        private static ENSource _enSource;
        private static string _username;
        private static string _password;
        private static int _minDuration;
        private static int _minCount;

        /// <summary>
        /// Only the overload that takes androidIme sets this; the string-version overload leaves it
        /// at 0.
        /// </summary>
        private static long _androidIme = 0;
        public static void Initialize(bool isActive, ENSource enSource, int version , string versionName , long androidIme, short  sendCount, short sendDelyMinutes, string username = "accountingerrorlog", string password = "<password>", int minDuration = 20, int minCount = 5)
        {
            try
            {
                // The flag is set before the arguments are checked, so a call that fails
                // validation still counts as the one initialization and later calls return without
                // retrying.
                if(_Inited)
                {
                    return;
                }
                _Inited = true;
                if (string.IsNullOrEmpty(versionName))
                {
                    throw new ArgumentException("Sversion cant null or empty", "versionName");
                }
                if (sendCount < 0)
                {
                    throw new ArgumentException("sendCount can not be less than 0", "sendCount");
                }
                if (sendDelyMinutes <= 0)
                {
                    throw new ArgumentException("sendDely cant smaller than zero", "sendCount");
                }
                if (string.IsNullOrEmpty(username))
                {
                    throw new ArgumentException("username is null or empty", "username");
                }
                if (string.IsNullOrEmpty(password))
                {
                    throw new ArgumentException("password is null or empty", "password");
                }
                if (minDuration < 0)
                {
                    throw new ArgumentException("minDuration can not be less than 0", "minDuration");
                }
                if (minCount < 0)
                {
                    throw new ArgumentException("minCount can not be less than 0", "minCount");
                }
                _enSource = enSource;
                _VersionName = versionName;
                _Version = version;
                _username = username;
                _password = password;
                _minCount = minCount;
                _minDuration = minDuration;
                _androidIme = androidIme;
                // These PerfMonitor statics are set only after every argument has passed, so a
                // rejected call leaves them untouched.
                PerfMonitor.IsAvtive = isActive;
                PerfMonitor.SendCount = sendCount;
                PerfMonitor.SendDelay = sendDelyMinutes;
                // Subscribes when active and unsubscribes otherwise, so the handler runs only
                // while monitoring is on.
                if (PerfMonitor.IsAvtive)
                {
                    PerfMonitor.PerfMonitorInstance.OnBufferFull += PerfMonitorInstance_OnBufferFull;
                }
                else
                {
                    PerfMonitor.PerfMonitorInstance.OnBufferFull -= PerfMonitorInstance_OnBufferFull;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }
        }

        /// <summary>
        /// The body never awaits, so the whole HTTP exchange runs synchronously on the thread that
        /// raises OnBufferFull.
        /// </summary>
        private async static Task PerfMonitorInstance_OnBufferFull(object sender, Entities.PerfMonitorEventArg e)
        {
            // Measures its own run under a fixed function name and source path.
            using (var perf = new PerfMonitor("PerfMonitorInstance_OnBufferFull", sourceFilePath: @"D:\Projects\IXRIVAN\WebService_Team\WebService\PerformanceEntitiesStandard\Monitor\MonitorLog.cs"))
            {
                // Step marker included in the error log as "Line:{line}", so a logged failure
                // shows the last step reached.
                int line = 0;
                try
                {
                    line = 1;
                    // Re-checked because the flag may have been cleared after subscription;
                    // nothing is sent while inactive.
                    if (PerfMonitor.IsAvtive == true)
                    {
                        line = 2;
                        List<WebPerfMonitor> ls = new List<WebPerfMonitor>();
                        line = 3;
                        // Keeps entries with at least one execution whose total and per-execution
                        // durations both exceed _minDuration. With _minDuration 20 and Duration
                        // 100, 4 executions average 25 and are kept, while 10 executions average
                        // 10 and are dropped.
                        var w_ls = e?.PerfMonitors?.Where(w => w != null && w.ExcuteCount > 0 && w.Duration > _minDuration && w.Duration / w.ExcuteCount > _minDuration);
                        line = 4;
                        if (perf != null)
                        {
                            foreach (var m in w_ls)
                            {
                                line = 7;
                                // Copies each kept measurement field by field into the transport
                                // type sent to the service.
                                ls.Add(new WebPerfMonitor()
                                {
                                    ClassName = m.ClassName,
                                    FuncName = m.FuncName,
                                    Max = m.Max,
                                    Min = m.Min,
                                    UserDescription = m.UserDescription,
                                    Duration = m.Duration,
                                    Start = m.Start,
                                    ExcuteCount = m.ExcuteCount,
                                    MinMemory = m.MinMemory,
                                    MaxMemory = m.MaxMemory,
                                    MemoryUsage =m.MemoryUsage 
                                });
                                line = 8;
                            }
                        }
                        line = 10;
                        // Built and sent even when no measurement passed the filter, in which case
                        // Monitors is an empty list. The serial fields are always sent as empty
                        // strings and 0.
                        PerfMonitorStandard r = new PerfMonitorStandard()
                        {
                            Version = _Version,
                            VersionName =_VersionName ,
                            Password = _password,
                            Source = _enSource,
                            AndroidIme = _androidIme,
                            Username = _username,
                            CpuSerial = "",
                            HardSerial = "",
                            LkSerial = 0,
                            Monitors = ls,
                        };
                        line = 11;
                        var wb = (HttpWebRequest)WebRequest.Create("https://webservice.example/api/MonitorLogService/");
                        line = 12;
                        wb.ContentType = "application/json";
                        line = 13;
                        wb.Method = "POST";
                        line = 14;
                        // The request body has to be fully written and its stream closed before
                        // GetResponse is called.
                        using (var streamWriter = new System.IO.StreamWriter(wb.GetRequestStream()))
                        {
                            line = 15;
                            string json = JsonConvert.SerializeObject(r);
                            line = 16;
                            streamWriter.Write(json);
                            line = 17;
                            streamWriter.Flush();
                            line = 18;
                            streamWriter.Close();
                            line = 19;
                        }
                        line = 20;
                        // The response is fetched only to complete the exchange and is disposed
                        // unread. For an HTTP error status, GetResponse throws a WebException,
                        // which the catch below ignores.
                        using (var res = (HttpWebResponse)wb.GetResponse())
                        {
                        }
                    }
                    
                }
                catch(TimeoutException tex)
                {
                    
                }
                catch(System.Threading.ThreadAbortException tex)
                {
                    
                }
                catch(OperationCanceledException tex)
                {
                    
                }
                catch(System.Net.HttpListenerException httpex)
                {
                    
                }
                catch (System.Net.WebException webex)
                {
                }
                catch(Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
                }
            }
            
        }
        /// <summary>
        /// برای جلوگیری از گزارش های اشتباه که در زمان اصلاح نرم افزار و نصب ان هستیم تابع موقتا مونیترینگ را ازکار می اندازد که در اینصورت داده ای ارسالنخواهد شد مگر اینکه دوباره فعال شود
        /// </summary>
        public static void DisableMonitor()
        {
            try
            {
                PerfMonitor.IsAvtive = false;
                PerfMonitor.PerfMonitorInstance.OnBufferFull -= PerfMonitorInstance_OnBufferFull;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }
        }
        /// <summary>
        /// Each call adds another subscription. Calling it twice without DisableMonitor makes every
        /// buffer-full event post the data twice.
        /// </summary>
        public static void EnableMonitor()
        {
            try
            {
                PerfMonitor.IsAvtive = true;
                PerfMonitor.PerfMonitorInstance.OnBufferFull += PerfMonitorInstance_OnBufferFull;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }
        }
        /// <summary>
        /// Same as the other overload, except the numeric version is derived from a dotted string
        /// and androidIme is not set. versionName is not checked separately.
        /// </summary>
        public static void Initialize(bool isActive, ENSource enSource, string version, short sendCount, short sendDelyMinutes,string username = "accountingerrorlog", string password = "<password>" , int minDuration = 20, int minCount = 5)
        {
            try
            {
                if(_Inited)
                {
                    return;
                }
                _Inited = true;
                if (sendCount < 0)
                {
                    throw new ArgumentException("sendCount can not be less than 0", "sendCount");
                }
                if (sendDelyMinutes <= 0)
                {
                    throw new ArgumentException("sendDely cant smaller than zero", "sendCount");
                }
                if(string.IsNullOrEmpty(username))
                {
                    throw new ArgumentException("username is null or empty", "username");
                }
                if(string.IsNullOrEmpty(password))
                {
                    throw new ArgumentException("password is null or empty", "password");
                }
                if(minDuration < 0)
                {
                    throw new ArgumentException("minDuration can not be less than 0", "minDuration");
                }
                if(minCount < 0)
                {
                    throw new ArgumentException("minCount can not be less than 0", "minCount");
                }
                _enSource = enSource;
                // The original string, dots included, is kept as the version name.
                _VersionName = version;
                
                // Removing the dots turns "2.10.5" into "2105", so _Version becomes 2105. A null
                // version throws here, and the error is logged below with the remaining fields
                // left unset.
                version = version.Replace(".", "");
                // A blank string leaves _Version at its earlier value, 0 unless set before. Text
                // such as "1.2a" makes int.Parse throw FormatException, which is logged, and the
                // settings after this point are skipped.
                if (version.Trim() != "")
                {
                    _Version = int.Parse(version);
                }
                _username = username;
                _password = password;
                _minCount = minCount;
                _minDuration = minDuration;
                PerfMonitor.IsAvtive = isActive;
                PerfMonitor.SendCount = sendCount;
                PerfMonitor.SendDelay = sendDelyMinutes;
                if (PerfMonitor.IsAvtive)
                {
                    PerfMonitor.PerfMonitorInstance.OnBufferFull += PerfMonitorInstance_OnBufferFull;
                }
                else
                {
                    PerfMonitor.PerfMonitorInstance.OnBufferFull -= PerfMonitorInstance_OnBufferFull;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }
        }
    }
}
