using System;
using PacketParser.Entities;

namespace PacketParser.Settings.Accounting.UserSettings
{
    /// <summary>
    /// One user's own settings, kept as JSON text on the user. Every group starts non-null.
    /// </summary>
    public class UserSettings : Serializable<UserSettings>
    {
        public DateTime Modified { get; set; }
        public UserCustomerSettings CustomerS { get; set; } = new UserCustomerSettings();
        public UserProductSettings Products { get; set; } = new UserProductSettings();
        public UserPrintSettings Print { get; set; } = new UserPrintSettings();
        public UserOrderSettings Order { get; set; } = new UserOrderSettings();
        public UserVisitingTour VisitingTour { get; set; } = new UserVisitingTour();
    }
}
