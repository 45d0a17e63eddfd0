/*
 * Plain data holder that pairs two advertisement replacement strings with a phone number and
 * optional master and slave identifiers.
 */
using System;

namespace EntityCache.Business.Advertise
{
    public class MasterSlaveAdvReplacementsModel
    {
        public string AdvReplacement1 { get; set; }
        public string AdvReplacement2 { get; set; }
        public string Phone { get; set; }
        public Guid? MasterGuid { get; set; }
        public Guid? SlaveGuid { get; set; }

    }
}
