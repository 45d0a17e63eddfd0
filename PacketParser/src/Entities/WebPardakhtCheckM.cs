/*
 * Describes one CheckM row of a payment: an id, a description, an amount and links by guid.
 * WebPardakht.SumCheckM adds up its Price. The single-letter properties A to F are aliases of the
 * named ones, each row starts with a new Guid, and MasterGuid is left out of JSON.
 */
using Newtonsoft.Json;
using System;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebPardakhtCheckM : Serializable<WebPardakhtCheckM>, IPardakhtCheckM, IHasGuid
    {
        public int IdCheck { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null, so alias B also reads empty on a new row.
        /// </summary>
        public string Description { get; set; } = "";
       

        public decimal Price { get; set; }

        public DateTime Modified { get; set; }

        public Guid GuidCheck { get; set; }

        public Guid Guid { get; set; } = Guid.NewGuid();

        public Guid DecimalGuid { get; set; }

        [JsonIgnore]
        public Guid MasterGuid { get; set; }

        #region Properties

        public int A { get => IdCheck; set =>IdCheck = value; }

        public string B { get => Description; set =>Description = value; }

        public decimal C { get => Price; set =>Price = value; }

       

        public Guid D { get => Guid; set => Guid = value; }

        public Guid E { get => GuidCheck; set => GuidCheck = value; }

        public Guid F { get => DecimalGuid; set =>DecimalGuid = value; }
        #endregion

    }
}
