/*
 * Plain entity with a numeric Code, a Name, a Description, a Manfi flag and a TafsilLevelGuid
 * link, plus Guid and Modified.
 */
using System;
using System.ComponentModel;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
    public class WebSandogh : ISandogh, IHasGuid
    {
        #region Implementation of IEntity

        public long Code { get; set; }
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Manfi { get; set; }
        /// <summary>
        /// The initializer is what makes Status start as true. The DefaultValue attribute only
        /// records that default for serializers and designers, and does not set the value itself.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public Guid TafsilLevelGuid { get; set; }
        public DateTime Modified { get; set; }

        #endregion
    }
}
