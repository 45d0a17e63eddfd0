/*
 * Describes one bank row of a payment: an amount, a date, a reference number, and links to
 * accounts by id and by guid. The short-named properties (A1 to A8, B1, c, d, e, f) are aliases of
 * the full-named ones and share their values. Each row receives a new Guid when it is created, and
 * MasterGuid is kept out of JSON.
 */
using PacketParser.Entities.Interfaces;
using Newtonsoft.Json;
using System;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebPardakhtBank : IPardakhtBank, IParDarDet, IHasGuid
    {
        public Guid Guid { get; set; } = Guid.NewGuid();

        public int BankId { get; set; }

        public int A1 { get => BankId; set => BankId = value; }

        /// <summary>
        /// WebPardakht.SumBank adds up this Price across all bank rows of a payment.
        /// </summary>
        public decimal Price { get; set; }

        public decimal A2 { get => Price; set => Price = value; }

        public HesabType HType { get; }

        public HesabType A3 => HType;

        public int HTreeId { get; }

        public int A4 => HTreeId;

        public DateTime DateM { get; set; }

        public DateTime A5 { get => DateM; set => DateM = value; }

        /// <summary>
        /// Display form of DateM through Calendar.MiladiToCalture, recomputed on every read.
        /// </summary>
        public string DateSh => Calendar.MiladiToCalture(DateM);

        public string A6 => DateSh;

        public string Number { get; set; }

        public string A7 { get => Number; set => Number = value; }

        public string Description { get; set; }

        public string A8 { get => Description; set => Description = value; }

        public int MoeinId { get; }

        public int B1 { get => MoeinId; }

        public Guid c { get => Guid; set => Guid = value; }

        public DateTime Modified { get; set; }

        public Guid TafsilGuid { get; set; }
        public Guid d { get => TafsilGuid; set => TafsilGuid = value; }

        public Guid MoeinGuid { get; set; }
        public Guid e { get => MoeinGuid; set => MoeinGuid = value; }

        public Guid DecimalGuid { get; set; }
        public Guid f { get => DecimalGuid; set => DecimalGuid = value; }

        [JsonIgnore]
        public Guid MasterGuid { get; set; }

        /// <summary>
        /// A fixed label for this kind of row.
        /// </summary>
        public string ShortDescription => "بانک";
    }
}
