/*
 * Holds the link between one product and one depot (amount, minimum, price, first amount, status
 * and guids), serialized through the Serializable<IPrdAnbarRelation> base. Short aliases A1 and A3
 * to A8 read and write the same stored values as the named properties.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebPrdAnbarRelation : Serializable<IPrdAnbarRelation>, IPrdAnbarRelation
    {
        public  short IdAnbar { get; set; }
        public  short A1 { get { return IdAnbar; } set { IdAnbar = value; } }
        public  double Amount { get; set; }
        public  double A3 { get { return Amount; } set { Amount = value; } }
        public  double Min { get; set; }
        public  double A4 { get { return Min; } set { Min = value; } }
        public  decimal Price { get; set; }
        public  decimal A5 { get { return Price; } set { Price = value; } }
        public  Guid DepotGuid { get; set; }
        public Guid A6 { get { return DepotGuid; } set { DepotGuid = value; } }
        public  Guid PrdGuid { get; set; }
        public Guid A7 { get { return PrdGuid; } set { PrdGuid = value; } }
        public float AmountFirst { get; set; }
        public float A8 { get { return AmountFirst; } set { AmountFirst = value; } }
        /// <summary>
        /// The initializer makes Status true on every new instance, so JSON without a Status field
        /// still yields true; DefaultValue(true) records that default for serializers that honor
        /// it.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; }=true;
        /// <summary>
        /// Modified is left out of JSON, and AnbarGuid below has no short alias.
        /// </summary>
        [JsonIgnore]
        public DateTime Modified { get; set; }
        public Guid AnbarGuid { get; set; }
    }
}
