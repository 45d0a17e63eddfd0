/*
 * Holds one check record's values (number, bank id and guid, description, due and pay dates,
 * price, status, a first-or-second flag and two guid links) as an object that Newtonsoft can
 * serialize. Each named property has a short alias (A1 to A9, B1 to B3) that reads and writes the
 * same stored value, so setting either name changes both.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using System;
using static PacketParser.Entities.Interfaces.IParDarDet;


namespace PacketParser.Entities
{
    [Serializable]
    public class WebPardakhtCheckSh : IPardakhtCheckSh
    {


        public  string Number { get; set; }
        public string A1 { get { return Number; } set { Number = value; } }
        public  int Idbank { get; set; }
        public  int A2 { get { return Idbank; } set { Idbank = value; } }
        public  string Description { get; set; }
        public  string A3 { get { return Description; } set { Description = value; } }
        public  DateTime DateSaresid { get; set; }
        public  DateTime A4 { get { return DateSaresid; } set { DateSaresid = value; } }
        public  decimal Price { get; set; }
        public  decimal A5 { get { return Price; } set { Price = value; } }
        /// <summary>
        /// Each new instance gets a fresh random Guid, which setting Guid or A6 replaces, for
        /// example with a value read back from JSON.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public Guid A6 { get { return Guid; } set { Guid = value; } }
        public  short Status { get; set; }
        public  short A7 { get { return Status; } set { Status = value; } }
        public DateTime Modified { get; set; }
        public DateTime A8 { get { return Modified; } set { Modified = value; } }
        public  Guid Guidbank { get; set; }
        public  Guid A9 { get { return Guidbank; } set { Guidbank = value; } }

        /// <summary>
        /// JsonIgnore keeps MasterGuid out of Newtonsoft JSON, so it is neither written nor
        /// restored on deserialization.
        /// </summary>
        [JsonIgnore]
        public Guid MasterGuid { get; set; }
        public DateTime PardakhtDate { get; set; }
        public DateTime B1 { get { return PardakhtDate; } set { PardakhtDate = value; } }
        public bool Aval2re { get; set; }
        public bool B2 { get { return Aval2re; } set { Aval2re = value; } }
        public Guid GirandeHTreeGuid { get; set; }
        public Guid B3 { get { return GirandeHTreeGuid; } set { GirandeHTreeGuid = value; } }
        /// <summary>
        /// Fixed label with no setter and no alias; Newtonsoft writes it out but cannot set it when
        /// reading back.
        /// </summary>
        public string ShortDescription { get { return "چک شخصی"; } }
    }
}
