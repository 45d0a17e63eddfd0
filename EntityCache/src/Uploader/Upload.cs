using PacketParser.Entities;
using System;

namespace EntityCache.Uploader
{
    /// <summary>
    /// File uploads over the hub connection, in chunks between MinChunkKb and MaxChunkKb, with
    /// temporary chunk files under TempPath. Init takes the settings; Dispose lets them go.
    /// </summary>
    public class Upload : IDisposable
    {
        public Upload(WebContextHolder context)
        {
            Context = context;
        }

        public WebContextHolder Context { get; private set; }

        public UploadConfig Config { get; private set; }

        public void Init(UploadConfig config)
        {
            Config = config ?? throw new ArgumentNullException(nameof(config));
        }

        public void Dispose()
        {
            Config = null;
            Context = null;
        }
    }
}
