/*
 * Holds company contact and profile text fields plus two coordinates, each with a short alias
 * whose getter and setter forward to it, so both names share one value. Every string property
 * starts as an empty string rather than null, so a fresh instance can be read without null checks
 * until a setter assigns null.
 */
using PacketParser.Entities;

namespace PacketParser.Settings
{
    public class CompanySettings
    {
        public string Fax { get; set; } = "";
        public string Fa { get => Fax; set => Fax = value; }

        public string Address { get; set; } = "";
        public string Ad { get => Address; set => Address = value; }

        public string WebSite { get; set; } = "";
        public string We { get => WebSite; set => WebSite = value; }

        public string Telephone { get; set; } = "";
        public string Te { get => Telephone; set => Telephone = value; }

        public string Mobile { get; set; } = "";
        public string Mo { get => Mobile; set => Mobile = value; }

        public string CompanyTitle { get; set; } = "";
        public string CT { get => CompanyTitle; set => CompanyTitle = value; }

        public string CompanyZip { get; set; } = "";
        public string CZ { get => CompanyZip; set => CompanyZip = value; }

        public string CompanyEmail { get; set; } = "";
        public string CE { get => CompanyEmail; set => CompanyEmail = value; }

        public string CompanyInfo { get; set; } = "";
        public string CI { get => CompanyInfo; set => CompanyInfo = value; }

        public string CompanyMeli { get; set; } = "";
        public string CM { get => CompanyMeli; set => CompanyMeli = value; }

        public string Web_Pages_About { get; set; } = "";
        public string WPA { get => Web_Pages_About; set => Web_Pages_About = value; }

        public string Web_Pages_ContactUS { get; set; } = "";
        public string WPC { get => Web_Pages_ContactUS; set => Web_Pages_ContactUS = value; }

        /// <summary>
        /// Latitude and Longitude are float and start at 0. A float keeps about seven significant
        /// digits, so near a value of 51 adjacent representable values are 2^-18, about 0.0000038,
        /// apart.
        /// </summary>
        public float Latitude { get; set; }
        public float La { get => Latitude; set => Latitude = value; }

        public float Longitude { get; set; }
        public float Lo { get => Longitude; set => Longitude = value; }
    }
}
