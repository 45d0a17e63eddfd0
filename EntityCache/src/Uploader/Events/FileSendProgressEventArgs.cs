/*
 * Reports upload progress for one file: the internal constructor reads the file's total and sent
 * part counts through UploadFilePartBusiness and derives a rounded-up percentage.
 */
using Nito.AsyncEx;
using System;

namespace EntityCache.Uploader.Events
{
    using Business;

    public class FileSendProgressEventArgs
    {
        /// <summary>
        /// درابلود فعلی
        /// </summary>
        public Guid FileId { get; set; }
        /// <summary>
        /// تعداد کل پارت های فایل
        /// </summary>
        public int TotalPacket { get; set; }

        /// <summary>
        /// تعداد پارت های ارسال شده
        /// </summary>
        public int SentCount { get; set; }


        /// <summary>
        /// موفقیت پارت آخر
        /// </summary>
        public bool SendSuccesss { get; set; }

        /// <summary>
        /// درصد انجام کار
        /// </summary>
        public int Percentage { get; set; }


        public FileSendProgressEventArgs()
        {
        }
        /// <param name="file">Current Uploaded</param>
        internal FileSendProgressEventArgs(Guid file, bool success)
        {
            var __appPerfomance = new PacketParser.Entities.PerfMonitor(".ctor");
            try
            {
                // An empty id returns at once and leaves every property at its default, so even
                // the success flag is dropped; the finally block still runs.
                if (file == Guid.Empty) return;
                // AsyncContext.Run blocks the constructor until both awaited counts are read, one
                // after the other.
                AsyncContext.Run(async () =>
                {
                    TotalPacket = await UploadFilePartBusiness.GetTotalPartCountAsync(file);
                    SentCount = await UploadFilePartBusiness.GetPartSentCountAsync(file);
                });
                FileId = file;
                SendSuccesss = success;
                // The zero check avoids 0/0, which as a float gives NaN and would make
                // Convert.ToInt32 throw; Ceiling rounds partial progress up, so 3 of 7 parts is
                // 42.86, reported as 43.
                if (TotalPacket > 0)
                    Percentage = Convert.ToInt32(Math.Ceiling(((float)SentCount / (float)TotalPacket) * 100F));
                else Percentage = 0;
            }
            catch (Exception exception)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
            finally
            {
                __appPerfomance.Dispose("");
            }
        }
    }
}
