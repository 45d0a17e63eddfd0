/*
 * A sqlite-net row keyed by Guid that implements IPrdSerial. It stores a serial string with its
 * related Guids, a detail reference made of DetailGuid and DetailType, dates and message settings,
 * and has no behaviour.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
  
    #region IPrdSerial
    public class PrdSerial : IPrdSerial
    {
        public Guid PrdGuid { get; set; }
        public Guid DetailGuid { get; set; }
        public Guid RefrencedGuid { get; set; }
        public Guid OrderGuid { get; set; }
        public Guid TypeGuid { get; set; }
        public string Serial { get; set; }
        public string GarrantyCode { get; set; }
        /// <summary>
        /// StartDate and EndDate are independent columns; nothing here keeps EndDate after
        /// StartDate.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Only a stored flag next to SmsMob; this class sends nothing.
        /// </summary>
        public bool Sms { get; set; }
        public string SmsMob { get; set; }
        public string Description { get; set; }
        public bool IsKhoroj { get; set; }

        #region IPrdSerial
        public DateTime Modified { get; set; }

        public Document DetailType { get; set; }
        #endregion

        #region IHasGuid
        [PrimaryKey]
        public Guid Guid { get; set; }


        #endregion
    }
    #endregion
}
