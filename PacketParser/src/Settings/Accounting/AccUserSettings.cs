/*
 * Declares no members; whatever it offers comes from Serializable<AccUserSettings>.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Settings.Accounting
{
    public class AccUserSettings : Serializable<AccUserSettings>
    {

    }
}
