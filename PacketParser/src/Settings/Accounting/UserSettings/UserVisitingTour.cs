/*
 * Holds a single flag, IsTempFactor, which is also exposed as A0 sharing the same storage.
 */
using System.Xml.Serialization;
namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserVisitingTour
    {
        public bool IsTempFactor { get; set; }
        public bool A0 { get { return IsTempFactor; } set { IsTempFactor = value; } }
    }
}
