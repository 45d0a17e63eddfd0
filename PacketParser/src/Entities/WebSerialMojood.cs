/*
 * Holds one serial record linked to a product by PrdGuid and PrdId, with a start and end date, SMS
 * flag and mobile, description and a presence flag (IsMojod).
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebSerialMojood : ISerialMojood
    {
        public Guid PrdGuid { get; set; }
        public string Serial { get; set; } = "";
        public bool SMS { get; set; }
        public string GNCode { get; set; } = "";
        public int PrdId { get; set; }
        public int DetID { get; set; }
        public int TypeID { get; set; }
        /// <summary>
        /// Both dates default to today's local date at midnight, so a fresh record spans a single
        /// day.
        /// </summary>
        public DateTime StartDate { get; set; } = DateTime.Now.Date;
        public DateTime EndDate { get; set; } = DateTime.Now.Date;
        /// <summary>
        /// The declared default matches the true initializer.
        /// </summary>
        [DefaultValue(true)]
        public bool IsMojod { get; set; } = true;
        public string SMSMob { get; set; } = "";
        public string Description { get; set; } = "";
        public short Type { get; set; }
        public DateTime Modified { get; set; }
    }
}
