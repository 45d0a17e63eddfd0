/*
 * Records one client session: login and disconnect timestamps, network and device identifiers,
 * credentials and version strings. LoadFromLoginExtention fills part of it from a LoginExtention.
 * The caller sets the rest separately, such as the dates, Ip, HashId, CusGuid, DbGuid and
 * ConnectionUniqueId. The display strings are not stored; they are computed from the stored values
 * each time they are read.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.Mapping;
using System;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    public class ClientLoginHistory : Serializable<ClientLoginHistory>, IClientLoginHistory
    {
        public DateTime? LoginDateM { get; set; }
        /// <summary>
        /// Recomputed on every read by passing the nullable login date to Calendar.MiladiToCalture;
        /// DisconnectDateSh does the same with the disconnect date.
        /// </summary>
        public string LoginDateSh => Calendar.MiladiToCalture(LoginDateM);
        public DateTime? DisconnectDateM { get; set; }
        public string DisconnectDateSh => Calendar.MiladiToCalture(DisconnectDateM);
        public string DisconnectDescription { get; set; }
        public string Ip { get; set; }
        public int HashId { get; set; }
        public string Username { get; set; }
        public string Pass { get; set; }
        public short DepId { get; set; }
        public string CusUserName { get; set; }
        public string CusPass { get; set; }
        public Guid CusGuid { get; set; }
        public ENSource Source { get; set; }
        public string Version { get; set; }
        public string ClientVersion { get; set; }
        public string CpuSerial { get; set; }
        public long AndroidIme { get; set; }
        public Guid DbGuid { get; set; }

        public string ConnectionUniqueId { get; set; }

        /// <summary>
        /// Left out of XML and Json.NET output. With a login date it gives LoginDateSh, two spaces
        /// and the 24-hour time, such as 14:05:09; without one it is just LoginDateSh.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public string LoginTimeStr => LoginDateM.HasValue
            ? $"{LoginDateSh}  {LoginDateM.Value.ToString("HH:mm:ss")}"
            : LoginDateSh;
        [XmlIgnore, JsonIgnore]
        public string DisconnectTimeStr => DisconnectDateM.HasValue
            ? $"{DisconnectDateSh}  {DisconnectDateM.Value.ToString("HH:mm:ss")}"
            : DisconnectDateSh;
        [XmlIgnore, JsonIgnore]
        public string SourceStr => Source.GetDisplay();

        /// <summary>
        /// Copies only the version strings, CPU serial, user and customer credentials, Source and
        /// DepId; a null argument changes nothing. Any exception is logged and swallowed, so fields
        /// assigned before it keep their new values.
        /// </summary>
        public void LoadFromLoginExtention(LoginExtention eConnectionData)
        {
            try
            {
                if (eConnectionData != null)
                {
                    ClientVersion = eConnectionData?.ClientVersion.ToString() ?? "";
                    Version = eConnectionData?.Version ?? "";
                    CpuSerial = eConnectionData?.CpuSerial;
                    Username = eConnectionData?.Username;
                    Pass = eConnectionData.Password;
                    CusUserName = eConnectionData.CustomerUsername;
                    CusPass = eConnectionData.CustomerPassword;
                    Source = eConnectionData?.Source ?? 0;
                    // DepId falls back to 0 when UserInfo is null.
                    DepId = eConnectionData.UserInfo?.DepId ?? 0;

                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
