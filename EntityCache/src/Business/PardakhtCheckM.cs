/*
 * Defines three payment-line types: a cheque master line, a cheque line and a cash line. Each
 * normalizes text through Text.FixString when it is set, and gets a fresh Guid and the current
 * time when it is created. The cheque and cash lines work out display values (names, Shamsi dates,
 * formatted prices) on every read by looking up related bank, tafsil or master payment records.
 * These derived members carry JsonIgnore, so only the stored fields are serialized.
 */
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Nito.AsyncEx;
using EntityCache.Business.Accounting;

namespace EntityCache.Business
{
    public class PardakhtCheckMBusiness : IPardakhtCheckM,IHasGuid
    {
        
        
        
        private string _description;
        /// <summary>
        /// The setter passes the value through Text.FixString, so the stored description is always
        /// the normalized form, never the raw input.
        /// </summary>
        public string Description { get => _description; set => _description = Text.FixString(value); }
        public decimal Price { get; set; }
        public Guid DecimalGuid { get; set; }
        public Guid MasterGuid { get; set; }
        public Guid GuidCheck { get; set; } = Guid.NewGuid();
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; } =DateTime.Now;
    }
    public class PardakhtCheckShBusiness : Serializable<PardakhtCheckShBusiness>, IPardakhtCheckSh,IParDarDet,IHasGuid
    {
        /// <summary>
        /// The cheque line with this Guid, read from the database (the lines have no cache of
        /// their own, so fromDb changes nothing).
        /// </summary>
        public static PardakhtCheckShBusiness Get(Guid guid, bool fromDb)
        {
            // AsyncContext.Run blocks the calling thread until the repository task finishes, which
            // turns the async lookup into a synchronous result.
            return Nito.AsyncEx.AsyncContext.Run(() => ClsCache.StaticCache.CacheRepository.IPardakhtCheckSh.GetAsync(guid));
        }

        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; } = DateTime.Now;
        private string _description;
        private string _number;
        private PardakhtBusiness _pardakhtGuid;

        public static Task<List<PardakhtCheckShBusiness>>  GetAllAsync(Guid guid,string number)
        {
            return ClsCache.StaticCache.CacheRepository.IPardakhtCheckSh.GetAllAsync(guid, number);
        }
        public static List<PardakhtCheckShBusiness>  SelectByNumber(string Number,Guid Guid) 
        {
            return null;
        }
        /// <summary>
        /// Due date and payment date default to the moment the object is built, not to a value read
        /// from storage.
        /// </summary>
        public System.DateTime DateSaresid { get; set;} = System.DateTime.Now;
        [Newtonsoft.Json.JsonIgnore]
        public string DateSarresidSh => Calendar.MiladiToShamsi(DateSaresid);
        public string Description { get => _description; set => _description = Text.FixString(value); }
        public string Number { get => _number; set => _number = Text.FixString(value); }
        public decimal Price { get; set;}
        public short Status { get; set; }
        public Guid Guidbank { get; set; }
        public Guid MasterGuid { get; set;}
        public System.DateTime PardakhtDate { get; set; } = System.DateTime.Now;
        [Newtonsoft.Json.JsonIgnore]
        public string PardakhtDateSh => Calendar.MiladiToShamsi(PardakhtDate);

        public bool Aval2re { get; set; }
        public Guid GirandeHTreeGuid { get; set; }

        /// <summary>
        /// The bank name is fetched synchronously on every read. If no bank is found, the
        /// null-conditional and ?? operators return an empty string.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string BankName => AsyncContext.Run(() => Accounting.BankBusiness.GetAsync(Guidbank))?.Name ?? "";

        /// <summary>
        /// BankInfo is looked up again on each access. AndroidPrintText combines a fixed prefix
        /// with Number and this tafsil's Name, and ShortDescription returns that same text.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public TafsilBusiness BankInfo => Accounting.TafsilBusiness.Get(Guidbank);

        [Newtonsoft.Json.JsonIgnore]
        public string ShortDescription => AndroidPrintText;

        [Newtonsoft.Json.JsonIgnore]
        public string AndroidPrintText =>"چک س"+ Number + " " + BankInfo.Name+" ";

        /// <summary>
        /// N0 rounds to whole units and adds group separators, e.g. 1234567.8 gives "1,234,568" in
        /// a culture that groups with commas.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string PriceString => Price.ToString("N0");

        /// <summary>
        /// IsChecked is held only in memory, because it is excluded from JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsChecked { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public string TafsilName
        {
            get
            {
                // A non-empty MasterGuid makes the name come from the master payment's FullName,
                // and the loaded payment is kept in _pardakhtGuid. Otherwise the name comes from
                // the tafsil record of GirandeHTreeGuid.
                if (MasterGuid != Guid.Empty)
                {
                    _pardakhtGuid = PardakhtBusiness.Get(MasterGuid, false);
                    return _pardakhtGuid.FullName;
                }
                return Accounting.TafsilBusiness.Get(GirandeHTreeGuid).Name;
            }
        }
        
        private ReturnedSaveFuncInfo CheckValidation()
        {
            return new ReturnedSaveFuncInfo();
        }
    }
    public class PardakhtNaghdBusiness : Serializable<PardakhtNaghdBusiness>, IPardakhtNaghd,IParDarDet,IHasGuid
    {
        private Guid moeinGuid;
        private string _description;
        public string Description { get => _description; set => _description =Text.FixString( value); }
        public decimal Price { get; set; }
        public Guid TafsilGuid { get; set; }

        public Guid MoeinGuid { 
            set => moeinGuid=value;
            get
            {
                // An empty value falls back to the default coding Guid, and that Guid is stored in
                // the field. Later reads therefore return it without checking again. Setting
                // Guid.Empty brings the fallback back on the next read.
                if (moeinGuid == Guid.Empty)
                    moeinGuid = PacketParser.DefaultsCoding.ParentDefaults.MoeinCoding.CLSMoein7;
                return moeinGuid;
            }
        }
        public Guid MasterGuid { get; set; }

        /// <summary>
        /// SandoghInfo is resolved from TafsilGuid on every access, and AndroidPrintText appends
        /// its Name to a fixed prefix.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public TafsilBusiness SandoghInfo => Accounting.TafsilBusiness.Get(TafsilGuid);
        [Newtonsoft.Json.JsonIgnore]
        public string ShortDescription => AndroidPrintText;
        [Newtonsoft.Json.JsonIgnore]
        public string AndroidPrintText => "نقد " + SandoghInfo.Name;
        [Newtonsoft.Json.JsonIgnore]
        public string PriceString => Price.ToString("N0");

        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; } = DateTime.Now;
    }
}
