/*
 * Holds Name, Tel, Address and Mob text with a DateM, plus Guid and Modified, as plain properties
 * behind ISanadPrint. No value is checked or formatted.
 */
using System;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
    public class WebSanadPrint : ISanadPrint, IHasGuid
    {
        #region Implementation of IEntity

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        #endregion

        #region Implementation of ISanadPrint

        public string Name { get; set; }
        public string Tel { get; set; }
        public string Address { get; set; }
        public string Mob { get; set; }
        public DateTime DateM { get; set; }

        #endregion
    }
}
