using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClientHub
{
    /// <summary>
    /// One server to connect to and the login data sent to it. It holds the fields of
    /// LoginExtention plus the hub Url and the encryption of the frames.
    /// </summary>
    public class ClientConfig
    {
        public string Url { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string CustomerUsername { get; set; } = "";
        public string CustomerPassword { get; set; } = "";
        public Guid DbGuid { get; set; } = Guid.Empty;
        public string HardSerial { get; set; } = "";
        public string CpuSerial { get; set; } = "";
        public ENSource Source { get; set; }
        public long AndroidIme { get; set; }
        public bool SyncRequested { get; set; } = true;
        public string Version { get; set; }
        public ENCompressedMode CompressedMode { get; set; }
        public EncryptionType Encryption { get; set; }

        public ClientConfig Copy() => (ClientConfig)MemberwiseClone();

        public LoginExtention ToLoginExtention()
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    return new LoginExtention()
                    {
                        DbGuid = DbGuid,
                        CpuSerial = CpuSerial,
                        HardSerial = HardSerial,
                        Username = UserName,
                        Password = Password,
                        CustomerUsername = CustomerUsername,
                        CustomerPassword = CustomerPassword,
                        SyncRequested = SyncRequested,
                        Source = Source,
                        AndroidIme = AndroidIme,
                        Version = Version,
                        CompressedMode = CompressedMode
                    };
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
    }
}
