/*
 * Holds one bank transfer line: its amount, date, number and description, plus the tafsil, moein
 * and master rows it links to by Guid. The date in Shamsi form, the bank's tafsil record and the
 * print texts are not stored; each read rebuilds them from DateM and TafsilGuid.
 */
using EntityCache.Business.Accounting;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Xml.Serialization;

namespace EntityCache.Business
{
    /// <summary>
    /// A bank transfer record. The setters pass the text fields through Text.FixString.
    /// </summary>
    public class PardakhtBankBusiness : Serializable<PardakhtBankBusiness>, IPardakhtBank, IParDarDet, IHasGuid
    {

        private string _description;
        private string _number;
        private Guid moeinGuid;

        /// <summary>
        /// This is converted from DateM on every read, so it always follows the current DateM.
        /// </summary>
        public string DateSh { get { return Calendar.MiladiToShamsi(DateM); } }
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = Text.FixString(value);
            }
        }
        public string Number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = Text.FixString(value);
            }
        }
        public decimal Price { set; get; }
        public Guid TafsilGuid { set; get; }

        public Guid MoeinGuid
        {
            set { moeinGuid = value; }
            get
            {
                // An unset moein falls back to the default coding. The getter writes that value
                // back, so it stays fixed from then on.
                if (moeinGuid == Guid.Empty)
                {
                    moeinGuid = PacketParser.DefaultsCoding.ParentDefaults.MoeinCoding.CLSMoein4;
                }
                return moeinGuid;
            }
        }

        public Guid DecimalGuid { set; get; }
        public Guid MasterGuid { set; get; }



        #region IOrder Members
        [XmlIgnore]
        [JsonIgnore]
        public TafsilBusiness BankInfo { get { return TafsilBusiness.Get(TafsilGuid); } }
        /// <summary>
        /// Each new instance gets a fresh Guid unless the setter replaces it.
        /// </summary>
        public Guid Guid { set; get; } = Guid.NewGuid();
        public DateTime Modified { set; get; } = DateTime.Now;
        [JsonIgnore]
        public string ShortDescription
        {
            get
            {
                // This returns the same text as AndroidPrintText.
                return AndroidPrintText;
            }
        }
        [JsonIgnore]
        public string AndroidPrintText { get { return "حواله " + BankInfo.Name; } }

        public DateTime DateM { get; set; } = DateTime.Now;
        [JsonIgnore]
        public string PriceString { get { return Price.ToString("N0"); } }

        #endregion


        public PardakhtBankBusiness()
        {

        }

    }
}
