using System;

namespace EntityCache.Business.Advertise
{
    /// <summary>
    /// A category chosen on the Divar site, kept in JSON lists on groups and ads.
    /// </summary>
    public class DivarCategory
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A category chosen on the Sheypoor site, kept in JSON lists on groups and ads.
    /// </summary>
    public class SheypoorCategory
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
    }
}
