/*
 * Describes an order as properties plus two string-returning methods, and extends IHasGuid. Links
 * to other records are held as Guid properties, amounts as decimal, and dates as DateTime, some
 * with a string form beside them. Members declared with only a getter, such as the sums and
 * totals, cannot be assigned through an IOrder reference, so their values come from whatever type
 * implements this interface.
 */
using System;
using PacketParser.Settings.Accounting;

namespace PacketParser.Entities
{
    public interface IOrder : IHasGuid
    {
        decimal AfterAccount { get; set; }
        decimal BeforeAccount { get; set; }
        Guid AghsatGuid { get; set; }
        string AndroidIme { get; set; }
        long AndroidImeLong { get; set; }
        /// <summary>
        /// Avarez, B1 through B4 and Tax have only a getter here, so code holding an IOrder can
        /// read these amounts but must go through the implementing type to change them.
        /// </summary>
        decimal Avarez { get;  }
        decimal B1 { get;  } 
        /// <summary>
        /// Each of B1 through B4 has its own Tafsil Guid here and a matching Moein Guid declared
        /// further down, so the four pairs are split across two places in the interface.
        /// </summary>
        Guid B1TafsilGuid { get; set; }
        Guid B2TafsilGuid { get; set; }
        Guid B3TafsilGuid { get; set; }
        Guid B4TafsilGuid { get; set; }
        decimal B2 { get;  }
        decimal B3 { get;  }
        decimal B4 { get;  }
        string BarnameNo { get; set; }
        string BazaryabFullName { get; }
        string CpuSerial { get; set; }
        string CustomerFullName { get; }
        DateTime Date { get; set; }
        DateTime DateSabt { get; }
        string DateSh { get; }
        string Description { get; set; }
        decimal Discount { get; set; }
        decimal DiscountRows { get; }
        Document FactorType { get; set; }
        short DailyFactorNo { get; set; }
        Guid HazineTafsilGuid1 { get; set; }
        Guid HazineTafsilGuid2 { get; set; }
        Guid HazineTafsilGuid3 { get; set; }
        Guid HazineTafsilGuid4 { get; set; }
        Guid HazineTafsilGuid5 { get; set; }
        Guid HazineMoeinGuid1 { get; set; }
        Guid HazineMoeinGuid2 { get; set; }
        Guid HazineMoeinGuid3 { get; set; }
        Guid HazineMoeinGuid4 { get; set; }
        Guid HazineMoeinGuid5 { get; set; }
        /// <summary>
        /// Nullable, so a reader must handle three states: null, true and false.
        /// </summary>
        bool? DeliveryStatus { get; set; }
        ENSource Source { get; set; }
        string HddSerial { get; set; }
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        int Id2 { get; set; }
        string Ip { get; set; }        
        decimal Keraye { get; set; }
        Guid FareMoeinGuid { get; set; }
        Guid FareTafsilGuid { get; set; }
        string LkSerial { get; set; }
        Guid PardakhtGuid { get; }
        decimal PardakhtSum { get; }
        EnPriceType PriceType { get; set; }
        short PrintCount { get; set; }
        /// <summary>
        /// Null when no date is set; the short PrintCount above is a separate value and is not tied
        /// to this one by the interface.
        /// </summary>
        DateTime? PrintDate { get; set; }
        Guid ReceptionGuid { get; }
        decimal ReceptionSum { get; }
        int SanadNo { get; set; }
        SanadSt SanadSt { get; set; }
        decimal Sum { get; }
        decimal SumKala { get; }
        decimal SumKhadamat { get; }
        int TasvieDay { get; set; }
        decimal Tax { get;  }
        decimal TotalBazaryab { get; }
        decimal TotalDiscount { get; }
        decimal TotalHazine { get; }
        decimal TotalHazine1 { get; }
        decimal TotalHazine2 { get; }
        decimal TotalHazine3 { get; }
        decimal TotalHazine4 { get; }
        decimal TotalHazine5 { get; }
        decimal TotalSum { get; }
        Guid UserAccGuid { get; set; }
        bool IsTemp { get; set; }

        /// <summary>
        /// Returns a string for the given ENAction; how the string is built is left to the
        /// implementing type.
        /// </summary>
        string AutoTitle(ENAction act);
        string TotalBarcode(bool BarcodeTotalEnable, string format, string Contorol, double ZaribRial);

        Guid B1MoeinGuid { get; set; }
        Guid B2MoeinGuid { get; set; }
        Guid B3MoeinGuid { get; set; }
        Guid B4MoeinGuid { get; set; }
        Guid AvarezTafsilGuid { get; set; }
        Guid AvarezMoeinGuid { get; set; }
        Guid TaxTafsilGuid { get; set; }
        Guid TaxMoeinGuid { get; set; }
        string CustName { get; set; }
        string CustFamily { get; set; }
        string CustMobile { get; set; }
        string CustAddress { get; set; }
        string CustZipCode { get; set; }
        string CustTell { get; set; }
        PaymentMethod PaymentMethod { get; set; }
    }
}
