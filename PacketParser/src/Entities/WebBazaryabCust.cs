/*
 * Holds one record that links a BazaryabID, a CustID and a MantagheID, each with a Guid
 * counterpart, plus a Description. A1 to A5 are aliases that read and write ID, BazaryabID,
 * CustID, MantagheID and Description, so writing either name changes the same stored value.
 */
using System;
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;

namespace PacketParser.Entities
{

    [System.Serializable]
    public class WebBazaryabCust:IBazaryabCust
    {
        public int ID { get; set; }
        public int A1 { get => ID; set => ID = value; }
        public int BazaryabID { get; set; }
        public int A2 { get => BazaryabID; set => BazaryabID = value; }

        public int CustID { get; set; }
        public int A3 { get => CustID; set => CustID = value; }

        public int MantagheID { get; set; }
        public int A4 { get => MantagheID; set => MantagheID = value; }
        public string A5 { get => Description; set => Description = value; }

        public Guid BazaryabGuid { get; set; }

        public Guid CustGuid { get; set; }

        public Guid Guid { get; set; }

        public Guid MantagheGuid { get; set; }
        /// <summary>
        /// Starts as an empty string, so A5 returns a non-null value on a new object unless it is
        /// explicitly set to null.
        /// </summary>
        public string Description { get; set; } = "";
    }
}
