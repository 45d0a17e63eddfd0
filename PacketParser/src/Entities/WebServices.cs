/*
 * Describes one service item: its accounting link through HesabGuid and HType, group and unit by
 * both Guid and short id, eight price fields, a tafsil level, and code, status and IsMaliat flags.
 */
using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebServices : Serializable<IService>, IService, IHasGuid
    {
        /// <summary>
        /// There is no initializer here, so a new object keeps Guid.Empty until it is assigned.
        /// </summary>
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// When Name is null, Json.NET leaves the property out of the output.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        public Guid HesabGuid { get; set; }
        public HesabType HType { get; set; }
        public Guid GroupGuid { get; set; }
        public Guid VahedGuid { get; set; }
        public short GroupId { get; set; }
        public short VahedId { get; set; }
        public decimal Price1 { get; set; }
        public decimal Price2 { get; set; }
        public decimal Price3 { get; set; }
        public decimal Price4 { get; set; }
        public decimal Price5 { get; set; }
        public decimal Price6 { get; set; }
        public decimal Price7 { get; set; }
        public decimal Price8 { get; set; }
        public short TafsilLevel { get; set; }
        public Guid TafsilLevelGuid { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public bool Status { get; set; }
        public bool IsMaliat { get; set; }
    }
}
