/*
 * Describes a header record with source, dates, user and device fields, before and after account
 * balances, and sums by kind that have only a getter; it extends IHasGuid.
 */
using System;

namespace PacketParser.Entities
{
    public interface IReception : IHasGuid
    {
        /// <summary>
        /// Nullable, so null is a third state besides true and false.
        /// </summary>
        bool? DeliveryStatus { get; set; }
        bool IsChecked { get; set; }  
        ENSource Source { get; set; }      
        bool IsTemp { get; set; }
        string AndroidIme { get; set; }
        string CpuSerial { get; set; }
        DateTime Date { get; set; }
        /// <summary>
        /// DateSabt is settable here, whereas IOrder and IPardakht expose it with only a getter.
        /// </summary>
        DateTime DateSabt { get; set; }  
        string DateSh { get; } 
        string Description { get; set; }
        string HddSerial { get; set; }
        int Id2 { get; set; }
        string FullName { get; }
        Guid TafsilGuid { get; set; }
        Guid UserGuid { get; set; }
        Guid MoeinGuid { get; set; }
        string Ip { get; set; }
        string LkSerial { get; set; }
        int SanadNo { get; set; }
        /// <summary>
        /// SanadSt is a short here, while IOrder, IPardakht and ISanad declare it with the SanadSt
        /// type, so values must be converted between them.
        /// </summary>
        short SanadSt { get; set; }
        decimal Sum { get; }
        decimal SumNaghd { get; }
        decimal SumBank { get; }
        decimal SumCheck { get; }
        decimal SumEnteghal { get; }
        decimal AfterAccount { get; set; }
        decimal BeforeAccount { get; set; }
        bool Status { get; set; }
        PaymentMethod PaymentMethod { get; set; }
        DependencyType DependencyType { get; set; }
    }
}
