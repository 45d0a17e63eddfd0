/*
 * Describes one client session: its connect and disconnect times, Ip, source, credentials, version
 * strings and device identifiers.
 */
using PacketParser.Logic;
using System;
using static PacketParser.Logic.SendHelper;

namespace PacketParser.Entities.Interfaces
{
    public interface IClientLoginHistory
    {
        /// <summary>
        /// Both DateTime members are nullable, so a row can exist without them. Their Sh strings
        /// have no setter, so implementers derive them and must handle the null case.
        /// </summary>
        DateTime? LoginDateM { get; set; }
        string LoginDateSh { get; }
        DateTime? DisconnectDateM { get; set; }
        string DisconnectDateSh { get; }
        string DisconnectDescription { get; set; }
        string Ip { get; set; }
        int HashId { get; set; }
        string Username { get; set; }
        string Pass { get; set; }
        short DepId { get; set; }
        string CusUserName { get; set; }
        string CusPass { get; set; }
        Guid CusGuid { get; set; }
        ENSource Source { get; set; }
        string Version { get; set; }
        string ClientVersion { get; set; }
        string CpuSerial { get; set; }
        long AndroidIme { get; set; }
        Guid DbGuid { get; set; }
        string ConnectionUniqueId { get; set; }
    }
}
