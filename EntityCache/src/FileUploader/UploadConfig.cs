/*
 * Holds upload settings: a buffer client, minimum and maximum chunk sizes, and a retry flag, none
 * of them checked or defaulted here.
 */
using System;

namespace FileUploader
{
    public class UploadConfig
    {
        public ClientHub.Buffer BufferClient { get; set; }
        public int MaxChunkKb { get; set; }
        public int MinChunkKb { get; set; }
        public bool RetryOnFault { get; set; }

        public UploadConfig()
        {

        }
    }
}
