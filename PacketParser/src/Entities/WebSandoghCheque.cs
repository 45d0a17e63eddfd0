/*
 * Links a GuidCheque to a GuidSandogh with a date, a user Guid, a SanadNO and a SanadSt, alongside
 * its own Guid, Modified and DateSabt. SanadSt is a raw short here, while WebSanad uses the
 * SanadSt enum, so values must be cast when moving between them.
 */
using System;
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;

namespace PacketParser.Entities
{
    public class WebSandoghCheque : ISandoghCheque, IHasGuid
    {
        #region Implementation of ISandoghCheque

        public Guid GuidCheque { get; set; }
        public int Id2 { get; set; }
        public Guid GuidSandogh { get; set; }
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
        public int SanadNO { get; set; }
        public short SanadSt { get; set; }

        #endregion

        #region Implementation of IEntity

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public DateTime DateSabt { get; set; }

        #endregion
    }
}
