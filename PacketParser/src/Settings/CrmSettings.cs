/*
 * Carries one integer setting, initially 30000, over Serializable<CrmSettings>.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Settings
{
    public class CrmSettings : Serializable<CrmSettings>
    {
        public int MaxAliveNotificationSeconds { get; set; } = 30000;
    }
}
