/*
 * Holds labor-law figures fetched from a remote service, plus a serializable bundle that keeps a
 * list of them together with tax tables under one fixed key name.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PacketParser.Attendance.LaborLaw
{

    public class WebLaborLawDet
    {
        const string Url = "http://laborlaw.example/Attendance/LaborLaw/";
        public short Sal { get; set; }
        public decimal DailyWage { get; set; }
        public decimal Bon { get; set; }
        public float CoefficientInsuranceEmployer { get; set; }
        public float CoefficientInsuranceUnemployment { get; set; }
        public float CoefficientInsuranceInsured { get; set; }
        public short DaysOnMonth { get; set; }
        public decimal OvertimeCoefficient { get; set; }
        public decimal HaghMaskan { get; set; }
        public decimal HaghSpouse { get; set; }
        public string RewardFormul { get; set; }
        public string SevrancePayFormul { get; set; }


        /// <summary>
        /// Calls Utilities.GetFromApi on the GetDet endpoint appended to the base address, passing
        /// 3 as its last argument, and returns the wrapped list as it comes back.
        /// </summary>
        public static async Task<WebResponse<List<WebLaborLawDet>>> GetFromApi()
        {
            return await Utilities.GetFromApi<List<WebLaborLawDet>>(Url + "GetDet", 3);
        }
    }

    [Serializable]
    public class LaborLawParameters : Serializable<LaborLawParameters>
    {
        public List<WebLaborLawDet> LstLaborLawDets { get; set; }
        public List<WebTaxTable> TaxTables { get; set; }
        /// <summary>
        /// Being a constant, the key name is shared by every bundle and is not written out when an
        /// instance is serialized.
        /// </summary>
        public const string KeyName = "LaborLawParameters";
    }
}
