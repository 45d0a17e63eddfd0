/*
 * Holds one reception record with a price, a date, a tafsil Guid and a description, and passes the
 * description through FixString. MoeinGuid falls back to MoeinCoding.CLSMoein7 when it has not
 * been set. AndroidPrintText, and ShortDescription through it, joins a fixed prefix with the name
 * of the tafsil found by TafsilGuid.
 */
using static PacketParser.DefaultsCoding.ParentDefaults;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;

namespace EntityCache.Business
{
    public class ReceptionNaghdBusiness : Serializable<ReceptionNaghdBusiness>, IReceptionNaghd, IParDarDet, IHasGuid
    {
        private string _description;
        private Guid moeinGuid;

        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; } = DateTime.Now;
        public DateTime DateM { get; set; } = DateTime.Now;
        public string DateSh => DateM.MiladiToShamsi();
        public Guid MasterGuid { get; set; }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value.FixString();
            }
        }
        public decimal Price { get; set; }
        public Guid TafsilGuid { get; set; }

        /// <summary>
        /// On first read, an empty value is replaced by CLSMoein7 and kept. Setting Guid.Empty
        /// later brings the default back on the next read.
        /// </summary>
        public Guid MoeinGuid
        {
            get
            {
                if (moeinGuid == Guid.Empty)
                    moeinGuid = MoeinCoding.CLSMoein7;
                return moeinGuid;
            }
            set
            {
                moeinGuid = value;
            }
        }
        public Guid DecimalGuid { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public Accounting.TafsilBusiness sandoghInfo => EntityCache.Business.Accounting.TafsilBusiness.Get(TafsilGuid);
        [Newtonsoft.Json.JsonIgnore] public string ShortDescription => AndroidPrintText;
        [Newtonsoft.Json.JsonIgnore] public string AndroidPrintText => "نقدی," + sandoghInfo.Name;

        [Newtonsoft.Json.JsonIgnore]
        public string PriceString => Price.ToString("N0");
    }
}
