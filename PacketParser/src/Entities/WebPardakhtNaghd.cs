/*
 * Holds one cash record (box id, description, price, account ids and guids, modified time and a
 * master guid) with short aliases A1 to A7 that read and write the same stored values as the named
 * properties.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using System;
using static PacketParser.Entities.Interfaces.IParDarDet;


namespace PacketParser.Entities
{
    [Serializable]
    public class WebPardakhtNaghd : IPardakhtNaghd
    {
        public  int IdSandogh { get; set; }
        public int A1 { get { return IdSandogh; } set { IdSandogh = value; } }
        public  string Description { get; set; }
        public string A2 { get { return Description; } set { Description = value; } }
        public decimal Price { get; set; }
        public decimal A3 { get { return Price; } set { Price = value; } }
        /// <summary>
        /// TafsilId and MoeinId have only getters and nothing here assigns them, so they and their
        /// read-only aliases A4 and A5 stay at int's default of 0 and JSON cannot set them.
        /// </summary>
        public  int TafsilId { get; }
        public int A4 { get { return TafsilId; } }
        public  int MoeinId { get; }
        public int A5 { get { return MoeinId; } }
        /// <summary>
        /// A fresh random Guid per instance unless Guid or A6 overwrites it.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public Guid A6 { get { return Guid; } set { Guid = value; } }
        public DateTime Modified { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid A7 { get { return TafsilGuid; } set { TafsilGuid = value; } }

        /// <summary>
        /// MoeinGuid and Modified have no short alias, and MasterGuid is left out of JSON.
        /// </summary>
        public Guid MoeinGuid { get; set; }
        [JsonIgnore]
        public Guid MasterGuid { get; set; }
        public string ShortDescription { get { return "نقد"; } }
    }
}
