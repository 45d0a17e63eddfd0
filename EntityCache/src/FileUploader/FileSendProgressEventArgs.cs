/*
 * Carries a progress snapshot for one file upload: its name, id, total and sent part counts, a
 * success flag and a rounded-up percentage. The internal constructor fills these from a Db_File by
 * synchronously waiting for the file's async part counts. It also logs any failure, which leaves
 * the object partly filled instead of throwing.
 */
using Nito.AsyncEx;
using PacketParser.Entities;
using System;

namespace FileUploader
{
    public class FileSendProgressEventArgs
    {
        public string FileName { get; set; }

        public int FileId { get; set; }

        public int TotalPacket { get; set; }

        public int SentCount { get; set; }

        public bool SendSuccesss { get; set; }

        public int Percentage { get; set; }

        public FileSendProgressEventArgs()
        {

        }

        internal FileSendProgressEventArgs(Db_File file,
            bool success)
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                // On a null file every property keeps its default value (null name, zero counts
                // and Percentage 0), and the finally block still disposes the monitor.
                if (file == null)
                {
                    return;
                }
                FileName = file.Name ?? "";
                // AsyncContext.Run blocks the calling thread until both awaited counts finish,
                // because a constructor cannot be async; an exception inside the lambda is
                // rethrown here, so FileId and SendSuccesss stay unset.
                AsyncContext.Run(async () => 
                {
                    TotalPacket = await file.GetTotalPartCountAsync();
                    SentCount = await file.GetPartSentCountAsync();
                });
                FileId = file.Id;
                SendSuccesss = success;
                // A zero total would make the float division give infinity or NaN, and
                // Convert.ToInt32 would then throw, so any total of zero or less reports 0.
                if (TotalPacket > 0)
                {
                    // Rounds up: 3 of 7 parts gives 42.857, which becomes 43, and 1 of 3 gives
                    // 33.33, which becomes 34; all parts sent gives exactly 100.
                    Percentage = Convert.ToInt32(Math.Ceiling(((float)SentCount / (float)TotalPacket) * 100));
                }
                else
                {
                    Percentage = 0;
                }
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
    }
}
