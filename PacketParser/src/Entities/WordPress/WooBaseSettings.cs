/*
 * Groups the cPanel and admin logins, the Ck and Cs strings, and HostUrl for a site; each starts
 * as an empty string rather than null.
 */
namespace PacketParser.Entities.WordPress
{
    public class WooBaseSettings
    {
        public string CPanelUserName { get; set; } = "";
        public string CPanelPassword { get; set; } = "";
        public string AdminUserName { get; set; } = "";
        public string AdminPassword { get; set; } = "";
        public string Ck { get; set; } = "";
        public string Cs { get; set; } = "";
        public string HostUrl { get; set; } = "";
    }
}
