/*
 * Sets up app-wide crash and error logging when the Android process starts. OnCreate stores the
 * application context, creates a low-importance notification channel on Android 8 and later, and
 * initializes monitoring, debug logging and the error handler before subscribing to AppDomain and
 * TaskScheduler exception events. The two instance handlers send a descriptive wrapper exception
 * and then the original exception to ErrorLogInstance, timed by a PerfMonitor. The two static
 * handlers write wrapped exceptions through ExceptionFileWriter.
 */
using static PacketParser.Entities.WebErrorLog;
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using IXRIVAN.Parameters;
using PacketParser.Entities;
using PerformanceEntities;
using PerformanceEntities.Monitor;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using PacketParser.Assistance;

namespace IXRIVAN.Properties {
    [Application(Debuggable = false, RoundIcon = "@mipmap/icon_round", UsesCleartextTraffic = true, AllowBackup = false, Icon = "@mipmap/ic_launcher", FullBackupContent = false)]
    internal class GlobalApplication : Application {
        public GlobalApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        public override void OnCreate() {
            // Assigned before the try block, so the context is stored even if the setup below
            // throws.
            Info.Application.Context = ApplicationContext;

            #region Logging Crashes

            try {
                var notificationManager = (NotificationManager)GetSystemService(NotificationService);

                // NotificationChannel exists only from API 26 (Oreo), so older versions skip
                // channel creation.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O) {
                    var notificationChannel = new NotificationChannel(NotificationParameters.TelvebexChannel,
                        "اعلان‌ها", NotificationImportance.Low);
                    notificationManager.CreateNotificationChannel(notificationChannel);
                }

                var currentDomain = AppDomain.CurrentDomain;
                // These two subscriptions happen only if nothing earlier in the try block throws,
                // since the catch below swallows the failure and skips the remaining steps.
                currentDomain.UnhandledException += CurrentDomain_UnhandledException;
                currentDomain.FirstChanceException += CurrentDomain_FirstChanceException;

                var versionCode = Info.Application.AppVersion;
                var appVersion = Info.Application.VersionName;
                MonitorLog.Initialize(isActive: false, enSource: ENSource.AndroidProvider,
                        version: (int)versionCode, versionName: appVersion, androidIme: 0, sendCount: 0, sendDelyMinutes: 1);

                DebugLoger.DebugLogerInstance.init(source:ENSource.AndroidProvider, debugMode:true, areaName:"");

                // A missing (zero) Ime is reported as "Unknown_user".
                ErrorHandler.AddHandler(new Logger(), appId: versionCode.ToString(), source: ENSource.AndroidProvider,
                    userName: Info.UserInfo.Ime <= 0 ? "Unknown_user" : Info.UserInfo.Ime.ToString());

                ExceptionFileWriter.HandleExceptions();

            }
            catch {
                // ignored
            }

            // Placed outside the try so these three handlers are attached even when setup failed.
            // An unhandled exception then reaches every subscribed handler in subscription order,
            // starting with CurrentDomain_UnhandledException if it was attached.
            AppDomain.CurrentDomain.UnhandledException += PacketParser.Entities.WebErrorLog.ErrorLogInstance.UnhandledExceptionLog;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;

            #endregion
        }
        /// <summary>
        /// First-chance notifications fire for every thrown exception, including ones caught later,
        /// so each one is logged twice: once as a wrapper naming its type and once as the original.
        /// </summary>
        private async void CurrentDomain_FirstChanceException(object sender, FirstChanceExceptionEventArgs e) {
                       var monitor = new PerfMonitor("CurrentDomain_FirstChanceException");
            try {
                ErrorLogInstance.StartLog(new Exception($"CurrentDomain_FirstChanceException:{e.Exception.GetType()}//message:{e.Exception.ToString()}"));
                ErrorLogInstance.StartLog(e.Exception);
                // The PerfMonitor is disposed in the finally block only after this delay, so each
                // monitor stays open for about ten seconds.
                await Task.Delay(10000);

            }
            catch (Exception ex) {
                ErrorLogInstance.StartLog(ex);
            }
            finally {
                monitor.Dispose();
            }
        }
        private async void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
                       var monitor = new PerfMonitor("CurrentDomain_UnhandledException");
            try {
                ErrorLogInstance.StartLog(new Exception($"Android UnHandledException Type:{e.ExceptionObject.GetType()}//message:{e.ExceptionObject.ToString()}"));
                // If ExceptionObject is not an Exception, this cast throws InvalidCastException,
                // and the catch below logs that exception instead.
                ErrorLogInstance.StartLog((Exception)e.ExceptionObject);
                await Task.Delay(10000);

            }
            catch (Exception exception) {
                ErrorLogInstance.StartLog(exception);
            }
            finally {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// The task's AggregateException becomes the inner exception, so the written entry names
        /// the event it came from.
        /// </summary>
        static void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs) {
            ExceptionFileWriter.ToLogUnhandledException(new Exception("TaskSchedulerOnUnobservedTaskException",
                unobservedTaskExceptionEventArgs.Exception));
        }

        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs) {
            // The `as` cast gives a null inner exception for a non-Exception object, so the
            // wrapper is still written.
            ExceptionFileWriter.ToLogUnhandledException(new Exception("CurrentDomainOnUnhandledException",
                unhandledExceptionEventArgs.ExceptionObject as Exception));
        }
    }
}
