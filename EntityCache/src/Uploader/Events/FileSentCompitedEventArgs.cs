/*
 * Describes a finished file upload, taking the name, id and Crc from the upload record and
 * treating any non-empty url as success.
 */
using System;

namespace EntityCache.Uploader.Events
{
    using Business;

    public class FileSentCompitedEventArgs
    {
        public string FileName { get; set; }
        public Guid FileId { get; set; }
        public string Url { get; set; }
        public long Crc { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }

        internal FileSentCompitedEventArgs(UploadFileBusiness file, string url, string msg)
        {
            var __appPerfomance = new PacketParser.Entities.PerfMonitor(".ctor");
            try
            {
                FileName = file.Name;
                FileId = file.Id;
                Url = url;
                Crc = file.Crc;
                // A null url makes the lifted comparison false, and an empty one has length 0, so
                // both mean failure.
                Success = (url?.Length>0);
                Message = msg;
            }
            catch (Exception exception)
            {
                // A null file throws on the first read; the error is logged and the properties
                // stay at their defaults.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
            finally
            {
                __appPerfomance.Dispose("");
            }
        }

        public FileSentCompitedEventArgs()
        {
        }
    }
}
