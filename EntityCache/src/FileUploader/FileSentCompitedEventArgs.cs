/*
 * Describes the result of a finished file upload: name, id, resulting URL, CRC, a success flag and
 * a message. The internal constructor takes these from a Db_File and derives Success from the URL.
 */
using PacketParser.Entities;
using System;

namespace FileUploader
{
    public class FileSentCompitedEventArgs
    {
        public string FileName { get; set; }

        public int FileId { get; set; }

        public string Url { get; set; }

        public long Crc { get; set; }

        public bool Success { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// A null file throws at file.Name; the exception is logged and every property keeps its
        /// default, including Success as false.
        /// </summary>
        internal FileSentCompitedEventArgs(Db_File file,
            string url, string msg)
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                FileName = file.Name;
                FileId = file.Id;
                Url = url;
                Crc = file.Crc;
                // A null URL makes the lifted comparison false, and an empty URL gives 0 > 0,
                // which is also false; any URL of one or more characters counts as success.
                Success = (url?.Length > 0);
                Message = msg;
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

        public FileSentCompitedEventArgs()
        {
        }
    }
}
