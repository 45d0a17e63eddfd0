/*
 * Exposes the current user's login details and hub connection settings as static properties.
 * Username, Password, RememberPass and DbName re-read the last remembered login on every access.
 * When no record exists they give null, or false for RememberPass. Ime keeps its value once it is
 * positive, and configs combines these values into the client hub setup.
 */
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
            get { return Classes.ViewModels.LoginRememberModel.Instance.GetLastLoginRemember()?.DatabaseName; }
        }
        public static string ImagePath { get; set; }
        // Hub address: the IXRIVAN_HUB_URL setting, else the hub stand-in on this machine.
        public static string HubUrl => System.Environment.GetEnvironmentVariable("IXRIVAN_HUB_URL") ?? "http://127.0.0.1:8040/hubCore";
        // Map web API address: the IXRIVAN_MAP_API_URL setting, else the map API stand-in on this machine.
        public static string MapApiUrl => System.Environment.GetEnvironmentVariable("IXRIVAN_MAP_API_URL") ?? "http://127.0.0.1:8041";
        
        static long s_ime;
        public static long Ime
        {
            get
            {
                // Only a positive value is kept. While the record is missing or holds 0, each read
                // queries the remembered login again.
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
                // A new single-entry list is built on every read, so it picks up the latest
                // credentials, Ime and version name. VersionName needs Application.Context to be
                // set first.
                return new List<ClientHub.ClientConfig>() {
                    new ClientHub.ClientConfig()
                    {
                        Source=ENSource.Android,
                        Url= HubUrl,
                        UserName=Username,
                        Password=Password,
                        AndroidIme=Ime,
                        SyncRequested=true,
                        Version=(Application.VersionName),
                        CompressedMode = ENCompressedMode.Gzip
                    }
                };
            }
        }
        public static void Reset()
        {

        }
    }
}
