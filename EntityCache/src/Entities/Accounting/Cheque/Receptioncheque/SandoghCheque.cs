/*
 * Plain SQLite row for ISandoghCheque keyed by Guid, in which GuidCheque and GuidSandogh are
 * columns with no constraints. Id2 is an int stored beside the key and is not marked unique, so
 * the table accepts duplicate Id2 values.
 */
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Cheque.Receptioncheque
{
    public class SandoghCheque : ISandoghCheque, IHasGuid
    {
        public Guid GuidCheque { get; set; }
        public int Id2 { get; set; }
        public Guid GuidSandogh { get; set; }
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
        public int SanadNO { get; set; }
        public short SanadSt { get; set; }
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public DateTime DateSabt { get; set; }
    }
}
