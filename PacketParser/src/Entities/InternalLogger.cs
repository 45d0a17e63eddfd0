/*
 * Writes an exception's message and stack trace to a new GUID-named text file under the local
 * application data folder, at most once per five minutes. Any failure while logging is swallowed,
 * so callers never see it.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;

namespace PacketParser.Entities
{
    public class InternalLogger
    {
        /// <summary>
        /// Starts far in the past so the first call is never throttled.
        /// </summary>
        private static DateTime _LastError = DateTime.Now.AddMinutes(-2000);
        public static void logException(Exception ex, string description = "", [CallerMemberName]string memberName = "", [CallerFilePath]string sourceFilePath = "", [CallerLineNumber]int sourceLineNumber = 0)
        {
            try
            {
                if (DateTime.Now.Subtract(_LastError).TotalMinutes < 5)
                {
                    return;
                }
                // Stamped before the write, so a failed write still blocks logging for the next
                // five minutes.
                _LastError = DateTime.Now;
                string EssentialFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (!Directory.Exists(EssentialFolder))
                    Directory.CreateDirectory(EssentialFolder);
                EssentialFolder = Path.Combine(EssentialFolder, Guid.NewGuid().ToString() + ".txt");
                File.WriteAllText(EssentialFolder, ex.Message + "\r\n__________________\r\n" + ex.StackTrace.ToString());

            }
            catch (Exception)
            {


            }



        }
    }
}
