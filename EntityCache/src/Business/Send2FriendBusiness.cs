/*
 * Stores a record of contact fields, a message, an IP, SMS identifiers and a date. Every text
 * property runs assigned values through FixString before storing them. DateSh is computed from
 * DateM on each read, so DateM is the only date value held.
 */
using System;
using PacketParser;
using PacketParser.Entities;


namespace EntityCache.Business
{
    public class Send2FriendBusiness : Serializable<Send2FriendBusiness>, ISend2Friend, IHasGuid

    {

        #region Default

        public Guid Guid{ get; set; }
        public DateTime Modified{ get; set; }
        public Guid CustomerGuid{ get; set; }
        public DateTime DateM{ get; set; }
        /// <summary>
        /// Not stored; converted from DateM by Calendar.MiladiToShamsi on every read.
        /// </summary>
        public string DateSh => Calendar.MiladiToShamsi(DateM);
        public short Gender{ get; set; }
        public long SmsId{ get; set; }
        public short SmsSt{ get; set; }
        public int Type{ get; set; }

        #endregion

        /// <summary>
        /// Filled through the matching setters, which store the FixString result of the value.
        /// </summary>
        private string _email;
        private string _family;
        private string _ip;
        private string _message;
        private string _mob;
        private string _name;

        #region Property setter

        public string Email
        {
            get { return _email; }
            set { _email = value.FixString(); }
        }

        public string Family
        {
            get { return _family; }
            set { _family = value.FixString(); }
        }

        public string Ip
        {
            get { return _ip; }
            set { _ip = value.FixString(); }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value.FixString(); }
        }

        public string Mob
        {
            get { return _mob; }
            set { _mob = value.FixString(); }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value.FixString(); }
        }

        #endregion
    }
}
