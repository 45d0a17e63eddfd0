/*
 * Describes a detail row extending IParDarDet with bank, account and number texts, an ENUMCheck
 * status, dates, a header link through MasterGuid and a Modified time.
 */
using System;

namespace PacketParser.Entities
{
    public interface IReceptionCheck : Entities.Interfaces.IParDarDet, IHasGuid
    {
        string BankName { get; set; }
        string HesabNum { get; set; }        
        string Number { get; set; }
        bool Personal { get; set; }
        long PoshtNomreh { get; set; }       
        Guid DecimalGuid { get; set; }
        DateTime Date { get; set; }
        string DateSh { get; }
        ENUMCheck Status { get; set; }
        Guid MasterGuid { get; set; }
        /// <summary>
        /// This Guid and the date below are settable alongside the Aval2re flag; the interface does
        /// not tie their values to that flag.
        /// </summary>
        Guid A2re_PardazandeHTreeGuid { get; set; }
        DateTime A2re_ReceptionDate { get; set; }
        bool Aval2re { get; set; }
        Guid Guid { get; set; }
        DateTime Modified { get; set; }
    }
}
