using PacketParser.Entities;

namespace PacketParser.Settings.Accounting
{
    /// <summary>
    /// The company-wide accounting settings, kept as one JSON text. Every group starts non-null,
    /// so callers read a setting without a null check.
    /// </summary>
    public class AccGlobalSettings : Serializable<AccGlobalSettings>
    {
        public AccCodeSetting CodeSetting { get; set; } = new AccCodeSetting();
        public ProductSettings Products { get; set; } = new ProductSettings();
        public CompanySettings CompanyInfo { get; set; } = new CompanySettings();
        public CustomerSettings Customers { get; set; } = new CustomerSettings();
        public FactorSettings Factors { get; set; } = new FactorSettings();
        public SellSettings Sells { get; set; } = new SellSettings();
        public SanadSettings Sanads { get; set; } = new SanadSettings();
        public PrintSettings printSettings { get; set; } = new PrintSettings();
        public EnPriceType SellType { get; set; }
    }
}
