using PacketParser.Entities;
using System.Collections.Generic;

namespace IXRIVAN.Info
{
    static class UserInfo
    {
        public static string Username { 
            get { return Classes.ViewModels.LoginRememberModel.Instance.GetLastLoginRemember()?.User; } 
        }
        public static string Password { 
            get { return Classes.ViewModels.LoginRememberModel.Instance.GetLastLoginRemember()?.Password; } 
        }
        public static bool RememberPass
        {
            get { return Classes.ViewModels.LoginRememberModel.Instance.GetLastLoginRemember()?.IsChecked ?? false; }
        }
        public static string DbName
        {
            get { return Classes.ViewModels.LoginRememberModel.Instance.GetLastLoginRemember().DatabaseName; }
        }
        public static string ImagePath { get; set; }
        
        static long s_ime;
        public static long Ime
        {
            get
            {
                if (s_ime <= 0)
                {
                    s_ime = Classes.ViewModels.LoginRememberModel.Instance.GetLastLoginRemember()?.Ime ?? 0;
                }
                return s_ime;
            }
        }

        internal static List<ClientHub.ClientConfig> configs {
            get
            {
                List<ClientHub.ClientConfig> l = new List<ClientHub.ClientConfig>() {
                    new ClientHub.ClientConfig()
                    {
                        Source=ENSource.Android,
                        Url= "http://hub.example:8040/hubCore",
                        UserName=Username,
                        Password=Password,
                        AndroidIme=Ime,
                        SyncRequested=true,
                        Version=(Application.VersionName),
                        CompressedMode = ENCompressedMode.Gzip
                    }
                };
                return l;
            }
        }
        public static void Reset()
        {

        }
    }
}
