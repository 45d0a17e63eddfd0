/*
 * Describes a header record with before and after account balances, user, device and network
 * fields, and several sums split by kind; it extends IHasGuid.
 */
using System;

namespace PacketParser.Entities
{
    public interface IPardakht : IHasGuid
    {
        decimal AfterAccount { get; set; }
        decimal BeforeAccount { get; set; }
        bool IsTemp { get; set; }
        string AndroidIme { get; set; }
        string FullName { get; }
        string CpuSerial { get; set; }        
        DateTime Date { get; set; }
        DateTime DateSabt { get; }
        string DateSh { get; }
        string Description { get; set; }        
        string HddSerial { get; set; }
        int Id2 { get; set; }
        Guid MoeinGuid { get; set; }
        Guid TafsilGuid { get; set; }
        Guid UserGuid { get; set; }
        string Ip { get; set; }
        bool IsRead { get; set; }   
        string LkSerial { get; set; }  
        int SanadNo { get; set; }
        SanadSt SanadSt { get; set; }
        /// <summary>
        /// Sum and the five sums below it have only a getter, so implementations compute or load
        /// them; this interface does not state how Sum relates to the others.
        /// </summary>
        decimal Sum { get; }
        decimal SumCheckM { get; }
        decimal SumCheckSh { get; }
        decimal SumEnteghal { get; }
        decimal SumBank { get; }
        decimal SumNaghd { get; }

        string AutoTitle(ENAction act);
    }
}
