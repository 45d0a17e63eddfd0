/*
 * Holds one reception record of type ENHavaleType, with its price, dates, tafsil and moein Guids,
 * and the document, terminal, card and reference numbers. Every string setter passes its value
 * through FixString. MoeinGuid falls back to MoeinCoding.CLSMoein4 when it has not been set.
 * FullDescription, ShortDescription and AndroidPrintText build display text from these fields, and
 * bankInfo fetches the tafsil on every read. IsPeygiriNumberTekrari forwards a number and a Guid
 * to the repository, with a blocking synchronous form.
 */
using static PacketParser.DefaultsCoding.ParentDefaults;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Threading.Tasks;

namespace EntityCache.Business
{
    public class ReceptionHavaleBusiness : Serializable<ReceptionHavaleBusiness>, IReceptionHavale, IParDarDet, IHasGuid
    {
        private string _description;
        private Guid moeinGuid;
        private string _number;
        private string _terminalId;
        private string _pan;
        private string _stan;
        private string _rrn;
        private string _merchantId;
        private string _messageId;

        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; } = DateTime.Now;
        public DateTime Date { get; set; } = DateTime.Now;

        public DateTime DateTasviye { get; set; } = DateTime.Now;
        public string DateSh => Date.MiladiToShamsi();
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
        public Guid TafsilGuid { get; set; }

        /// <summary>
        /// On first read, an empty value is replaced by CLSMoein4 and kept. Setting Guid.Empty
        /// later brings the default back on the next read.
        /// </summary>
        public Guid MoeinGuid
        {
            get
            {
                if (moeinGuid == Guid.Empty)
                    moeinGuid = MoeinCoding.CLSMoein4;
                return moeinGuid;
            }
            set
            {
                moeinGuid = value;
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
                _number = value.FixString();
            }
        }
        public decimal Price { get; set; }
        public ENHavaleType Type { get; set; }
        public string TerminalId
        {
            get
            {
                return _terminalId;
            }
            set
            {
                _terminalId = value.FixString();
            }
        }
        public string PAN
        {
            get
            {
                return _pan;
            }
            set
            {
                _pan = value.FixString();
            }
        }
        public string STAN
        {
            get
            {
                return _stan;
            }
            set
            {
                _stan = value.FixString();
            }
        }
        public string RRN
        {
            get
            {
                return _rrn;
            }
            set
            {
                _rrn = value.FixString();
            }
        }
        public string MerchantId
        {
            get
            {
                return _merchantId;
            }
            set
            {
                _merchantId = value.FixString();
            }
        }
        public string MessageId
        {
            get
            {
                return _messageId;
            }
            set
            {
                _messageId = value.FixString();
            }
        }

        /// <summary>
        /// Appends each non-empty field with its label and a " , " separator, in this fixed order:
        /// Description, Number, STAN, RRN, TerminalId, PAN. The trailing separator is kept, and the
        /// result is "" when all are empty. With only Number "12" and STAN "987" set, the result
        /// holds the document label with 12 and then the tracking label with 987, each followed by
        /// " , ".
        /// </summary>
        [Newtonsoft.Json.JsonIgnore] public string FullDescription { get 
            {
                var st = "";

                if (!string.IsNullOrEmpty(Description))
                    st += Description + " , ";

                if (!string.IsNullOrEmpty(Number))
                    st += " ش.سند " + Number + " , ";

                if (!string.IsNullOrEmpty(STAN))
                    st += " ش.پیگیری " + STAN + " , ";

                if (!string.IsNullOrEmpty(RRN))
                    st += " ش.ارجاع " + RRN + " , ";

                if (!string.IsNullOrEmpty(TerminalId))
                    st += " ش.پایانه " + TerminalId + " , ";

                if (!string.IsNullOrEmpty(PAN))
                    st += " ش.پردازنده " + PAN + " , ";

                return st;

            } }
        public double Qt { get; set; }
        public Guid DecimalGuid { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public Accounting.TafsilBusiness bankInfo => EntityCache.Business.Accounting.TafsilBusiness.Get(TafsilGuid);
        [Newtonsoft.Json.JsonIgnore] public string ShortDescription => AndroidPrintText;
        /// <summary>
        /// Each call fetches bankInfo again and then builds FullDescription.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore] public  string AndroidPrintText => "حواله " + bankInfo.Name + "," + FullDescription;

        [Newtonsoft.Json.JsonIgnore]
        public string PriceString => Price.ToString("N0");

        public static Task<bool> IsPeygiriNumberTekrariAsync(string number, Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IReceptionHavale.IsPeygiriNumberTekrariAsync(number, guid);
        }
        /// <summary>
        /// Blocks the calling thread until the repository answers.
        /// </summary>
        public static bool IsPeygiriNumberTekrari(string number, Guid guid)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => IsPeygiriNumberTekrariAsync(number, guid));
        }
    }
}
