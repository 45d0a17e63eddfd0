using PacketParser.Entities;

namespace PacketParser.Settings.Accounting
{
    /// <summary>
    /// Titles of a product group's eight technical-information fields, kept as JSON text on the
    /// group.
    /// </summary>
    public class PrdGroupTechnicalInformations : Serializable<PrdGroupTechnicalInformations>
    {
        public string TechnicalInfo1Title { get; set; }
        public string TechnicalInfo2Title { get; set; }
        public string TechnicalInfo3Title { get; set; }
        public string TechnicalInfo4Title { get; set; }
        public string TechnicalInfo5Title { get; set; }
        public string TechnicalInfo6Title { get; set; }
        public string TechnicalInfo7Title { get; set; }
        public string TechnicalInfo8Title { get; set; }
    }
}
