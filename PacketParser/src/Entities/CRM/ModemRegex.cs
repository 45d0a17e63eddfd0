using System.Collections.Generic;

namespace PacketParser.Entities.CRM
{
    /// <summary>
    /// Patterns of the caller-ID modem's text lines, one event per line, for example
    /// "D1L2 RING 1", "D1L2 CID 09121234567", "D1L2 DIAL 021555", "D1L2 SDIAL 30 021555",
    /// "D1L2 HOOKON", "D1L2 HOOKOFF", "D1L2 ANSWER", "D1L2 MISSED 09121234567", "D1L2 LINEOFF",
    /// "D1L0 CONNECT V2", "D1L0 DISCONNECT". RegexInfo upper-cases both text and pattern, so the
    /// patterns use only upper-case letters and no escapes; the named groups are the ones
    /// RegexInfo reads (DEVICE, LINE, NUMBER, DURATION, ACTION, MSG).
    /// </summary>
    public static class ModemRegex
    {
        private const string Head = "D(?<DEVICE>[0-9]+)L(?<LINE>[0-9]+)[ ]+";

        public static readonly List<string> RegexDialed = new List<string> { Head + "DIAL[ ]+(?<NUMBER>[0-9]+)" };
        public static readonly List<string> RegexDialedFromServer = new List<string> { Head + "SDIAL[ ]+(?<DURATION>[0-9]+)[ ]+(?<NUMBER>[0-9]+)" };
        public static readonly List<string> RegexRing = new List<string> { Head + "RING(?<ACTION>)[ ]*(?<MSG>[0-9]*)" };
        public static readonly List<string> RegexCallerIdNumber = new List<string> { Head + "CID[ ]+(?<NUMBER>[0-9+]+)" };
        public static readonly List<string> RegexHookOn = new List<string> { Head + "HOOKON" };
        public static readonly List<string> RegexHookOff = new List<string> { Head + "HOOKOFF" };
        public static readonly List<string> RegexDeviceConnect = new List<string> { Head + "(?<ACTION>CONNECT)[ ]*(?<MSG>[0-9A-Z._]*)" };
        public static readonly List<string> RegexDeviceDisconnect = new List<string> { Head + "(?<ACTION>DISCONNECT)[ ]*(?<MSG>[0-9A-Z._]*)" };
        public static readonly List<string> RegexMissCall = new List<string> { Head + "MISSED[ ]+(?<ACTION>[0-9+]+)" };
        public static readonly List<string> RegexAnswer = new List<string> { Head + "ANSWER" };
        public static readonly List<string> RegexLineDisconnect = new List<string> { Head + "LINEOFF" };
    }
}
