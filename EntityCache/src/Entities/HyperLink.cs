/*
 * Describes one link (title, URL, target, icon, style, order) that can sit under a parent by Guid
 * or Id, stored in SQLite with Guid as the primary key.
 */
using PacketParser.Entities;
using System;
using System.ComponentModel;
using PacketParser.Entities.Interfaces;
using SQLite;

namespace EntityCache.Entities
{
    public class HyperLink : Serializable<IHyperLink>, IHyperLink, IHasGuid
    {
        public string Category { get; set; }
        public bool Enable { get; set; }
        public string Icon { get; set; }
        public short Order { get; set; }
        public Guid ParentGuid { get; set; }
        public int ParentId { get; set; }
        public string Style { get; set; }
        public string Target { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public int Id { get; set; }
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// The initializer is what makes St true on a new instance; DefaultValue only describes
        /// that default to tools that read the attribute.
        /// </summary>
        [DefaultValue(true)]
        public bool St { get; set; } = true;
    }
}
