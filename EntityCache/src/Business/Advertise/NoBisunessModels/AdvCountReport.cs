/*
 * Holds one SIM card number's advertisement counts for Divar and SheyPor: overall, today, and
 * today from one IP, as filled by GetAllAdvCountReportAsync.
 */
namespace EntityCache.Business.Advertise.NoBisunessModels
{
    public class AdvCountReport
    {
        public long SimCardNumber { get; set; }
        public int DivarCount { get; set; }
        public int SheyPorCount { get; set; }

        public int DivarCountToday { get; set; }
        public int SheyPorCountToday { get; set; }


        public int DivarCountTodayIp { get; set; }
        public int SheyPorCountTodayIp { get; set; }


    }
}
