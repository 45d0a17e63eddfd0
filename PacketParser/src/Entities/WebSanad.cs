/*
 * Serializable entity behind ISanad that holds a date, a SanadNo, a SanadSt, Debit and Credit
 * totals, and a list of WebSanad_Det rows in Lst. Two read-only properties derive display text on
 * each read: DateSh passes DateM through Calendar.MiladiToCalture, and SanadStName passes SanadSt
 * to Utilities.GetDisplay. Each new instance starts with a freshly generated Guid.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    /// <summary>
    /// سند
    /// </summary>
    [Serializable]
    public class WebSanad : Serializable<WebSanad>, ISanad, IHasGuid
    {
        /// <summary>
        /// Id is an int key held separately from the Guid.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// تاریخ سند
        /// </summary>
        public DateTime DateM { get; set; }

        /// <summary>
        /// Computed on every get rather than stored, so it always follows the current DateM.
        /// </summary>
        public string DateSh
        {
            get { return Calendar.MiladiToCalture(DateM); }
        }

        public string Description { get; set; }

        /// <summary>
        /// شماره سند
        /// </summary>
        public int SanadNo { get; set; }

        /// <summary>
        /// عنوان سند
        /// </summary>
        public string SanadStName
        {
            // Recomputed from SanadSt on each read, so it cannot drift from the stored state.
            get { return Utilities.GetDisplay(SanadSt); }
        }

        public SanadSt SanadSt { get; set; }

        public short UserId { get; set; }

        /// <summary>
        /// Lst has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<WebSanad_Det> Lst { get; set; }

        public Guid UserGuid { get; set; }

        public DateTime Modified { get; set; }

        /// <summary>
        /// حذف منطقی
        /// </summary>
        public bool IsTemp { get; set; }

        /// <summary>
        /// بدهکار
        /// </summary>
        public decimal Debit { get; set; }

        /// <summary>
        /// بستانکار
        /// </summary>
        public decimal Credit { get; set; }

        /// <summary>
        /// The initializer gives each instance a new Guid, and the public setter lets a caller or
        /// deserializer replace it.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
    }
}
